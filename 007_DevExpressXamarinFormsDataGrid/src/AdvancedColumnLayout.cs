/*
 * Keeps a grid's column and row definitions in two observable collections and raises LayoutChanged
 * whenever the layout they describe changes. Each collection is created on first access and wired
 * to this class's handlers at that moment. Any collection change (add, remove, replace, move,
 * clear) raises the event, and so does a change of a column's Width or a row's Height; other item
 * property changes are ignored. The layout's binding context is handed to both collections, which
 * copy it onto every item they hold now and every item added later. Two serialization callbacks
 * rebuild single definitions from invariant GridLength strings.
 */
using System;
using Xamarin.Forms;
using DevExpress.Utils.Serializing;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace DevExpress.XamarinForms.DataGrid {
	public class AdvancedColumnLayout : BindableObject {
		LayoutItemCollection<ColumnDefinition> columnDefinitions;
		LayoutItemCollection<RowDefinition> rowDefinitions;
		[XtraSerializableProperty(XtraSerializationVisibility.Content, true, false, true)]
		public ObservableCollection<ColumnDefinition> ColumnDefinitions {
			get {
				// Handlers are attached only here, once per collection. OnBindingContextChanged
				// also reads through this getter, so its cast always finds a LayoutItemCollection.
				if (columnDefinitions == null) {
					columnDefinitions = new LayoutItemCollection<ColumnDefinition>();
					columnDefinitions.CollectionChanged += OnItemDefinitionsCollectionChanged;
					columnDefinitions.ItemPropertyChanged += OnColumnDefinitionPropertyChanged;
				}
				return columnDefinitions;
			}
		}
		[XtraSerializableProperty(XtraSerializationVisibility.Content, true, false, true)]
		public ObservableCollection<RowDefinition> RowDefinitions {
			get {
				if (rowDefinitions == null) {
					rowDefinitions = new LayoutItemCollection<RowDefinition>();
					rowDefinitions.CollectionChanged += OnItemDefinitionsCollectionChanged;
					rowDefinitions.ItemPropertyChanged += OnRowDefinitionPropertyChanged;
				}
				return rowDefinitions;
			}
		}
		/// <summary>
		/// Reading ColumnDefinitions and RowDefinitions creates the collections if needed. The
		/// casts hold because the getters only ever store LayoutItemCollection instances.
		/// </summary>
		protected override void OnBindingContextChanged() {
			base.OnBindingContextChanged();
			((LayoutItemCollection<ColumnDefinition>)ColumnDefinitions).BindingContext = BindingContext;
			((LayoutItemCollection<RowDefinition>)RowDefinitions).BindingContext = BindingContext;
		}
		public event EventHandler LayoutChanged;
		/// <summary>
		/// Sender is the layout itself, not the collection or definition that changed; nothing is
		/// raised when there are no subscribers.
		/// </summary>
		protected internal virtual void RaiseChanged() {
			if (LayoutChanged != null)
				LayoutChanged(this, EventArgs.Empty);
		}
		void OnItemDefinitionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			RaiseChanged();
		}
		/// <summary>
		/// Filtering by name matters: the collection's BindingContext setter changes each
		/// subscribed item's BindingContext, which also raises PropertyChanged, and that must not
		/// trigger a relayout.
		/// </summary>
		void OnColumnDefinitionPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == ColumnDefinition.WidthProperty.PropertyName)
				RaiseChanged();
		}
		void OnRowDefinitionPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == RowDefinition.HeightProperty.PropertyName)
				RaiseChanged();
		}
		/// <summary>
		/// Deserialization callback: the stored value is cast to string and parsed with invariant
		/// culture, so "2*" becomes a star width of 2 and "Auto" becomes GridLength.Auto. Returns
		/// null when there is no item or no value; a non-string value makes the cast throw.
		/// </summary>
		internal object XtraCreateColumnDefinitionsItem(XtraItemEventArgs e) {
			if (e.Item != null && e.Item.Value != null) {
				ColumnDefinition colDef = new ColumnDefinition();
				GridLengthTypeConverter converter = new GridLengthTypeConverter();
				colDef.Width = (GridLength)converter.ConvertFromInvariantString((string)e.Item.Value);
				return colDef;
			}
			return null;
		}
		/// <summary>
		/// Same as the column callback, but the parsed length becomes Height.
		/// </summary>
		internal object XtraCreateRowDefinitionsItem(XtraItemEventArgs e) {
			if (e.Item != null && e.Item.Value != null) {
				RowDefinition rowDef = new RowDefinition();
				GridLengthTypeConverter converter = new GridLengthTypeConverter();
				rowDef.Height = (GridLength)converter.ConvertFromInvariantString((string)e.Item.Value);
				return rowDef;
			}
			return null;
		}
	}
	/// <summary>
	/// Observable collection that gives each item its own BindingContext and relays each item's
	/// PropertyChanged through ItemPropertyChanged, with the collection as sender.
	/// </summary>
	class LayoutItemCollection<T> : ObservableCollection<T>
		where T : BindableObject {
		object bindingContext;
		public object BindingContext {
			get { return bindingContext; }
			set {
				// Identity check: assigning the same object again doesn't walk the items.
				if (bindingContext == value) return;
				bindingContext = value;
				foreach (T item in this)
					item.BindingContext = bindingContext;
			}
		}
		public event PropertyChangedEventHandler ItemPropertyChanged;
		protected override void InsertItem(int index, T item) {
			// The item is hooked before base InsertItem raises CollectionChanged, so handlers
			// already see it carrying the context.
			OnItemAdded(item);
			base.InsertItem(index, item);
		}
		protected override void SetItem(int index, T item) {
			// The outgoing item is unhooked while it is still at index, then the incoming one is
			// hooked after the replacement.
			OnItemRemoved(this[index]);
			base.SetItem(index, item);
			OnItemAdded(item);
		}
		protected override void RemoveItem(int index) {
			OnItemRemoved(this[index]);
			base.RemoveItem(index);
		}
		protected override void ClearItems() {
			// Every item is unhooked first, because the Reset notification from base ClearItems
			// carries no list of removed items.
			for (int i = 0; i < Count; i++)
				OnItemRemoved(this[i]);
			base.ClearItems();
		}
		void OnItemAdded(T item) {
			item.BindingContext = BindingContext;
			item.PropertyChanged += OnItemPropertyChanged;
		}
		/// <summary>
		/// Unsubscribing and clearing the context stops a removed item from reporting into, or
		/// inheriting from, this collection.
		/// </summary>
		void OnItemRemoved(T item) {
			item.PropertyChanged -= OnItemPropertyChanged;
			item.BindingContext = null;
		}
		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (ItemPropertyChanged != null)
				ItemPropertyChanged(this, e);
		}
	}
}
