namespace QuateLor.Portable.Models.QuademexGatewayModel
{
    /// <summary>
    /// One named query or form value sent to the research (Quademex) gateway.
    /// </summary>
    public class RequestParameterQuademex
    {
        public RequestParameterQuademex(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }
}
