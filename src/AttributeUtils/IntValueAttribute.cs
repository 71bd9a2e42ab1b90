using System;

namespace AttributeUtils
{
    /// <summary>
    /// Intented to be an attribute of an enum.
    /// Usefill in case we want to extract a numeric
    /// value for each item in - while enumerating - the enum.
    /// </summary>
    public class IntValueAttribute : Attribute, IValueAttribute<int>
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards.
        /// </summary>
        private int value;

        public IntValueAttribute(int value) {
            this.value = value;
        }

        public int Value {
            get { return value; }
        }
    }
}
