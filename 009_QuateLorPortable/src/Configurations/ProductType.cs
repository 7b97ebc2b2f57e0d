namespace QuateLor.Portable.Configurations
{
    /// <summary>
    /// A trading product: Type is the resource key of its name, Value the code the gateway takes.
    /// </summary>
    public class ProductType
    {
        public ProductType(string type, string value)
        {
            Type = type;
            Value = value;
        }

        public string Type { get; }
        public string Value { get; }
    }
}
