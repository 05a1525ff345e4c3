using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Example
{
    /// <summary>
    /// The caller's capability: a resource that can measure.
    /// </summary>
    public interface IMeasureCapability
        : IResourceQualifier
    {
    }
}
