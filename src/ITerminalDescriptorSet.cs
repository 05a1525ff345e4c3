/*
 * Cloneable descriptor set whose indexer and ToArray return terminal descriptors, hiding the
 * untyped ToArray of the base set.
 */
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public interface ITerminalDescriptorSet
        : IDescriptorSet, ICloneable
    {
        ITerminalDescriptor this[int index]
        {
            get;
        }

        new ITerminalDescriptor[] ToArray();
    }
}
