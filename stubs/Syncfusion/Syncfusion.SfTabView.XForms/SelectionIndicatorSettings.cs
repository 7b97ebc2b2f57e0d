// Stand-in for Syncfusion.XForms.TabView.SelectionIndicatorSettings (not served): how the selected tab is marked.
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public enum SelectionIndicatorPosition
    {
        Top,
        Bottom,
        Fill
    }

    public class SelectionIndicatorSettings
    {
        public SelectionIndicatorPosition Position { get; set; } = SelectionIndicatorPosition.Bottom;

        public double StrokeThickness { get; set; } = 2;

        public Color Color { get; set; } = Color.Default;
    }
}
