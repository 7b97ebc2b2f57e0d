using System.Threading.Tasks;

namespace QuateLor.Portable.Core
{
    /// <summary>
    /// Keeps the app's settings (client code, language, flags) between runs.
    /// </summary>
    public interface IPropertyService
    {
        T GetValueAsync<T>(string property);
        void SetValue<T>(string property, T value);
        bool Exists(string property);
        bool Remove(string property);
        Task SavePropertiesAsync();
    }
}
