// Stand-in for Syncfusion.DataSource (not served): a source collection with sort and group descriptors;
// DisplayItems is the source sorted by the descriptors; ForEach over a sequence.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Syncfusion.DataSource
{
    public enum ListSortDirection
    {
        Ascending,
        Descending
    }

    public static class DataReflectionExt
    {
        public enum ListSortDirection
        {
            Ascending,
            Descending
        }
    }

    public class SortDescriptor
    {
        public string PropertyName { get; set; }

        public ListSortDirection Direction { get; set; }
    }

    public class GroupDescriptor
    {
        public string PropertyName { get; set; }
    }

    public class DataSource
    {
        public IEnumerable Source { get; set; }

        public ObservableCollection<SortDescriptor> SortDescriptors { get; } = new ObservableCollection<SortDescriptor>();

        public ObservableCollection<GroupDescriptor> GroupDescriptors { get; } = new ObservableCollection<GroupDescriptor>();

        public IList<object> DisplayItems
        {
            get
            {
                var items = (Source ?? new object[0]).Cast<object>();
                IOrderedEnumerable<object> sorted = null;
                foreach (var sort in SortDescriptors)
                {
                    var name = sort.PropertyName;
                    var descending = sort.Direction == ListSortDirection.Descending;
                    sorted = sorted == null
                        ? (descending ? items.OrderByDescending(i => Value(i, name)) : items.OrderBy(i => Value(i, name)))
                        : (descending ? sorted.ThenByDescending(i => Value(i, name)) : sorted.ThenBy(i => Value(i, name)));
                }
                return (sorted ?? items).ToList();
            }
        }

        private static object Value(object item, string name)
        {
            return item?.GetType().GetProperty(name)?.GetValue(item);
        }
    }
}

namespace Syncfusion.DataSource.Extensions
{
    public static class FunctionalExtensions
    {
        /// <summary>Runs the action on each item in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> items, System.Action<T> action)
        {
            foreach (var item in items)
            {
                action(item);
            }
        }
    }
}

namespace Syncfusion.DataSource.Types
{
    internal static class Unused
    {
    }
}
