namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// One parameter of a gateway request; the value is sent as its string form.
    /// </summary>
    public class RequestParameter
    {
        public RequestParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }
}
