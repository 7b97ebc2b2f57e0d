using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Guide
{
    /// <summary>
    /// The list of user guides, the ones not yet opened marked new, and the link to the online help.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TutorialPage : ContentPage
    {
        public TutorialPage()
        {
            InitializeComponent();
        }
    }
}
