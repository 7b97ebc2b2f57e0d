/*
 * Builds data templates for a description column and a first-column header, and each template call
 * produces new controls. Description cells bind to the row item, while the header binds to the
 * element named ViewAll.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private DataTemplate CreateDescriptionTemplate()
        {
            return new DataTemplate(() =>
            {
                // Long descriptions stop after two lines and end in an ellipsis.
                var label = new Label
                {
                    FontFamily = GetFontFamilyLight(),
                    BackgroundColor = Color.White,
                    Margin = new Thickness(10, 1, 0, 1),
                    MaxLines = 2,
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 12
                };
                // The path is relative to each row's binding context, so row items need a property
                // spelled exactly description.
                label.SetBinding(Label.TextProperty, new Binding("description"));

                var layout = new StackLayout();
                layout.Children.Add(label);
                return layout;
            });
        }

        private DataTemplate CreateCol1HeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = GetFontFamilyLight(),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13
                };
                // FindByName runs when the template is instantiated, so ViewAll must already be in
                // this view's name scope by then. Binding through its BindingContext makes the
                // header read Col1 from that element's context instead of its own.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col1", source: this.FindByName<Element>("ViewAll")));
                return label;
            });
        }
    }
}
