namespace AttributeUtils
{
    /// <summary>
    /// General interface for all generic attributes.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IValueAttribute<T>
    {
        /// <summary>
        /// The value of the attribute.
        /// </summary>
        T Value { get; }
    }
}
