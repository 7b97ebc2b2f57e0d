using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.PassWord
{
    /// <summary>
    /// The password options web page, loaded with the session cookies once the session checks out.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionsPasswordPage : ContentPage
    {
        public OptionsPasswordPage()
        {
            InitializeComponent();
        }
    }
}
