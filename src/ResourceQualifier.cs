/*
 * Base for qualifiers whose capabilities are the qualifier interfaces their runtime type
 * implements. Each instance records those interfaces once in its constructor. Fulfills then checks
 * that every qualifier interface of another qualifier's type is among them. Comparison, equality
 * and hashing go by Name alone.
 */
using System;
using System.Reflection;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    public abstract class ResourceQualifier
        : IResourceQualifier
    {
        /// <summary>
        /// These are interfaces of the runtime type that extend IResourceQualifier;
        /// IResourceQualifier itself is not listed, since an interface's GetInterfaces omits
        /// itself.
        /// </summary>
        private readonly Type[] capabilities;

        protected ResourceQualifier()
        {
            // GetType returns the most derived class, so a subclass's interfaces are found even
            // though this runs in the base constructor.
            capabilities = GetType().FindInterfaces(Filter, null);
        }

        public abstract string Name
        {
            get;
        }

        public virtual string Description
        {
            get { return string.Empty; }
        }

        public string Tag
        {
            get { return null; }
        }

        public bool Fulfills(IResourceQualifier qualifier)
        {
            Throw.ForNull(qualifier);

            // Example: if the argument's type implements qualifier interfaces P and Q and this
            // type implements only P, Q is missing and the result is false. An argument with no
            // such interfaces, such as VoidResourceQualifier, is fulfilled by every qualifier.
            Type[] criteria = qualifier.GetType().FindInterfaces(Filter, null);

            foreach (Type criterion in criteria)
                if (Array.IndexOf(capabilities, criterion) < 0)
                    return false;

            return true;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns this same instance, so unless a subclass overrides it, clones share the
        /// qualifier.
        /// </summary>
        public virtual ResourceQualifier Clone()
        {
            return this;
        }

        public int CompareTo(object obj)
        {
            try
            {
                IResourceQualifier x = (IResourceQualifier)obj;
                // Null sorts below any qualifier; otherwise names decide, so different qualifier
                // classes with the same name compare equal.
                return (x == null) ? 1 : Name.CompareTo(x.Name);
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException();
            }
        }

        public override bool Equals(object obj)
        {
            try { return (CompareTo(obj) == 0); }
            catch { return false; }
        }

        public override int GetHashCode()
        {
            // The hash uses Name, matching the name-based Equals.
            return Name.GetHashCode();
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Accepts interfaces that inherit IResourceQualifier.
        /// </summary>
        private static bool Filter(Type type, object criteria)
        {
            return (Array.IndexOf(type.GetInterfaces(), typeof(IResourceQualifier)) >= 0);
        }
    }
}
