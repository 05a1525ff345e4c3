using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    /// <summary>
    /// Descriptor of an instrument port.
    /// </summary>
    public interface IPortDescriptor
        : IDescriptor
    {
    }
}
