using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Notification
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotiPage : ContentPage
    {
        public NotiPage()
        {
            // Builds the XAML layout; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
