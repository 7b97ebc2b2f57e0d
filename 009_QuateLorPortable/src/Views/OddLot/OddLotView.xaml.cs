using System;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.OddLot
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OddLotView : ContentView
	{
        private bool _isFirst;
        public OddLotView ()
		{
            InitializeComponent();
            // Index 3 depends on the XAML column order, so reordering columns moves the money
            // formatting off Price.
            DataGrid.Columns[3].DisplayBinding = new Binding()
            {
                Path = "Price",
                Mode = BindingMode.TwoWay,
                Converter = new StringToMoneyConvert()
            };

            // Finishing the password entry starts the same sale path as the sell button.
            EntryPassWord.Completed += async (sender, e) => await SellClicked();
		}

        private async void SellOddLot(object sender, EventArgs e)
        {
            await SellClicked();
        }

        public async Task SellClicked()
        {
            var viewModel = BindingContext as OddLotPageViewModel;
            // Does nothing while the binding context is not an OddLotPageViewModel, such as before
            // it is set.
            if (viewModel == null)
            {
                return;
            }

            await ValidateOddLotPassword(viewModel);
        }

        private void PasswordEntry_Unfocused(object sender, FocusEventArgs e)
        {
            Boxview.IsVisible = false;
        }

        private void PasswordEntry_Focused(object sender, FocusEventArgs e)
        {
            Boxview.IsVisible = true;
        }
    }
}
