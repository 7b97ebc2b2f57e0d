/*
 * Fills a stock-detail data grid with a stock's financial rows and builds cell and header
 * templates for two of its columns. SetData sets the grid's source to the statement lines followed
 * by the ratio lines. The column 9 cell template shows each row's col9 value as right-aligned text
 * passed through the StringToMoney converter. The column 10 header takes its text from the binding
 * context of the element named ViewAll.
 */
using System.Drawing;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Models;
using QuateLor.Portable.Core.Models.Api.Response;
using Syncfusion.SfDataGrid.XForms.RowsGenerator;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfDataGrid.XForms.Renderers;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinancialFigContentView : ContentView
    {
        public void SetData(StockDetailDataEntity stockDetail)
        {
            // Replaces the grid's source on every call: the statement lines, then the ratio lines.
            // stockDetail must be non-null.
            this.dataGrid.ItemsSource = stockDetail.Fin.Concat(stockDetail.Ratio);
        }

        public void ViewAllCallback()
        {
        }

        private DataTemplate CreateCol9CellTemplate()
        {
            // The lambda runs each time the grid needs a cell, so resources are looked up per
            // created label.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 12
                };
                // One-way binding: changes to col9 refresh the label, but the label never writes
                // back to the row.
                label.SetBinding(Label.TextProperty, new Binding("col9", BindingMode.OneWay, (IValueConverter)FindResource("StringToMoney"), "2"));
                return label;
            });
        }

        private DataTemplate CreateCol10HeaderTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    FontFamily = (string)FindResource("FontFamilyLight"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = 13
                };
                // Binding to ViewAll's BindingContext, not the header's own, makes the header text
                // follow whatever object that element is bound to.
                label.SetBinding(Label.TextProperty, new Binding("BindingContext.Col10", source: this.FindByName("ViewAll")));
                return label;
            });
        }
    }
}
