// Stand-in for the enums of Syncfusion SfListView for Xamarin.Forms (not served): the values the app sets.
namespace Syncfusion.ListView.XForms
{
    public enum AutoFitMode
    {
        None,
        Height,
        Width
    }

    public enum Orientation
    {
        Vertical,
        Horizontal
    }

    public enum SelectionMode
    {
        None,
        Single,
        SingleDeselect,
        Multiple
    }

    public enum LoadMoreOption
    {
        None,
        Manual,
        AutoOnScroll
    }

    public enum SelectionGesture
    {
        Tap,
        Hold
    }

    public enum DragStartMode
    {
        None,
        OnHold
    }

    public enum DragAction
    {
        Start,
        Dragging,
        Drop
    }

    public enum ListViewCachingStrategy
    {
        RecycleTemplate,
        CreateNewTemplate
    }
}
