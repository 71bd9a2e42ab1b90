/*
 * Exception types for the BitView conversion code. They all derive from BitViewException, so a
 * single catch of the base type handles all of them; the binary adapter uses this to rethrow its
 * own errors unchanged.
 */
using System;

namespace BitView.Core
{
    #region BitView exceptes
    // --------------------------------------------------------------
    public class BitViewException : Exception
    {
        public BitViewException(string message) : base(message) { }
        public BitViewException(string message, Exception innerException) : base(message, innerException) { }
    }
    // --------------------------------------------------------------
    public class BitViewBitTypeException : BitViewException
    {
        public BitViewBitTypeException(string message) : base(message) { }
        public BitViewBitTypeException(string message, Exception innerException) : base(message, innerException) { }
    }
    // --------------------------------------------------------------
    public class BitViewFormatException : BitViewException
    {
        /// <summary>
        /// The adapters throw this when turning a stored long into display text fails.
        /// </summary>
        public BitViewFormatException(string message) : base(message) { }
        public BitViewFormatException(string message, Exception innerException) : base(message, innerException) { }
    }
    // --------------------------------------------------------------
    public class BitViewParseException : BitViewException
    {
        /// <summary>
        /// The adapters throw this when text typed by the user cannot become a long.
        /// </summary>
        public BitViewParseException(string message) : base(message) { }
        public BitViewParseException(string message, Exception innerException) : base(message, innerException) { }
    }
    #endregion

}
