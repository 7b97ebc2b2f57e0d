/*
 * Wraps a bound IDataSource in a chain of optional views and serves row reads, row counts and
 * selection through the topmost one: a grouped view when GroupBy is set, else a sorted view, else
 * a filtered view, else the inner wrapper. Setting DataSource, Predicate, Comparer or GroupBy
 * follows one sequence: raise the before-change hook, store the value, rebuild the views through
 * UpdateFilter, UpdateGrouper and UpdateSorter, reset the affected summaries, re-hook selection
 * events on the new top view, then raise selection and data-changed notifications. Collection
 * changes from the source pass through a before handler that records the affected row and group
 * handles and an after handler that compares them, closes editing, raises notifications and shifts
 * the selection. The class also answers group queries, moves and deletes rows, builds summaries on
 * demand, infers property types and tracks cancellable readers under a lock.
 */
using DevExpress.Data;
using DevExpress.XamarinForms.Core.ConditionalFormatting.Native;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Threading;
namespace DevExpress.XamarinForms.Core.Internal {
    /// <summary>
    /// The controller is itself an IDataSource, so it can be bound as the source of another
    /// consumer; the row-collection and group-collection events it exposes that way are backed by
    /// the private delegate fields below.
    /// </summary>
    public class DataController : IDataController, IReadWriteDataProcessingLocker, IDataSource, IDataSourceProvider, ISortGroupDataSettings, IPropertyTypeProvider {
        /// <summary>
        /// Readers registered through BeginCancellableRead and not yet ended; every access locks
        /// this list itself.
        /// </summary>
        readonly List<ICancellableReader> readers = new List<ICancellableReader>();

        /// <summary>
        /// Starts with an empty inner wrapper and no filter, sort or group views, so
        /// ActualDataSource resolves to that wrapper, and OnActualDataSourceChanged hooks its
        /// SelectionChanged.
        /// </summary>
        public DataController() {
            dataSource = CreateInnerDataSource();
            totalSummaries = new DataSummaryCollection(this);
            groupSummaries = new DataSummaryCollection(this);
            conditionalFormatSummaries = new DataSummaryCollection(this);
            OnActualDataSourceChanged();
        }
        /// <summary>
        /// Factory hooks that derived controllers can override: the inner wrapper is created here
        /// and on every DataSource change, the other views lazily by the Update methods when they
        /// are first needed.
        /// </summary>
        protected virtual InnerDataSource CreateInnerDataSource() {
            return new InnerDataSource();
        }
        protected virtual FilteredDataSource CreateFilteredDataSource() {
            return new FilteredDataSource();
        }
        protected virtual SortedDataSource CreateSortedDataSource() {
            return new SortedDataSource();
        }
        protected virtual GroupedDataSource CreateGroupedDataSource() {
            return new GroupedDataSource();
        }
        public DataSummaryCollection TotalSummaries { get { return totalSummaries; } }
        public DataSummaryCollection GroupSummaries { get { return groupSummaries; } }
        public DataSummaryCollection ConditionalFormatSummaries { get { return conditionalFormatSummaries; } }
        /// <summary>
        /// True only while the grouped view is the one ActualDataSource returns; because
        /// SortedDataSource prefers the grouped view, this follows groupedDataSource being
        /// non-null.
        /// </summary>
        public bool IsGrouped {
            get { return ActualDataSource == groupedDataSource; }
        }
        public int SelectedRow {
            // Any exception from the active view is reported as -1 instead of being propagated.
            get { try { return ActualDataSource.SelectedRow; } catch { return -1; } }
            // A failing forced set is swallowed, yet SelectionChanged is still raised whenever the
            // requested value differed from the current one.
            set {
                if(SelectedRow == value)
                    return;
                try {
                    ActualDataSource.ForceSetSelectedRow(value);
                } catch {
                }
                RaiseSelectionChanged();
            }
        }
        /// <summary>
        /// Equals int.MinValue, distinct from the -1 used for no selection and from the ~index
        /// values passed as group handles.
        /// </summary>
        public const int InvalidRowHandle = -1 << 31;
        /// <summary>
        /// The bottom view wrapping the bound source; a fresh one replaces it on each DataSource
        /// assignment rather than being reused.
        /// </summary>
        InnerDataSource dataSource;
        public IDataSource DataSource {
            get { return dataSource.DataSource; }
            // Order matters: source events are unhooked while DataSource still reads the old
            // wrapper, the filter is rebuilt before sorter and grouper because both read
            // FilteredDataSource, and events are hooked again only once the new chain exists.
            // Selection then moves to the first row before DataChanged fires.
            set {
                if(dataSource.DataSource == value)
                    return;
                RaiseBeforeDataChanged(DataControllerDataChangedTypeCore.DataSourceChanged);
                UnsubscribeDataSourceEvents();
                // Forget the cached data object type so GetPropertyAccessor detects it again from
                // the new source.
                dataObjectType = null;
                dataSource = CreateInnerDataSource();
                dataSource.DataSource = value;
                UpdateFilter();
                // Both rebuilds are forced; with a GroupBy the sorter is torn down here (it needs
                // GroupBy to be null) and UpdateGrouper clears it again.
                UpdateSorter(true);
                UpdateGrouper(true);
                OnActualDataSourceChanged();
                ResetSummaries();
                SubscribeDataSourceEvents();
                SelectedRow = 0;
                RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceChanged, InvalidRowHandle);
            }
        }
        /// <summary>
        /// Falls back to the controller's own runtime type when no source is bound.
        /// </summary>
        public Type ActualDataSourceType { get { return DataSource != null ? DataSource.ActualDataSourceType : GetType(); } }
        /// <summary>
        /// The view every GetRow, RowCount and selection call goes through. Example: with a
        /// predicate on a non-filtering source and a comparer but no GroupBy, reads go to the
        /// sorted view, which in turn reads the filtered view.
        /// </summary>
        protected IInnerDataSource ActualDataSource { get { return SortedDataSource; } }
        IInnerDataSource FilteredDataSource {
            get {
                if(filteredDataSource != null)
                    return filteredDataSource;
                return dataSource;
            }
        }
        IInnerDataSource SortedDataSource {
            get {
                if(groupedDataSource != null)
                    return groupedDataSource;
                if(sortedDataSource != null)
                    return sortedDataSource;
                return FilteredDataSource;
            }
        }
        public bool HasGrouping { get { return groupedDataSource != null; } }
        public bool HasSorting { get { return sortedDataSource != null; } }
        internal GroupedDataSource GroupedDataSource { get { return groupedDataSource; } }

