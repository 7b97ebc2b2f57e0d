using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.WorldIndexes
{
    /// <summary>
    /// The world indexes: name, value and change of each, refreshed by its view model every minute.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorldIndexesPage : ContentPage
    {
        public WorldIndexesPage()
        {
            InitializeComponent();
        }
    }
}
