/*
 * Code-behind for a Xamarin.Forms view that shows pay rows in a Syncfusion data grid and a
 * password area inside a scroll container. The constructor swaps code-built templates and
 * money-formatted bindings into the grid and list, and subscribes to two MessagingCenter messages
 * that refocus entries. It stores the grid in a static field so the static ScrollColumn and
 * ScrollRow calls act on the most recently constructed view. The tap and scroll handlers share
 * _isCheckViewUp so the arrow's rotation follows the scroll direction.
 */
using Prism.AppModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Converters;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.ViewModels;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfDataGrid.XForms.DataPager;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PayView : ContentView
    {
        /// <summary>
        /// Set only in the constructor, so the static scroll methods do nothing until a PayView has
        /// been built.
        /// </summary>
        private static SfDataGrid _sfDataGrid;
        public PayView()
        {
            InitializeComponent();
            // Columns are addressed by position, so the XAML must declare at least six columns in
            // this order; column 2 keeps its declared templates.
            DataGrid.Columns[0].CellTemplate = CreatePayItemTemplate();
            DataGrid.Columns[1].HeaderTemplate = CreateContractNumberTitleTemplate();
            DataGrid.Columns[1].CellTemplate = new DataTemplate(() => WithDetailTap((View)LoadContractNoCell(), "BindingContext.Pay.DetailCommand"));
            DataGrid.Columns[4].CellTemplate = new DataTemplate(() => new PayAmountCellTemplate { parentValues = new object[] { this } }.LoadDataTemplate());
            ScripList.ItemTemplate = new DataTemplate(new ItemTemplateLoader { root = this }.LoadDataTemplate);
            // Only the displayed text of these two columns goes through StringToMoneyConvert.
            DataGrid.Columns[3].DisplayBinding = new Binding { Path = "PayPending", Mode = BindingMode.OneWay, Converter = new StringToMoneyConvert() };
            DataGrid.Columns[5].DisplayBinding = new Binding { Path = "Charge", Mode = BindingMode.OneWay, Converter = new StringToMoneyConvert() };
            MessagingCenter.Subscribe<App>(Application.Current, "PayViewModelErrorPassword", (sender) =>
            {
                // The focus call is posted to the main thread, since the message may be sent from
                // any thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    PasswordEntry.Focus();
                });
            }, null);
            MessagingCenter.Subscribe<App>(Application.Current, "PaySearchStockCodeEntryFocus", (sender) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    PaySearchStockCodeEntry.Focus();
                });
            }, null);
            _sfDataGrid = DataGrid;
        }

        /// <summary>A contract number cell that opens the contract's detail when tapped.</summary>
        private View WithDetailTap(View cell, string command)
        {
            var tap = new TapGestureRecognizer();
            // The command path is resolved against Page, so the tap runs the page's
            // Pay.DetailCommand rather than anything on the row.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(command, source: Page));
            // The parameter is the cell's own binding context, so the command receives the tapped
            // row's item.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: cell));
            cell.GestureRecognizers.Add(tap);
            return cell;
        }

        public static void ScrollColumn()
        {
            if (_sfDataGrid != null)
            {
                // Index 4 is the amount column, which uses PayAmountCellTemplate.
                _sfDataGrid.ScrollToColumnIndex(4, true, ScrollToPosition.Start);
            }
        }

        public static void ScrollRow(int index)
        {
            if (_sfDataGrid != null)
            {
                // The offset of one skips the grid's header row: data item 0 is grid row 1.
                _sfDataGrid.ScrollToRowIndex(index + 1, true, ScrollToPosition.Start);
            }
        }

        private async void PassWord_OnFocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == RuntimePlatform.Android.ToString())
            {
                // The unfocus handler hides ViewBottom again.
                ViewBottom.IsVisible = true;
            }

            if (Device.RuntimePlatform == RuntimePlatform.GTK.ToString())
            {
                // GTK scrolls below the password grid and other platforms scroll above it. With
                // GridPassW.Y = 500, GTK scrolls to 570 and the others to 360.
                await ScrollContract.ScrollToAsync(0, GridPassW.Y + 70, true);
            }
            else
            {
                await ScrollContract.ScrollToAsync(0, GridPassW.Y - 140, true);
            }
        }

        private void PassWord_OnUnfocused(object sender, FocusEventArgs e)
        {
            ViewBottom.IsVisible = false;
        }

        private bool _isCheckViewUp;

        private async void ScrollPassword_Tapped(object sender, EventArgs e)
        {
            // When the content fits the scroll view, there is no range to toggle.
            if (StackContract.Height - ScrollContract.Height == 0) return;
            var task = new List<Task>();
            // When the flag is clear, the view scrolls to the end with the arrow at 0. Otherwise
            // it scrolls back to the start with the arrow at 180. Each rotation and its scroll run
            // together.
            if (!_isCheckViewUp)
            {
                task.Add(ArrowDown.RotateTo(0));
                task.Add(ScrollContract.ScrollToAsync(StackContract, ScrollToPosition.End, true));
                _isCheckViewUp = true;
            }
            else
            {
                task.Add(ScrollContract.ScrollToAsync(StackContract, ScrollToPosition.Start, true));
                task.Add(ArrowDown.RotateTo(180));
                _isCheckViewUp = false;
            }

            await Task.WhenAll(task);
        }

        /// <summary>
        /// -1000 marks that no scroll event has been seen yet.
        /// </summary>
        private double beforY = -1000;
        private double nowY = -1000;

        private void ScrollContract_Scrolled(object sender, ScrolledEventArgs e)
        {
            // mY is the largest valid offset. Offsets outside 0..mY, such as overscroll bounce,
            // leave nowY unchanged.
            var mY = StackContract.Height - ScrollContract.Height;
            if (beforY == -1000)
            {
                beforY = e.ScrollY;
            }
            else
            {
                beforY = nowY;
            }

            if (e.ScrollY >= 0 && e.ScrollY <= mY)
            {
                nowY = e.ScrollY;
            }

            // A falling offset (for example beforY 120, nowY 80) means the view is moving toward
            // the start, so the flag is cleared and the arrow turned to 180. A rising offset does
            // the reverse.
            if (beforY > nowY && _isCheckViewUp)
            {
                _isCheckViewUp = false;
                ArrowDown.RotateTo(180);
            }
            else if (beforY < nowY && !_isCheckViewUp)
            {
                _isCheckViewUp = true;
                ArrowDown.RotateTo(0);
            }
        }

        /// <summary>The amount column's row template; its views look up resources and "Page" from these parents.</summary>
        private sealed partial class PayAmountCellTemplate
        {
            internal object[] parentValues;
        }

        private void PaySearchStockCodeEntry_OnUnfocused(object sender, FocusEventArgs e)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // On Android the keyboard is dismissed through the platform service when the
                // search entry loses focus.
                DependencyService.Get<IKeyboardDismissalService>().DismissKeyboard();
            }
        }
    }
}
