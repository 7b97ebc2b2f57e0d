using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Guide
{
    /// <summary>
    /// A guide's screens one at a time, with arrows to page through them; shown over the page
    /// that opened it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuidePoup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public GuidePoup()
        {
            InitializeComponent();
        }
    }
}
