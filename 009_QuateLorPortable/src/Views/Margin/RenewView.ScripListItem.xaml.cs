/*
 * Builds the row template for a list of plain items: each row is a ViewCell whose stack holds a
 * label showing the item, above a thin divider line.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin;

public partial class RenewView : ContentView
{
    private static DataTemplate CreateItemTemplate()
    {
        // The factory runs each time a cell is created, so every row gets its own layout, label
        // and divider.
        return new DataTemplate(() =>
        {
            var stackLayout = new StackLayout();
            stackLayout.SetValue(View.MarginProperty, new Thickness(10d, 10d, 10d, 0d));

            var label = new Label();
            label.SetValue(View.MarginProperty, new Thickness(10d, 0d, 10d, 0d));
            label.SetValue(Label.FontSizeProperty, 15d);
            label.SetValue(View.HorizontalOptionsProperty, LayoutOptions.StartAndExpand);
            // Application.Current must exist before rows are built, because the style and divider
            // color come from its resources.
            label.Style = (Style)Application.Current.Resources["FontLabelRegular"];
            // Path "." binds to the item itself rather than to one of its properties.
            label.SetBinding(Label.TextProperty, new Binding("."));
            label.SetValue(Label.TextColorProperty, Color.Black);
            label.SetValue(View.VerticalOptionsProperty, LayoutOptions.CenterAndExpand);
            stackLayout.Children.Add(label);

            var boxView = new BoxView();
            boxView.BackgroundColor = (Color)Application.Current.Resources["ColorFENNEVOLightGray"];
            // Height 1 plus EndAndExpand pins the divider to the row's bottom; the zero bottom
            // margin lets it meet the next row.
            boxView.SetValue(VisualElement.HeightRequestProperty, 1d);
            boxView.SetValue(View.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
            boxView.SetValue(View.VerticalOptionsProperty, LayoutOptions.EndAndExpand);
            stackLayout.Children.Add(boxView);

            var viewCell = new ViewCell();
            viewCell.View = stackLayout;

            return viewCell;
        });
    }
}
