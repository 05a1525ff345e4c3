/*
 * Orders resource descriptors by name and then by qualifier, and builds the matching hash code.
 * ResourceDescriptor relies on it for CompareTo, Equals and GetHashCode, and descriptor sets use
 * it for sorting.
 */
using System;
using System.Collections;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public class ResourceDescriptorComparer
        : IComparer
    {
        public int Compare(object x, object y)
        {
            // Non-descriptor arguments cause the cast to fail, which is reported as
            // ArgumentException.
            try { return Compare((IResourceDescriptor)x, (IResourceDescriptor)y); }
            catch (InvalidCastException) { throw new ArgumentException(); }
        }

        public static int Compare(IResourceDescriptor x, IResourceDescriptor y)
        {
            // Null references surface from CompareMembers as ArgumentNullException and are mapped
            // to an order: x null with y set gives 0 - 1 = -1, both null give 0.
            try { return CompareMembers(x, y); }
            catch (ArgumentNullException) { return (x == null ? 0 : 1) - (y == null ? 0 : 1); }
        }

        public static int CreateHashCode(IResourceDescriptor x)
        {
            // The concatenation treats a null name as empty; a null descriptor or qualifier raises
            // NullReferenceException, which is rethrown as ArgumentNullException.
            try { return (x.Name + x.Qualifier.Name).GetHashCode(); }
            catch (NullReferenceException) { throw new ArgumentNullException(); }
        }

        private static int CompareMembers(IResourceDescriptor x, IResourceDescriptor y)
        {
            try
            {
                int result = x.Name.CompareTo(y.Name);
                // The qualifiers' own CompareTo decides only when the names tie.
                return (result == 0) ? x.Qualifier.CompareTo(y.Qualifier) : result;
            }
            catch (NullReferenceException) { throw new ArgumentNullException(); }
        }
    }
}
