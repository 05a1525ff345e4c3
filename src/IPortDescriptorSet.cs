/*
 * Typed view of a descriptor set: its indexer and ToArray return port descriptors, and the set can
 * be cloned.
 */
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public interface IPortDescriptorSet
        : IDescriptorSet, ICloneable
    {
        IPortDescriptor this[int index]
        {
            get;
        }

        new IPortDescriptor[] ToArray();
    }
}
