namespace QuateLor.Portable.DependencyServices
{
    public interface IHandleRateApp
    {
        void RateApp();
    }
}
