namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Reads a property by name, for code that only knows a column's mapping name.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// The value of the named public property, or null when the object or property is absent.
        /// </summary>
        public static object GetPropertyValue(this object source, string propertyName)
        {
            if (source == null || string.IsNullOrEmpty(propertyName))
            {
                return null;
            }
            return source.GetType().GetProperty(propertyName)?.GetValue(source);
        }
    }
}