        SortDescriptor<IDataSourceRow> comparer;
        /// <summary>
        /// object.Equals lets an equal descriptor instance pass without triggering a rebuild.
        /// </summary>
        public SortDescriptor<IDataSourceRow> Comparer {
            get { return comparer; }
            set {
                if(object.Equals(comparer, value))
                    return;
                OnSortParametersChanging();
                comparer = value;
                OnSortParametersChanged();
            }
        }
        void OnSortParametersChanging() {
            RaiseBeforeDataChanged(DataControllerDataChangedTypeCore.SortingChanged);
        }
        /// <summary>
        /// The grouper is updated first because a grouped view also carries the Comparer. Neither
        /// update is forced, so no index map is reset here, and only the sorted-index parts of the
        /// conditional-format summaries are reset because the set of rows is unchanged.
        /// </summary>
        void OnSortParametersChanged() {
            UpdateGrouper(false);
            UpdateSorter(false);
            ResetSortedIndicesSummaries();
            OnActualDataSourceChanged();
            RaiseSelectionChanged();
            RaiseDataChanged(DataControllerDataChangedTypeCore.SortingChanged, InvalidRowHandle);
        }

        GroupDescriptor<IDataSourceRow> groupBy;
        public GroupDescriptor<IDataSourceRow> GroupBy {
            get { return groupBy; }
            // Regrouping is forced while re-sorting is not. When GroupBy becomes null,
            // UpdateGrouper removes the grouped view and UpdateSorter may then build a sorter for
            // the remaining Comparer.
            set {
                if(object.Equals(groupBy, value))
                    return;
                RaiseBeforeDataChanged(DataControllerDataChangedTypeCore.GroupingChanged);
                groupBy = value;
                UpdateGrouper(true);
                UpdateSorter(false);
                ResetSortedIndicesSummaries();
                OnActualDataSourceChanged();
                RaiseSelectionChanged();
                RaiseDataChanged(DataControllerDataChangedTypeCore.GroupingChanged, InvalidRowHandle);
            }
        }
        Predicate<IDataSourceRow> predicate;
        public Predicate<IDataSourceRow> Predicate {
            get { return predicate; }
            // Compared by delegate reference. The grouper and sorter are rebuilt, forced to
            // reindex against the new FilteredDataSource, and all summaries are reset only when
            // UpdateFilter reports a change to the filter view.
            set {
                if(predicate == value)
                    return;
                RaiseBeforeDataChanged(DataControllerDataChangedTypeCore.FilterChanged);
                predicate = value;
                if(UpdateFilter()) {
                    UpdateGrouper(true);
                    UpdateSorter(true);
                    ResetSummaries();
                }
                OnActualDataSourceChanged();
                RaiseSelectionChanged();
                RaiseDataChanged(DataControllerDataChangedTypeCore.FilterChanged, InvalidRowHandle);
            }
        }

        /// <summary>
        /// Optional views; null means the view is absent from the chain. At most one of the sorted
        /// and grouped views survives the Update methods, since a sorter is built only when GroupBy
        /// is null and UpdateGrouper drops it when GroupBy is set.
        /// </summary>
        FilteredDataSource filteredDataSource;
        SortedDataSource sortedDataSource;
        GroupedDataSource groupedDataSource;

        /// <summary>
        /// Summaries bound to this controller; the conditional-format collection also receives
        /// summaries created on demand by GetTotalSummaryValue.
        /// </summary>
        private readonly DataSummaryCollection totalSummaries, groupSummaries, conditionalFormatSummaries;

        bool areGroupsInitiallyCollapsed;
        /// <summary>
        /// Kept even without grouping; UpdateGrouper copies it into the grouped view on each call,
        /// and a live grouped view gets a new value at once.
        /// </summary>
        public bool AreGroupsInitiallyCollapsed {
            get { return areGroupsInitiallyCollapsed; }
            set {
                if(AreGroupsInitiallyCollapsed == value)
                    return;
                areGroupsInitiallyCollapsed = value;
                if(GroupedDataSource != null)
                    GroupedDataSource.AreGroupsInitiallyCollapsed = AreGroupsInitiallyCollapsed;
            }
        }

        void IDataController.RaiseCalculateCustomSummary(CustomSummaryInfo info) {
            RaiseCalculateCustomSummary(info);
        }

        /// <summary>
        /// No-op hooks here for derived controllers. The before hook runs ahead of any state change
        /// and DataChanged after it, with InvalidRowHandle when no single row applies.
        /// </summary>
        protected virtual void RaiseBeforeDataChanged(DataControllerDataChangedTypeCore type) { }
        protected virtual void RaiseDataChanged(DataControllerDataChangedTypeCore type, int rowHandle = InvalidRowHandle) { }

        EventHandler onSelectionChanged;
        public event EventHandler SelectionChanged {
            add { onSelectionChanged += value; }
            remove { onSelectionChanged -= value; }
        }
        /// <summary>
        /// The entry point called throughout this class; the Core method is the one that invokes
        /// subscribers.
        /// </summary>
        protected virtual void RaiseSelectionChanged() {
            RaiseSelectionChangedCore();
        }
        protected virtual void RaiseSelectionChangedCore() {
            if(onSelectionChanged != null)
                onSelectionChanged(this, EventArgs.Empty);
        }
        protected virtual void RaiseCalculateCustomSummary(CustomSummaryInfo info) { }
        /// <summary>
        /// The answer is written to RowAllowInfo.Allow by OnGroupRowCollapsing and
        /// OnGroupRowExpanding, so an override returning false keeps the group from changing.
        /// </summary>
        protected virtual bool RaiseGroupCollapsing(RowAllowInfo info) { return true; }
        protected virtual bool RaiseGroupExpanding(RowAllowInfo info) { return true; }
        protected virtual void RaiseGroupCollapsed(RowInfo info) { }
        protected virtual void RaiseGroupExpanded(RowInfo info) { }
        protected virtual void RaiseGroupsCollectionChanged() { }
        public event EventHandler CloseEditing;
        /// <summary>
        /// Raised by the after-change handler when a collection change shifts or invalidates the
        /// handle of the row being edited.
        /// </summary>
        protected void RaiseCloseEditing() {
            if(CloseEditing != null)
                CloseEditing(this, EventArgs.Empty);
        }

