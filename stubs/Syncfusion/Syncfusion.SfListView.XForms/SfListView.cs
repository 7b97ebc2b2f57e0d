// Stand-in for Syncfusion.ListView.XForms.SfListView (not served): a list built as plain Xamarin.Forms views.
// Its content is a StackLayout: the header, then one row per item (a ContentView holding ItemTemplate's view,
// BindingContext = the item, with a tap that raises ItemTapped / TapCommand and selects), a "Load more" button
// when LoadMoreOption is on, then the footer. Rows are rebuilt when ItemsSource, the template or the collection change.
// With swiping allowed a row also shows its RightSwipeTemplate (what a swipe reveals); with a drag start mode it
// shows a "▲" that drags the row onto the one above (ItemDragging Start and Drop; the item moves in ItemsSource when
// DragDropController.UpdateSource is set).
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public class SfListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = Create<IEnumerable>(nameof(ItemsSource), null, OnItemsSourceChanged);
        public static readonly BindableProperty ItemTemplateProperty = Create<DataTemplate>(nameof(ItemTemplate), null, Rebuild);
        public static readonly BindableProperty HeaderTemplateProperty = Create<DataTemplate>(nameof(HeaderTemplate), null, Rebuild);
        public static readonly BindableProperty FooterTemplateProperty = Create<DataTemplate>(nameof(FooterTemplate), null, Rebuild);
        public static readonly BindableProperty SelectedItemProperty = Create<object>(nameof(SelectedItem), null, null, BindingMode.TwoWay);
        public static readonly BindableProperty SelectionModeProperty = Create(nameof(SelectionMode), SelectionMode.Single);
        public static readonly BindableProperty AllowSelectionProperty = Create(nameof(AllowSelection), true);
        public static readonly BindableProperty TapCommandProperty = Create<ICommand>(nameof(TapCommand));
        public static readonly BindableProperty LoadMoreOptionProperty = Create(nameof(LoadMoreOption), LoadMoreOption.None, Rebuild);
        public static readonly BindableProperty LoadMoreCommandProperty = Create<ICommand>(nameof(LoadMoreCommand), null, Rebuild);
        public static readonly BindableProperty LoadMoreCommandParameterProperty = Create<object>(nameof(LoadMoreCommandParameter));
        public static readonly BindableProperty IsBusyProperty = Create(nameof(IsBusy), false, (b, o, n) => ((SfListView)b).UpdateLoadMore());
        public static readonly BindableProperty ItemSizeProperty = Create(nameof(ItemSize), 48d);
        public static readonly BindableProperty ItemSpacingProperty = Create(nameof(ItemSpacing), default(Thickness));
        public static readonly BindableProperty SelectionBackgroundColorProperty = Create(nameof(SelectionBackgroundColor), Color.Default);
        public static readonly BindableProperty OrientationProperty = Create(nameof(Orientation), Orientation.Vertical, Rebuild);
        public static readonly BindableProperty FooterSizeProperty = Create(nameof(FooterSize), 0d);
        public static readonly BindableProperty IsStickyHeaderProperty = Create(nameof(IsStickyHeader), false);
        public static readonly BindableProperty IsScrollBarVisibleProperty = Create(nameof(IsScrollBarVisible), true);
        public static readonly BindableProperty AllowSwipingProperty = Create(nameof(AllowSwiping), false);
        public static readonly BindableProperty SwipeOffsetProperty = Create(nameof(SwipeOffset), 0d);
        public static readonly BindableProperty RightSwipeTemplateProperty = Create<DataTemplate>(nameof(RightSwipeTemplate));
        public static readonly BindableProperty DragStartModeProperty = Create(nameof(DragStartMode), DragStartMode.None);
        public static readonly BindableProperty FocusBorderColorProperty = Create(nameof(FocusBorderColor), Color.Default);
        public static readonly BindableProperty ListViewCachingStrategyProperty = Create(nameof(ListViewCachingStrategy), ListViewCachingStrategy.RecycleTemplate);

        private readonly StackLayout _rows = new StackLayout { Spacing = 0 };
        private readonly Button _loadMore = new Button { Text = "Load more" };
        private INotifyCollectionChanged _observed;
        private ICommand _loadMoreCommand;

        public SfListView()
        {
            _loadMore.Clicked += (s, e) => SendLoadMore();
            Content = _rows;
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        public event EventHandler<ItemDraggingEventArgs> ItemDragging;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }

        public DataTemplate FooterTemplate { get => (DataTemplate)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }

        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }

        public bool AllowSelection { get => (bool)GetValue(AllowSelectionProperty); set => SetValue(AllowSelectionProperty, value); }

        public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }

        public LoadMoreOption LoadMoreOption { get => (LoadMoreOption)GetValue(LoadMoreOptionProperty); set => SetValue(LoadMoreOptionProperty, value); }

        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }

        public object LoadMoreCommandParameter { get => GetValue(LoadMoreCommandParameterProperty); set => SetValue(LoadMoreCommandParameterProperty, value); }

        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }

        public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }

        public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }

        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }

        public Orientation Orientation { get => (Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }

        public double FooterSize { get => (double)GetValue(FooterSizeProperty); set => SetValue(FooterSizeProperty, value); }

        public bool IsStickyHeader { get => (bool)GetValue(IsStickyHeaderProperty); set => SetValue(IsStickyHeaderProperty, value); }

        public bool IsScrollBarVisible { get => (bool)GetValue(IsScrollBarVisibleProperty); set => SetValue(IsScrollBarVisibleProperty, value); }

        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }

        public double SwipeOffset { get => (double)GetValue(SwipeOffsetProperty); set => SetValue(SwipeOffsetProperty, value); }

        public DataTemplate RightSwipeTemplate { get => (DataTemplate)GetValue(RightSwipeTemplateProperty); set => SetValue(RightSwipeTemplateProperty, value); }

        public DragStartMode DragStartMode { get => (DragStartMode)GetValue(DragStartModeProperty); set => SetValue(DragStartModeProperty, value); }

        public Color FocusBorderColor { get => (Color)GetValue(FocusBorderColorProperty); set => SetValue(FocusBorderColorProperty, value); }

        public ListViewCachingStrategy ListViewCachingStrategy { get => (ListViewCachingStrategy)GetValue(ListViewCachingStrategyProperty); set => SetValue(ListViewCachingStrategyProperty, value); }

        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();

        public DragDropController DragDropController { get; set; } = new DragDropController();

        public double HeaderSize { get; set; }

        public AutoFitMode AutoFitMode { get; set; }

        public bool IsStickyFooter { get; set; }

        public SelectionGesture SelectionGesture { get; set; }

        public double FocusBorderThickness { get; set; }

        /// <summary>Rebuilds the rows from ItemsSource.</summary>
        public void RefreshView()
        {
            Refresh();
        }

        private void SendItemTapped(object item)
        {
            var args = new ItemTappedEventArgs(item);
            ItemTapped?.Invoke(this, args);
            var command = TapCommand;
            if (command != null && command.CanExecute(args))
            {
                command.Execute(args);
            }
            if (AllowSelection && SelectionMode != SelectionMode.None)
            {
                Select(item);
            }
        }

        private void SendLoadMore()
        {
            var command = LoadMoreCommand;
            var parameter = LoadMoreCommandParameter;
            if (!IsBusy && command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
            UpdateLoadMore();
        }

        private static BindableProperty Create<T>(string name, T defaultValue = default, BindableProperty.BindingPropertyChangedDelegate changed = null, BindingMode mode = BindingMode.OneWay)
        {
            return BindableProperty.Create(name, typeof(T), typeof(SfListView), defaultValue, mode, propertyChanged: changed);
        }

        private static void Rebuild(BindableObject bindable, object oldValue, object newValue)
        {
            ((SfListView)bindable).Refresh();
        }

        private static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var list = (SfListView)bindable;
            if (list._observed != null)
            {
                list._observed.CollectionChanged -= list.OnCollectionChanged;
            }
            list._observed = newValue as INotifyCollectionChanged;
            if (list._observed != null)
            {
                list._observed.CollectionChanged += list.OnCollectionChanged;
            }
            list.RefreshOnMainThread();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RefreshOnMainThread();
        }

        private void RefreshOnMainThread()
        {
            if (Device.IsInvokeRequired)
            {
                Device.BeginInvokeOnMainThread(Refresh);
            }
            else
            {
                Refresh();
            }
        }

        private void Select(object item)
        {
            if (SelectionMode == SelectionMode.Multiple)
            {
                if (!SelectedItems.Remove(item))
                {
                    SelectedItems.Add(item);
                }
                SelectedItem = SelectedItems.LastOrDefault();
                return;
            }
            var deselect = SelectionMode == SelectionMode.SingleDeselect && Equals(SelectedItem, item);
            SelectedItems.Clear();
            if (!deselect)
            {
                SelectedItems.Add(item);
            }
            SelectedItem = deselect ? null : item;
        }

        private void Refresh()
        {
            _rows.Children.Clear();
            _rows.Orientation = Orientation == Orientation.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical;
            AddTemplated(HeaderTemplate, null);
            var template = ItemTemplate;
            var items = ItemsSource?.Cast<object>().ToList() ?? new System.Collections.Generic.List<object>();
            for (var index = 0; index < items.Count; index++)
            {
                var item = items[index];
                var row = new ContentView { BindingContext = item, Padding = ItemSpacing, Content = RowContent(template, item, index) };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => SendItemTapped(item);
                row.GestureRecognizers.Add(tap);
                _rows.Children.Add(row);
            }
            if (_loadMoreCommand != null)
            {
                _loadMoreCommand.CanExecuteChanged -= OnCanLoadMoreChanged;
            }
            _loadMoreCommand = LoadMoreOption == LoadMoreOption.None ? null : LoadMoreCommand;
            if (_loadMoreCommand != null)
            {
                _loadMoreCommand.CanExecuteChanged += OnCanLoadMoreChanged;
                _rows.Children.Add(_loadMore);
                UpdateLoadMore();
            }
            AddTemplated(FooterTemplate, null);
        }

        /// <summary>The item's view, with what a swipe reveals and the drag handle beside it when they are on.</summary>
        private View RowContent(DataTemplate template, object item, int index)
        {
            var content = Inflate(template, item);
            var swipe = AllowSwiping && RightSwipeTemplate != null ? Inflate(RightSwipeTemplate, item) : null;
            var drag = DragStartMode != DragStartMode.None && index > 0;
            if (swipe == null && !drag)
            {
                return content;
            }
            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
            layout.Children.Add(content);
            if (swipe != null)
            {
                layout.Children.Add(swipe);
            }
            if (drag)
            {
                var up = new Label { Text = "▲" };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => DragUp(item, index);
                up.GestureRecognizers.Add(tap);
                layout.Children.Add(up);
            }
            return layout;
        }

        /// <summary>What a hold-and-drag of the row onto the row above does.</summary>
        private void DragUp(object item, int index)
        {
            ItemDragging?.Invoke(this, new ItemDraggingEventArgs { ItemData = item, Action = DragAction.Start, OldIndex = index, NewIndex = index });
            var drop = new ItemDraggingEventArgs { ItemData = item, Action = DragAction.Drop, OldIndex = index, NewIndex = index - 1 };
            ItemDragging?.Invoke(this, drop);
            if (!drop.Cancel && DragDropController?.UpdateSource == true && ItemsSource is IList list)
            {
                var move = list.GetType().GetMethod("Move", new[] { typeof(int), typeof(int) });
                if (move != null)
                {
                    move.Invoke(list, new object[] { index, index - 1 });
                }
                else
                {
                    list.RemoveAt(index);
                    list.Insert(index - 1, item);
                }
            }
        }

        private void OnCanLoadMoreChanged(object sender, EventArgs e)
        {
            UpdateLoadMore();
        }

        private void UpdateLoadMore()
        {
            var command = LoadMoreCommand;
            _loadMore.IsEnabled = !IsBusy && command != null && command.CanExecute(LoadMoreCommandParameter);
            _loadMore.Text = IsBusy ? "Loading..." : "Load more";
        }

        private void AddTemplated(DataTemplate template, object item)
        {
            var view = template == null ? null : Inflate(template, item);
            if (view != null)
            {
                _rows.Children.Add(view);
            }
        }

        private View Inflate(DataTemplate template, object item)
        {
            if (template is DataTemplateSelector selector)
            {
                template = selector.SelectTemplate(item, this);
            }
            var content = template?.CreateContent();
            return content as View ?? (content as ViewCell)?.View ?? new Label { Text = item?.ToString() };
        }
    }
}
