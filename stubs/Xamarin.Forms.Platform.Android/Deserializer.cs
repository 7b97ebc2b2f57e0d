// Stand-in for the store Xamarin.Forms.Platform.Android keeps Application.Properties in: a file in the app-data
// folder, written when the app saves its properties.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class Deserializer : IDeserializer
    {
        private static readonly string s_path = Path.Combine(Forms.AppDataDirectory, "PropertyStore.forms");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            IDictionary<string, object> properties = null;
            try
            {
                if (File.Exists(s_path))
                {
                    using var reader = XmlReader.Create(s_path);
                    properties = (IDictionary<string, object>)Serializer().ReadObject(reader);
                }
            }
            catch (Exception ex)
            {
                Log.Warning("Xamarin.Forms PropertyStore", "Could not read the saved properties: " + ex.Message);
            }
            return Task.FromResult(properties ?? new Dictionary<string, object>());
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            var temp = s_path + ".tmp";
            using (var writer = XmlWriter.Create(temp))
            {
                Serializer().WriteObject(writer, new Dictionary<string, object>(properties));
            }
            File.Move(temp, s_path, true);
            return Task.CompletedTask;
        }

        private static DataContractSerializer Serializer()
        {
            return new DataContractSerializer(typeof(Dictionary<string, object>));
        }
    }
}
