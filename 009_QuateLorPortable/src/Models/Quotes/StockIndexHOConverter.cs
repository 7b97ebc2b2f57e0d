using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuateLor.Portable.Models.Quotes
{
    /// <summary>
    /// Reads a StockIndexHO from the HSX quote list, {"VSM": {"RowID": "12", ...}, ...}, as
    /// row id to code ("12" to "VSM"); a flat {"12": "VSM"} map is read as it is. Writes the
    /// usual flat map.
    /// </summary>
    public class StockIndexHOConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(StockIndexHO);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var result = new StockIndexHO();
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            foreach (var property in JObject.Load(reader).Properties())
            {
                if (property.Value is JObject fields)
                {
                    var rowId = fields["RowID"]?.ToString();
                    if (!string.IsNullOrEmpty(rowId))
                    {
                        result[rowId] = property.Name;
                    }
                }
                else if (property.Value.Type != JTokenType.Null)
                {
                    result[property.Name] = property.Value.ToString();
                }
            }
            return result;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
