/*
 * Code-behind for a Xamarin.Forms page that lists cash dividend advance rows in a Syncfusion
 * SfDataGrid. The constructor formats four money columns with StringToMoneyConvert and gives the
 * seventh column a custom cell template. Whenever the items source changes, the grid's enclosing
 * StackLayout is resized to fit its rows, capped by the page height. While the page is visible it
 * listens for two MessagingCenter messages from the App instance: one scrolls the grid to column
 * 6, and the other refocuses and clears the passTrading entry.
 */
using QuateLor.Portable.Converters;
using Syncfusion.SfDataGrid.XForms;
using System.Collections.Generic;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Models.RightExerciseAdvance;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvanceBeforeDividendPage : ContentPage
    {
        public AdvanceBeforeDividendPage()
        {
            InitializeComponent();
            // Columns are addressed by index, so these indexes must match the column order
            // declared in the XAML. Each of the four bindings passes 2 as the converter parameter.
            DataGridCashDividendAdvance.Columns[2].DisplayBinding = new Binding
            {
                Path = "Const",
                ConverterParameter = 2,
                Converter = new StringToMoneyConvert()
            };
            DataGridCashDividendAdvance.Columns[3].DisplayBinding = new Binding
            {
                Path = "AdvanceValueRequested",
                ConverterParameter = 2,
                Converter = new StringToMoneyConvert()
            };
            DataGridCashDividendAdvance.Columns[4].DisplayBinding = new Binding
            {
                Path = "AdvanceFee",
                ConverterParameter = 2,
                Converter = new StringToMoneyConvert()
            };
            DataGridCashDividendAdvance.Columns[5].DisplayBinding = new Binding
            {
                Path = "AmountToBeCredited",
                ConverterParameter = 2,
                Converter = new StringToMoneyConvert()
            };
            // Column 6 is also the column that the scroll message handler in RegisMessage brings
            // into view.
            DataGridCashDividendAdvance.Columns[6].CellTemplate = CreateNotifyConfirmTemplate();
        }

        private void DataGridCashDividendAdvance_OnGridTapped(object sender, GridTappedEventArgs e)
        {
            ResetSelectModeSfDataGrid(sender);
        }

        private void DataGridCashDividendAdvance_OnItemsSourceChanged(object sender, GridItemsSourceChangedEventArgs e)
        {
            // The new source is cast to List<CashAdvanceDividend>, and its row count drives the
            // height calculation.
            var lenght = (e.NewItemSource as List<CashAdvanceDividend>).Count;
            SetHeightSfDataGrid(StackCashDividendAdvance, lenght);
        }

        /// <summary>
        /// Set height datagrid tƒÉng theo s·ªë row
        /// </summary>
        private void SetHeightSfDataGrid(StackLayout stackSfDataGrid, int countItemsource)
        {
            // The cap is the current height of CashAdvanceBefore minus a platform margin of 40 on
            // iOS or 45 elsewhere.
            var heightMax = CashAdvanceBefore.Height - (Device.RuntimePlatform == "iOS" ? 40 : 45);
            // An empty source keeps 75. Otherwise the height is 35 per row plus 40, so 3 rows give
            // 145, which is then clipped to the cap.
            var heightDatagrid = 75.0;
            if (countItemsource > 0)
            {
                heightDatagrid = (countItemsource * 35) + 40;
            }
            if (heightDatagrid > heightMax)
            {
                heightDatagrid = heightMax;
            }
            stackSfDataGrid.HeightRequest = heightDatagrid;
        }

        /// <summary>
        /// Fix bug lá»—i selectedItems = null sau khi Clear items
        /// </summary>
        private void ResetSelectModeSfDataGrid(object sender)
        {
            var gridChanged = sender as SfDataGrid;
            // The callback returns false, so it runs once, 100 ms after the tap. Switching the
            // mode to None and back to Single re-applies single selection on the grid.
            Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
            {
                gridChanged.SelectionMode = Syncfusion.SfDataGrid.XForms.SelectionMode.None;
                gridChanged.SelectionMode = Syncfusion.SfDataGrid.XForms.SelectionMode.Single;
                return false;
            });
        }

        private void VisualElement_OnFocused(object sender, FocusEventArgs e)
        {
            // While the focused element has focus, the footer spacer grows by 200, and losing
            // focus collapses it back to 0.
            boxViewFooter.HeightRequest = 200;
        }

        private void VisualElement_OnUnfocused(object sender, FocusEventArgs e)
        {
            boxViewFooter.HeightRequest = 0;
        }

        #region Message center
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribing here and unsubscribing in OnDisappearing limits the handlers to when the
            // page is visible. Both methods use the same sender and message keys, so they must
            // stay in step.
            RegisMessage();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            UnRegisMessage();
        }

        public void RegisMessage()
        {
            MessagingCenter.Subscribe<QuateLor.Portable.App>(Application.Current as QuateLor.Portable.App, Configurations.AppConstants.ParameterConstants.ScrollDataGridNotification, (sender) =>
            {
                // The work is posted to the main thread because it touches UI controls, and the
                // null check skips it when the grid is not set.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if(DataGridCashDividendAdvance != null) {
                        DataGridCashDividendAdvance.ScrollToColumnIndex(6, true, ScrollToPosition.Start);
                    }
                });
            });
            MessagingCenter.Subscribe<QuateLor.Portable.App>(Application.Current as QuateLor.Portable.App, "OrderPagePasswordEntryRequestFocus", (sender) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if(passTrading != null) {
                        passTrading.Focus();
                        // The entry is focused first and its text is then cleared.
                        passTrading.Text = string.Empty;
                    }
                });
            });
        }

        public void UnRegisMessage()
        {
            MessagingCenter.Unsubscribe<QuateLor.Portable.App>(Application.Current as QuateLor.Portable.App, Configurations.AppConstants.ParameterConstants.ScrollDataGridNotification);
            MessagingCenter.Unsubscribe<QuateLor.Portable.App>(Application.Current as QuateLor.Portable.App, "OrderPagePasswordEntryRequestFocus");
        }
        #endregion
    }
}
