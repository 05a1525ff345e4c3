/*
 * Resource descriptor with a settable name and a VoidResourceQualifier. That qualifier has an
 * empty name and adds no qualifier interfaces, so descriptors of this class compare by name alone.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    [XmlRootAttribute("VoidResourceDescriptor", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface")]
    public sealed class VoidResourceDescriptor
        : ResourceDescriptor
    {
        private string name;
        /// <summary>
        /// Created once per instance and shared with clones.
        /// </summary>
        private VoidResourceQualifier qualifier;

        public VoidResourceDescriptor()
        : this(string.Empty)
        {
        }

        public VoidResourceDescriptor(string name)
        {
            // A null name is stored as empty, so GetName never returns null.
            this.name = (name == null ? string.Empty : name);
            qualifier = new VoidResourceQualifier();
        }

        private VoidResourceDescriptor(VoidResourceDescriptor x)
        {
            name = x.name;
            qualifier = x.qualifier;
        }

        /// <summary>
        /// Hides the base read-only Name to add a setter; the base Name reads the same field
        /// through GetName, so both agree.
        /// </summary>
        public new string Name
        {
            get { return name; }
            set { name = (value == null ? string.Empty : value); }
        }

        /// <summary>
        /// Returns the concrete type; the base Clone and ICloneable reach this through CloneBase.
        /// </summary>
        public new VoidResourceDescriptor Clone()
        {
            return new VoidResourceDescriptor(this);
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
            return Clone();
        }
    }
}
