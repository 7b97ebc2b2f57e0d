namespace QuateLor.Portable.Core
{
    /// <summary>
    /// Derivatives quotes from the HNX feed.
    /// </summary>
    public interface IInfoDerivativesService
    {
    }
}
