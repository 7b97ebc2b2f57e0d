// Stand-in for the component suite's list data sources (DevExpress.XamarinForms.Core, not served): rows over an
// IList, fields read and written by reflection, and the list's collection changes passed on before and after.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace DevExpress.XamarinForms.Core.Internal
{
    public class GenericListDataSource<T> : IDataSource, IMovableDataSource, IPropertyTypeProvider, IDisposable
    {
        private readonly IList _list;

        public GenericListDataSource(IList list)
        {
            _list = list;
            if (_list is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += OnListChanged;
            }
        }

        public IList List => _list;

        public Type ActualDataSourceType => GetType();

        public bool SupportsSorting => false;

        public bool SupportsFiltering => false;

        public int RowCount => _list.Count;

        public event NotifyCollectionChangedEventHandler RowCollectionChanged;

        public event NotifyCollectionChangedEventHandler GroupCollectionChanged
        {
            add { }
            remove { }
        }

        public event DataCollectionChangedEventHandler BeforeRowCollectionChanged;

        public event DataCollectionChangedEventHandler AfterRowCollectionChanged;

        public IDataSourceRow GetRow(int rowHandle, IDataSourceRow reuseRow)
        {
            return rowHandle >= 0 && rowHandle < _list.Count ? new ListDataSourceRow(rowHandle, _list[rowHandle]) : null;
        }

        public int DeleteRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= _list.Count)
            {
                return DataController.InvalidRowHandle;
            }
            _list.RemoveAt(rowHandle);
            return rowHandle;
        }

        public void MoveRow(int sourceIndex, int targetIndex)
        {
            if (sourceIndex == targetIndex || sourceIndex < 0 || targetIndex < 0 || sourceIndex >= _list.Count || targetIndex >= _list.Count)
            {
                return;
            }
            var move = _list.GetType().GetMethod("Move", new[] { typeof(int), typeof(int) });
            if (move != null)
            {
                move.Invoke(_list, new object[] { sourceIndex, targetIndex });
                return;
            }
            var item = _list[sourceIndex];
            _list.RemoveAt(sourceIndex);
            _list.Insert(targetIndex, item);
        }

        public IGroupInfo GetGroup(int groupHandle)
        {
            return null;
        }

        public void RaiseRowChanged(DataCollectionChangedEventArgs e)
        {
        }

        public Type GetPropertyType(string propertyName)
        {
            return typeof(T).GetRuntimeProperty(propertyName)?.PropertyType;
        }

        public void Dispose()
        {
            if (_list is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged -= OnListChanged;
            }
        }

        private void OnListChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var change = EventArgsConverter.Convert(e);
            BeforeRowCollectionChanged?.Invoke(this, change);
            RowCollectionChanged?.Invoke(this, e);
            AfterRowCollectionChanged?.Invoke(this, change);
        }
    }

    /// <summary>The source of a grid without items.</summary>
    public class EmptyDataSource : GenericListDataSource<object>
    {
        public EmptyDataSource()
            : base(new List<object>())
        {
        }
    }

    /// <summary>A list item as a row: public properties are its fields.</summary>
    public class ListDataSourceRow : IDataSourceRow
    {
        public ListDataSourceRow(int rowHandle, object dataObject)
        {
            RowHandle = rowHandle;
            DataObject = dataObject;
        }

        public int RowHandle { get; set; }

        public object DataObject { get; }

        public bool CanGetFieldValue(string fieldName)
        {
            return Property(fieldName) != null;
        }

        public object GetFieldValue(string fieldName)
        {
            return Property(fieldName)?.GetValue(DataObject);
        }

        public T GetFieldValueGeneric<T>(string fieldName)
        {
            return (T)GetFieldValue(fieldName);
        }

        public string SetFieldValue(string fieldName, object value)
        {
            var property = Property(fieldName);
            if (property == null || !property.CanWrite)
            {
                return fieldName + " cannot be set";
            }
            property.SetValue(DataObject, value);
            return string.Empty;
        }

        private PropertyInfo Property(string fieldName)
        {
            return string.IsNullOrEmpty(fieldName) || DataObject == null ? null : DataObject.GetType().GetRuntimeProperty(fieldName);
        }
    }
}
