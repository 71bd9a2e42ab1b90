using System;

namespace BitView.Core
{
    #region BitView exceptes
    // --------------------------------------------------------------
    public class BitViewException : Exception
    {
        /// <summary>
        /// Base type for BitView errors; adapters rethrow it untouched and wrap any other exception
        /// in a subclass.
        /// </summary>
        public BitViewException(string message) : base(message) { }
        public BitViewException(string message, Exception innerException) : base(message, innerException) { }
    }
    // --------------------------------------------------------------
    public class BitViewBitTypeException : BitViewException
    {
        /// <summary>
        /// Error type kept for bit-width problems.
        /// </summary>
        public BitViewBitTypeException(string message) : base(message) { }
        public BitViewBitTypeException(string message, Exception innerException) : base(message, innerException) { }
    }
    // --------------------------------------------------------------
    public class BitViewFormatException : BitViewException
    {
        /// <summary>
        /// Raised when a stored value cannot be turned into display text.
        /// </summary>
        public BitViewFormatException(string message) : base(message) { }
        public BitViewFormatException(string message, Exception innerException) : base(message, innerException) { }
    }
    // --------------------------------------------------------------
    public class BitViewParseException : BitViewException
    {
        /// <summary>
        /// Raised when entered text cannot be turned back into a value, including any unexpected
        /// character.
        /// </summary>
        public BitViewParseException(string message) : base(message) { }
        public BitViewParseException(string message, Exception innerException) : base(message, innerException) { }
    }
    #endregion

}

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
