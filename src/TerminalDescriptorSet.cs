/*
 * Insertion-ordered collection of TerminalDescriptor items with no nulls or duplicates, exposed
 * through the descriptor set and terminal set interfaces. The interface members forward to the
 * typed indexer and ToArray. Because TerminalDescriptor equality uses only the number, duplicates
 * are terminals with the same number, even when their names differ. Sort orders by number.
 */
using System;
using System.Collections;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    public class TerminalDescriptorSet
        : ITerminalDescriptorSet
    {
        private ArrayList items;

        public TerminalDescriptorSet()
        {
            items = new ArrayList();
        }

        public TerminalDescriptorSet(params TerminalDescriptor[] items)
        {
            // Example: two terminals numbered 1 with different names are rejected as duplicates.
            Throw.ForNullOrDupItem(items);
            this.items = new ArrayList(items);
        }

        protected TerminalDescriptorSet(TerminalDescriptorSet x)
        {
            // Shallow copy: the terminals have public setters, so changing one through a clone
            // changes it in the original too.
            items = (ArrayList)x.items.Clone();
        }

        public int Count
        {
            get { return items.Count; }
        }

        IDescriptor IDescriptorSet.this[int index]
        {
            get { return this[index]; }
        }

        ITerminalDescriptor ITerminalDescriptorSet.this[int index]
        {
            get { return this[index]; }
        }

        public TerminalDescriptor this[int index]
        {
            get { return (TerminalDescriptor)items[index]; }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public virtual TerminalDescriptorSet Clone()
        {
            return new TerminalDescriptorSet(this);
        }

        /// <summary>
        /// Contains, IndexOf and Remove match any terminal with the same number.
        /// </summary>
        public bool Contains(IDescriptor item)
        {
            return items.Contains(item);
        }

        public int IndexOf(IDescriptor item)
        {
            return items.IndexOf(item);
        }

        IDescriptor[] IDescriptorSet.ToArray()
        {
            return ToArray();
        }

        ITerminalDescriptor[] ITerminalDescriptorSet.ToArray()
        {
            return ToArray();
        }

        /// <summary>
        /// Both interface ToArray methods return this array through array covariance.
        /// </summary>
        public TerminalDescriptor[] ToArray()
        {
            return (TerminalDescriptor[])(items.ToArray(typeof(TerminalDescriptor)));
        }

        public void Add(TerminalDescriptor item)
        {
            Throw.ForNull(item);
            // A terminal whose number is already present raises ArgumentException.
            if (items.IndexOf(item) >= 0) throw new ArgumentException();

            items.Add(item);
        }

        public void Remove(IDescriptor item)
        {
            items.Remove(item);
        }

        public void Sort()
        {
            // Uses TerminalDescriptor.CompareTo, so items end up in ascending order of number.
            items.Sort();
        }
    }
}
