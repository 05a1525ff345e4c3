/*
 * Checks that InvalidResourceDescriptorException formats its localized message with the
 * descriptor's name and keeps that name through GetObjectData and the serialization constructor.
 * It also checks that descriptors and qualifiers come back from an XmlSerializer round trip as
 * equal values.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The localized exception and the XML form of descriptors.
    /// </summary>
    public class ExceptionAndXmlTests
    {
        [Fact]
        public void ExceptionMessageNamesDescriptorAndSurvivesSerialization()
        {
            InvalidResourceDescriptorException e = new InvalidResourceDescriptorException(new VoidResourceDescriptor("CH9"));
            Assert.Equal("The resource descriptor 'CH9' is not valid.", e.Message);

            SerializationInfo info = new SerializationInfo(typeof(InvalidResourceDescriptorException), new FormatterConverter());
            // GetObjectData stores the descriptor text in info, and the constructor below must
            // read it back, because Message is rebuilt from the resource format on each read.
            e.GetObjectData(info, new StreamingContext());
            InvalidResourceDescriptorException back = new InvalidResourceDescriptorException(info, new StreamingContext());

            Assert.Equal("CH9", back.Descriptor);
            Assert.Equal(e.Message, back.Message);
        }

        [Fact]
        public void ExceptionForNullDescriptorHasEmptyText()
        {
            // A null descriptor is expected to give an empty Descriptor string, which then fills
            // the quotes in the message.
            InvalidResourceDescriptorException e = new InvalidResourceDescriptorException(null);
            Assert.Equal(string.Empty, e.Descriptor);
            Assert.Equal("The resource descriptor '' is not valid.", e.Message);
        }

        [Fact]
        public void DescriptorsComeBackEqualFromXml()
        {
            TerminalDescriptor terminal = new TerminalDescriptor(2, "Gate", "d");
            TerminalDescriptor back = (TerminalDescriptor)RoundTrip(terminal);
            // Terminal equality goes by number alone, so Name and Description are checked
            // separately.
            Assert.Equal(terminal, back);
            Assert.Equal("Gate", back.Name);
            Assert.Equal("d", back.Description);

            VoidResourceDescriptor resource = new VoidResourceDescriptor("CH1");
            Assert.Equal(resource, RoundTrip(resource));
            Assert.Equal(new VoidResourceQualifier(), RoundTrip(new VoidResourceQualifier()));
        }

        private static object RoundTrip(object value)
        {
            // Taking the runtime type lets one helper serialize each descriptor or qualifier
            // class.
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return serializer.Deserialize(new StringReader(writer.ToString()));
        }
    }
}
