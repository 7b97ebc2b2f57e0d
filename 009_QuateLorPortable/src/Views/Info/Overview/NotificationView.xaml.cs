/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Overview
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationView : Xamarin.Forms.ContentView
    {
        public NotificationView()
        {
            // Builds the elements declared in the XAML; they exist only after this call.
            InitializeComponent();
        }
    }
}
