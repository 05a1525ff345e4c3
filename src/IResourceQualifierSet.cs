/*
 * Cloneable descriptor set whose indexer and ToArray return resource qualifiers, hiding the
 * untyped ToArray of the base set.
 */
using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public interface IResourceQualifierSet
        : IDescriptorSet, ICloneable
    {
        IResourceQualifier this[int index]
        {
            get;
        }

        new IResourceQualifier[] ToArray();
    }
}
