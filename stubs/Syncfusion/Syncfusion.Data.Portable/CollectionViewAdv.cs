// Stand-in for Syncfusion.Data's collection view (not served): the records a grid shows, with
// BeginInit/EndInit to hold back refreshes and the sort descriptions the app clears.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Syncfusion.Data
{
    public class CollectionViewAdv
    {
        private readonly Action _refresh;
        private int _deferCount;

        public CollectionViewAdv(Action refresh)
        {
            _refresh = refresh;
        }

        public List<object> Records { get; } = new List<object>();

        public SortDescriptionCollection SortDescriptions { get; } = new SortDescriptionCollection();

        public bool IsInDeferRefresh => _deferCount > 0;

        public void BeginInit(bool deferRefresh = true)
        {
            _deferCount++;
        }

        public void EndInit()
        {
            if (_deferCount > 0 && --_deferCount == 0)
            {
                _refresh?.Invoke();
            }
        }
    }

    public class SortDescriptionCollection : ObservableCollection<SortDescription>
    {
    }

    public class SortDescription
    {
        public string PropertyName { get; set; }

        public System.ComponentModel.ListSortDirection Direction { get; set; }
    }
}

namespace Syncfusion.Data.Extensions
{
    internal static class Unused
    {
    }
}
