/*
 * Plugs Json.NET into RestSharp. Objects and parameter values are written with
 * JsonConvert.SerializeObject, and response content is read back with
 * JsonConvert.DeserializeObject. The serializer declares itself as JSON, with application/json as
 * its default content type.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization;

namespace QuateLor.Portable.Services.RequestProvider
{
    public class JsonNetSerializer : IRestSerializer
    {
        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
        public string Serialize(Parameter parameter)
        {
            // Only the parameter's Value is written, so its name and type do not appear in the
            // output.
            return JsonConvert.SerializeObject(parameter.Value);
        }
        public T Deserialize<T>(IRestResponse response)
        {
            return JsonConvert.DeserializeObject<T>(response.Content);
        }
        public string[] SupportedContentTypes { get; } = {
            "application/json", "text/json", "text/x-json", "text/javascript", "*+json"
        };
        public string ContentType { get; set; } = "application/json";
        public DataFormat DataFormat { get; } = DataFormat.Json;
    }
}
