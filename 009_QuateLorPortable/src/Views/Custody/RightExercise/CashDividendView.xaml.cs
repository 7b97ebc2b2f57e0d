/*
 * Xamarin.Forms content view whose layout is declared entirely in its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody.RightExercise
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CashDividendView : ContentView
    {
        public CashDividendView()
        {
            // Builds the controls declared in the XAML; without this call the view renders empty.
            InitializeComponent();
        }
    }
}