        /// <summary>
        /// Counts each group header as one row plus its data rows unless the group is collapsed;
        /// without grouping it is RowCount. ~i passes -1, -2, … as the handle for groups 0, 1, …
        /// Example: groups of 4, 2 and 5 rows with the second collapsed give (1+4)+(1+0)+(1+5) =
        /// 12.
        /// </summary>
        int GetVisibleRowCount() {
            if(GroupCount == 0)
                return RowCount;
            int count = 0;
            for(int i = 0; i < GroupCount; i++) {
                IGroupInfo group = GetGroupInfo(~i);
                count += 1 + (group.IsCollapsed ? 0 : group.RowCount);
            }
            return count;
        }

        #region IDataSource
        /// <summary>
        /// Full support is reported, so when one controller is bound as the source of another, the
        /// outer one's UpdateFilter and UpdateSorter build no views of their own.
        /// </summary>
        public bool SupportsSorting {
            get { return true; }
        }
        public bool SupportsGrouping {
            get { return true; }
        }
        public bool SupportsFiltering {
            get { return true; }
        }
        /// <summary>
        /// FindRow hands the previous row back in as reuseRow on each iteration.
        /// </summary>
        public IDataSourceRow GetRow(int rowHandle, IDataSourceRow reuseRow) {
            return ActualDataSource.GetRow(rowHandle, reuseRow);
        }
        /// <summary>
        /// Calls arriving through IDataSource are ignored; the controller forwards changes by
        /// calling RaiseRowChanged on its bound source instead.
        /// </summary>
        void IDataSource.RaiseRowChanged(DataCollectionChangedEventArgs e) {
        }
        /// <summary>
        /// Fed the source's original NotifyCollectionChangedEventArgs by RaiseExternalNotification.
        /// </summary>
        protected virtual void RaiseRowCollectionChanged(NotifyCollectionChangedEventArgs e) {
            if(onRowCollectionChanged != null)
                onRowCollectionChanged(this, e);
        }
        NotifyCollectionChangedEventHandler onRowCollectionChanged;
        event NotifyCollectionChangedEventHandler IDataSource.RowCollectionChanged {
            add { onRowCollectionChanged += value; }
            remove { onRowCollectionChanged -= value; }
        }
        DataCollectionChangedEventHandler onBeforeRowCollectionChanged;
        event DataCollectionChangedEventHandler IDataSource.BeforeRowCollectionChanged {
            add { onBeforeRowCollectionChanged += value; }
            remove { onBeforeRowCollectionChanged -= value; }
        }
        DataCollectionChangedEventHandler onAfterRowCollectionChanged;
        event DataCollectionChangedEventHandler IDataSource.AfterRowCollectionChanged {
            add { onAfterRowCollectionChanged += value; }
            remove { onAfterRowCollectionChanged -= value; }
        }
        /// <summary>
        /// Shared by GetRowCountAsync and GetRowAsync: each new background request cancels
        /// whichever one is still pending, so only the latest can complete normally.
        /// </summary>
        CancellationTokenSource cancellation;        
        /// <summary>
        /// Completes synchronously when the active view reports the count as ready; otherwise
        /// RowCount is read on the thread pool.
        /// </summary>
        public Task<int> GetRowCountAsync() {
            if(ActualDataSource.IsRowCountReady)
                return Task.FromResult(RowCount);
            if(cancellation != null)
                cancellation.Cancel();
            cancellation = new CancellationTokenSource();
            var cancel = cancellation.Token;
            return Task.Run(() => GetRowCountCore(cancel), cancel);
        }
        /// <summary>
        /// The token is checked after the count is read, so a superseded request ends in the
        /// Canceled state instead of returning its result.
        /// </summary>
        int GetRowCountCore(CancellationToken cancel) {
            var count = RowCount;
            cancel.ThrowIfCancellationRequested();
            return count;
        }
        /// <summary>
        /// Same scheme as GetRowCountAsync, keyed on the view's IsGetRowReady; the row is fetched
        /// without a reuse instance.
        /// </summary>
        public Task<IDataSourceRow> GetRowAsync(int rowHandle) {
            if(ActualDataSource.IsGetRowReady)
                return Task.FromResult(GetRow(rowHandle, null));
            if(cancellation != null)
                cancellation.Cancel();
            cancellation = new CancellationTokenSource();
            var cancel = cancellation.Token;
            return Task.Run(() => GetRowCore(rowHandle, cancel), cancel);
        }
        IDataSourceRow GetRowCore(int rowHandle, CancellationToken cancel) {
            var row = GetRow(rowHandle, null);
            cancel.ThrowIfCancellationRequested();
            return row;
        }
        #endregion

