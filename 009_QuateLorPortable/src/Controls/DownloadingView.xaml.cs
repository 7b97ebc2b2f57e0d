/*
 * Xamarin.Forms content view whose layout comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DownloadingView : ContentView
    {
        public DownloadingView()
        {
            // Builds the XAML-declared child elements; they are not available before this call.
            InitializeComponent();
        }
    }
}
