namespace QuateLor.Portable.DependencyServices
{
    public interface IClearCookies
    {
        void Clear();
    }
}
