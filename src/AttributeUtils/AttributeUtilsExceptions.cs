using System;

namespace AttributeUtils
{
    /// <summary>
    /// General exception for the AttributeUtils.
    /// </summary>
    public class AttributeUtilsException : Exception
    {
        /// <summary>
        /// Base type for AttributeUtils errors, so callers can catch them all in one place.
        /// </summary>
        public AttributeUtilsException(string message) : base(message) { }
        public AttributeUtilsException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Exception that is thrown when a generic type is not an enum.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GenericTypeIsNotEnumException<T> : AttributeUtilsException
    {
        /// <summary>
        /// The message names the type argument, so every call site gets the same text.
        /// </summary>
        public GenericTypeIsNotEnumException() : base("Type " + typeof(T).ToString() + " is not an enum.") { }
        public GenericTypeIsNotEnumException(string message) : base(message) { }
        public GenericTypeIsNotEnumException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Exception that is thrown when an attrubute has not been set.
    /// </summary>
    public class AttributeNotSetExcetion : AttributeUtilsException
    {
        /// <summary>
        /// Raised when a lookup finds no matching attribute on an enum constant.
        /// </summary>
        public AttributeNotSetExcetion(Type attributeType, string fieldName) :
            base("Attribute " + attributeType + " is not set on field " + fieldName) { }
        public AttributeNotSetExcetion(string message) : base(message) { }
        public AttributeNotSetExcetion(string message, Exception innerException) : base(message, innerException) { }
    }
}
