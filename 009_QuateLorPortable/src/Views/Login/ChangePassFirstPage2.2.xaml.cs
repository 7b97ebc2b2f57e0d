using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePassFirstPage2 : ContentPage
    {
    }
}
