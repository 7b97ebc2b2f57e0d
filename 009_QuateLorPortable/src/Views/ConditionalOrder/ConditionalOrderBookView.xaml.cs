using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConditionalOrderBookView : ContentView
    {
		public ConditionalOrderBookView()
		{
			InitializeComponent();
		}

		private void comboBox_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
		{
			// Text stays black after the first selection; nothing here restores the styled colour.
			comboBox.TextColor = Color.Black;
		}

        private void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
            // Any header tap, date labels included, focuses the search box.
            StockCodeEntry.Focus();
        }
    }
}
