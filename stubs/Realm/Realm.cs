// Stand-in for Realm (not served here): one JSON file in the app-data folder holds a list of
// objects per type; reads copy them out, writes replace them and save the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Realms
{
    public class Realm : IDisposable
    {
        private static readonly object _lock = new object();
        private readonly string _path;
        private Dictionary<string, JArray> _tables;

        private Realm(string path)
        {
            _path = path;
            _tables = File.Exists(path)
                ? JsonConvert.DeserializeObject<Dictionary<string, JArray>>(File.ReadAllText(path), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) ?? new Dictionary<string, JArray>()
                : new Dictionary<string, JArray>();
        }

        public static string DefaultPath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuateLor", "default.realm");

        public static Realm GetInstance()
        {
            lock (_lock)
            {
                return new Realm(DefaultPath);
            }
        }

        public static void DeleteRealm()
        {
            lock (_lock)
            {
                if (File.Exists(DefaultPath))
                    File.Delete(DefaultPath);
            }
        }

        public IQueryable<T> All<T>()
        {
            return _tables.TryGetValue(typeof(T).FullName, out var table)
                ? table.ToObject<List<T>>().AsQueryable()
                : Enumerable.Empty<T>().AsQueryable();
        }

        /// <summary>Runs the changes and saves the file once.</summary>
        public void Write(Action action)
        {
            lock (_lock)
            {
                action();
                Directory.CreateDirectory(Path.GetDirectoryName(_path));
                File.WriteAllText(_path, JsonConvert.SerializeObject(_tables));
            }
        }

        public void Add<T>(IEnumerable<T> items)
        {
            var table = Table<T>();
            foreach (var item in items)
                table.Add(JToken.FromObject(item));
        }

        public void Add<T>(T item)
        {
            Table<T>().Add(JToken.FromObject(item));
        }

        /// <summary>Removes the stored objects that match.</summary>
        public int RemoveAll<T>(Func<T, bool> match = null)
        {
            var table = Table<T>();
            var removed = table.Where(t => match == null || match(t.ToObject<T>())).ToList();
            foreach (var token in removed)
                table.Remove(token);
            return removed.Count;
        }

        private JArray Table<T>()
        {
            if (!_tables.TryGetValue(typeof(T).FullName, out var table))
                _tables[typeof(T).FullName] = table = new JArray();
            return table;
        }

        public void Dispose()
        {
        }
    }
}
