using System.Globalization;
using System.Resources;

namespace Agilent.B1500.Nls
{
    /// <summary>
    /// Localized message: the format held under its key in the library's message resource, with
    /// its arguments put in.
    /// </summary>
    public class NlsMessage
    {
        private static readonly ResourceManager resources = new ResourceManager(typeof(NlsMessage));

        private string key;
        private object[] args;

        public NlsMessage(string key, object[] args)
        {
            this.key = key;
            this.args = args;
        }

        public string Text
        {
            get { return string.Format(CultureInfo.CurrentCulture, resources.GetString(key), args); }
        }
    }
}
