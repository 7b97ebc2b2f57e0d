namespace QuateLor.Portable.Core
{
    /// <summary>
    /// Market status of the HOSE feed.
    /// </summary>
    public interface IInfoServiceHO
    {
    }
}
