/*
 * Declares an internal class with no base class other than object and only an empty constructor.
 */
namespace QuateLor.Portable.ViewModels.PassWord
{
    class SettingPassWordPageViewModel
    {
        public SettingPassWordPageViewModel()
        {
        }
    }
}
