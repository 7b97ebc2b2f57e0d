using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.PassWord
{
    /// <summary>
    /// The RSA token web page, loaded with the session cookies once the session checks out.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdminTokenPage : ContentPage
    {
        public AdminTokenPage()
        {
            InitializeComponent();
        }
    }
}
