/*
 * Builds the cell templates for the conditional order book's status and order-time columns. Each
 * DataTemplate factory runs once per created cell and returns a white StackLayout holding one
 * Label, whose text and text colour bind to the row item. Fonts and the date converter are fetched
 * through GetTemplateResource, which checks this view's resources before the application's.
 */
using Prism.Navigation;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    public partial class ConditionalOrderBookView : ContentView
    {
        private DataTemplate CreateStatusCellTemplate()
        {
            return new DataTemplate(() =>
            {
                // The one-unit margin around a white background lets the area behind the cell show
                // as a thin grid line between cells.
                var layout = new StackLayout
                {
                    Margin = new Thickness(1),
                    Padding = new Thickness(2, 1, 2, 1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var label = new Label
                {
                    FontFamily = (string)GetTemplateResource("FontFamilyRegular"),
                    FontSize = (double)GetTemplateResource("FontSizeCategory"),
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                label.SetBinding(Label.TextProperty, "StatusConvert");
                // Text colour comes from the row's Color property, so both cells of a row share
                // one colour.
                label.SetBinding(Label.TextColorProperty, "Color");

                layout.Children.Add(label);
                return layout;
            });
        }

        private DataTemplate CreateOrderTimeCellTemplate()
        {
            return new DataTemplate(() =>
            {
                // Unlike the status cell, this one sits at the end of its column, and its label
                // wraps onto at most two right-aligned lines.
                var layout = new StackLayout
                {
                    Margin = new Thickness(1),
                    Padding = new Thickness(2, 1, 2, 1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var label = new Label
                {
                    FontFamily = (string)GetTemplateResource("FontFamilyRegular"),
                    FontSize = (double)GetTemplateResource("FontSizeCategory"),
                    HorizontalTextAlignment = TextAlignment.End,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    LineBreakMode = LineBreakMode.WordWrap,
                    MaxLines = 2,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // The string "1" is handed to the converter unchanged as its parameter.
                label.SetBinding(Label.TextProperty, new Binding("OrderTime",
                    converter: (IValueConverter)GetTemplateResource("DateTimeConverter"),
                    converterParameter: "1"));
                label.SetBinding(Label.TextColorProperty, "Color");

                layout.Children.Add(label);
                return layout;
            });
        }

        /// <summary>
        /// Returns null when neither dictionary has the key, so callers' casts decide the outcome:
        /// a reference-type cast yields null, while a value-type cast throws.
        /// </summary>
        private object GetTemplateResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
