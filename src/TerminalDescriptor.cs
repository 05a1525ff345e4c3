/*
 * Terminal port descriptor identified by a non-negative number, with a trimmed name and
 * description. Identity, ordering and hashing use only the number, so terminals with the same
 * number are equal whatever their names. When no name is set and the number is at least 1, Name
 * and ToString show the number instead.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface
{
    [Serializable]
    [XmlRootAttribute("TerminalDescriptor", Namespace="Agilent.B1500.Instrumentation.Models.Generic.Primitives.ServiceInterface")]
    public sealed class TerminalDescriptor
        : ITerminalDescriptor
    {
        /// <summary>
        /// Never negative: the constructors and the setter turn negatives into 0, so -3 is stored
        /// as 0.
        /// </summary>
        private int number;
        /// <summary>
        /// Never null and stored trimmed, so "  Pin  " is kept as "Pin"; an empty name falls back
        /// to the number for display.
        /// </summary>
        private string name;
        private string description;

        public TerminalDescriptor()
        : this(0, null, null)
        {
        }

        public TerminalDescriptor(int number)
        : this(number, null, null)
        {
        }

        public TerminalDescriptor(int number, string name, string description)
        {
            this.number = (number < 0) ? 0 : number;
            this.name = (name == null) ? string.Empty : name.Trim();
            this.description = (description == null) ? string.Empty : description.Trim();
        }

        /// <summary>
        /// All fields are ints or strings, so the copy does not depend on the original afterwards.
        /// </summary>
        private TerminalDescriptor(TerminalDescriptor x)
        {
            number = x.number;
            name = x.name;
            description = x.description;
        }

        public int Number
        {
            get { return number; }
            set { number = (value < 0) ? 0 : value; }
        }

        public string Name
        {
            // Example: number 5 with an empty name reads "5"; number 0 with an empty name reads as
            // empty.
            get { return (name.Length <= 0 && number >= 1) ? number.ToString() : name; }
            set { name = (value == null) ? string.Empty : value.Trim(); }
        }

        public string Description
        {
            get { return description; }
            set { description = (value == null) ? string.Empty : value.Trim(); }
        }

        public string Tag
        {
            get { return null; }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public TerminalDescriptor Clone()
        {
            return new TerminalDescriptor(this);
        }

        public int CompareTo(object obj)
        {
            try
            {
                ITerminalDescriptor x = (ITerminalDescriptor)obj;
                // Any ITerminalDescriptor is compared by Number, null sorts below, and other types
                // raise ArgumentException.
                return (x == null) ? 1 : number.CompareTo(x.Number);
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException();
            }
        }

        public override bool Equals(object obj)
        {
            // A wrong type or any other exception gives false instead of propagating.
            try { return (CompareTo(obj) == 0); }
            catch { return false; }
        }

        public override int GetHashCode()
        {
            // The hash uses the number, as Equals does, so equal terminals hash alike.
            return number.GetHashCode();
        }

        public override string ToString()
        {
            // Uses the same fallback to the number as Name.
            return (name.Length <= 0 && number >= 1) ? number.ToString() : name;
        }
    }
}
