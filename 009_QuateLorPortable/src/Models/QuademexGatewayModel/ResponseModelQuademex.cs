namespace QuateLor.Portable.Models.QuademexGatewayModel
{
    /// <summary>
    /// Envelope of every research-gateway reply; Code 1 means success and Data holds the result.
    /// </summary>
    public class ResponseModelQuademex<T>
    {
        public int Code { get; set; }

        public string Message { get; set; }

        public T Data { get; set; }
    }
}
