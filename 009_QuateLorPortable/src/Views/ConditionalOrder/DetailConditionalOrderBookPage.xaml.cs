/*
 * Popup page code-behind whose only work is building its XAML layout, which is compiled at build
 * time.
 */
using QuateLor.Portable.Controls;
using FFImageLoading.Svg.Forms;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailConditionalOrderBookPage : PopupPage
    {
        public DetailConditionalOrderBookPage()
        {
            // Named XAML elements stay null until this call creates them.
            InitializeComponent();
        }
    }
}
