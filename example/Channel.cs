/*
 * Supplies a concrete resource descriptor whose name and qualifier are fixed by the constructor.
 * The three overrides hand them to the ResourceDescriptor base, and CloneBase builds a new Channel
 * that shares the same qualifier instance.
 */
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Example
{
    /// <summary>
    /// The caller's resource: a named channel with a qualifier.
    /// </summary>
    public class Channel
        : ResourceDescriptor
    {
        private string name;
        private IResourceQualifier qualifier;

        public Channel(string name, IResourceQualifier qualifier)
        {
            this.name = name;
            this.qualifier = qualifier;
        }

        protected override string GetName()
        {
            return name;
        }

        protected override IResourceQualifier GetQualifier()
        {
            return qualifier;
        }

        protected override ResourceDescriptor CloneBase()
        {
            return new Channel(name, qualifier);
        }
    }
}