        bool IsEmptyDataSource(IDataSource dataSource) {
            return dataSource is EmptyDataSource;
        }
        /// <summary>
        /// Returns whether the filter view was created, changed or removed. A view is kept only
        /// when there is a predicate, the source is not an EmptyDataSource, and the source cannot
        /// filter by itself; otherwise an existing view is dropped. A new view uses this controller
        /// as its Locker and is pointed at the inner wrapper.
        /// </summary>
        bool UpdateFilter() {
            if(!IsEmptyDataSource(DataSource) && Predicate != null && !DataSource.SupportsFiltering) {
                bool hasChanges = false;
                if(filteredDataSource == null) {
                    filteredDataSource = CreateFilteredDataSource();
                    filteredDataSource.Locker = this;
                    hasChanges = true;
                }
                if(filteredDataSource.DataSource != DataSource) {
                    filteredDataSource.DataSource = dataSource;
                    hasChanges = true;
                }
                if(filteredDataSource.Predicate != Predicate) {
                    filteredDataSource.Predicate = Predicate;
                    hasChanges = true;
                }
                return hasChanges;
            }
            if(filteredDataSource != null) {
                filteredDataSource = null;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Builds a sorter over FilteredDataSource only when a comparer exists, the source cannot
        /// sort, and no grouping is set; forceSort resets the index map so ordering is rebuilt.
        /// Returns whether anything changed, including removal of a sorter that no longer applies.
        /// </summary>
        bool UpdateSorter(bool forceSort) {
            if(Comparer != null && !DataSource.SupportsSorting && GroupBy == null) {
                bool hasChanges = false;
                if(sortedDataSource == null) {
                    sortedDataSource = CreateSortedDataSource();
                    sortedDataSource.Locker = this;
                    hasChanges = true;
                }
                if(!Object.Equals(sortedDataSource.Comparer, Comparer)) {
                    sortedDataSource.Comparer = Comparer;
                    hasChanges = true;
                }
                if(sortedDataSource.DataSource != FilteredDataSource) {
                    sortedDataSource.DataSource = FilteredDataSource;
                    hasChanges = true;
                }
                if(forceSort) {
                    sortedDataSource.ResetIndexMap();
                    hasChanges = true;
                }
                return hasChanges;
            }
            if(sortedDataSource != null) {
                // These locals shadow the property names. The sorted selection is mapped through
                // IndexMap to the handle below and written to the new active view directly,
                // bypassing this controller's SelectedRow setter. Example: IndexMap [2, 0, 1] with
                // sorted row 0 selected selects row 2.
                IList<int> IndexMap = sortedDataSource.IndexMap;
                int SelectedRow = IndexMap != null ? sortedDataSource.SelectedRow : -1;
                sortedDataSource.DataSource = null;
                sortedDataSource = null;
                if(SelectedRow >= 0 && SelectedRow < IndexMap.Count)
                    ActualDataSource.SelectedRow = IndexMap[SelectedRow];
                return true;
            }
            return false;
        }
        /// <summary>
        /// With a GroupBy, drops any sorter directly and builds or updates a grouped view over
        /// FilteredDataSource, handing it the collapse default, GroupBy, Comparer and group
        /// summaries; a newly created view also gets its collapse and expand events hooked. The
        /// result is true whenever forceRegroup is set.
        /// </summary>
        bool UpdateGrouper(bool forceRegroup) {
            if(GroupBy != null) {
                bool hasChanges = false;
                sortedDataSource = null;
                if(groupedDataSource == null) {
                    groupedDataSource = CreateGroupedDataSource();
                    SubscribeGroupedDataSourceEvents();
                    groupedDataSource.OnGroupSummariesChanged(GroupSummaries);
                    groupedDataSource.Locker = this;
                    hasChanges = true;
                }
                groupedDataSource.AreGroupsInitiallyCollapsed = AreGroupsInitiallyCollapsed;
                if(groupedDataSource.DataSource != FilteredDataSource) {
                    groupedDataSource.DataSource = FilteredDataSource;
                    hasChanges = true;
                }
                if(groupedDataSource.GroupBy != GroupBy) {
                    groupedDataSource.GroupBy = GroupBy;
                    hasChanges = true;
                }
                if(!Object.Equals(groupedDataSource.Comparer, Comparer)) {
                    groupedDataSource.Comparer = Comparer;
                    hasChanges = true;
                }
                if(forceRegroup) {
                    groupedDataSource.ResetIndexMap();
                    hasChanges = true;
                }
                return hasChanges || forceRegroup;
            }
            if(groupedDataSource != null) {
                // SelectedRow still reads and writes through the grouped view here because
                // groupedDataSource is cleared only afterwards; a selected group header at handle
                // 5 moves the selection to 6 before the view is dropped.
                if(groupedDataSource.IsGroupRow(groupedDataSource.SelectedRow))
                    SelectedRow = groupedDataSource.SelectedRow + 1;
                UnsubscribeGroupedDataSourceEvents();
                groupedDataSource = null;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Re-sends the current GroupSummaries to the grouped view; does nothing without grouping.
        /// </summary>
        public void UpdateGroupSummaries() {
            if(groupedDataSource != null)
                groupedDataSource.OnGroupSummariesChanged(GroupSummaries);
        }
        /// <summary>
        /// Rows of the active view; VisibleRowCount instead recomputes headers plus rows of
        /// expanded groups.
        /// </summary>
        public int RowCount {
            get { return ActualDataSource.RowCount; }
        }

        public int VisibleRowCount {
            get { return GetVisibleRowCount(); }
        }

        /// <summary>
        /// The view whose SelectionChanged is currently hooked, so the hook can be moved when the
        /// chain changes and left alone when it has not.
        /// </summary>
        IInnerDataSource oldActualDataSource;
        /// <summary>
        /// Has to run after every change to the view fields; otherwise selection events of the new
        /// top view would not reach SelectionChanged and the old view would keep the controller
        /// subscribed.
        /// </summary>
        void OnActualDataSourceChanged() {
            if(oldActualDataSource != null) {
                if(oldActualDataSource == ActualDataSource)
                    return;
                oldActualDataSource.SelectionChanged -= new EventHandler(ActualDataSource_SelectionChanged);
                oldActualDataSource = null;
            }
            if(ActualDataSource != null) {
                ActualDataSource.SelectionChanged += new EventHandler(ActualDataSource_SelectionChanged);
                oldActualDataSource = ActualDataSource;
            }
        }
        void ActualDataSource_SelectionChanged(object sender, EventArgs e) {
            RaiseSelectionChanged();
        }

        /// <summary>
        /// While editRowHandle is set, an ItemChanged for that row is held in
        /// editRowDataChangedEventArgs until FinishEditing. The two changedItem fields keep the
        /// affected row and its parent group captured before a change so the after-change handler
        /// can compare positions.
        /// </summary>
        DataCollectionChangedEventArgs editRowDataChangedEventArgs = null;
        int editRowHandle = InvalidRowHandle;
        int changedItemRowHandle = InvalidRowHandle;
        int changedItemGroupRowHandle = InvalidRowHandle;

        /// <summary>
        /// Only records the handle; it is not checked against the row count.
        /// </summary>
        public void StartEditing(int rowHandle) {
            this.editRowHandle = rowHandle;
        }
        /// <summary>
        /// Replays the held change on the bound source, then leaves edit mode even when nothing was
        /// held.
        /// </summary>
        public void FinishEditing() {
            if(editRowDataChangedEventArgs != null) {
                DataSource.RaiseRowChanged(editRowDataChangedEventArgs);
                editRowDataChangedEventArgs = null;
            }
            editRowHandle = InvalidRowHandle;
        }
        void OnActualDataSourceSelectionChanged(object sender, EventArgs e) {
            RaiseSelectionChanged();
        }
        /// <summary>
        /// Called when UpdateGrouper creates the grouped view; the unsubscribe counterpart runs
        /// before that view is discarded, and removal with freshly built delegates works because
        /// delegates compare equal by target and method.
        /// </summary>
        void SubscribeGroupedDataSourceEvents() {
            if(GroupedDataSource == null)
                return;
            GroupedDataSource.GroupRowCollapsing += new RowAllowEventHandlerCore(OnGroupRowCollapsing);
            GroupedDataSource.GroupRowCollapsed += new RowEventHandlerCore(OnGroupRowCollapsed);
            GroupedDataSource.GroupRowExpanding += new RowAllowEventHandlerCore(OnGroupRowExpanding);
            GroupedDataSource.GroupRowExpanded += new RowEventHandlerCore(OnGroupRowExpanded);
            GroupedDataSource.GroupCollectionChanged += new EventHandler(OnGroupCollectionChanged);
        }
        void UnsubscribeGroupedDataSourceEvents() {
            if(GroupedDataSource == null)
                return;
            GroupedDataSource.GroupRowCollapsing -= new RowAllowEventHandlerCore(OnGroupRowCollapsing);
            GroupedDataSource.GroupRowCollapsed -= new RowEventHandlerCore(OnGroupRowCollapsed);
            GroupedDataSource.GroupRowExpanding -= new RowAllowEventHandlerCore(OnGroupRowExpanding);
            GroupedDataSource.GroupRowExpanded -= new RowEventHandlerCore(OnGroupRowExpanded);
            GroupedDataSource.GroupCollectionChanged -= new EventHandler(OnGroupCollectionChanged);
        }

        /// <summary>
        /// The grouped view reads back Allow, so the RaiseGroupCollapsing override decides whether
        /// the collapse happens.
        /// </summary>
        void OnGroupRowCollapsing(object sender, RowAllowInfo e) {
            e.Allow = RaiseGroupCollapsing(e);
        }

        void OnGroupRowCollapsed(object sender, RowInfo e) {
            RaiseGroupCollapsed(e);
        }

        void OnGroupRowExpanding(object sender, RowAllowInfo e) {
            e.Allow = RaiseGroupExpanding(e);
        }

        void OnGroupRowExpanded(object sender, RowInfo e) {
            RaiseGroupExpanded(e);
        }

        void OnGroupCollectionChanged(object sender, EventArgs e) {
            RaiseGroupsCollectionChanged();
        }

        /// <summary>
        /// Without grouping, handles come back unchanged.
        /// </summary>
        public int RevealRowHandle(int rowHandle) {
            if(IsGrouped)
                return groupedDataSource.RevealRowHandle(rowHandle);
            return rowHandle;
        }
        /// <summary>
        /// This and the group members below return false, 0 or null, or do nothing, when the
        /// controller is not grouped.
        /// </summary>
        public bool IsGroupRow(int rowHandle) {
            return IsGrouped && groupedDataSource.IsGroupRow(rowHandle);
        }
        public bool IsGroupCollapsed(int rowHandle) {
            return IsGrouped && groupedDataSource.IsGroupRowCollapsed(rowHandle);
        }
        public int GetGroupedRowCount(int rowHandle) {
            if(IsGrouped)
                return groupedDataSource.GetGroupedRowCount(rowHandle);            
            return 0;
        }
        public object GetGroupValue(int rowHandle) {
            if(IsGrouped)
                return groupedDataSource.GetGroupValue(rowHandle);            
            return null;
        }
        public IGroupInfo GetGroupInfo(int rowHandle) {
            if(IsGrouped)
                return groupedDataSource.GetGroupInfo(rowHandle);            
            return null;
        }
        public void CollapseGroup(int rowHandle) {
            if(IsGrouped)
                groupedDataSource.CollapseGroup(rowHandle);            
        }
        public void ExpandGroup(int rowHandle) {
            if(IsGrouped)
                groupedDataSource.ExpandGroup(rowHandle);            
        }
        public void CollapseAllGroups() {
            if(IsGrouped)
                groupedDataSource.CollapseAllGroups();            
        }
        public void ExpandAllGroups() {
            if(IsGrouped)
                groupedDataSource.ExpandAllGroups();            
        }
        public int GroupCount {
            get {
                if(!IsGrouped)
                    return 0;
                return GroupedDataSource.GroupCount;
            }
        }
        public IGroupInfo GetGroup(int groupHandle) {
            if(IsGrouped)
                return GroupedDataSource.GetGroup(groupHandle);
            return null;
        }
        NotifyCollectionChangedEventHandler onGroupCollectionChanged;
        event NotifyCollectionChangedEventHandler IDataSource.GroupCollectionChanged {
            add { onGroupCollectionChanged += value; }
            remove { onGroupCollectionChanged -= value; }
        }

        /// <summary>
        /// Resets total and conditional-format summaries and, when grouped, the per-group ones.
        /// </summary>
        protected void ResetSummaries() {
            TotalSummaries.Reset();
            if(GroupedDataSource != null)
                GroupedDataSource.ResetGroupSummaries();
            ConditionalFormatSummaries.Reset();
        }

        /// <summary>
        /// Used when only the order changes; total and group summaries are left as they are.
        /// </summary>
        void ResetSortedIndicesSummaries() {
            ConditionalFormatSummaries.ResetSortedIndicesSummaries();
        }

        /// <summary>
        /// Hooks the bound source's collection notifications; DoLockedAction unhooks them around
        /// the controller's own edits, and the DataSource setter moves them to a new source.
        /// </summary>
        void SubscribeDataSourceEvents() {
            if(DataSource != null) {
                DataSource.BeforeRowCollectionChanged += OnDataSourceBeforeRowCollectionChanged;
                DataSource.RowCollectionChanged += OnDataSourceRowCollectionChanged;
                DataSource.AfterRowCollectionChanged += OnDataSourceAfterRowCollectionChanged;
            }
        }
        void UnsubscribeDataSourceEvents() {
            if(DataSource != null) {
                DataSource.BeforeRowCollectionChanged -= OnDataSourceBeforeRowCollectionChanged;
                DataSource.RowCollectionChanged -= OnDataSourceRowCollectionChanged;
                DataSource.AfterRowCollectionChanged -= OnDataSourceAfterRowCollectionChanged;
            }
        }

        /// <summary>
        /// Runs before the source applies a change. An ItemChanged for the row being edited is held
        /// until FinishEditing, reported through DataChanged for that row, and goes no further.
        /// Otherwise the item's current handle and parent group are recorded (an Add has no
        /// existing item, so InvalidRowHandle) and the change is forwarded to the source's
        /// RaiseRowChanged.
        /// </summary>
        void OnDataSourceBeforeRowCollectionChanged(object sender, DataCollectionChangedEventArgs e) {
            if(editRowHandle != InvalidRowHandle && e.Action == DataCollectionChangedType.ItemChanged) {
                var editRowIndex = GetRowHandle(e.NewIndex);
                if(editRowHandle == editRowIndex) {
                    editRowDataChangedEventArgs = e;
                    RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceRowChanged, editRowIndex);
                    return;
                }
            }
            changedItemRowHandle = e.Action == DataCollectionChangedType.Add ? InvalidRowHandle : GetItemRowHandle(e);
            changedItemGroupRowHandle = GetParentRowHandle(changedItemRowHandle);
            DataSource.RaiseRowChanged(e);
        }
        /// <summary>
        /// Compares the item's handle after the change with the one recorded before, falling back
        /// to the edited row's handle when none was recorded. For Replace and ItemChanged, a
        /// different handle or parent group turns the event into a Reset; example: changing a sort
        /// key so row 3 becomes row 7 is sent on as a Reset.
        /// </summary>
        void OnDataSourceAfterRowCollectionChanged(object sender, DataCollectionChangedEventArgs e) {
            var newRowHandle = GetItemRowHandle(e);
            var oldRowHandle = changedItemRowHandle == InvalidRowHandle ? editRowHandle : changedItemRowHandle;
            var newGroupRowHandle = GetParentRowHandle(oldRowHandle);
            if(e.Action == DataCollectionChangedType.Replace || e.Action == DataCollectionChangedType.ItemChanged)
                if(newRowHandle != oldRowHandle || newGroupRowHandle != changedItemGroupRowHandle)
                    e = new DataCollectionChangedEventArgs(DataCollectionChangedType.Reset, e.NewIndex, e.OldIndex, e.OriginalEvent);
            // Edit mode closes when an insert lands at or above the edited row, a removal was at
            // or above it, or on any Reset. Example: while row 5 is edited, removing row 2 closes
            // editing and removing row 8 does not.
            if(editRowHandle != InvalidRowHandle) {
                if(e.Action == DataCollectionChangedType.Add) {
                    if(newRowHandle <= editRowHandle)
                        RaiseCloseEditing();
                } else if(e.Action == DataCollectionChangedType.Remove) {
                    if(changedItemRowHandle <= editRowHandle)
                        RaiseCloseEditing();
                } else if(e.Action == DataCollectionChangedType.Reset)
                    RaiseCloseEditing();
            }
            // Notifications go out before the selection is corrected, and the recorded handles are
            // cleared last so the next change starts from InvalidRowHandle.
            RaiseExternalNotification(e, newRowHandle);
            if(e.Action == DataCollectionChangedType.Remove) 
                CorrectSelectionAfterRemoving(oldRowHandle);
            else if(e.Action == DataCollectionChangedType.Add) 
                CorrectSelectionAfterAdding(newRowHandle);
            changedItemRowHandle = InvalidRowHandle;
            changedItemGroupRowHandle = InvalidRowHandle;
        }

        int GetParentRowHandle(int rowHandle) {
            if(IsGrouped == false)
                return InvalidRowHandle;
            return GroupedDataSource.GetParentRowHandle(rowHandle);
        }
        /// <summary>
        /// Takes the parent index from the grouped view and returns that group's row handle from
        /// Groups.
        /// </summary>
        public int GetParentGroupRowHandle(int rowHandle) {
            if(IsGrouped == false)
                return InvalidRowHandle;
            int parent = GetParentRowHandle(rowHandle);
            return GroupedDataSource.Groups[parent].RowHandle;
        }
        /// <summary>
        /// Only runs when no filter, sort or group view exists. A removed selected row moves the
        /// selection to the previous row, clamped at 0: removing selected row 4 selects 3, while
        /// removing selected row 0 keeps 0 and just raises SelectionChanged. A selection below the
        /// removed row shifts up: removing 2 with 6 selected gives 5.
        /// </summary>
        void CorrectSelectionAfterRemoving(int rowHandle) {
            if(!AllowCorrectSelectedRow())
                return;
            if(SelectedRow == rowHandle) {
                int newSelectedRow = Math.Max(0, SelectedRow - 1);
                if(SelectedRow != newSelectedRow)
                    SelectedRow = newSelectedRow;
                else
                    RaiseSelectionChanged();
            } else if(rowHandle >= 0 && SelectedRow > rowHandle) {
                SelectedRow--;
            }
        }
        /// <summary>
        /// An insert at or above the selection pushes it down: inserting at 3 with 3 selected gives
        /// 4.
        /// </summary>
        void CorrectSelectionAfterAdding(int rowHandle) {
            if(!AllowCorrectSelectedRow())
                return;
            if(SelectedRow >= rowHandle)
                SelectedRow++;
        }
        bool AllowCorrectSelectedRow() {
            return sortedDataSource == null && groupedDataSource == null && filteredDataSource == null;
        }
        /// <summary>
        /// Takes the source index that identifies the item: the new index for Add, Replace and
        /// ItemChanged, the old one for Remove; Move and Reset give InvalidRowHandle. The index is
        /// then mapped to a handle in the active view.
        /// </summary>
        int GetItemRowHandle(DataCollectionChangedEventArgs e) {
            int itemIndex = InvalidRowHandle;
            switch(e.Action) {
                case DataCollectionChangedType.Add:
                    itemIndex = e.OriginalEvent.NewStartingIndex;
                    break;
                case DataCollectionChangedType.ItemChanged:
                    itemIndex = e.NewIndex;
                    break;
                case DataCollectionChangedType.Remove:
                    itemIndex = e.OriginalEvent.OldStartingIndex;
                    break;
                case DataCollectionChangedType.Replace:
                    itemIndex = e.OriginalEvent.NewStartingIndex;
                    break;
            }
            return itemIndex != InvalidRowHandle ? GetRowHandle(itemIndex) : InvalidRowHandle;
        }
        void OnDataSourceRowCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
        }
        /// <summary>
        /// Every action except Move resets summaries. Consumers get the raw collection change first
        /// and then a typed DataChanged; inserts carry no row handle.
        /// </summary>
        void RaiseExternalNotification(DataCollectionChangedEventArgs e, int rowHandle) {
            if(e.Action != DataCollectionChangedType.Move)
                ResetSummaries();
            RaiseRowCollectionChanged(e.OriginalEvent);
            switch(e.Action) {
                case DataCollectionChangedType.Add:
                    RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceRowInserted);
                    break;
                case DataCollectionChangedType.Remove:
                    RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceRowDeleted, rowHandle);
                    break;
                case DataCollectionChangedType.Replace:
                    RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceRowChanged, rowHandle);
                    break;
                case DataCollectionChangedType.Reset:
                    RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceChanged);
                    break;
                case DataCollectionChangedType.ItemChanged:
                    RaiseDataChanged(DataControllerDataChangedTypeCore.DataSourceRowChanged, rowHandle);
                    break;
            }
        }
        /// <summary>
        /// Cached result of DetectDataObjectType, cleared when DataSource changes.
        /// </summary>
        Type dataObjectType;
        /// <summary>
        /// Asks the source first when it provides property types; otherwise uses the runtime type
        /// of the field's value in the first row, falling back to string when there are no rows or
        /// the value is null. Example: a first-row value of 3.5 gives double.
        /// </summary>
        public Type GetPropertyType(string propertyName) {
            Type type;
            IPropertyTypeProvider provider = DataSource as IPropertyTypeProvider;
            if(provider != null) {
                type = provider.GetPropertyType(propertyName);
                if(type != null)
                    return type;
            }
            type = typeof(string);
            var row = TryGetFirstRowData();
            if(row == null || row.DataObject == null)
                return type;
            var value = row.GetFieldValue(propertyName);
            if(value == null)
                return type;
            type = value.GetType();
            return type;
        }
        /// <summary>
        /// Detection runs once per source and is cached; null is returned when no type can be
        /// found.
        /// </summary>
        public PropertyAccessor GetPropertyAccessor(string name) {
            if(dataObjectType == null)
                dataObjectType = DetectDataObjectType();
            if(dataObjectType == null)
                return null;
            return PropertyAccessor.Create(dataObjectType, name, this);
        }
        /// <summary>
        /// Prefers the runtime type of the first row's object; with no rows, tries the generic
        /// argument of the source's type.
        /// </summary>
        internal Type DetectDataObjectType() {
            var row = TryGetFirstRowData();
            if(row == null || row.DataObject == null)
                return TryDetectDataObjectTypeByDataSource(DataSource.ActualDataSourceType);
            return row.DataObject.GetType();
        }
        /// <summary>
        /// Reads the bound source directly, so the row is the first in source order, not the first
        /// after filtering or sorting.
        /// </summary>
        internal IDataSourceRow TryGetFirstRowData() {
            IDataSource dataSource = DataSource;
            if(dataSource.RowCount <= 0)
                return null;
            return dataSource.GetRow(0, null);
        }
        protected virtual Type GetGenericDataSourceType() {
            return typeof(GenericListDataSource<>);
        }
        /// <summary>
        /// Walks the type and its base types looking for a single-argument generic type whose
        /// argument T makes the GetGenericDataSourceType type for T assignable from the actual
        /// source type; T is then returned. Example: a source type deriving from
        /// GenericListDataSource&lt;Item&gt; yields Item. Reaching object gives null.
        /// </summary>
        Type TryDetectDataObjectTypeByDataSource(Type type) {
            TypeInfo typeInfo = type.GetTypeInfo();
            if(typeInfo.IsGenericType) {
                var arguments = typeInfo.GenericTypeArguments;
                if(arguments != null && arguments.Length == 1) {
                    var instance = GetGenericDataSourceType().MakeGenericType(arguments);
                    if(instance.GetTypeInfo().IsAssignableFrom(DataSource.ActualDataSourceType.GetTypeInfo()))
                        return arguments[0];
                }
            }
            if(typeInfo.BaseType != null && typeInfo.BaseType != typeof(object))
                return TryDetectDataObjectTypeByDataSource(typeInfo.BaseType);
            return null;
        }

        #region readers
        /// <summary>
        /// EndCancellableRead removes one registration and ignores readers that are not registered.
        /// </summary>
        public void BeginCancellableRead(ICancellableReader reader) {
            lock(readers) {
                readers.Add(reader);
            }
        }
        public void EndCancellableRead(ICancellableReader reader) {
            lock(readers) {
                var index = readers.IndexOf(reader);
                if(index >= 0) readers.RemoveAt(index);
            }
        }
        /// <summary>
        /// Cancels the registered readers in registration order and empties the list, all under the
        /// lock so none can be added midway.
        /// </summary>
        public void CancelReaders() {
            lock(readers) {
                for(int i = 0, count = readers.Count; i < count; i++)
                    readers[i].Cancel();
                readers.Clear();
            }
        }
        #endregion

        public void ResetSelection() {
            ActualDataSource.ResetSelection();
        }
        /// <summary>
        /// Out-of-range handles are ignored. Source notifications are unhooked during the delete,
        /// so the controller raises its own Remove notification and selection correction for the
        /// handle; InvalidRowHandle from the view means nothing was deleted and nothing is raised.
        /// </summary>
        public void DeleteRow(int rowHandle) {
            if(rowHandle < 0 || rowHandle >= RowCount) 
                return;
            int sourceRowHandle = InvalidRowHandle;
            DoLockedAction(() => sourceRowHandle = ActualDataSource.DeleteRow(rowHandle));
            if(sourceRowHandle != InvalidRowHandle) {
                var e = new CustomNotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new object[] { rowHandle }, rowHandle);
                RaiseExternalNotification(EventArgsConverter.Convert(e), rowHandle);
                CorrectSelectionAfterRemoving(rowHandle);
            }
        }
        int IDataSource.DeleteRow(int rowHandle) {
            return ActualDataSource.DeleteRow(rowHandle);
        }
        /// <summary>
        /// Converts both handles to source indices and adjusts the target index so the item lands
        /// beside the target row in display order. Dropping on a group header targets that group's
        /// first row, one less when moving up onto it, and flips the direction flag. Example,
        /// ascending: moving handle 2 (index 7) to handle 5 (index 3) raises the target index to 4.
        /// </summary>
        public void MoveRow(int sourceRowHandle, int targetRowHandle, Action modifyAction) {
            int sourceIndex = GetSourceRowIndex(sourceRowHandle);
            int targetIndex;
            bool isDescendingSortMode = GetIsDescendingSortMode();
            bool isGroupRow = IsGroupRow(targetRowHandle);
            if(isGroupRow) {
                isDescendingSortMode = !isDescendingSortMode;
                targetRowHandle = GetGroupInfo(targetRowHandle).FirstRowHandle;
                if(sourceRowHandle >= targetRowHandle)
                    targetRowHandle--;
                targetIndex = GetSourceRowIndex(targetRowHandle);
            }
            else
                targetIndex = GetSourceRowIndex(targetRowHandle);
            if(sourceRowHandle < targetRowHandle) {
                if(isDescendingSortMode) {
                    if(sourceIndex < targetIndex)
                        targetIndex--;
                }
                else {
                    if(sourceIndex > targetIndex)
                        targetIndex++;
                }
            }
            else {
                if(isDescendingSortMode) {
                    if(sourceIndex > targetIndex)
                        targetIndex++;
                }
                else {
                    if(sourceIndex < targetIndex)
                        targetIndex--;
                }
            }
            // Captured before the move so the selection can follow the rows afterwards.
            int currentSelectedRow = SelectedRow;
            ActualDataSource.MoveRow(sourceIndex, targetIndex, modifyAction);
            RestoreSelectedRowAfterMove(currentSelectedRow, sourceRowHandle, targetRowHandle, isGroupRow);
        }
        /// <summary>
        /// With grouping, the mode is descending unless GroupBy sorts ascending; without grouping
        /// it follows the Comparer, and no comparer counts as ascending.
        /// </summary>
        bool GetIsDescendingSortMode() {
            if(GroupBy != null && GroupBy.SortOrder == ColumnSortOrder.Ascending)
                return false;
            return GroupBy != null ? true : Comparer != null && Comparer.SortOrder == ColumnSortOrder.Descending;
        }
        /// <summary>
        /// Raises SelectionChanged even when the handle stays the same, because the row at that
        /// handle may differ after the move.
        /// </summary>
        void RestoreSelectedRowAfterMove(int oldSelectedRow, int sourceRowHandle, int targetRowHandle, bool isGroupRowTarget) {
            int selectedRowAfterMove = GetSelectedRowHandleAfterMove(oldSelectedRow, sourceRowHandle, targetRowHandle, isGroupRowTarget);
            if(SelectedRow == selectedRowAfterMove)
                RaiseSelectionChanged();
            else
                SelectedRow = selectedRowAfterMove;
        }
        /// <summary>
        /// A selection outside the span between source and target stays put. The moved row follows
        /// to the target, one short of a group-header target on the side it came from, and rows in
        /// between shift one step against the move. Example: moving 2 to 5 with 4 selected gives 3;
        /// with 2 selected gives 5.
        /// </summary>
        int GetSelectedRowHandleAfterMove(int oldSelectedRow, int sourceRowHandle, int targetRowHandle, bool isGroupRowTarget) {
            if(oldSelectedRow < Math.Min(sourceRowHandle, targetRowHandle) || oldSelectedRow > Math.Max(sourceRowHandle, targetRowHandle))
                return oldSelectedRow;
            if(oldSelectedRow == sourceRowHandle) {
                if(!isGroupRowTarget)
                    return targetRowHandle;
                return sourceRowHandle < targetRowHandle ? targetRowHandle - 1 : targetRowHandle + 1;
            }
            if(isGroupRowTarget && oldSelectedRow == targetRowHandle)
                return oldSelectedRow;
            return sourceRowHandle < targetRowHandle ? oldSelectedRow - 1 : oldSelectedRow + 1;
        }
        /// <summary>
        /// Source notifications are unhooked for the action and rehooked in finally even if it
        /// throws, so the controller's own edit is not handled a second time through the source
        /// events.
        /// </summary>
        void DoLockedAction(Action action) {
            UnsubscribeDataSourceEvents();
            try {
                action();
            }
            finally {
                SubscribeDataSourceEvents();
            }
        }
        /// <summary>
        /// Summaries are reset after the view refreshes.
        /// </summary>
        public void RefreshData() {
            ActualDataSource.RefreshData();
            ResetSummaries();
        }
        /// <summary>
        /// Linear scan over active-view handles reusing one row object; returns the first match, or
        /// InvalidRowHandle when none matches or the predicate is null.
        /// </summary>
        public int FindRow(Predicate<IDataSourceRow> predicate) {
            if(predicate == null)
                return InvalidRowHandle;
            IDataSourceRow row = null;
            for(int i = 0, count = RowCount; i < count; i++) {
                row = GetRow(i, row);
                if(predicate(row))
                    return i;
            }
            return InvalidRowHandle;
        }

        /// <summary>
        /// Maps a handle in the active view to the row's index in the bound source; GetRowHandle
        /// does the reverse.
        /// </summary>
        public int GetSourceRowIndex(int rowHandle) {
            return ActualDataSource.GetSourceRowHandle(rowHandle);
        }
        public int GetRowHandle(int sourceRowIndex) {
            return ActualDataSource.GetRowHandle(sourceRowIndex);
        }

        /// <summary>
        /// Reuses a matching total summary when one exists; otherwise gets or creates a
        /// conditional-format summary for the field and type, so repeated calls share one summary
        /// object.
        /// </summary>
        public object GetTotalSummaryValue(string fieldName, ConditionalFormatSummaryType summaryType) {
            SummaryTypeCore type = ConvertSummaryType(summaryType);
            var summary = TryGetSummary(TotalSummaries, fieldName, type);
            if(summary != null)
                return summary.SummaryValue;
            summary = TryGetSummary(ConditionalFormatSummaries, fieldName, type);
            if(summary == null) {
                summary = new DataSummary(fieldName) { Type = type };
                ConditionalFormatSummaries.Add(summary);
            }
            return summary.SummaryValue;

        }
        DataSummary TryGetSummary(DataSummaryCollection summaries, string fieldName, SummaryTypeCore type) {
            foreach(var item in summaries) {
                if(item.Type == type && item.FieldName == fieldName)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Values not listed fall back to Min.
        /// </summary>
        SummaryTypeCore ConvertSummaryType(ConditionalFormatSummaryType summaryType) {
            switch(summaryType) {
                case ConditionalFormatSummaryType.Min: return SummaryTypeCore.Min;
                case ConditionalFormatSummaryType.Max: return SummaryTypeCore.Max;
                case ConditionalFormatSummaryType.Average: return SummaryTypeCore.Average;
                case ConditionalFormatSummaryType.SortedList: return SummaryTypeCore.SortedList;
            }
            return SummaryTypeCore.Min;
        }
        IGroupInfo IDataController.GetGroupInfo(int rowHandle) {
            return GetGroupInfo(rowHandle);
        }
        /// <summary>
        /// Group lookups made through IDataSource are answered by GetGroupInfo rather than
        /// GetGroup.
        /// </summary>
        IGroupInfo IDataSource.GetGroup(int groupHandle) {
            return GetGroupInfo(groupHandle);
        }
    }
}
