/*
 * Builds two cell templates for the conditional order book, one showing an order's send time and
 * one its contract number, and looks up the fonts and converter they use by key. Each factory
 * returns a DataTemplate whose lambda runs for every cell created, wrapping one Label in a white
 * StackLayout. Both labels take their text from a row property and their text color from the row's
 * Color property. Resources are looked up inside those lambdas, so each lookup uses the view's
 * place in the element tree when a cell is made.
 */
using QuateLor.Portable.Models;
using Xamarin.Forms;
using QuateLor.Portable.ViewModels.ConditionalOrder;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.Data;
using Syncfusion.Data.Extensions;
using Xamarin.Forms.Internals;
using System.ComponentModel;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    public partial class ConditionalOrderBookView : ContentView
    {
        /// <summary>
        /// Right-aligned through EndAndExpand and End text alignment, with word wrap capped at two
        /// lines, so a long formatted time stays inside the cell.
        /// </summary>
        private DataTemplate CreateSendOrderTimeTemplate()
        {
            return new DataTemplate(() =>
            {
                var container = new StackLayout
                {
                    Margin = new Thickness(1),
                    Padding = new Thickness(2, 1, 2, 1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var timeLabel = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyRegular"),
                    FontSize = (double)FindStaticResource("FontSizeCategory"),
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    LineBreakMode = LineBreakMode.WordWrap,
                    MaxLines = 2,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                // The raw SENDORDERTIME value goes through the converter stored under
                // DateTimeConverter, with parameter "1", before it is shown.
                timeLabel.SetBinding(Label.TextProperty, new Binding("SENDORDERTIME",
                    converter: (IValueConverter)FindStaticResource("DateTimeConverter"),
                    converterParameter: "1"));
                timeLabel.SetBinding(Label.TextColorProperty, new Binding("Color"));

                container.Children.Add(timeLabel);
                return container;
            });
        }

        /// <summary>
        /// Same white cell as the send time template, but the label is centered and has no line
        /// limit, and ACONTRACTNO is shown as bound, with no converter.
        /// </summary>
        private DataTemplate CreateContractNoTemplate()
        {
            return new DataTemplate(() =>
            {
                var container = new StackLayout
                {
                    Margin = new Thickness(1),
                    Padding = new Thickness(2, 1, 2, 1),
                    BackgroundColor = Color.White,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var contractLabel = new Label
                {
                    FontFamily = (string)FindStaticResource("FontFamilyRegular"),
                    FontSize = (double)FindStaticResource("FontSizeCategory"),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                contractLabel.SetBinding(Label.TextProperty, new Binding("ACONTRACTNO"));
                contractLabel.SetBinding(Label.TextColorProperty, new Binding("Color"));

                container.Children.Add(contractLabel);
                return container;
            });
        }

        /// <summary>
        /// Searches nearest first: this view, then each parent up the tree, then the application's
        /// resources, so a key on a closer element hides the same key further out. Elements that
        /// are not VisualElements, or that have no Resources, are passed over. Returns null when no
        /// level holds the key.
        /// </summary>
        private object FindStaticResource(string key)
        {
            Element element = this;
            while (element != null)
            {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                    return value;
                element = element.Parent;
            }

            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;

            return null;
        }
    }
}
