/*
 * Concrete resource descriptor set that narrows the base indexer, ToArray, Add and Clone to
 * ResourceDescriptor.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    public class ResourceDescriptorSet
        : ResourceDescriptorSetBase
    {
        public ResourceDescriptorSet()
        {
        }

        public ResourceDescriptorSet(params ResourceDescriptor[] items)
        : base(items)
        {
        }

        /// <summary>
        /// Copy constructor used by Clone; the base copies the list shallowly, so the clone shares
        /// the descriptor objects.
        /// </summary>
        protected ResourceDescriptorSet(ResourceDescriptorSet x)
        : base(x)
        {
        }

        /// <summary>
        /// Every way this class admits items takes ResourceDescriptor, so the cast holds for items
        /// added through it.
        /// </summary>
        public new ResourceDescriptor this[int index]
        {
            get { return (ResourceDescriptor)base[index]; }
        }

        public ResourceDescriptorSet Clone()
        {
            return new ResourceDescriptorSet(this);
        }

        /// <summary>
        /// Asking for the concrete element type builds a real ResourceDescriptor[], so the cast
        /// succeeds.
        /// </summary>
        public new ResourceDescriptor[] ToArray()
        {
            return (ResourceDescriptor[])(ToArray(typeof(ResourceDescriptor)));
        }

        /// <summary>
        /// The base Add rejects null and any descriptor already present by Equals.
        /// </summary>
        public void Add(ResourceDescriptor item)
        {
            base.Add(item);
        }

        /// <summary>
        /// Lets ICloneable.Clone on the base return this concrete type.
        /// </summary>
        protected override ResourceDescriptorSetBase CloneBase()
        {
            return Clone();
        }
    }
}
