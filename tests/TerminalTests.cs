/*
 * Tests TerminalDescriptor, which is expected to clamp and trim its inputs and to compare, equal
 * and hash by number alone. It also tests TerminalDescriptorSet, which refuses null or
 * same-numbered terminals, sorts by number and clones independently.
 */
using System;
using System.Collections;
using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Terminal descriptors and their sets.
    /// </summary>
    public class TerminalTests
    {
        [Fact]
        public void TerminalIsKeptByNumberAndNamedByNumberWhenEmpty()
        {
            // A negative number is expected to become 0, and a blank name to become empty after
            // trimming.
            TerminalDescriptor terminal = new TerminalDescriptor(-4, " ", "d");
            Assert.Equal(0, terminal.Number);
            Assert.Equal(string.Empty, terminal.Name);

            terminal.Number = 3;
            TerminalDescriptor copy = terminal.Clone();
            copy.Name = "Gate";

            // With no name set, Name falls back to the number's text, here 3; the copy named Gate
            // still equals it because only Number counts.
            Assert.Equal("3", terminal.Name);
            Assert.Equal(terminal, copy);
            Assert.True(new TerminalDescriptor(2).CompareTo(copy) < 0);
        }

        [Fact]
        public void TerminalOrderingRules()
        {
            TerminalDescriptor terminal = new TerminalDescriptor(1);
            Assert.True(terminal.CompareTo(null) > 0);
            // Comparing to a non-terminal throws, but Equals just returns false.
            Assert.Throws<ArgumentException>(() => terminal.CompareTo("1"));
            Assert.False(terminal.Equals("1"));
        }

        [Fact]
        public void EqualTerminalsHashAlikeAndDescriptionIsTrimmed()
        {
            Hashtable table = new Hashtable();
            table.Add(new TerminalDescriptor(1, "A", null), "first");
            // Equal numbers give equal hashes, so the Hashtable finds key 1 under a different
            // name.
            Assert.True(table.ContainsKey(new TerminalDescriptor(1, "B", null)));

            Assert.Equal("d", new TerminalDescriptor(1, "a", " d ").Description);
        }

        [Fact]
        public void SetHoldsDistinctTerminalsInOrder()
        {
            TerminalDescriptor one = new TerminalDescriptor(1, "A", null);
            TerminalDescriptor five = new TerminalDescriptor(5);
            TerminalDescriptorSet set = new TerminalDescriptorSet(five, one);
            set.Add(new TerminalDescriptor(3));
            // Inserted as 5, 1, 3, the set sorts to 1, 3, 5, which puts five at index 2.
            set.Sort();

            Assert.Same(one, set[0]);
            Assert.Equal(2, set.IndexOf(five));
            Assert.True(set.Contains(new TerminalDescriptor(1, "B", null)));

            TerminalDescriptorSet copy = set.Clone();
            copy.Remove(one);
            Assert.Equal(3, set.Count);
            // Removing one from the copy leaves 3, 5 there and all three in set.
            Assert.Same(five, copy.ToArray()[1]);

            ITerminalDescriptorSet view = set;
            Assert.Equal(3, view[1].Number);
            Assert.Same(five, view.ToArray()[2]);
            Assert.IsType<TerminalDescriptorSet>(((ICloneable)view).Clone());
        }

        [Fact]
        public void NullOrRepeatedTerminalIsRefused()
        {
            Assert.Throws<ArgumentNullException>(() => new TerminalDescriptorSet(null));
            // A null list throws ArgumentNullException, while a null element inside the list
            // throws ArgumentException, as do two terminals numbered 1 with different names.
            Assert.Throws<ArgumentException>(() => new TerminalDescriptorSet(new TerminalDescriptor(1), null));
            Assert.Throws<ArgumentException>(() => new TerminalDescriptorSet(new TerminalDescriptor(1, "A", null), new TerminalDescriptor(1, "B", null)));

            TerminalDescriptorSet set = new TerminalDescriptorSet(new TerminalDescriptor(1));
            Assert.Throws<ArgumentNullException>(() => set.Add(null));
            Assert.Throws<ArgumentException>(() => set.Add(new TerminalDescriptor(1)));
            Assert.Equal(1, set.Count);
        }
    }
}
