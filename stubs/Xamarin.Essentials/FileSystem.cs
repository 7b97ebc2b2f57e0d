// Stand-in for Xamarin.Essentials.FileSystem: the app's own folders, under the user's local application data
// (which follows XDG_DATA_HOME) in "QuateLor".
using System;
using System.IO;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string AppDataDirectory => Folder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "QuateLor"));

        public static string CacheDirectory => Folder(Path.Combine(AppDataDirectory, "cache"));

        private static string Folder(string path)
        {
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
