// Stand-in for the gateway's request parsing: query string plus form body; DELETE bodies come as a raw "a=1&b=2"
// string that the app does not URL-encode, so their values are taken as they are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace Gateway
{
    public class Fields
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string this[string name] => _values.TryGetValue(name, out var value) ? value : null;

        public string Get(string name, string fallback)
        {
            var value = this[name];
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        public static async Task<Fields> ReadAsync(HttpRequest request)
        {
            var fields = new Fields();
            foreach (var pair in request.Query)
            {
                fields._values[pair.Key] = pair.Value.ToString();
            }
            if (HttpMethods.IsDelete(request.Method))
            {
                using var reader = new StreamReader(request.Body);
                var body = await reader.ReadToEndAsync();
                foreach (var part in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
                {
                    var eq = part.IndexOf('=');
                    if (eq > 0)
                    {
                        fields._values[part.Substring(0, eq)] = part.Substring(eq + 1);
                    }
                }
            }
            else if (request.HasFormContentType)
            {
                var form = await request.ReadFormAsync();
                foreach (var pair in form)
                {
                    fields._values[pair.Key] = pair.Value.ToString();
                }
            }
            return fields;
        }
    }
}
