namespace QuateLor.Portable.DependencyServices
{
    public interface IKeyboardDismissalService
    {
        void DismissKeyboard();
    }
}
