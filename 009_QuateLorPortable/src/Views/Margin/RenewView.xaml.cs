/*
 * Code-behind for a margin renewal view. The constructor sets the grid's column templates and its
 * money and date display bindings. It also subscribes to app messages that move keyboard focus to
 * the password or stock-code entry. It then stores the grid in a static field so the static
 * ScrollRow can scroll it. The remaining handlers drive the contract scroll area, and the tap
 * toggle and the scroll tracking share the _isCheckViewUp flag to keep an arrow's rotation matched
 * to the scroll direction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.DependencyServices;
using Prism.AppModel;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Converters;

namespace QuateLor.Portable.Views.Margin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RenewView : ContentView
    {
        #region Members

        /// <summary>
        /// Holds the grid of the most recently constructed view so the static ScrollRow can reach
        /// it; it stays null until a view is built.
        /// </summary>
        private static SfDataGrid? _sfDataGrid;

        /// <summary>
        /// True after the contract area was moved toward its end, with the arrow at 0 degrees;
        /// false pairs with the arrow at 180 degrees.
        /// </summary>
        private bool _isCheckViewUp;
    
        /// <summary>
        /// -1000 marks that no scroll event has arrived yet; beforY holds the previous offset and
        /// nowY the current one.
        /// </summary>
        private double beforY = -1000;
        private double nowY = -1000;
        public RenewView()
        {
            InitializeComponent();
            DataGrid.Columns[0].CellTemplate = CreateRenewItemTemplate();
            DataGrid.Columns[1].HeaderTemplate = CreateTitleTemplate();
            DataGrid.Columns[1].CellTemplate = new DataTemplate(() => WithDetailTap(LoadContractNoTemplate(), "BindingContext.Renew.DetailCommand"));
            ScripList.ItemTemplate = CreateItemTemplate();
            DataGrid.Columns[4].DisplayBinding = new Binding("ChargeRenew")
            {
                Mode = BindingMode.OneWay,
                Converter = new StringToMoneyConvert()
            };
            DataGrid.Columns[3].DisplayBinding = new Binding("ContractEndDate")
            {
                Mode = BindingMode.OneWay,
                Converter = new StringToDateTime()
            };
            // Focus is queued on the main thread through BeginInvokeOnMainThread rather than
            // applied inside the message callback.
            MessagingCenter.Subscribe<App>((App)Application.Current, "RenewViewModelErrorPassword",
                (sender) =>
                {
                    Device.BeginInvokeOnMainThread(() => PasswordEntry.Focus());
                });
            MessagingCenter.Subscribe<App>((App)Application.Current, "RenewSearchStockCodeEntryFocus",
                (sender) => { Device.BeginInvokeOnMainThread(() => RenewSearchStockCodeEntry.Focus()); });
            _sfDataGrid = DataGrid;
        }
        #endregion

        /// <summary>A contract number cell that opens the contract's detail when tapped.</summary>
        private View WithDetailTap(View cell, string command)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(command, source: Page));
            // The command parameter follows the cell's own BindingContext, so the command receives
            // that row's item.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: cell));
            cell.GestureRecognizers.Add(tap);
            return cell;
        }

        public static void ScrollRow(int index)
        {
            // Offset by one, so index 0 scrolls to grid row 1, past the header row.
            if (_sfDataGrid != null) 
                _sfDataGrid.ScrollToRowIndex(index+1, true, ScrollToPosition.Start);
        }

        private async void PassWord_OnFocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                ViewBottom.IsVisible = true;
            }
            
            // On macOS the scroll lands 70 units below the password grid's Y; on other platforms
            // it lands 140 units above it.
            if (Device.RuntimePlatform == RuntimePlatform.macOS.ToString())
              await ScrollContract.ScrollToAsync(0,GridPassW.Y+ 70,true);
            else
              await ScrollContract.ScrollToAsync(0,GridPassW.Y - 140,true);
        }

        private void PassWord_OnUnfocused(object sender, FocusEventArgs e)
        {
            ViewBottom.IsVisible = false;
        }
        
        private async void ScrollPassword_Tapped(object sender, EventArgs e)
        {
            // A zero difference means the content fits, so the toggle and the arrow are left
            // unchanged.
            if (StackContract.Height - ScrollContract.Height == 0)
            {
                return;
            }
            var listTasks = new List<Task>();
            // Both animations start together and are awaited as one via Task.WhenAll.
            if (_isCheckViewUp == false)
            {
                listTasks.Add(ArrowDown.RotateTo(0,250));
                listTasks.Add(ScrollContract.ScrollToAsync(StackContract,ScrollToPosition.End, true));
                _isCheckViewUp = true;
            }
            else
            {
                listTasks.Add(ScrollContract.ScrollToAsync(StackContract,ScrollToPosition.Start, true));
                listTasks.Add(ArrowDown.RotateTo(180,250));
                _isCheckViewUp = false;
            }
            
            await Task.WhenAll(listTasks);
        }

        private void ScrollContract_Scrolled(object sender, ScrolledEventArgs e)
        {
            var scrollHeight = StackContract.Height - ScrollContract.Height;

            // The first event seeds beforY with the current offset; later events take the previous
            // nowY.
            if (beforY == -1000)
            {
                beforY = e.ScrollY;
            }
            else
            {
                beforY = nowY;
            }
            
            // Offsets outside 0..scrollHeight, such as overscroll bounce, are ignored. For
            // example, with a scrollHeight of 300, a ScrollY of 320 leaves nowY unchanged.
            if (e.ScrollY >= 0 && e.ScrollY <= scrollHeight)
            {
                nowY = e.ScrollY;
            }

            // A falling offset means scrolling back toward the top. The flag check rotates the
            // arrow only on a change of direction, not on every event.
            if (beforY > nowY && _isCheckViewUp == true)
            {
                _isCheckViewUp = false;
                ArrowDown.RotateTo(180,250);
            }
            else if(beforY < nowY && _isCheckViewUp == false)
            {
                _isCheckViewUp = true;
                ArrowDown.RotateTo(0,250);
            }
        }

        private void RenewSearchStockCodeEntry_OnUnfocused(object sender, FocusEventArgs e)
        {
            // The keyboard is dismissed through the dependency service only on Android.
            if (Device.RuntimePlatform == Device.Android)
            {
                var hideKeyboard = DependencyService.Get<IKeyboardDismissalService>();
                hideKeyboard.DismissKeyboard();
            }
        }
    }
}
