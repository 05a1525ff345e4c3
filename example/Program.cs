/*
 * Runs the library's descriptor types on sample data and prints each result. It shows a terminal
 * set sorted and guarded against repeats, a resource set sorted and filtered by qualifier, a
 * qualifier union, joined labels, a localized exception message and an XML round trip of one
 * terminal.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Example
{
    /// <summary>
    /// Uses each part of the library once and prints what it got, one line each.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            TerminalDescriptorSet terminals = new TerminalDescriptorSet(new TerminalDescriptor(3, "Drain", null), new TerminalDescriptor(1));
            terminals.Add(new TerminalDescriptor(2, "Gate", "Gate terminal"));
            // Sorting orders by number, so the set becomes 1, 2, 3, and terminals[1] below is
            // therefore terminal 2, Gate.
            terminals.Sort();
            Console.WriteLine("Terminals by number: " + string.Join(", ", terminals.ToArray()));
            try
            {
                // Terminal 2 is already present, so Add throws ArgumentException, which is caught
                // to show the refusal.
                terminals.Add(new TerminalDescriptor(2));
            }
            catch (ArgumentException)
            {
                Console.WriteLine("Terminal 2 again: refused");
            }

            MeasureQualifier measure = new MeasureQualifier();
            Channel channel = new Channel("SMU1", measure);
            ResourceDescriptorSet resources = new ResourceDescriptorSet(channel, new VoidResourceDescriptor("GNDU"));
            resources.Sort();
            Console.WriteLine("Resources sorted: " + string.Join(", ", resources.ToArray()));
            Console.WriteLine("Resources that can measure: " + string.Join(", ", resources.GetSubset(measure).ToArray()));
            ResourceQualifierSet selection = new ResourceQualifierSet(new VoidResourceQualifier());
            Console.WriteLine("Resources with a void qualifier: " + string.Join(", ", resources.GetSubset(selection).ToArray()));

            ResourceQualifierSet qualifiers = new ResourceQualifierSet(measure);
            // The set stays distinct by qualifier name, so the second MeasureQualifier is dropped
            // and the count printed is 2.
            qualifiers.FormUnion(new ResourceQualifierSet(new MeasureQualifier(), new VoidResourceQualifier()));
            Console.WriteLine("Qualifiers after FormUnion: " + qualifiers.Count);

            ResourceLabelTable labels = new ResourceLabelTable();
            labels.Add(channel, "Drain");
            // Both labels go under the same key and are read back joined, as Drain/Source.
            labels.Add(channel, "Source");
            Console.WriteLine("Labels of SMU1: " + labels[channel]);

            Console.WriteLine("Exception message: " + new InvalidResourceDescriptorException(channel).Message);

            XmlSerializer serializer = new XmlSerializer(typeof(TerminalDescriptor));
            StringWriter xml = new StringWriter();
            XmlWriter writer = XmlWriter.Create(xml);
            serializer.Serialize(writer, terminals[1]);
            // Closing the XmlWriter flushes its buffer into the StringWriter; without it, the
            // string read next could be incomplete.
            writer.Close();
            Console.WriteLine("Terminal 2 as XML: " + xml);
            TerminalDescriptor back = (TerminalDescriptor)serializer.Deserialize(new StringReader(xml.ToString()));
            Console.WriteLine("Read back: " + back.Number + " " + back.Name + ", equal: " + back.Equals(terminals[1]));
        }
    }
}
