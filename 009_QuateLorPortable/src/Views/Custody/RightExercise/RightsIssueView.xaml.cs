/*
 * Code-behind for a compiled XAML content view whose constructor only loads its markup.
 */
using QuateLor.Portable.Helpers;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody.RightExercise
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RightsIssueView : ContentView
    {
        public RightsIssueView()
        {
            // Builds the markup-defined elements; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
