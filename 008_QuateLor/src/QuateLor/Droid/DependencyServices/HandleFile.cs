using System.IO;
using Android.App;
using Android.Content;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Keeps downloaded and exported files in the app's Download folder and opens them with the
    /// viewer the phone offers for them.
    /// </summary>
    public class HandleFile : IHandleFile
    {
        private static string Folder
        {
            get
            {
                var folder = Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "Download");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        public void Save(string fileName, MemoryStream stream)
        {
            var path = Path.Combine(Folder, fileName);
            File.WriteAllBytes(path, stream.ToArray());
            OpenFileExist(path, fileName);
        }

        /// <summary>The saved file's path, or null when there is none.</summary>
        public string CheckExist(string fileName)
        {
            var path = Path.Combine(Folder, fileName);
            return File.Exists(path) ? path : null;
        }

        public void OpenFileExist(string path, string fileName)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("file://" + path));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }

        public void Open(string fileName, byte[] data)
        {
            var path = Path.Combine(Folder, fileName);
            File.WriteAllBytes(path, data);
            OpenFileExist(path, fileName);
        }

        /// <summary>Removes every kept file.</summary>
        public void Delete()
        {
            foreach (var file in Directory.GetFiles(Folder))
            {
                File.Delete(file);
            }
        }

        public void Delete(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
