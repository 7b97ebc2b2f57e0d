/*
 * Keeps a native form in step with a DataFormView by turning each change the view reports into one
 * call on the native form: refresh one editor, refresh one group, refresh everything, or rebuild
 * the views of a group or of the whole form. Changes to the items or to the groups collection
 * rebuild structure, while a changed property of an item or a group either re-sorts and rebuilds
 * or simply refreshes it. A set of subscribers also watches the bound data object and resets or
 * revalidates a field when the object reports a change for a field name the data source knows.
 * When DataObject is replaced, the old object is detached in PropertyChanging, before
 * PropertyChanged throws the old subscribers away and attaches new ones, so the two handlers
 * depend on that order.
 */
using DevExpress.XamarinForms.DataForm.Internal;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DevExpress.XamarinForms.DataForm {
	class DataFormBridge : IDisposable {
		readonly INativeDataForm nativeForm;
		readonly DataFormView dataForm;
		readonly DataFormDataSource dataSource;
		/// <summary>
		/// Rebuilt on each DataObject change, so its entries carry the field names the data source
		/// knew at that moment.
		/// </summary>
		readonly IList<DataFormDataObjectSubscriber> propertySubcribers = new List<DataFormDataObjectSubscriber>();
		public DataFormBridge(INativeDataForm nativeForm, DataFormDataSource dataSource, DataFormView dataForm) {
			this.nativeForm = nativeForm;
			this.dataForm = dataForm;
			this.dataSource = dataSource;

			this.dataForm.PropertyChanging += DataFormOnPropertyChanging;
			this.dataForm.PropertyChanged += DataFormOnPropertyChanged;
			// The commit and validation modes reach the native form before any field can be reset
			// or validated, and the subscribers must exist before SubscribeDataObject, which only
			// walks this list.
			ProvideCurrentSettings();
			RegisterObjectSubscribers();
			SubscribeDataObject(this.dataForm.DataObject);

			this.dataForm.ItemsInternal.ItemPropertyChanged += ItemOnPropertyChanged;
			this.dataSource.DataFormItemsChanged += DataFormItemsOnCollectionChanged;
			this.dataForm.Groups.CollectionChanged += DataFormGroupsOnCollectionChanged;
			this.dataForm.GroupsInternal.ItemPropertyChanged += GroupOnPropertyChanged;
		}

		void RegisterObjectSubscribers() {
			// A known field's PropertyChanged resets that field's native value; an ErrorsChanged
			// on the next line revalidates it instead.
			propertySubcribers.Add(new BindableDataFormDataObjectSubscriber(FieldName => nativeForm.ResetValue(FieldName), dataSource.KnownFieldNames()));
			propertySubcribers.Add(new NotifyErrorDataFormDataObjectSubscriber(FieldName => { nativeForm.Validate(FieldName); }, dataSource.KnownFieldNames()));
		}

		/// <summary>
		/// Reset rebuilds the whole form, while added and removed items each rebuild their own
		/// group: a Replace refreshes the group of the removed item and that of the added one, and
		/// several items of one group refresh it once per item.
		/// </summary>
		void DataFormItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if(e.Action == NotifyCollectionChangedAction.Reset)
				nativeForm.ViewsStructureChanged();
			if(e.OldItems != null) {
				foreach(DataFormItem oldItem in e.OldItems)
					nativeForm.ViewsStructureChanged(oldItem.GetGroupName());
			}
			if(e.NewItems != null) {
				foreach(DataFormItem oldItem in e.NewItems)
					nativeForm.ViewsStructureChanged(oldItem.GetGroupName());
			}
		}



		void DataFormGroupsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			nativeForm.ViewsStructureChanged();
		}
		/// <summary>
		/// An Order change re-sorts the groups and rebuilds everything because group positions
		/// move; any other property only refreshes that group by name. Senders that aren't
		/// DataFormGroup are ignored.
		/// </summary>
		void GroupOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			DataFormGroup item = sender as DataFormGroup;
			if(item != null) {
				switch(e.PropertyName) {
					case "Order":
						dataSource.ReOrderGroups();
						nativeForm.ViewsStructureChanged();
						break;
					default:
						nativeForm.UpdateGroup(item.GroupName);
						break;			
				}
			}
		}
		/// <summary>
		/// Layout properties re-sort the item's group and rebuild only that group's views; any
		/// other property refreshes just the editor bound to the item's FieldName.
		/// </summary>
		void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			var item = sender as DataFormItem;
			if(item != null) {
				switch(e.PropertyName) {
					case nameof(DataFormItem.ItemOrderInRow):
					case nameof(DataFormItem.RowOrder):
					case nameof(DataFormItem.RowSpan):
					case nameof(DataFormItem.EditorWidth):
						dataSource.SortGroupOfItem(item);
						nativeForm.ViewsStructureChanged(item.GetGroupName());
						break;
					default:
						nativeForm.UpdateEditor(item.FieldName);
						break;
				}
			}
		}

		/// <summary>
		/// Replays the change handler for the two settings the native form copies, so it starts
		/// with the view's current values instead of waiting for a change.
		/// </summary>
		void ProvideCurrentSettings() {
			DataFormOnPropertyChanged(this.dataForm, new PropertyChangedEventArgs(nameof(DataFormView.CommitMode)));
			DataFormOnPropertyChanged(this.dataForm, new PropertyChangedEventArgs(nameof(DataFormView.ValidationMode)));
		}
		/// <summary>
		/// Runs while the old object is still assigned and the old subscribers still exist, so
		/// their handlers come off it before the changed handler clears them.
		/// </summary>
		void DataFormOnPropertyChanging(object sender, Xamarin.Forms.PropertyChangingEventArgs e) {
			switch(e.PropertyName) {
				case nameof(DataFormView.DataObject):
					UnSubscribeDataObject(dataForm.DataObject);
					break;
			}
		}

		/// <summary>
		/// Group and editor property names are tested apart from the switch, so one change can
		/// refresh all groups, all editors and also run a case below. A DataObject change builds
		/// fresh subscribers, picking up the data source's current field names, before subscribing
		/// the new object.
		/// </summary>
		void DataFormOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if(DataFormViewGroupProperties.PropertyNames.Contains(e.PropertyName))
				nativeForm.UpdateAllGroups();
			if(DataFormViewItemProperties.PropertyNames.Contains(e.PropertyName))
				nativeForm.UpdateAllEditors();
			switch(e.PropertyName) {
				case nameof(DataFormView.DataObject):
					propertySubcribers.Clear();
					RegisterObjectSubscribers();
					SubscribeDataObject(dataForm.DataObject);
					break;
				case nameof(DataFormView.CommitMode):
					nativeForm.CommitMode = dataForm.CommitMode;
					break;
				case nameof(DataFormView.ValidationMode):
					nativeForm.ValidationMode = dataForm.ValidationMode;
					break;
			}

		}

		void SubscribeDataObject(object dataFormDataObject) {
			if(dataFormDataObject == null)
				return;
			foreach(var subscriber in propertySubcribers) {
				subscriber.SubscribeIfNeeded(dataFormDataObject);
			}
		}
		/// <summary>
		/// A null object fails each subscriber's type test and is skipped.
		/// </summary>
		void UnSubscribeDataObject(object dataFormDataObject) {
			foreach(var subscriber in propertySubcribers) {
				subscriber.UnSubscribeIfNeeded(dataFormDataObject);
			}
		}
		/// <summary>
		/// The data object is unsubscribed before the list is cleared, because clearing first would
		/// leave no subscriber able to remove its handler.
		/// </summary>
		public void Dispose() {
			if(dataForm != null) {
				if(dataForm.Items != null)
					dataForm.Items.CollectionChanged -= DataFormItemsOnCollectionChanged;
				if(dataForm.Groups != null)
					dataForm.Groups.CollectionChanged -= DataFormGroupsOnCollectionChanged;
				UnSubscribeDataObject(dataForm.DataObject);
			}
			propertySubcribers.Clear();
		}
	}

	/// <summary>
	/// Holds the callback that acts on a field and the field names that may trigger it; derived
	/// classes choose which event of the data object they watch.
	/// </summary>
	abstract class DataFormDataObjectSubscriber {
		protected readonly Action<string> FieldChanged;
		protected readonly IReadOnlyCollection<string> KnownFieldNames;

		public DataFormDataObjectSubscriber(Action<string> onChanged, IReadOnlyCollection<string> knownFieldNames) {
			FieldChanged = onChanged;
			KnownFieldNames = knownFieldNames;
		}
		public abstract void SubscribeIfNeeded(object dataFormDataObject);
		public abstract void UnSubscribeIfNeeded(object dataFormDataObject);
	}
	abstract class DataFormDataObjectSubscriber<T> : DataFormDataObjectSubscriber where T : class {
		public DataFormDataObjectSubscriber(Action<string> onChanged, IReadOnlyCollection<string> knownFieldNames) : base(onChanged, knownFieldNames) { }
		public override void SubscribeIfNeeded(object dataFormDataObject) {
			T typedObj = GetTypedobject(dataFormDataObject);
			if(typedObj != null)
				SubscribeObject(typedObj);
		}
		public override void UnSubscribeIfNeeded(object dataFormDataObject) {
			T typedObj = GetTypedobject(dataFormDataObject);
			if(typedObj != null)
				UnSubscribeObject(typedObj);
		}
		protected abstract void SubscribeObject(T typedObj);
		protected abstract void UnSubscribeObject(T typedObj);

		/// <summary>
		/// Returns null both for a null object and for one not implementing T, and callers treat
		/// both alike by doing nothing.
		/// </summary>
		T GetTypedobject(object dataFormDataObject) {
			if(dataFormDataObject is T)
				return dataFormDataObject as T;
			return null;
		}
	}

	class BindableDataFormDataObjectSubscriber : DataFormDataObjectSubscriber<INotifyPropertyChanged> {
		public BindableDataFormDataObjectSubscriber(Action<string> onChanged, IReadOnlyCollection<string> knownFieldNames) : base(onChanged, knownFieldNames) { }

		protected override void SubscribeObject(INotifyPropertyChanged typedObj) {
			typedObj.PropertyChanged += TypedObjOnPropertyChanged;
		}
		protected override void UnSubscribeObject(INotifyPropertyChanged typedObj) {
			typedObj.PropertyChanged -= TypedObjOnPropertyChanged;
		}
		/// <summary>
		/// Property names missing from KnownFieldNames are dropped before the callback runs.
		/// </summary>
		void TypedObjOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if(KnownFieldNames.IndexOf(e.PropertyName) >= 0)
				FieldChanged(e.PropertyName);
		}
	}
	class NotifyErrorDataFormDataObjectSubscriber : DataFormDataObjectSubscriber<INotifyDataErrorInfo> {
		public NotifyErrorDataFormDataObjectSubscriber(Action<string> onChanged, IReadOnlyCollection<string> knownFieldNames) : base(onChanged, knownFieldNames) { }
		
		protected override void SubscribeObject(INotifyDataErrorInfo typedObj) {
			typedObj.ErrorsChanged += TypedObjOnErrorsChanged;
		}
		protected override void UnSubscribeObject(INotifyDataErrorInfo typedObj) {
			typedObj.ErrorsChanged -= TypedObjOnErrorsChanged;
		}
		void TypedObjOnErrorsChanged(object sender, DataErrorsChangedEventArgs e) {
			if(KnownFieldNames.IndexOf(e.PropertyName) >= 0)
				FieldChanged(e.PropertyName);
		}
	}

}
