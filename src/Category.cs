namespace SaperaExplorer
{
    /// <summary>
    /// Enum for sample code category.
    /// </summary>
    public enum Category
    {
        /// <summary>
        /// A sample item category option.
        /// </summary>
        All,

        /// <summary>
        /// A sample item category option.
        /// </summary>
        T2IR,

        /// <summary>
        /// A sample item category option.
        /// </summary>
        Tools,

        /// <summary>
        /// A sample item category option.
        /// </summary>
        Demos,

        /// <summary>
        /// A sample item category option.
        /// </summary>
        Examples,

        /// <summary>
        /// A sample item category option.
        /// </summary>
        Documentation
    }
}
