/*
 * Builds the grid templates for the sixth column's cells and the seventh column's header, each as
 * a right-aligned label. Both templates fetch their font and converter through a resource lookup
 * that walks from this view up its parents and then to the application.
 */
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.Controls;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        private DataTemplate CreateCol6CellTemplate()
        {
            // The factory runs once per created cell, so the resource lookups inside it also run
            // per cell.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 12
                };
                // Text comes from each row's "col6" through the "StringToMoney" converter, with
                // "2" as its parameter; if that resource is missing, the cast yields null and the
                // binding has no converter.
                label.SetBinding(Label.TextProperty, new Binding("col6", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney"), "2"));
                return label;
            });
        }

        private DataTemplate CreateCol7HeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13
                };
                // Binds through ViewAll's BindingContext rather than the header's own, so the
                // header follows whatever object ViewAll is bound to.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col7", source: ViewAll));
                return label;
            });
        }

        private object FindStaticResource(string key)
        {
            // The nearest element defining the key wins, shadowing the same key on ancestors.
            for (Element element = this; element != null; element = element.Parent)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                    return value;
            }

            // Falls back to application resources; if Application.Current is null or lacks the
            // key, null is returned.
            var application = Application.Current;
            if (application?.Resources != null && application.Resources.TryGetValue(key, out var appValue))
                return appValue;

            return null;
        }
    }
}
