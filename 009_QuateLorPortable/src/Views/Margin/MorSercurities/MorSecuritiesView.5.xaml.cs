using QuateLor.Portable.Controls;
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MorSecuritiesView : ContentView
    {
    }
}
