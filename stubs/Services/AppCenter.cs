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
            return Task.FromResult<Guid?>(KeptId("appcenter-install-id"));
        }

        /// <summary>An id made once and kept in the named file of the app-data folder (also OneSignal's player id).</summary>
        internal static Guid KeptId(string name)
        {
            lock (s_lock)
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "QuateLor");
                var file = Path.Combine(folder, name);
                if (File.Exists(file) && Guid.TryParse(File.ReadAllText(file).Trim(), out var id))
                {
                    return id;
                }
                id = Guid.NewGuid();
                Directory.CreateDirectory(folder);
                File.WriteAllText(file, id.ToString());
                return id;
            }
        }
    }
}
