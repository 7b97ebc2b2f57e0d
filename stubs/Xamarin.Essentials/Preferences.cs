// Stand-in for Xamarin.Essentials.Preferences: the app's settings by key, kept in preferences.json in the app-data
// folder. Setting a string to null removes the key.
using System.Globalization;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        private static readonly FileStore s_store = new FileStore("preferences.json");

        public static bool ContainsKey(string key)
        {
            return s_store.Contains(key);
        }

        public static void Remove(string key)
        {
            s_store.Remove(key);
        }

        public static void Clear()
        {
            s_store.Clear();
        }

        public static string Get(string key, string defaultValue)
        {
            return s_store.Get(key) ?? defaultValue;
        }

        public static bool Get(string key, bool defaultValue)
        {
            return bool.TryParse(s_store.Get(key), out var value) ? value : defaultValue;
        }

        public static int Get(string key, int defaultValue)
        {
            return int.TryParse(s_store.Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
        }

        public static double Get(string key, double defaultValue)
        {
            return double.TryParse(s_store.Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : defaultValue;
        }

        public static void Set(string key, string value)
        {
            s_store.Set(key, value);
        }

        public static void Set(string key, bool value)
        {
            s_store.Set(key, value.ToString());
        }

        public static void Set(string key, int value)
        {
            s_store.Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void Set(string key, double value)
        {
            s_store.Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }
}
