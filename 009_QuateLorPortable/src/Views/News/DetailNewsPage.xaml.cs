using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.News
{
    /// <summary>
    /// One news item, event or report opened from a list: its title, date, source and page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailNewsPage : ContentPage
    {
        public DetailNewsPage()
        {
            InitializeComponent();
        }
    }
}
