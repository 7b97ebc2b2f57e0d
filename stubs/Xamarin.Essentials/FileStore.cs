// Stand-in for the phone's own stores behind Preferences and SecureStorage: string values by key in a JSON file in
// the app-data folder, written on each change so they survive a restart.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    internal sealed class FileStore
    {
        private readonly string _path;
        private Dictionary<string, string> _values;

        public FileStore(string fileName)
        {
            _path = Path.Combine(FileSystem.AppDataDirectory, fileName);
        }

        public string Get(string key)
        {
            lock (this)
            {
                return Values.TryGetValue(key, out var value) ? value : null;
            }
        }

        public bool Contains(string key)
        {
            lock (this)
            {
                return Values.ContainsKey(key);
            }
        }

        public void Set(string key, string value)
        {
            lock (this)
            {
                if (value == null)
                {
                    Values.Remove(key);
                }
                else
                {
                    Values[key] = value;
                }
                Save();
            }
        }

        public bool Remove(string key)
        {
            lock (this)
            {
                var removed = Values.Remove(key);
                Save();
                return removed;
            }
        }

        public void Clear()
        {
            lock (this)
            {
                Values.Clear();
                Save();
            }
        }

        private Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                {
                    _values = File.Exists(_path)
                        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)) ?? new Dictionary<string, string>()
                        : new Dictionary<string, string>();
                }
                return _values;
            }
        }

        private void Save()
        {
            var temp = _path + ".tmp";
            File.WriteAllText(temp, JsonSerializer.Serialize(_values, new JsonSerializerOptions { WriteIndented = true }));
            File.Move(temp, _path, true);
        }
    }
}
