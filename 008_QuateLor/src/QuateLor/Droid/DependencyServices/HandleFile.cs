using System.IO;
using Android.App;
using Android.Content;
using QuateLor.Portable.DependencyServices;
using Xamarin.Essentials;

namespace QuateLor.Droid.DependencyServices
{
    /// <summary>
    /// Downloaded and exported files: kept in the "Download" folder under the app-data folder and
    /// shown with the phone's viewer for their type.
    /// </summary>
    public class HandleFile : IHandleFile
    {
        private static string Folder
        {
            get
            {
                var folder = Path.Combine(FileSystem.AppDataDirectory, "Download");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Writes the whole stream, whatever its position, and shows the file.
        /// </summary>
        public void Save(string fileName, MemoryStream stream)
        {
            var path = Path.Combine(Folder, fileName);
            File.WriteAllBytes(path, stream.ToArray());
            View(path);
        }

        /// <summary>
        /// The path of a file downloaded before, or "" when there is none.
        /// </summary>
        public string CheckExist(string fileName)
        {
            var path = Path.Combine(Folder, fileName);
            return File.Exists(path) ? path : "";
        }

        public void OpenFileExist(string path, string fileName)
        {
            View(path);
        }

        public void Open(string fileName, byte[] data)
        {
            var path = Path.Combine(Folder, fileName);
            File.WriteAllBytes(path, data);
            View(path);
        }

        /// <summary>
        /// Removes every downloaded file.
        /// </summary>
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

        private static void View(string path)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("file://" + path));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }
    }
}
