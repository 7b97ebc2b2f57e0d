// Stand-in for Microsoft.AppCenter.AppCenter (Microsoft.AppCenter, not served): starting the analytics service is
// logged to stderr; the install id is made once and kept in the app-data folder, as the real one is per install.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly object s_lock = new object();

        public static void Start(string appSecret, params Type[] services)
        {
            Console.Error.WriteLine("AppCenter.Start " + string.Join(", ", Array.ConvertAll(services ?? new Type[0], t => t.Name)));
        }

        public static Task<Guid?> GetInstallIdAsync()
        {
            lock (s_lock)
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "QuateLor");
                var file = Path.Combine(folder, "appcenter-install-id");
                if (File.Exists(file) && Guid.TryParse(File.ReadAllText(file).Trim(), out var id))
                {
                    return Task.FromResult<Guid?>(id);
                }
                id = Guid.NewGuid();
                Directory.CreateDirectory(folder);
                File.WriteAllText(file, id.ToString());
                return Task.FromResult<Guid?>(id);
            }
        }
    }
}
