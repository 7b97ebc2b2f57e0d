using System.IO;

namespace QuateLor.Portable.DependencyServices
{
    /// <summary>
    /// Saves, finds and opens downloaded or exported files.
    /// </summary>
    public interface IHandleFile
    {
        void Save(string fileName, MemoryStream stream);
        string CheckExist(string fileName);
        void OpenFileExist(string path, string fileName);
        void Open(string fileName, byte[] data);
        void Delete();
        void Delete(string path);
    }
}
