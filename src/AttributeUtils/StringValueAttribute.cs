using System;

namespace AttributeUtils
{
    /// <summary>
    /// Intented to be an attribute of an enum.
    /// Usefull in case we want to extract a string
    /// value for each item in - while enumerating - the enum.
    /// </summary>
    public class StringValueAttribute : Attribute, IValueAttribute<string>
    {
        private string value;

        /// <summary>
        /// The string is stored as given; null is accepted.
        /// </summary>
        public StringValueAttribute(string value) {
            this.value = value;
        }
        public string Value {
            get { return value; }
        }
    }
}
