/*
 * Localized exception that keeps a resource descriptor only as its ToString text. The text is
 * written to and read from serialization data under a qualified key, and it becomes the single
 * argument of the NLS message.
 */
using System;
using System.Runtime.Serialization;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    public class InvalidResourceDescriptorException
        : NlsException
    {
        protected string descriptor;

        public InvalidResourceDescriptorException(IResourceDescriptor descriptor)
        {
            // A null descriptor is stored as an empty string, so Descriptor and the message
            // argument are never null after this constructor.
            this.descriptor = (descriptor == null) ? string.Empty : descriptor.ToString();
        }

        public InvalidResourceDescriptorException(SerializationInfo info, StreamingContext context)
        : base(info, context)
        {
            // Both this constructor and GetObjectData pass the same name through Qualify, so the
            // keys must stay identical or deserialization loses the text.
            descriptor = info.GetString(Qualify("descriptor"));
        }

        public string Descriptor
        {
            get { return descriptor; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(Qualify("descriptor"), descriptor);
        }

        protected override NlsMessage CreateNlsMessage(string key)
        {
            // The stored descriptor text is the only argument filled into the message looked up by
            // key.
            return new NlsMessage(key, new object[] { descriptor });
        }
    }
}
