// Stand-in for the enums of Syncfusion SfDataGrid for Xamarin.Forms (not served): the values the app sets.
namespace Syncfusion.SfDataGrid.XForms
{
    public enum ColumnSizer
    {
        None,
        Star,
        Auto,
        LastColumnFill,
        SizeToHeader
    }

    public enum SelectionMode
    {
        None,
        Single,
        SingleDeselect,
        Multiple
    }

    public enum VerticalOverScrollMode
    {
        None,
        Bounce
    }

    public enum GridLinesVisibility
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    public enum ScrollingMode
    {
        Line,
        Pixel
    }

    public enum SummaryType
    {
        CountAggregate,
        CustomAggregate
    }

    public enum ScrollState
    {
        Idle,
        Dragging,
        Fling,
        Programmatic
    }
}
