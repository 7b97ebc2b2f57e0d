using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MarginTransaction
{
    /// <summary>
    /// The web page where the client rates the broker.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RatingBrokerPage : ContentPage
    {
        public RatingBrokerPage()
        {
            InitializeComponent();
        }
    }
}
