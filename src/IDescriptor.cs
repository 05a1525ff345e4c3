using System;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Named, cloneable and comparable descriptor.
    /// </summary>
    public interface IDescriptor
        : ICloneable, IComparable
    {
        string Name
        {
            get;
        }
    }
}
