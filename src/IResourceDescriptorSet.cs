/*
 * Narrows the port descriptor set so that its indexer and ToArray return resource descriptors,
 * hiding the inherited members with new.
 */
namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public interface IResourceDescriptorSet
        : IPortDescriptorSet
    {
        new IResourceDescriptor this[int index]
        {
            get;
        }

        new IResourceDescriptor[] ToArray();
    }
}
