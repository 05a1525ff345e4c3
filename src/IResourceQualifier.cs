/*
 * A qualifier descriptor; Fulfills tells whether this qualifier meets the requirements of the one
 * passed in.
 */
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public interface IResourceQualifier
        : IDescriptor
    {
        bool Fulfills(IResourceQualifier qualifier);
    }
}
