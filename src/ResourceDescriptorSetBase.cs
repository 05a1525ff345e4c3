/*
 * Keeps resource descriptors in an insertion-ordered list with no nulls or duplicates and exposes
 * them through the descriptor, port and resource set interfaces. The interface indexers and
 * ToArray methods forward to the typed versions. Duplicates, Contains, IndexOf and Remove all go
 * by Equals, which for ResourceDescriptor means the same name and an equal qualifier. GetSubset
 * builds a new ResourceDescriptorSet, either from items whose qualifier fulfills one qualifier or
 * from items whose qualifier equals any entry of a selection.
 */
using System;
using System.Collections;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    public abstract class ResourceDescriptorSetBase
        : IResourceDescriptorSet
    {
        /// <summary>
        /// Only the constructors and Add put items here, and both reject null and
        /// Equals-duplicates.
        /// </summary>
        private ArrayList items;

        protected abstract ResourceDescriptorSetBase CloneBase();

        protected ResourceDescriptorSetBase()
        {
            items = new ArrayList();
        }

        protected ResourceDescriptorSetBase(IResourceDescriptor[] items)
        {
            // Rejects a null array, a null entry or two entries that are Equals before anything is
            // copied.
            Throw.ForNullOrDupItem(items);
            this.items = new ArrayList(items);
        }

        protected ResourceDescriptorSetBase(ResourceDescriptorSetBase x)
        {
            // Shallow copy: the new set has its own list but shares the descriptor objects.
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

        IPortDescriptor IPortDescriptorSet.this[int index]
        {
            get { return this[index]; }
        }

        /// <summary>
        /// An index out of range throws from ArrayList.
        /// </summary>
        public IResourceDescriptor this[int index]
        {
            get { return (IResourceDescriptor)items[index]; }
        }

        object ICloneable.Clone()
        {
            return CloneBase();
        }

        /// <summary>
        /// Matching is by Equals, so a different object with the same name and an equal qualifier
        /// counts as present.
        /// </summary>
        public bool Contains(IDescriptor item)
        {
            return items.Contains(item);
        }

        public int IndexOf(IDescriptor item)
        {
            return items.IndexOf(item);
        }

        public ResourceDescriptorSet GetSubset(IResourceQualifier qualifier)
        {
            ResourceDescriptorSet subset = new ResourceDescriptorSet();

            // The foreach casts each item to ResourceDescriptor. With ResourceQualifier, an item
            // matches when its qualifier's type implements every qualifier interface that the
            // argument's type implements.
            foreach (ResourceDescriptor resource in items)
                if (resource.Qualifier.Fulfills(qualifier))
                    subset.Add(resource);

            return subset;
        }

        public ResourceDescriptorSet GetSubset(IResourceQualifierSet selection)
        {
            ResourceDescriptorSet subset = new ResourceDescriptorSet();

            // This tests qualifier equality, not Fulfills, against each entry of the selection.
            foreach (ResourceDescriptor resource in items)
                for (int i = 0; i < selection.Count; i++)
                    if (resource.Qualifier.Equals(selection[i]))
                    {
                        // An item whose qualifier equals several selection entries would otherwise
                        // be added twice, and Add throws on a duplicate; with selection {A, A'}
                        // both equal to the item's qualifier, it is added once.
                        if (subset.IndexOf(resource) < 0) subset.Add(resource);
                    }

            return subset;
        }

        /// <summary>
        /// The explicit ToArray methods ask ArrayList for an array of the interface element type,
        /// so the returned array really has that type and the cast holds.
        /// </summary>
        IDescriptor[] IDescriptorSet.ToArray()
        {
            return (IDescriptor[])ToArray(typeof(IDescriptor));
        }

        IPortDescriptor[] IPortDescriptorSet.ToArray()
        {
            return (IPortDescriptor[])ToArray(typeof(IPortDescriptor));
        }

        public IResourceDescriptor[] ToArray()
        {
            return (IResourceDescriptor[])(items.ToArray(typeof(IResourceDescriptor)));
        }

        public void Remove(IDescriptor item)
        {
            items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        /// <summary>
        /// Sorts in place by name and then qualifier, so indexes obtained before the call no longer
        /// hold.
        /// </summary>
        public void Sort()
        {
            items.Sort(new ResourceDescriptorComparer());
        }

        protected void Add(IResourceDescriptor item)
        {
            Throw.ForNull(item);
            // IndexOf uses Equals, so a descriptor equal to one already present is rejected even
            // if it is a different object.
            if (items.IndexOf(item) >= 0) throw new ArgumentException();

            items.Add(item);
        }

        /// <summary>
        /// The element type must fit every item, or ArrayList.ToArray throws.
        /// </summary>
        protected Array ToArray(Type itemType)
        {
            return items.ToArray(itemType);
        }
    }
}
