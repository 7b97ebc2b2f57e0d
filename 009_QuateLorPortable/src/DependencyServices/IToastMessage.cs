namespace QuateLor.Portable.DependencyServices
{
    public interface IToastMessage
    {
        void ToastMessage(string message);
    }
}
