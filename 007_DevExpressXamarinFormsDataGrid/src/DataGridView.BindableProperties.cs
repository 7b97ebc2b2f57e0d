/*
 * Registers the grid view's bindable properties as static fields. Each one is built by
 * BindingUtils from a lambda naming the instance property, a default value and, for most, a static
 * propertyChanged handler that reacts to new values. Read-only state (IsEditing, EditColumn,
 * ActualFilterString) is created through a private BindablePropertyKey, and only its
 * BindableProperty is exposed, so outside code can read and bind but only this class can set the
 * value. Related properties share one handler: the two row heights, the two scroll bar flags, four
 * style objects, and the border and line settings.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XamarinForms.Core;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;
using DevExpress.XamarinForms.Core.Themes;
using Xamarin.Forms.Internals;

namespace DevExpress.XamarinForms.DataGrid {
    public partial class DataGridView : View, IGridDataProvider, ICellDataProvider, 
        IXtraSerializableLayoutEx, IXtraSupportDeserializeCollection,
        ICustomCellTextProvider, IStyledElement {
        
        /// <summary>
        /// ItemsSource is the only property in this file given an explicit BindingMode.OneWay. A
        /// binding on it pushes source values into the grid and never writes back, and
        /// OnItemsSourceChanged runs on each new value.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, object>(o => o.ItemsSource, null, BindingMode.OneWay, null, propertyChanged: OnItemsSourceChanged);

        /// <summary>
        /// RowHeight and GroupRowHeight both default to -1d and are routed to the same
        /// OnRowHeightChanged handler, so a change to either height goes through one code path.
        /// </summary>
        public static readonly BindableProperty RowHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(o => o.RowHeight, -1d, propertyChanged: OnRowHeightChanged);
        public static readonly BindableProperty GroupRowHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(o => o.GroupRowHeight, -1d, propertyChanged: OnRowHeightChanged);
        public static readonly BindableProperty SortModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, GridSortMode>(o => o.SortMode, GridSortMode.Single, propertyChanged: OnSortModeChanged);
        /// <summary>
        /// AllowCascadeUpdate defaults to true and has a handler. AllowCascadeTreeCreation,
        /// AllowSort, AllowGroupCollapse and AutoGenerateColumnsMode register none, so setting them
        /// starts no work at the moment of the change.
        /// </summary>
        public static readonly BindableProperty AllowCascadeUpdateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowCascadeUpdate, true, propertyChanged: OnAllowCascadeUpdateChanged);
        public static readonly BindableProperty AllowCascadeTreeCreationProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowCascadeTreeCreation, false);
        public static readonly BindableProperty AllowSortProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowSort, true);
        public static readonly BindableProperty AllowGroupCollapseProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowGroupCollapse, true);
        /// <summary>
        /// AllowVirtualHorizontalScrolling defaults to false and is the only flag in this group
        /// with its own change handler.
        /// </summary>
        public static readonly BindableProperty AllowVirtualHorizontalScrollingProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowVirtualHorizontalScrolling, false, propertyChanged: OnAllowVirtualHorizontalScrollingChanged);
        public static readonly BindableProperty AutoGenerateColumnsModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, AutoGenerateColumnsMode>(o => o.AutoGenerateColumnsMode, AutoGenerateColumnsMode.Auto);
        /// <summary>
        /// IsReadOnly defaults to false, and OnReadOnlyChanged reacts when it is toggled.
        /// </summary>
        public static readonly BindableProperty IsReadOnlyProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsReadOnly, false, propertyChanged: OnReadOnlyChanged);
        /// <summary>
        /// Only the accessor lambda is passed here, so the default value and callbacks are whatever
        /// the helper's optional parameters supply.
        /// </summary>
        public static readonly BindableProperty RowTapCommandProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(o => o.RowTapCommand);
        /// <summary>
        /// Selection is held in two properties, a row handle defaulting to 0 and a data item
        /// defaulting to null, and each has its own change handler.
        /// </summary>
        public static readonly BindableProperty SelectedRowHandleProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, int>(o => o.SelectedRowHandle, 0, propertyChanged: OnSelectedRowHandleChanged);
        public static readonly BindableProperty SelectedItemProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, object>(o => o.SelectedItem, null, propertyChanged: OnSelectedItemChanged);
        /// <summary>
        /// ColumnHeaderHeight follows the row heights with a -1d default but has its own handler.
        /// IsColumnHeaderVisible defaults to true.
        /// </summary>
        public static readonly BindableProperty ColumnHeaderHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(o => o.ColumnHeaderHeight, -1d, propertyChanged: OnColumnHeaderHeightChanged);
        public static readonly BindableProperty IsColumnHeaderVisibleProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsColumnHeaderVisible, true, propertyChanged: OnIsColumnHeaderVisibleChanged);
        public static readonly BindableProperty ShowGroupedColumnsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.ShowGroupedColumns, false, propertyChanged: OnShowGroupedColumnsChanged);
        /// <summary>
        /// SelectionMode defaults to Single and has a handler. EditorShowMode defaults to Never and
        /// registers none.
        /// </summary>
        public static readonly BindableProperty SelectionModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, SelectionMode>(o => o.SelectionMode, SelectionMode.Single, propertyChanged: OnSelectionModeChanged);
        public static readonly BindableProperty EditorShowModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, EditorShowMode>(o => o.EditorShowMode, EditorShowMode.Never);
        /// <summary>
        /// The group row, column header, total summary and group caption templates each have a
        /// change handler. SwipeItemTemplate passes only the lambda and gets none.
        /// </summary>
        public static readonly BindableProperty GroupRowTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.GroupRowTemplate, null, propertyChanged: OnGroupRowTemplateChanged);
        public static readonly BindableProperty ColumnHeaderContentTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.ColumnHeaderContentTemplate, null, propertyChanged: OnColumnHeaderContentTemplateChanged);
        public static readonly BindableProperty FullSwipeModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, FullSwipeMode>(o => o.FullSwipeMode, FullSwipeMode.Both);
        public static readonly BindableProperty TotalSummaryTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.TotalSummaryTemplate, null, propertyChanged: OnTotalSummaryTemplateChanged);
        public static readonly BindableProperty GroupCaptionTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.GroupCaptionTemplate, null, propertyChanged: OnGroupCaptionTemplateChanged);
        public static readonly BindableProperty SwipeItemTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.SwipeItemTemplate);

        /// <summary>
        /// Pull-to-refresh and load-more each pair an enable flag, defaulting to false, with a
        /// command defaulting to null. All four, plus IsRefreshing, have their own handlers, so
        /// enabling a feature and supplying its command are handled separately.
        /// </summary>
        public static readonly BindableProperty IsPullToRefreshEnabledProperty
            = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsPullToRefreshEnabled, false, propertyChanged: OnIsPullToRefreshEnabledChanged);

        public static readonly BindableProperty PullToRefreshCommandProperty
            = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(o => o.PullToRefreshCommand, null, propertyChanged: OnPullToRefreshCommandChanged);
            
        public static readonly BindableProperty LoadMoreCommandProperty
            = BindingUtils.Instance.CreateBindableProperty<DataGridView, ICommand>(o => o.LoadMoreCommand, null, propertyChanged: OnLoadMoreCommandChanged);

        public static readonly BindableProperty IsLoadMoreEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsLoadMoreEnabled, false, propertyChanged: OnIsLoadMoreEnabledChanged);
        public static readonly BindableProperty IsRefreshingProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsRefreshing, false, propertyChanged: OnIsRefreshingChanged);
        /// <summary>
        /// IsUpdateLocked defaults to false, and its handler runs on each toggle.
        /// </summary>
        public static readonly BindableProperty IsUpdateLockedProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsUpdateLocked, false, propertyChanged: OnIsUpdateLockedChanged);
        /// <summary>
        /// Both scroll bar flags default to true and share OnScrollBarVisibilityChanged.
        /// </summary>
        public static readonly BindableProperty IsVerticalScrollBarVisibleProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsVerticalScrollBarVisible, true, propertyChanged: OnScrollBarVisibilityChanged);
        public static readonly BindableProperty IsHorizontalScrollBarVisibleProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.IsHorizontalScrollBarVisible, true, propertyChanged: OnScrollBarVisibilityChanged);

        /// <summary>
        /// Static field initializers in a file run in textual order, so this key must be created
        /// before the next line reads its BindableProperty. Swapping the two lines would
        /// dereference a null key and fail type initialization.
        /// </summary>
        static readonly BindablePropertyKey IsEditingPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, bool>(o => o.IsEditing, false);
        public static readonly BindableProperty IsEditingProperty = IsEditingPropertyKey.BindableProperty;

        /// <summary>
        /// Same key-then-property order as IsEditing. EditColumn defaults to null, and only this
        /// class can assign it through the private key.
        /// </summary>
        static readonly BindablePropertyKey EditColumnPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, GridColumn>(o => o.EditColumn, null);
        public static readonly BindableProperty EditColumnProperty = EditColumnPropertyKey.BindableProperty;

        /// <summary>
        /// With no access modifier these three fields are private, unlike the rest. The properties
        /// default to true and register no change handler.
        /// </summary>
        static readonly BindableProperty AllowDeleteRowsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowDeleteRows, true);
        static readonly BindableProperty AllowResizeColumnsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowResizeColumns, true);
        static readonly BindableProperty AllowGroupProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowGroup, true);

        /// <summary>
        /// AdvancedColumnLayout defaults to null, and its handler runs on each new layout object.
        /// </summary>
        public static readonly BindableProperty AdvancedColumnLayoutProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, AdvancedColumnLayout>(o => o.AdvancedColumnLayout, null, propertyChanged: OnAdvancedColumnLayoutChanged);
        /// <summary>
        /// GroupsInitiallyExpanded defaults to true and has its own change handler.
        /// </summary>
        public static readonly BindableProperty GroupsInitiallyExpandedProperty
            = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.GroupsInitiallyExpanded, true, propertyChanged: OnGroupsInitiallyExpandedPropertyChanged);
        /// <summary>
        /// Both drag-and-drop flags default to false with no handler. RowDropPreviewTemplate below
        /// is internal, so only the drag preview template is public.
        /// </summary>
        public static readonly BindableProperty AllowDragDropRowsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowDragDropRows, false);

        public static readonly BindableProperty AllowDragDropSortedRowsProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.AllowDragDropSortedRows, false);
        public static readonly BindableProperty RowDragPreviewTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.RowDragPreviewTemplate, null);
        internal static readonly BindableProperty RowDropPreviewTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.RowDropPreviewTemplate, null);
        /// <summary>
        /// This key is declared before ActualFilterStringProperty, which reads it. That order keeps
        /// it initialized in time. Both filter strings default to string.Empty rather than null.
        /// </summary>
        static readonly BindablePropertyKey ActualFilterStringPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<DataGridView, string>(o => o.ActualFilterString, string.Empty);
        /// <summary>
        /// FilterString is the writable filter, and OnFilterStringChanged reacts to it.
        /// ActualFilterString can only be set through the private key.
        /// </summary>
        public static readonly BindableProperty FilterStringProperty = 
            BindingUtils.Instance.CreateBindableProperty<DataGridView, string>(o => o.FilterString, string.Empty, propertyChanged: OnFilterStringChanged);
        public static readonly BindableProperty ActualFilterStringProperty = ActualFilterStringPropertyKey.BindableProperty;
        /// <summary>
        /// AutoFilterRowHeight defaults to -1.0 with its own handler. ShowAutoFilterRow defaults to
        /// false and ShowFilterIcon to true, each with a separate handler.
        /// </summary>
        public static readonly BindableProperty AutoFilterRowHeightProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(o => o.AutoFilterRowHeight, -1.0, propertyChanged: OnAutoFilterRowHeightChanged);
        public static readonly BindableProperty ShowAutoFilterRowProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.ShowAutoFilterRow, false, propertyChanged: OnShowAutoFilterRowChanged);
        public static readonly BindableProperty ShowFilterIconProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, bool>(o => o.ShowFilterIcon, true, propertyChanged: OnShowFilterIconChanged);
        /// <summary>
        /// RestoreCollectionsMode defaults to Reset and registers no handler.
        /// </summary>
        public static readonly BindableProperty RestoreCollectionsModeProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, RestoreCollectionsMode>(o => o.RestoreCollectionsMode, RestoreCollectionsMode.Reset);
        
        /// <summary>
        /// The doubled braces escape to a literal {0}, so the result is itself a composite format
        /// string of GridColumn's namespace, a dot, {0}, a comma and the assembly's simple name.
        /// Formatting it with a name such as TextColumn gives "&lt;namespace&gt;.TextColumn,
        /// &lt;assembly&gt;", an assembly-qualified type name.
        /// </summary>
        static readonly string ColumnTypeQualifiedName = String.Format("{0}.{{0}}, {1}", typeof(GridColumn).Namespace, typeof(GridColumn).Assembly.GetName().Name);
        
        /// <summary>
        /// Column header, cell, total summary and group row styles all default to null and share
        /// OnCustomStyleObjectChanged.
        /// </summary>
        public static readonly BindableProperty ColumnHeaderStyleProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, ColumnHeaderStyle>(o => o.ColumnHeaderStyle, null, 
                propertyChanged: OnCustomStyleObjectChanged);

        public static readonly BindableProperty CellStyleProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, CellStyle>(o => o.CellStyle, null,
                propertyChanged: OnCustomStyleObjectChanged);

        public static readonly BindableProperty TotalSummaryStyleProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, TotalSummaryStyle>(o => o.TotalSummaryStyle, null,
                propertyChanged: OnCustomStyleObjectChanged);

        public static readonly BindableProperty GroupRowStyleProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, GroupRowStyle>(o => o.GroupRowStyle, null,
                propertyChanged: OnCustomStyleObjectChanged);

        /// <summary>
        /// SwipeItemStyle alone uses OnCustomSwipeItemStyleObjectChanged instead of the shared
        /// style handler.
        /// </summary>
        public static readonly BindableProperty SwipeItemStyleProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, SwipeItemStyle>(o => o.SwipeItemStyle, null,
                propertyChanged: OnCustomSwipeItemStyleObjectChanged);

        /// <summary>
        /// The separator width, border, line and color settings all share
        /// OnGridStylePropertyChanged. Numeric ones default to -1d, the border thickness to
        /// Thickness(0) and the colors to Color.Default.
        /// </summary>
        public static readonly BindableProperty FixedColumnSeparatorWidthProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(o => o.FixedColumnSeparatorWidth, -1d, propertyChanged: OnGridStylePropertyChanged);
        public static readonly BindableProperty BorderThicknessProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, Thickness>(o => o.BorderThickness, new Thickness(0), propertyChanged: OnGridStylePropertyChanged);
        public static readonly BindableProperty BorderColorProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, Color>(o => o.BorderColor, Color.Default, propertyChanged: OnGridStylePropertyChanged);
        public static readonly BindableProperty VerticalLineThicknessProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(o => o.VerticalLineThickness, -1d, propertyChanged: OnGridStylePropertyChanged);
        public static readonly BindableProperty IndicatorColorProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, Color>(o => o.IndicatorColor, Color.Default, propertyChanged: OnGridStylePropertyChanged);
        public static readonly BindableProperty RowDragPreviewShadowColorProperty =
            BindingUtils.Instance.CreateBindableProperty<DataGridView, Color>(o => o.RowDragPreviewShadowColor, Color.Default, propertyChanged: OnGridStylePropertyChanged);
        /// <summary>
        /// TotalSummaryHeight defaults to -1d and TotalSummaryVisibility to Auto. Each has its own
        /// handler.
        /// </summary>
        public static readonly BindableProperty TotalSummaryHeightProperty= BindingUtils.Instance.CreateBindableProperty<DataGridView, double>(o => o.TotalSummaryHeight, -1d, propertyChanged: OnTotalSummaryHeightChanged);
        public static readonly BindableProperty TotalSummaryVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, VisibilityState>(o => o.TotalSummaryVisibility, VisibilityState.Auto, propertyChanged: OnTotalSummaryVisibilityChanged);

        /// <summary>
        /// GroupSummaryTemplate defaults to null, and OnGroupSummaryTemplateChanged runs on each
        /// new template.
        /// </summary>
        public static readonly BindableProperty GroupSummaryTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataGridView, DataTemplate>(o => o.GroupSummaryTemplate, null, propertyChanged: OnGroupSummaryTemplateChanged);
    }
}
