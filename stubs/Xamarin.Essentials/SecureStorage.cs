// Stand-in for Xamarin.Essentials.SecureStorage: secrets by key, kept in secure-storage.json in the app-data folder
// (the phone's keystore is not here to encrypt them).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        private static readonly FileStore s_store = new FileStore("secure-storage.json");

        public static Task<string> GetAsync(string key)
        {
            return Task.FromResult(s_store.Get(key));
        }

        public static Task SetAsync(string key, string value)
        {
            s_store.Set(key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            return s_store.Remove(key);
        }

        public static void RemoveAll()
        {
            s_store.Clear();
        }
    }
}
