/*
 * Resolves the grid's effective styles and keeps its total and group summaries in sync with the
 * data controller and the native view. Each style kind has an internal default created by
 * InitStyles. The GetActual*Style methods clone that default and copy onto the clone only the
 * values explicitly set on the public style, then those set on the column or swipe item. Style,
 * theme and background changes reach GridView through update helpers that do nothing while
 * ThemeManager is refreshing. Changes to either SummaryCollection rebuild the data controller's
 * summary list and keep item PropertyChanged handlers wired, so SummaryValue changes refresh the
 * rows or the total panel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;
using DevExpress.XamarinForms.Core;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Core.Themes;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid {
    public partial class DataGridView : Xamarin.Forms.View, ICustomCellTextProvider, IGridDataProvider, ICellDataProvider, IXtraSerializableLayoutEx, IXtraSupportDeserializeCollection, IStyledElement {
        #region Grid Styles
        /// <summary>
        /// The public style is the user-facing layer. GetActual*Style copies only the values
        /// explicitly set on it onto a clone of the matching internal default, so unset properties
        /// keep their defaults.
        /// </summary>
        [XtraSerializableProperty(XtraSerializationVisibility.Content)]
        public ColumnHeaderStyle ColumnHeaderStyle {
            get { return (ColumnHeaderStyle)GetValue(ColumnHeaderStyleProperty); }
            set { SetValue(ColumnHeaderStyleProperty, value); }
        }
        [XtraSerializableProperty(XtraSerializationVisibility.Content)]
        public CellStyle CellStyle {
            get { return (CellStyle)GetValue(CellStyleProperty); }
            set { SetValue(CellStyleProperty, value); }
        }
        [XtraSerializableProperty(XtraSerializationVisibility.Content)]
        public TotalSummaryStyle TotalSummaryStyle {
            get { return (TotalSummaryStyle)GetValue(TotalSummaryStyleProperty); }
            set { SetValue(TotalSummaryStyleProperty, value); }
        }
        [XtraSerializableProperty(XtraSerializationVisibility.Content)]
        public GroupRowStyle GroupRowStyle {
            get { return (GroupRowStyle)GetValue(GroupRowStyleProperty); }
            set { SetValue(GroupRowStyleProperty, value); }
        }
        [XtraSerializableProperty(XtraSerializationVisibility.Content)]
        public SwipeItemStyle SwipeItemStyle {
            get { return (SwipeItemStyle)GetValue(SwipeItemStyleProperty); }
            set { SetValue(SwipeItemStyleProperty, value); }
        }

        /// <summary>
        /// Plain value properties stored in bindable properties and serialized by value.
        /// </summary>
        [XtraSerializableProperty]
        public double FixedColumnSeparatorWidth {
            get { return (double)GetValue(FixedColumnSeparatorWidthProperty); }
            set { SetValue(FixedColumnSeparatorWidthProperty, value); }
        }
        [XtraSerializableProperty]
        public Thickness BorderThickness {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }
        [XtraSerializableProperty]
        public Color BorderColor {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
        [XtraSerializableProperty]
        public double VerticalLineThickness {
            get { return (double)GetValue(VerticalLineThicknessProperty); }
            set { SetValue(VerticalLineThicknessProperty, value); }
        }
        [XtraSerializableProperty]
        public Color IndicatorColor {
            get { return (Color)GetValue(IndicatorColorProperty); }
            set { SetValue(IndicatorColorProperty, value); }
        }

        [XtraSerializableProperty]
        public Color RowDragPreviewShadowColor {
            get { return (Color)GetValue(RowDragPreviewShadowColorProperty); }
            set { SetValue(RowDragPreviewShadowColorProperty, value); }
        }

        /// <summary>
        /// Uses the null-conditional call, so this is a no-op until GridView exists. It is skipped
        /// while the theme is refreshing.
        /// </summary>
        void OnGridStylePropertyChanged() {
            if(!ThemeManager.IsRefreshing) {
                GridView?.UpdateGridStyle(this);
            }
        }
        /// <summary>
        /// Only BackgroundColor is forwarded as a grid-style change. Every other property change
        /// goes only to the base implementation.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if(propertyName == BackgroundColorProperty.PropertyName) {
                OnGridStylePropertyChanged();
            }
        }

        /// <summary>
        /// Style changes arrive through these IStyledElement members. Header, cell, total summary
        /// and group row changes redraw the whole appearance; swipe item changes redraw only the
        /// swipe items.
        /// </summary>
        void IStyledElement.OnColumnHeaderStyleChanged() {
            UpdateNativeAppearance();
        }
        void IStyledElement.OnCellStyleChanged() {
            UpdateNativeAppearance();
        }
        void IStyledElement.OnTotalSummaryStyleChanged() {
            UpdateNativeAppearance();
        }
        void IStyledElement.OnGroupRowStyleChanged() {
            UpdateNativeAppearance();
        }
        void IStyledElement.OnSwipeItemStyleChanged() {
            UpdateNativeSwipeItemsAppearance();
        }

        /// <summary>
        /// Default style instances. Callers get clones of them, so overrides from the public style,
        /// a column or a swipe item are written to the copy and never to these stored defaults.
        /// </summary>
        internal ColumnHeaderStyle ColumnHeaderStyleInternal { get; set; }
        internal CellStyle CellStyleInternal { get; set; }
        internal TotalSummaryStyle TotalSummaryStyleInternal { get; set; }
        internal GroupRowStyle GroupRowStyleInternal { get; set; }
        internal SwipeItemStyle SwipeItemStyleInternal { get; set; }

        /// <summary>
        /// Must run before any GetActual*Style call, because those call Clone on these instances
        /// without a null check. Each style gets the grid both as constructor argument and as
        /// Parent.
        /// </summary>
        void InitStyles() {
            ColumnHeaderStyleInternal = new ColumnHeaderStyle(this) { Parent = this };
            CellStyleInternal = new CellStyle(this) { Parent = this };
            TotalSummaryStyleInternal = new TotalSummaryStyle(this) { Parent = this };
            GroupRowStyleInternal = new GroupRowStyle(this) { Parent = this };
            SwipeItemStyleInternal = new SwipeItemStyle(this) { Parent = this };
        }

        /// <summary>
        /// OnAttachedToTree and OnDetachedFromTree must be called in pairs. Two attaches without a
        /// detach would subscribe twice and redraw twice on every theme update.
        /// </summary>
        internal void OnAttachedToTree() {
            ThemeManager.ThemeUpdated += ThemeManager_ThemeUpdated;
        }
        /// <summary>
        /// Besides unsubscribing, detaching closes any open editor. CloseEditor runs inside
        /// validationErrorLocker's locked action.
        /// </summary>
        internal void OnDetachedFromTree() {
            ThemeManager.ThemeUpdated -= ThemeManager_ThemeUpdated;
            validationErrorLocker.DoLockedAction(() => {
                CloseEditor(true);
            });
        }
        void ThemeManager_ThemeUpdated(object sender, EventArgs e) {
            UpdateNativeAppearance();
        }

        /// <summary>
        /// Both refresh helpers skip while ThemeManager.IsRefreshing is true and do nothing when
        /// GridView is null.
        /// </summary>
        void UpdateNativeAppearance() {
            if(!ThemeManager.IsRefreshing) {
                GridView?.UpdateAppearance(this);
            }
        }
        internal void UpdateNativeSwipeItemsAppearance() {
            if(!ThemeManager.IsRefreshing) {
                GridView?.UpdateSwipeItemsAppearance(this);
            }
        }

        /// <summary>
        /// Two layers: the cloned internal default, then the base, row-level and cell-specific
        /// values explicitly set on CellStyle. Example: if only CellStyle.FontSize = 14 was set,
        /// the result equals the defaults except FontSize 14. If the clone is not a CellStyle
        /// (null) or CellStyle is null, the clone is returned without overlays.
        /// </summary>
        internal CellStyle GetActualCellStyle() {
            var cellStyle = CellStyleInternal.Clone() as CellStyle;
            if(cellStyle == null || CellStyle == null)
                return cellStyle;
            CopyStyleBaseSetProperties(CellStyle, cellStyle);
            CopyRowStyleBaseSetProperties(CellStyle, cellStyle);
            CopyCellStyleSetProperties(CellStyle, cellStyle);
            return cellStyle;
        }
        /// <summary>
        /// A visible index with no column gives a null column, so the result falls back to the
        /// grid-level cell style.
        /// </summary>
        internal CellStyle GetActualCellStyle(int columnVisibleIndex) {
            var column = GetColumnByVisibleIndex(columnVisibleIndex);
            return GetActualCellStyle(column);
        }
        /// <summary>
        /// Adds a third layer over the grid-level style: values set on the column win. Every column
        /// can override Padding and BackgroundColor; text columns can also override font color,
        /// size, family, attributes and decorations. Example: CellStyle sets FontColor red and a
        /// text column sets FontColor blue, so that column's cells get blue.
        /// </summary>
        internal CellStyle GetActualCellStyle(GridColumn column) {
            CellStyle cellStyle = GetActualCellStyle();
            if(column == null || cellStyle == null)
                return cellStyle;
            if(column.IsSet(GridColumn.PaddingProperty)) {
                cellStyle.Padding = column.Padding;
            }
            if (column.IsSet(GridColumn.BackgroundColorProperty)) {
                cellStyle.BackgroundColor = column.BackgroundColor;
            }
            var textColumn = column as TextColumnBase;
            if (textColumn != null) {
                if (textColumn.IsSet(TextColumnBase.FontColorProperty)) {
                    cellStyle.FontColor = textColumn.FontColor;
                }
                if (textColumn.IsSet(TextColumnBase.FontSizeProperty)) {
                    cellStyle.FontSize = textColumn.FontSize;
                }
                if (textColumn.IsSet(TextColumnBase.FontFamilyProperty)) {
                    cellStyle.FontFamily = textColumn.FontFamily;
                }
                if (textColumn.IsSet(TextColumnBase.FontAttributesProperty)) {
                    cellStyle.FontAttributes = textColumn.FontAttributes;
                }
                if (textColumn.IsSet(TextColumnBase.TextDecorationsProperty)) {
                    cellStyle.TextDecorations = textColumn.TextDecorations;
                }                
            }
            return cellStyle;
        }

        /// <summary>
        /// Group rows, headers and the total summary use the same two-layer merge as cells, without
        /// the cell-specific selection, image and checkbox properties.
        /// </summary>
        internal GroupRowStyle GetActualGroupRowStyle() {
            var groupRowStyle = GroupRowStyleInternal.Clone() as GroupRowStyle;
            if(groupRowStyle == null || GroupRowStyle == null)
                return groupRowStyle;
            CopyStyleBaseSetProperties(GroupRowStyle, groupRowStyle);
            CopyRowStyleBaseSetProperties(GroupRowStyle, groupRowStyle);
            return groupRowStyle;
        }
        internal ColumnHeaderStyle GetActualHeaderStyle() {
            var headerStyle = ColumnHeaderStyleInternal.Clone() as ColumnHeaderStyle;
            if(headerStyle == null || ColumnHeaderStyle == null)
                return headerStyle;
            CopyStyleBaseSetProperties(ColumnHeaderStyle, headerStyle);
            CopyRowStyleBaseSetProperties(ColumnHeaderStyle, headerStyle);
            return headerStyle;
        }

        internal TotalSummaryStyle GetActualTotalSummaryStyle() {
            var totalSummaryStyle = TotalSummaryStyleInternal.Clone() as TotalSummaryStyle;
            if(totalSummaryStyle == null || TotalSummaryStyle == null) {
                return totalSummaryStyle;
            }
            CopyStyleBaseSetProperties(TotalSummaryStyle, totalSummaryStyle);
            CopyRowStyleBaseSetProperties(TotalSummaryStyle, totalSummaryStyle);
            return totalSummaryStyle;
        }
        /// <summary>
        /// Third layer for one swipe item: its explicitly set BackgroundColor, FontColor and Width
        /// replace the merged style values. swipeItem is dereferenced without a null check.
        /// </summary>
        internal SwipeItemStyle GetActualSwipeItemStyle(SwipeItem swipeItem) {
            var swipeItemStyle = GetActualSwipeItemStyleCore();
            if(swipeItem.IsSet(SwipeItem.BackgroundColorProperty)) {
                swipeItemStyle.BackgroundColor = swipeItem.BackgroundColor;
            }
            if(swipeItem.IsSet(SwipeItem.FontColorProperty)) {
                swipeItemStyle.FontColor= swipeItem.FontColor;
            }
            if(swipeItem.IsSet(SwipeItem.WidthProperty)) {
                swipeItemStyle.Width= swipeItem.Width;
            }
            return swipeItemStyle;
        }
        internal SwipeItemStyle GetActualSwipeItemStyle() {
            return GetActualSwipeItemStyleCore();
        }
        /// <summary>
        /// Copies the base style properties and Width from SwipeItemStyle; no row-level properties
        /// are copied.
        /// </summary>
        SwipeItemStyle GetActualSwipeItemStyleCore() {
            var swipeItemStyle = SwipeItemStyleInternal.Clone() as SwipeItemStyle;
            if(swipeItemStyle == null || SwipeItemStyle == null) {
                return swipeItemStyle;
            }
            CopyStyleBaseSetProperties(SwipeItemStyle, swipeItemStyle);
            CopySwipeItemStyleSetProperties(SwipeItemStyle, swipeItemStyle);
            return swipeItemStyle;
        }

        /// <summary>
        /// IsSet means a value was explicitly assigned. Assigning a value equal to the default
        /// still counts and is copied, while a property never assigned keeps the internal default.
        /// </summary>
        void CopyStyleBaseSetProperties(StyleBase from, StyleBase to) {
            if(from.IsSet(StyleBase.BackgroundColorProperty)) {
                to.BackgroundColor = from.BackgroundColor;
            }
            if(from.IsSet(StyleBase.FontColorProperty)) {
                to.FontColor = from.FontColor;
            }
            if(from.IsSet(StyleBase.FontSizeProperty)) {
                to.FontSize = from.FontSize;
            }
            if(from.IsSet(StyleBase.FontFamilyProperty)) {
                to.FontFamily = from.FontFamily;
            }            
            if (from.IsSet(StyleBase.FontAttributesProperty)) {
                to.FontAttributes = from.FontAttributes;
            }
            if (from.IsSet(StyleBase.TextDecorationsProperty)) {
                to.TextDecorations = from.TextDecorations;
            }
        }
        /// <summary>
        /// Row-level layer: border colors, horizontal line thickness and padding.
        /// </summary>
        void CopyRowStyleBaseSetProperties(RowStyleBase from, RowStyleBase to) {
            if(from.IsSet(RowStyleBase.BorderColorProperty)) {
                to.BorderColor = from.BorderColor;
            }
            if(from.IsSet(RowStyleBase.BottomBorderColorProperty)) {
                to.BottomBorderColor = from.BottomBorderColor;
            }
            if(from.IsSet(RowStyleBase.HorizontalLineThicknessProperty)) {
                to.HorizontalLineThickness = from.HorizontalLineThickness;
            }
            if(from.IsSet(RowStyleBase.PaddingProperty)) {
                to.Padding = from.Padding;
            }
        }
        /// <summary>
        /// Cell-only layer: selection colors, image and checkbox padding, and checkbox colors.
        /// </summary>
        void CopyCellStyleSetProperties(CellStyle from, CellStyle to) {
            if(from.IsSet(CellStyle.SelectionColorProperty)) {
                to.SelectionColor = from.SelectionColor;
            }
            if(from.IsSet(CellStyle.SelectionFontColorProperty)) {
                to.SelectionFontColor = from.SelectionFontColor;
            }
            if(from.IsSet(CellStyle.ImagePaddingProperty)) {
                to.ImagePadding = from.ImagePadding;
            }
            if(from.IsSet(CellStyle.CheckBoxPaddingProperty)) {
                to.CheckBoxPadding = from.CheckBoxPadding;
            }            
            if (from.IsSet(CellStyle.CheckBoxColorProperty)) {
                to.CheckBoxColor = from.CheckBoxColor;
            }
            if (from.IsSet(CellStyle.CheckedCheckBoxColorProperty)) {
                to.CheckedCheckBoxColor = from.CheckedCheckBoxColor;
            }
        }

        void CopySwipeItemStyleSetProperties(SwipeItemStyle from, SwipeItemStyle to) {
            if(from.IsSet(SwipeItemStyle.WidthProperty)) {
                to.Width= from.Width;
            }
        }

        #endregion

        /// <summary>
        /// The first subscriber sets ShouldRaiseCustomCellStyle and tells the native view to start
        /// requesting per-cell styles. Removing the last one clears the flag and stops the
        /// requests. Add checks the flag while remove checks whether the delegate is now null. Each
        /// add and remove redraws the appearance.
        /// </summary>
        public event EventHandler<CustomCellStyleEventArgs> CustomCellStyle {
            add {
                customCellStyle += value;
                if(!ShouldRaiseCustomCellStyle) {
                    ShouldRaiseCustomCellStyle = true;
                    GridView?.UpdateShouldRequestCustomCellStyle(true);
                }
                GridView?.UpdateAppearance(this);
            }
            remove {
                customCellStyle -= value;
                if(customCellStyle == null) {
                    ShouldRaiseCustomCellStyle = false;
                    GridView?.UpdateShouldRequestCustomCellStyle(false);
                }
                GridView?.UpdateAppearance(this);
            }
        }
        /// <summary>
        /// Each call builds a new merged style for the column. The field name is null when the
        /// column is null. The selected flag compares the row handle with SelectedRowHandle, and
        /// the row item is passed as a delegate rather than fetched here. The args are returned
        /// even with no handler attached, so the caller still receives the default merged style.
        /// </summary>
        internal CustomCellStyleEventArgs RaiseCustomCellStyle(int rowVisibleIndex, GridColumn column) {
            var fieldName = column?.FieldName;
            var rowHandle = GetRowHandleByVisibleIndex(rowVisibleIndex);   
            CustomCellStyleEventArgs args = new CustomCellStyleEventArgs(GetActualCellStyle(column), 
                     rowHandle, fieldName, rowHandle == SelectedRowHandle, () => GetItem(rowHandle));
            customCellStyle?.Invoke(this, args);
            return args;
        }
        /// <summary>
        /// columnIndex is resolved as a visible column index.
        /// </summary>
        internal CustomCellStyleEventArgs RaiseCustomCellStyle(int rowVisibleIndex, int columnIndex) {
            return RaiseCustomCellStyle(rowVisibleIndex, GetColumnByVisibleIndex(columnIndex));
        }

        /// <summary>
        /// Both collections are assigned once in InitSummaries; the private setters keep callers
        /// from replacing them and losing the event subscriptions.
        /// </summary>
        [XtraSerializableProperty(XtraSerializationVisibility.Collection, true, false, true, 1)]
        public SummaryCollection TotalSummaries { get; private set; }
        [XtraSerializableProperty(XtraSerializationVisibility.Collection, true, false, true, 1)]
        public SummaryCollection GroupSummaries { get; private set; }

        /// <summary>
        /// Height and visibility changes both re-layout the total summary panel, while a new group
        /// summary template only redraws rows.
        /// </summary>
        static void OnTotalSummaryHeightChanged(BindableObject obj, object oldValue, object newValue) {
            ((DataGridView)obj).UpdateTotalSummaryPanel();
        }
        static void OnTotalSummaryVisibilityChanged(BindableObject obj, object oldValue, object newValue) {
            ((DataGridView)obj).UpdateTotalSummaryPanel();
        }
        static void OnGroupSummaryTemplateChanged(BindableObject obj, object oldValue, object newValue) {
            ((DataGridView)obj).GridView?.UpdateRows();
        }

        /// <summary>
        /// The subscribe and unsubscribe helpers skip a null collection.
        /// </summary>
        void SubscribeTotalSummariesEvents() {
            if(TotalSummaries != null) {
                TotalSummaries.InternalCollectionChanged += OnTotalSummariesCollectionChanged;
            }
        }
        void SubscribeGroupSummariesEvents() {
            if(GroupSummaries != null) {
                GroupSummaries.InternalCollectionChanged += OnGroupSummariesCollectionChanged;
            }
        }
        void UnsubscribeTotalSummariesEvents() {
            if(TotalSummaries != null) {
                TotalSummaries.InternalCollectionChanged -= OnTotalSummariesCollectionChanged;
            }
        }
        void UnsubscribeGroupSummariesEvents() {
            if(GroupSummaries != null) {
                GroupSummaries.InternalCollectionChanged -= OnGroupSummariesCollectionChanged;
            }
        }
        /// <summary>
        /// These walk the collections without a null check on the collection itself, removing each
        /// item's PropertyChanged handler.
        /// </summary>
        void UnsubscribeTotalSummaryItemsEvents() {
            foreach(var item in TotalSummaries) {
                if(item != null) {
                    item.PropertyChanged -= TotalSummaryItem_PropertyChanged;
                }
            }
        }
        void UnsubscribeGroupSummaryItemsEvents() {
            foreach(var item in GroupSummaries) {
                if(item != null) {
                    item.PropertyChanged -= GroupSummaryItem_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// Each collection is subscribed right after it is created, so no change goes unobserved.
        /// </summary>
        void InitSummaries() {
            TotalSummaries = new SummaryCollection();
            SubscribeTotalSummariesEvents();
            GroupSummaries = new SummaryCollection();
            SubscribeGroupSummariesEvents();
        }

        #region summary
        [XtraSerializableProperty]
        public double TotalSummaryHeight {
            get { return (double)GetValue(TotalSummaryHeightProperty); }
            set { SetValue(TotalSummaryHeightProperty, value); }
        }
        public DataTemplate GroupSummaryTemplate {
            get { return (DataTemplate)GetValue(GroupSummaryTemplateProperty); }
            set { SetValue(GroupSummaryTemplateProperty, value); }
        }
        /// <summary>
        /// VisibleWhenDataExists depends on the number of summary items, not on data rows: with
        /// zero summaries the panel is hidden. Otherwise only Visible gives true.
        /// </summary>
        internal bool IsTotalSummaryVisible {
            get {
                if(TotalSummaryVisibility == VisibilityState.VisibleWhenDataExists) return TotalSummaries.Count > 0;
                return TotalSummaryVisibility == VisibilityState.Visible;
            }
        }
        [XtraSerializableProperty]
        public VisibilityState TotalSummaryVisibility {
            get { return (VisibilityState)GetValue(TotalSummaryVisibilityProperty); }
            set { SetValue(TotalSummaryVisibilityProperty, value); }
        }
        /// <summary>
        /// The summaries are recomputed first, with the panel flag taken from this change, and then
        /// item handlers are wired to match the added and removed items.
        /// </summary>
        void OnTotalSummariesCollectionChanged(object sender, InternalCollectionChangedEventArgs e) {
            UpdateTotalSummaries(GetUpdatePanel(e));
            UpdateSummaryItemsPropertyChangedSubscriptions(e, TotalSummaryItem_PropertyChanged);
        }
        /// <summary>
        /// True when the collection went between empty and non-empty. Example: adding 1 item to an
        /// empty collection gives NewItems.Count 1 == Count 1, so true. Adding 1 to 2 existing
        /// items gives 1 vs 3, so false. Removing the last item leaves Count 0 with OldItems
        /// non-empty, so true.
        /// </summary>
        bool GetUpdatePanel(InternalCollectionChangedEventArgs e) {
            return (e.OldItems != null && e.OldItems.Count > 0 && TotalSummaries.Count == 0) || (e.NewItems != null && e.NewItems.Count == TotalSummaries.Count);
        }
        void OnGroupSummariesCollectionChanged(object sender, InternalCollectionChangedEventArgs e) {
            UpdateGroupSummaries();
            UpdateSummaryItemsPropertyChangedSubscriptions(e, GroupSummaryItem_PropertyChanged);
        }
        /// <summary>
        /// New items gain the handler and old items lose it, so a replace does both. Null entries
        /// are skipped.
        /// </summary>
        void UpdateSummaryItemsPropertyChangedSubscriptions(InternalCollectionChangedEventArgs e, PropertyChangedEventHandler eventHandler) {
            if(e.NewItems != null) {
                foreach(GridColumnSummary item in e.NewItems) {
                    if(item != null) {
                        item.PropertyChanged += eventHandler;
                    }
                }
            }
            if(e.OldItems != null) {
                foreach(GridColumnSummary item in e.OldItems) {
                    if(item != null) {
                        item.PropertyChanged -= eventHandler;
                    }
                }
            }
        }
        /// <summary>
        /// Only a change to SummaryValue triggers work; other property changes are ignored.
        /// </summary>
        void GroupSummaryItem_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == "SummaryValue") {
                UpdateGroupSummaries();
            }
        }
        /// <summary>
        /// A value change never changes the item count, so the panel is not re-laid out; only the
        /// values are refreshed.
        /// </summary>
        void TotalSummaryItem_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if(e.PropertyName == "SummaryValue") {
                UpdateTotalSummaries(false);
            }
        }
        /// <summary>
        /// Rebuilds the data controller's group summary list from scratch (clear, convert each
        /// item, mark it as a group summary), then recomputes. The native view is rebuilt unless
        /// IsLocked(false) reports a lock.
        /// </summary>
        void UpdateGroupSummaries() {
            dataController.GroupSummaries.Clear();
            foreach(var item in GroupSummaries) {
                var summary = item.GetDataSummary();
                summary.IsGroupSummary = true;
                dataController.GroupSummaries.Add(summary);
            }
            dataController.UpdateGroupSummaries();
            if(!IsLocked(false))
                GridView?.Rebuild(this);
        }
        /// <summary>
        /// Converts the row handle to a visible index and redraws that single row.
        /// </summary>
        internal void UpdateGroupSummaryValue(int rowHandle) {
            var visibleIndex = VisibleIndexHelper.GetVisibleIndexByRowHandle(rowHandle, dataController);
            GridView?.UpdateRow(visibleIndex);
        }
        void UpdateTotalSummaryPanel() {
            if(IsLocked(true))
                return;
            GridView?.UpdateTotalSummaryPanel(this);
        }
        /// <summary>
        /// The data controller list is always rebuilt, even when the panel is hidden or the grid is
        /// locked; only the native refresh is skipped. The whole panel is updated only when
        /// updatePanel is true and its visibility depends on the item count. Otherwise only the
        /// displayed values are refreshed, including under Visible with updatePanel true.
        /// </summary>
        void UpdateTotalSummaries(bool updatePanel) {
            dataController.TotalSummaries.Clear();
            foreach(var item in TotalSummaries) {
                var summary = item.GetDataSummary();
                summary.IsGroupSummary = false;
                dataController.TotalSummaries.Add(summary);
            }
            if(TotalSummaryVisibility == VisibilityState.Hidden) return;
            if(IsLocked(false)) return;
            if(updatePanel && TotalSummaryVisibility == VisibilityState.VisibleWhenDataExists) {
                GridView?.UpdateTotalSummaryPanel(this);
            }
            else {
                GridView?.UpdateTotalSummaries();
            }
        }
        /// <summary>
        /// One display string per matching summary, formatted with the column's DisplayFormat and
        /// the summary's current value. Returns an empty list for a null column or when there are
        /// no matches.
        /// </summary>
        List<string> GetTotalSummariesCollection(GridColumn column) {
            var result = new List<string>();
            if(column == null)
                return result;
            var summaries = GetTotalSummaryForColumn(column);
            if(summaries == null || summaries.Count == 0)
                return result;
            foreach(var item in summaries) {
                var summary = item.GetDataSummary();
                result.Add(DisplayTextHelper.Instance.GetTotalSummaryString(column.DisplayFormat, summary, summary.GetSummaryValue()));
            }
            return result;
        }
        /// <summary>
        /// Joins the column's summary strings with line breaks and no trailing break. Example:
        /// "Sum=10" and "Max=5" become two lines. An unknown visible index gives a TotalSummaryData
        /// with Column and Summary left unset.
        /// </summary>
        internal TotalSummaryData GetTotalSummaryModel(int columnVisibleIndex) {
            TotalSummaryData result = new TotalSummaryData();
            var column = GetColumnByVisibleIndex(columnVisibleIndex);
            if(column == null) return result;
            result.Column = column;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            var list = GetTotalSummariesCollection(column);
            for(int i = 0, count = list.Count; i < count; i++) {
                sb.Append(list[i]);
                if(i < count - 1)
                    sb.AppendLine();
            }
            result.Summary = sb.ToString();
            return result;
        }
        /// <summary>
        /// Matches by FieldName equality, so one field can have several summaries, kept in
        /// collection order. A null collection or column gives an empty list.
        /// </summary>
        List<GridColumnSummary> GetTotalSummaryForColumn(GridColumn column) {
            var result = new List<GridColumnSummary>();
            if(TotalSummaries == null || column == null)
                return result;
            var fieldName = column.FieldName;
            foreach(var item in TotalSummaries) {
                if(item.FieldName == fieldName) {
                    result.Add(item);
                }
            }
            return result;
        }
        #endregion
    }
}
