/*
 * Defines the cell template for a selection column in the odd-lot data grid, a helper that looks
 * up style resources, and the tap handler that starts an odd-lot sale. Each cell shows either a
 * text label or a tappable SVG icon, depending on flags on its row item. Tapping the icon sends
 * the row item to ChoiceCommand on the page's view model. The sell handler calls SellOddLot on
 * OddLotPageViewModel and uses its IsProcess flag so that only one sale runs at a time.
 */
using System;
using QuateLor.Portable.ViewModels.OddLot;
using QuateLor.Portable.Helpers;
using Xamarin.CommunityToolkit.Helpers;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.Views.Home;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;

namespace QuateLor.Portable.Views.OddLot
{
    public partial class OddLotView : ContentView
    {
        private DataTemplate CreateSelectionTemplate()
        {
            // The factory runs once per cell, so each cell gets its own layout, label, image and
            // tap recognizer.
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Margin = new Thickness(1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var label = new Label
                {
                    Margin = new Thickness(5, 0, 5, 0),
                    FontFamily = (string)FindResource("FontFamilyRegular"),
                    FontSize = (double)FindResource("FontSizeMedium"),
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // The label's visibility follows IsTotal and the image's follows IsSelect, and
                // nothing here stops both from showing or both from hiding.
                label.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTotal"));
                label.SetBinding(Label.TextProperty, new Binding("IconSelectionExpand"));
                layout.Children.Add(label);

                var image = new SvgCachedImage
                {
                    HeightRequest = 25,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 25
                };
                image.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsEnable"));
                image.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSelect"));
                image.SetBinding(CachedImage.SourceProperty, new Binding("IconSelection"));

                var tap = new TapGestureRecognizer();
                // The command comes from the binding context of the object returned by Page, not
                // from the row item. The row item, taken from the layout's BindingContext, becomes
                // the command parameter.
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ChoiceCommand", source: Page));
                tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: layout));
                image.GestureRecognizers.Add(tap);
                layout.Children.Add(image);

                return layout;
            });
        }

        /// <summary>
        /// Looks in this view's own Resources first and falls back to the application-wide
        /// dictionary, whose indexer throws if the key is in neither.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            var viewModel = (OddLotPageViewModel)BindingContext;
            // The sale goes ahead only when the sell button's background matches this exact color.
            if (ButtonSell.BackgroundColor == Color.FromHex("#d71a21"))
            {
                // IsProcess stays set while SellOddLot is awaited, so repeated taps in that time
                // are ignored.
                if (viewModel.IsProcess == false)
                {
                    viewModel.IsProcess = true;
                    bool check = await viewModel.SellOddLot();
                    if (!check)
                    {
                        // When the sale returns false, the password entry gets focus.
                        EntryPassWord.Focus();
                    }
                    // The grid scrolls to column index 5 after every sale attempt, whether it
                    // succeeded or not.
                    DataGrid.ScrollToColumnIndex(5, true, ScrollToPosition.Start);
                    viewModel.IsProcess = false;
                }
            }
        }

    }


}
