/*
 * Connects the Xamarin.Forms data form's INativeDataForm calls to an Android DataFormView that it
 * holds only through a weak reference. Operations on one property first turn the field name into
 * (group index, item index) pairs by scanning the data source's groups. They then call the native
 * view once for each pair. Form-wide operations are passed straight to the view. Commit and
 * validation modes are translated between the Forms and native CommitMode enums in both
 * directions. The data source must describe the same group layout the native view shows, because
 * every index sent to the view comes from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XamarinForms.DataForm;
using DevExpress.Xamarin.Android.Editors;
using Com.Devexpress.Editors.DataForm.Protocols;
using Tuple = System.Tuple;
using CommitMode = DevExpress.XamarinForms.DataForm.CommitMode;
using DXCommitMode = Com.Devexpress.Editors.DataForm.Protocols.CommitMode;

namespace DevExpress.XamarinForms.Editors.Android.DataForm {
	class DataFormWrapper : INativeDataForm {
		/// <summary>
		/// Held weakly so this wrapper does not keep the native view alive; the DataFormView getter
		/// returns null once the view has been collected.
		/// </summary>
		readonly WeakReference<Xamarin.Android.Editors.DataFormView> dataFormViewWeak;
		readonly DataFormDataSource dataSource;

		Xamarin.Android.Editors.DataFormView DataFormView {
			get { dataFormViewWeak.TryGetTarget(out var result); return result; }
		}
		public DataFormWrapper(WeakReference<Xamarin.Android.Editors.DataFormView> dataFormView, DataFormDataSource dataSource) {
			dataFormViewWeak = dataFormView;
			this.dataSource = dataSource;
		}

		/// <summary>
		/// Both modes use the same enum pair, so reads and writes go through the two convert
		/// overloads below.
		/// </summary>
		CommitMode INativeDataForm.CommitMode { get => convert(DataFormView.CommitMode); set => DataFormView.CommitMode = convert(value); }
		CommitMode INativeDataForm.ValidationMode { get => convert(DataFormView.ValidationMode); set => DataFormView.ValidationMode = convert(value); }

		/// <summary>
		/// Collects every (group index, item index) whose FieldName equals the property, so a field
		/// placed in two groups yields two pairs. For example, if "Name" is item 2 of the group at
		/// index 1, the result is [(1, 2)]. With no match the list is empty, and callers then do
		/// nothing.
		/// </summary>
		List<Tuple<int, int>> GetPathForProperty(string propertyName) {
			var result = new List<Tuple<int, int>>();
			foreach(var group in dataSource.GetGroups()) {
				var groupItems = dataSource.GetGroupItems(group.GroupName);
				// A group without an item list ends the scan, and only the matches found so far
				// are returned.
				if(groupItems == null)
					return result;
				var groupIndex = dataSource.GetGroupIndex(group.GroupName);
				for(int i = 0; i < groupItems.Count; i++) {
					if(groupItems[i].FieldName == propertyName)
						result.Add(Tuple.Create(groupIndex, i));
				}
			}
			return result;
		}

		void INativeDataForm.ResetValue(string propertyName) {
			foreach(var path in GetPathForProperty(propertyName))
				DataFormView.ResetEditorValue(path.Item1, path.Item2);
		}
		  
		bool INativeDataForm.Validate(string propertyName) {
			// Returns true when the property has no editors. Because && short-circuits, editors
			// after the first failing one are not validated.
			bool isValide = true;
			foreach(var path in GetPathForProperty(propertyName))
				isValide = isValide && DataFormView.Validate(path.Item1, path.Item2);
			return isValide;
		}
		bool INativeDataForm.Validate() {
			return DataFormView.Validate();
		}
		void INativeDataForm.Commit(string propertyName) {
			foreach(var path in GetPathForProperty(propertyName))
				DataFormView.Commit(path.Item1, path.Item2);
		}

		void INativeDataForm.Commit() {
			DataFormView.Commit();
		}

		void INativeDataForm.UpdateGroup(string groupName) {
			var index = dataSource.GetGroupIndex(groupName);
			DataFormView.InvalidateGroup(index);
		}

		void INativeDataForm.UpdateAllGroups() {
			// If GetGroups() returns null, the comparison with a null count is false and the loop
			// does not run. Otherwise groups are invalidated by position 0..count-1.
			for(var i = 0; i < dataSource.GetGroups()?.Count; i++)
				DataFormView?.InvalidateGroup(i);
		}

		void INativeDataForm.UpdateAllEditors() {
			foreach(var group in dataSource.GetGroups()) {
				var index = dataSource.GetGroupIndex(group.GroupName);
				// The group size is read again on each iteration, and each editor in the group is
				// invalidated by its position.
				for(int i = 0; i < dataSource.GetGroupSize(group.GroupName); i++)
					DataFormView.InvalidateEditor(index, i);
			}
		}

		void INativeDataForm.ViewsStructureChanged() {
			DataFormView?.GroupsStructureChanged();
		}

		void INativeDataForm.ViewsStructureChanged(string groupName) {
			var index = dataSource.GetGroupIndex(groupName);
			DataFormView.GroupStructureChanged(index);
		}

		void INativeDataForm.UpdateEditor(string propertyName) {
			foreach(var path in GetPathForProperty(propertyName))
				DataFormView.InvalidateEditor(path.Item1, path.Item2);
		}

		object INativeDataForm.GetValue(string propertyName) {
			// Only the first editor bound to the property supplies the value; FirstOrDefault gives
			// null when there is none.
			var path = GetPathForProperty(propertyName)?.FirstOrDefault();
			if(path != null) {
				var value = DataFormView?.GetEditorValue(path.Item1, path.Item2);
				var item = dataSource?.GetItem(path.Item1, path.Item2);
				// A value that cannot be converted to the item's type is ignored, and the method
				// falls through to return null.
				try {
					return DataFormValueProcessor.ConvertFromNative(value, item);
				} catch {
				}
			}
			return null;
		}
		/// <summary>
		/// Maps members by name; any native value other than Manual, LostFocus or Input throws
		/// NotImplementedException.
		/// </summary>
		CommitMode convert(DXCommitMode commitMode) {
			if(commitMode == DXCommitMode.Manual)
				return CommitMode.Manual;
			else if(commitMode == DXCommitMode.LostFocus)
				return CommitMode.LostFocus;
			else if(commitMode == DXCommitMode.Input)
				return CommitMode.Input;
			throw new NotImplementedException();
		}
		/// <summary>
		/// The reverse mapping, with the same three members and the same exception for anything
		/// else.
		/// </summary>
		DXCommitMode convert(CommitMode commitMode) {
			if(commitMode == CommitMode.Manual)
				return DXCommitMode.Manual;
			else if(commitMode == CommitMode.LostFocus)
				return DXCommitMode.LostFocus;
			else if(commitMode == CommitMode.Input)
				return DXCommitMode.Input;
			throw new NotImplementedException();
		}
	}
}
