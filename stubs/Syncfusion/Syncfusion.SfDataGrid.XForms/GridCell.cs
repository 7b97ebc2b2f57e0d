// Stand-in for Syncfusion.SfDataGrid.XForms.GridCell (not served): a grid cell, the target of cell styles.
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public class GridCell : ContentView
    {
        public static readonly BindableProperty ForegroundProperty =
            BindableProperty.Create(nameof(Foreground), typeof(Color), typeof(GridCell), Color.Default);

        public Color Foreground
        {
            get => (Color)GetValue(ForegroundProperty);
            set => SetValue(ForegroundProperty, value);
        }
    }
}
