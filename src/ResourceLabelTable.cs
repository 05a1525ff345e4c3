/*
 * Maps resource descriptors to text labels in a Hashtable keyed by the descriptors' Equals and
 * GetHashCode. For ResourceDescriptor keys, descriptors with the same name and qualifier share one
 * entry.
 */
using System;
using System.Collections;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    public class ResourceLabelTable
    {
        private Hashtable labels;

        public ResourceLabelTable()
        {
            labels = new Hashtable();
        }

        public string this[IResourceDescriptor resource]
        {
            // A missing key reads as an empty string, not null.
            get { return labels.ContainsKey(resource) ? ((string)(labels[resource])) : string.Empty; }
        }

        public bool ContainsKey(IResourceDescriptor resource)
        {
            // A null resource returns false here instead of reaching the Hashtable.
            return resource == null ? false : labels.ContainsKey(resource);
        }

        public void Add(IResourceDescriptor resource, string label)
        {
            if (resource == null || label == null) throw new ArgumentNullException();

            // Further labels for the same resource are appended after a slash: adding "A" then "B"
            // leaves "A/B".
            if (labels.ContainsKey(resource))
                labels[resource] = labels[resource] + "/" + label;
            else
                labels.Add(resource, label);
        }
    }
}
