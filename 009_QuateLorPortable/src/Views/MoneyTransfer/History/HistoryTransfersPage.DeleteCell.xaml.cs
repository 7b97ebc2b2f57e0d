/*
 * Builds, in code, the cancel area for a history cell. It shows a cancel icon only when the cell's
 * item has IsCancel set, and a tap on it runs DeleteTransferOrderCommand with that item as the
 * parameter.
 */
using QuateLor.Portable.Helpers;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.History
{
    public partial class HistoryTransfersPage : ContentPage
    {
        private View CreateDeleteLayout()
        {
            var deleteLayout = new StackLayout
            {
                StyleId = "DeleteLayout",
                Margin = new Thickness(1),
                Padding = new Thickness(5, 0, 5, 0),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var cancelLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // The path has no source, so it resolves against the binding context the cell passes
            // down, which is the row's item.
            cancelLayout.SetBinding(IsVisibleProperty, new Binding("IsCancel"));

            var tapGesture = new TapGestureRecognizer();
            // The command comes from the BindingContext of PageHisTransfer rather than from the
            // row item, so every row shares one command.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.DeleteTransferOrderCommand", source: PageHisTransfer));
            // The parameter is the outer layout's BindingContext, so the command receives the row
            // item that was tapped.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty,
                new Binding("BindingContext", source: deleteLayout));
            cancelLayout.GestureRecognizers.Add(tapGesture);

            var cancelIcon = new SvgCachedImage
            {
                HeightRequest = 15,
                WidthRequest = 15,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The resource string is converted the same way XAML converts a string Source.
            cancelIcon.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty,
                new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_cancel.svg"));
            cancelLayout.Children.Add(cancelIcon);

            deleteLayout.Children.Add(cancelLayout);
            return deleteLayout;
        }
    }
}
