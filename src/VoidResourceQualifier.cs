/*
 * Qualifier with an empty name and no qualifier interfaces of its own: every qualifier fulfills
 * it, and it equals any qualifier with an empty name.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    [XmlRootAttribute("VoidResourceQualifier", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface")]
    public class VoidResourceQualifier
        : ResourceQualifier
    {
        public VoidResourceQualifier()
        {
        }

        public override string Name
        {
            get { return string.Empty; }
        }
    }
}
