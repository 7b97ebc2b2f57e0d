/*
 * Shows a bound collection in a data grid and displays three of its columns as money. Assigning
 * ItemSource runs a change callback that passes the collection on to the grid. The constructor
 * loads the XAML first, then replaces the display bindings of those columns.
 */
using QuateLor.Portable.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace QuateLor.Portable.Views.Assets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemStockViewBound : ContentView
    {
        public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create("ItemSource",
                                                                       typeof(IEnumerable),
                                                                       typeof(ItemStockViewBound), default(IEnumerable),
                                                                       BindingMode.OneWay, propertyChanged: ItemSourceChanged);
        /// <summary>
        /// Any non-null value is handed straight to the grid, so setting ItemSource to null leaves
        /// the rows already shown in place.
        /// </summary>
        static void ItemSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as ItemStockViewBound;
            if (newValue != null)
            {
                control.dataGrid.ItemsSource = newValue as IEnumerable;
            }
        }

        public IEnumerable ItemSource
        {
            get { return (IEnumerable)GetValue(ItemSourceProperty); }
            set { SetValue(ItemSourceProperty, value); }
        }
        public ItemStockViewBound()
        {
            // This must run first, because dataGrid and its columns exist only after the XAML is
            // loaded.
            InitializeComponent();
            // These lines assume the XAML declares at least four columns in this order. Each of
            // the three fields is shown through StringToMoneyConvert.
            this.dataGrid.Columns[1].DisplayBinding = new Binding { Path = "HCGD", Converter = new StringToMoneyConvert() };
            this.dataGrid.Columns[2].DisplayBinding = new Binding { Path = "THQCHOGD", Converter = new StringToMoneyConvert() };
            this.dataGrid.Columns[3].DisplayBinding = new Binding { Path = "LKCHOGD", Converter = new StringToMoneyConvert() };
        }
    }
}
