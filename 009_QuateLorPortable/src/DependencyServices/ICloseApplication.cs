namespace QuateLor.Portable.DependencyServices
{
    public interface ICloseApplication
    {
        void CloseApp();
    }
}
