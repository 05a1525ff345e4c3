/*
 * Abstract base for resource descriptors. Subclasses supply the name, qualifier and copy through
 * the protected hooks, and the public Name, Qualifier and both Clone methods forward to them.
 * Ordering, equality and hashing all go through ResourceDescriptorComparer, which compares names
 * first and qualifiers only on a tie. This means two descriptors of different subclasses with the
 * same name and equal-comparing qualifiers count as equal.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    [XmlRootAttribute("ResourceDescriptor", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface")]
    public abstract class ResourceDescriptor
        : IResourceDescriptor
    {
        protected ResourceDescriptor()
        {
        }

        protected abstract string GetName();
        protected abstract IResourceQualifier GetQualifier();
        protected abstract ResourceDescriptor CloneBase();

        public string Name
        {
            get { return GetName(); }
        }

        public string Description
        {
            get { return GetDescription(); }
        }

        public string Tag
        {
            get { return null; }
        }

        /// <summary>
        /// XmlIgnore keeps the qualifier out of XML serialization, so a deserialized object gets it
        /// back only through its subclass's GetQualifier.
        /// </summary>
        [XmlIgnore]
        public IResourceQualifier Qualifier
        {
            get { return GetQualifier(); }
        }

        object ICloneable.Clone()
        {
            return CloneBase();
        }

        public ResourceDescriptor Clone()
        {
            return CloneBase();
        }

        /// <summary>
        /// A non-descriptor argument turns the cast failure into ArgumentException; null passes the
        /// cast, and the comparer returns 1 for it.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                IResourceDescriptor x = (IResourceDescriptor)obj;
                return ResourceDescriptorComparer.Compare(this, x);
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException();
            }
        }

        public override bool Equals(object obj)
        {
            // Any exception from CompareTo, for example a wrong argument type, is read as not
            // equal.
            try { return (CompareTo(obj) == 0); }
            catch { return false; }
        }

        /// <summary>
        /// Hashes name plus qualifier name, the same members CompareTo looks at, so equal
        /// descriptors hash alike; a null qualifier raises ArgumentNullException.
        /// </summary>
        public override int GetHashCode()
        {
            return ResourceDescriptorComparer.CreateHashCode(this);
        }

        public override string ToString()
        {
            return GetName();
        }

        /// <summary>
        /// Subclasses may override this; by default Description is empty.
        /// </summary>
        protected virtual string GetDescription()
        {
            return string.Empty;
        }
    }
}
