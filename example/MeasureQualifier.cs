using Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface;

namespace Example
{
    /// <summary>
    /// The caller's qualifier that carries the measure capability.
    /// </summary>
    public class MeasureQualifier
        : ResourceQualifier, IMeasureCapability
    {
        public override string Name
        {
            get { return "Measure"; }
        }
    }
}
