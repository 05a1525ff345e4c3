/*
 * Insertion-ordered collection of ResourceQualifier items with no nulls or Equals-duplicates,
 * exposed through the descriptor set and qualifier set interfaces. The interface indexers and
 * ToArray methods forward to the typed ones. Equality for ResourceQualifier is by Name, so two
 * qualifiers with the same name count as duplicates. FormUnion merges another set into this one,
 * and Sort orders the items by name.
 */
using System;
using System.Collections;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    public class ResourceQualifierSet
        : IResourceQualifierSet
    {
        private ArrayList items;

        public ResourceQualifierSet()
        {
            items = new ArrayList();
        }

        public ResourceQualifierSet(params ResourceQualifier[] items)
        {
            // A null array, a null entry or two entries with the same name raise an exception
            // before the list is built.
            Throw.ForNullOrDupItem(items);
            this.items = new ArrayList(items);
        }

        protected ResourceQualifierSet(ResourceQualifierSet x)
        {
            // Shallow copy: the clone has its own list but shares the qualifier objects.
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

        IResourceQualifier IResourceQualifierSet.this[int index]
        {
            get { return this[index]; }
        }

        public ResourceQualifier this[int index]
        {
            get { return (ResourceQualifier)items[index]; }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public virtual ResourceQualifierSet Clone()
        {
            return new ResourceQualifierSet(this);
        }

        /// <summary>
        /// Contains, IndexOf and Remove use Equals, so any qualifier with the same name matches.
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

        IResourceQualifier[] IResourceQualifierSet.ToArray()
        {
            return ToArray();
        }

        /// <summary>
        /// Both interface ToArray methods return this array, relying on array covariance.
        /// </summary>
        public ResourceQualifier[] ToArray()
        {
            return (ResourceQualifier[])(items.ToArray(typeof(ResourceQualifier)));
        }

        public void Add(ResourceQualifier item)
        {
            Throw.ForNull(item);
            // An item with the same name as one already present raises ArgumentException.
            if (items.IndexOf(item) >= 0) throw new ArgumentException();

            items.Add(item);
        }

        /// <summary>
        /// Appends, in x's order, each qualifier of x not already present by Equals, keeping the
        /// existing order; x is not changed. Example: {A, B} merged with {B, C} gives {A, B, C}.
        /// </summary>
        public void FormUnion(ResourceQualifierSet x)
        {
            foreach (ResourceQualifier item in x.items)
                if (!items.Contains(item))
                    items.Add(item);
        }

        public void Remove(IDescriptor item)
        {
            items.Remove(item);
        }

        public void Sort()
        {
            // The default sort uses each item's CompareTo, which for ResourceQualifier compares
            // names.
            items.Sort();
        }
    }
}
