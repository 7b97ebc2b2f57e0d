using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Guide
{
    /// <summary>
    /// The online help in a web view, with the language cookie its view model sets.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuidePage : ContentPage
    {
        public GuidePage()
        {
            InitializeComponent();
        }
    }
}
