/*
 * Code-behind for a Xamarin.Forms content view whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;

namespace QuateLor.Portable.Views.Custody.RightExercise
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VotingRightsView : ContentView
    {
        public VotingRightsView()
        {
            // Builds the XAML-declared child elements; named elements are null before this call.
            InitializeComponent();
        }
    }
}
