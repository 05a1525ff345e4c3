using System;
using System.Runtime.Serialization;

namespace Agilent.B1500.Nls
{
    /// <summary>
    /// Exception whose message is the localized text for the key named after its own type.
    /// </summary>
    [Serializable]
    public abstract class NlsException
        : Exception
    {
        protected NlsException()
        {
        }

        protected NlsException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
        }

        public override string Message
        {
            get { return CreateNlsMessage(GetType().Name).Text; }
        }

        protected abstract NlsMessage CreateNlsMessage(string key);

        protected string Qualify(string name)
        {
            return GetType().FullName + "." + name;
        }
    }
}
