/*
 * Tests resource descriptors and qualifiers, using two capability interfaces, qualifiers that
 * implement them, and a Channel descriptor. Descriptors are expected to order and compare by name,
 * then by qualifier. Sets should refuse null or equal members and keep insertion order until
 * sorted. GetSubset should filter by a single qualifier's capabilities or by membership in a
 * qualifier set, and label tables should join labels per equal descriptor.
 */
using System;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Resource descriptors, qualifiers, their sets and labels, with the capability qualifiers a
    /// caller would define.
    /// </summary>
    public class ResourceTests
    {
        public interface ISource
            : IResourceQualifier
        {
        }

        public interface IMeter
            : IResourceQualifier
        {
        }

        public class SourceQualifier
            : ResourceQualifier, ISource
        {
            public override string Name
            {
                get { return "Source"; }
            }
        }

        /// <summary>
        /// Implements both capabilities, so it fulfills a SourceQualifier, while a SourceQualifier
        /// does not fulfill it.
        /// </summary>
        public class SourceMeterQualifier
            : ResourceQualifier, ISource, IMeter
        {
            public override string Name
            {
                get { return "SourceMeter"; }
            }
        }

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

            /// <summary>
            /// The clone gets the same qualifier instance, not a copy.
            /// </summary>
            protected override ResourceDescriptor CloneBase()
            {
                return new Channel(name, qualifier);
            }
        }

        [Fact]
        public void DescriptorsOrderByNameThenQualifier()
        {
            Channel source = new Channel("CH1", new SourceQualifier());
            Channel meter = new Channel("CH1", new SourceMeterQualifier());
            Channel other = new Channel("CH2", new SourceQualifier());
            Channel same = new Channel("CH1", new SourceQualifier());

            // The names tie at CH1, so the qualifier decides: Source sorts before SourceMeter.
            Assert.True(source.CompareTo(meter) < 0);
            // The name decides first: CH1 comes before CH2 even though the qualifiers alone would
            // order these two the other way.
            Assert.True(meter.CompareTo(other) < 0);
            Assert.Equal(source, same);
            Assert.NotEqual(source, meter);
            Assert.Equal(source.GetHashCode(), same.GetHashCode());

            VoidResourceDescriptor plain = new VoidResourceDescriptor("old");
            // Clone returns a VoidResourceDescriptor with its own settable Name, so renaming the
            // copy leaves plain unchanged.
            VoidResourceDescriptor copy = plain.Clone();
            copy.Name = "new";
            Assert.Equal("old", plain.Name);
            Assert.Equal("new", ((IResourceDescriptor)copy).Name);
        }

        [Fact]
        public void DescriptorOrderingRules()
        {
            VoidResourceDescriptor plain = new VoidResourceDescriptor("CH1");
            ResourceDescriptorComparer comparer = new ResourceDescriptorComparer();

            // Null sorts before any descriptor, and two nulls compare equal; an argument that is
            // not a descriptor throws rather than comparing.
            Assert.True(comparer.Compare(null, plain) < 0);
            Assert.True(plain.CompareTo(null) > 0);
            Assert.Equal(0, comparer.Compare(null, null));
            Assert.Throws<ArgumentException>(() => comparer.Compare("CH1", plain));
            Assert.False(plain.Equals("CH1"));
            Assert.Throws<ArgumentNullException>(() => ResourceDescriptorComparer.CreateHashCode(null));
        }

        [Fact]
        public void SetHoldsDistinctResources()
        {
            VoidResourceDescriptor b = new VoidResourceDescriptor("b");
            VoidResourceDescriptor a = new VoidResourceDescriptor("a");
            ResourceDescriptorSet set = new ResourceDescriptorSet(b, new VoidResourceDescriptor("c"));
            set.Add(a);

            Assert.True(set.Contains(new VoidResourceDescriptor("a")));
            // Add appends, so a sits at index 2 until Sort puts it first.
            Assert.Equal(2, set.IndexOf(a));
            set.Sort();
            Assert.Same(a, set[0]);

            ResourceDescriptorSet copy = set.Clone();
            // The copy goes from a, b, c to b, c and then to c, while set keeps all three.
            copy.RemoveAt(0);
            copy.Remove(b);
            Assert.Equal(1, copy.Count);
            Assert.Same(b, set.ToArray()[1]);

            IResourceDescriptorSet view = set;
            Assert.Same(b, view[1]);
            Assert.Same(a, view.ToArray()[0]);
        }

        [Fact]
        public void NullOrRepeatedResourceIsRefused()
        {
            Assert.Throws<ArgumentException>(() => new ResourceDescriptorSet(new VoidResourceDescriptor("a"), new VoidResourceDescriptor("a")));

            ResourceDescriptorSet set = new ResourceDescriptorSet(new Channel("a", new SourceQualifier()));
            // The same name with a different qualifier counts as a different resource, so it is
            // accepted.
            set.Add(new Channel("a", new SourceMeterQualifier()));
            Assert.Throws<ArgumentNullException>(() => set.Add(null));
            Assert.Throws<ArgumentException>(() => set.Add(new Channel("a", new SourceQualifier())));
            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void SubsetsKeepFulfillingOrSelectedResources()
        {
            Channel source = new Channel("CH1", new SourceQualifier());
            Channel meter = new Channel("CH2", new SourceMeterQualifier());
            VoidResourceDescriptor ground = new VoidResourceDescriptor("GND");
            ResourceDescriptorSet set = new ResourceDescriptorSet(source, meter, ground);

            Assert.Equal(new ResourceDescriptor[] { meter }, set.GetSubset(new SourceMeterQualifier()).ToArray());
            // SourceMeterQualifier implements ISource, so both channels qualify and the ground
            // does not; against a void qualifier, all three qualify.
            Assert.Equal(new ResourceDescriptor[] { source, meter }, set.GetSubset(new SourceQualifier()).ToArray());
            Assert.Equal(3, set.GetSubset(new VoidResourceQualifier()).Count);

            ResourceQualifierSet selection = new ResourceQualifierSet(new VoidResourceQualifier(), new SourceQualifier());
            // A qualifier set selects by membership instead: CH2's SourceMeter qualifier is not in
            // the set and drops out, and the result keeps the set's order.
            Assert.Equal(new ResourceDescriptor[] { source, ground }, set.GetSubset(selection).ToArray());
        }

        [Fact]
        public void FulfillsRules()
        {
            Assert.False(new VoidResourceQualifier().Fulfills(new SourceQualifier()));
            Assert.True(new SourceMeterQualifier().Fulfills(new SourceQualifier()));
            Assert.Throws<ArgumentNullException>(() => new SourceQualifier().Fulfills(null));
        }

        [Fact]
        public void QualifierSetIsDistinctByName()
        {
            SourceQualifier source = new SourceQualifier();
            ResourceQualifierSet set = new ResourceQualifierSet(new SourceMeterQualifier());
            set.Add(source);
            // Qualifier sets are distinct by name, so a second SourceQualifier instance is
            // refused.
            Assert.Throws<ArgumentException>(() => set.Add(new SourceQualifier()));

            set.FormUnion(new ResourceQualifierSet(new SourceQualifier(), new VoidResourceQualifier()));
            set.Sort();
            Assert.Equal(3, set.Count);
            // The union adds only the void qualifier; sorted by name, Source and SourceMeter take
            // indexes 1 and 2.
            Assert.Same(source, set[1]);
            Assert.Equal("SourceMeter", set.ToArray()[2].Name);

            ResourceQualifierSet copy = set.Clone();
            // A new instance removes source from the copy because matching is by name; the
            // original set is untouched.
            copy.Remove(new SourceQualifier());
            Assert.Equal(1, set.IndexOf(source));
            Assert.False(copy.Contains(source));
        }

        [Fact]
        public void LabelsAreJoinedPerResource()
        {
            ResourceLabelTable table = new ResourceLabelTable();
            VoidResourceDescriptor resource = new VoidResourceDescriptor("CH1");
            table.Add(resource, "Drain");
            // An equal descriptor hits the same entry, so Source is joined after Drain with a
            // slash.
            table.Add(new VoidResourceDescriptor("CH1"), "Source");

            Assert.Equal("Drain/Source", table[resource]);
            // An unknown key reads as empty, a null key is reported absent, and a null label
            // throws.
            Assert.Equal(string.Empty, table[new VoidResourceDescriptor("CH2")]);
            Assert.True(table.ContainsKey(resource));
            Assert.False(table.ContainsKey(null));
            Assert.Throws<ArgumentNullException>(() => table.Add(resource, null));
        }
    }
}
