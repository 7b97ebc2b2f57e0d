namespace QuateLor.Portable.Core
{
    /// <summary>
    /// Looks up a resource string in the current app language.
    /// </summary>
    public interface ITranslateService
    {
        string Translate(string key);
    }
}
