namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Indexed set of descriptors.
    /// </summary>
    public interface IDescriptorSet
    {
        int Count
        {
            get;
        }

        IDescriptor this[int index]
        {
            get;
        }

        IDescriptor[] ToArray();
    }
}
