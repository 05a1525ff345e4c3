/*
 * A port descriptor that also carries a resource qualifier, which the comparer and GetSubset use.
 */
namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public interface IResourceDescriptor
        : IPortDescriptor
    {
        IResourceQualifier Qualifier
        {
            get;
        }
    }
}
