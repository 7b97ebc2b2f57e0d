/*
 * A content view whose layout is declared in its paired XAML file and compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Xaml.Diagnostics;

namespace QuateLor.Portable.Views.Chart {
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class ChartsView : ContentView {
        public ChartsView () {
            // Named XAML elements stay null until this call has built them.
            InitializeComponent ();
        }
    }
}
