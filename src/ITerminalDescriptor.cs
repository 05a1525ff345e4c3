/*
 * A port descriptor identified by an integer Number, which the terminal class compares and hashes
 * on.
 */
namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public interface ITerminalDescriptor
    : IPortDescriptor
    {
        int Number
        {
            get;
        }
    }
}
