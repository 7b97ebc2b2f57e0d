using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MarginTransaction
{
    /// <summary>
    /// The client's investment advisor web page, offered once the advisory check says the client has one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyAdvisorPage : ContentPage
    {
        public MyAdvisorPage()
        {
            InitializeComponent();
        }
    }
}
