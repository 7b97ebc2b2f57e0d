/*
 * Private helper types of DataGridView. EditorRowData lays a dictionary of pending values over a
 * source row: fields already present in the dictionary are read and written there, and all other
 * fields go to the source row. The selection strategies decide how SelectedItem and
 * SelectedRowHandle drive each other. The single strategy maps items to row handles, moves the
 * data controller's selection and raises SelectionChanged only when the source row index changes.
 * The none strategy forces both properties back to empty.
 */
using System.Linq.Expressions;
using System.ComponentModel;
using DevExpress.XamarinForms.Core;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;
using DevExpress.Utils.Serializing;
using DevExpress.Utils;

namespace DevExpress.XamarinForms.DataGrid {
	public partial class DataGridView : View, ICustomCellTextProvider, IGridDataProvider, ICellDataProvider, IXtraSerializableLayoutEx, IXtraSupportDeserializeCollection, IStyledElement {
		class EditorRowData : IDataSourceRow {
			readonly IDataSourceRow sourceRowData;
			readonly ObservableDictionary<string, object> values;
			public EditorRowData(IDataSourceRow sourceRowData, ObservableDictionary<string, object> values) {
				this.sourceRowData = sourceRowData;
				this.values = values;
			}
			public int RowHandle {
				get { return sourceRowData.RowHandle; }
				set { sourceRowData.RowHandle = value; }
			}
			object IDataSourceRow.DataObject {
				get { return sourceRowData.DataObject; }
			}
			/// <summary>
			/// A field is overlaid only if it is already a key in values. New keys are never added
			/// here, so any other field is written straight to the source row.
			/// </summary>
			public string SetFieldValue(string fieldName, object value) {
				if (values.ContainsKey(fieldName)) {
					values[fieldName] = value;
					return string.Empty;
				} else {
					return sourceRowData.SetFieldValue(fieldName, value);
				}
			}
			public object GetFieldValue(string fieldName) {
				object result;
				if (values.TryGetValue(fieldName, out result)) {
					return result;
				} else {
					return sourceRowData.GetFieldValue(fieldName);
				}
			}
			/// <summary>
			/// True as soon as the overlay has the key, even if its value is null.
			/// </summary>
			public bool CanGetFieldValue(string fieldName) {
				object value;
				return values.TryGetValue(fieldName, out value) ? true : sourceRowData.CanGetFieldValue(fieldName);
			}
			public T GetFieldValueGeneric<T>(string fieldName) {
				object result;
				if (values.TryGetValue(fieldName, out result)) {
					// A direct cast: an overlaid value of a different type throws rather than
					// being converted.
					return (T)result;
				} else {
					return sourceRowData.GetFieldValueGeneric<T>(fieldName);
				}
			}
		}
		/// <summary>
		/// Base type for the selection modes; each strategy holds the owning grid and acts on its
		/// selection properties.
		/// </summary>
		abstract class SelectionStrategyBase {
			protected DataGridView DataGridView { get; set; }
			public SelectionStrategyBase(DataGridView dataGridView) {
				DataGridView = dataGridView;
			}
			public abstract void OnSelectedItemChanged(object newValue);
			public abstract void OnSelectedRowHandleChanged(int newValue);
			public abstract void SetSelectedRowHandle(int rowHandle);
			public abstract void ResetSelection();
		}
		class SelectionStrategySingle : SelectionStrategyBase {
			public SelectionStrategySingle(DataGridView dataGridView) : base(dataGridView) { }
			public override void OnSelectedItemChanged(object newValue) {
				// The auto-filter row has no data item, so a null item while that row is selected
				// just clears SelectedItem instead of searching for a row.
				if (newValue == null && DataGridView.SelectedRowHandle == AutoFilterRowHandle) {
					DataGridView.SelectedItem = null;
					return;
				}
				// If no row holds the item, the handle becomes invalid and the item is cleared, so
				// selecting an item that is not in the source leaves SelectedItem null.
				DataGridView.SelectedRowHandle = DataGridView.FindRowByItem(newValue);
				if (DataGridView.SelectedRowHandle == InvalidRowHandle) {
					DataGridView.SelectedItem = null;
				}
			}
			public override void OnSelectedRowHandleChanged(int newValue) {
				DataGridView.dataController.SelectedRow = newValue;
				DataGridView.UpdateSelectedItem();
				// Source indexes are compared rather than handles, so a new handle that points to
				// the same source row raises no SelectionChanged.
				int oldSelectedSourceIndex = DataGridView.selectedRowSourceIndex;
				int newSelectedSourceIndex = DataGridView.dataController.GetSourceRowIndex(newValue);
				if (newSelectedSourceIndex != oldSelectedSourceIndex) {
					DataGridView.selectedRowSourceIndex = newSelectedSourceIndex;
					DataGridView.RaiseSelectionChanged();
				}
				// Focus moves even when the source row stayed the same; GridView may be null.
				DataGridView.GridView?.SetFocusedRowIndex(DataGridView.GetVisibleIndexByRowHandle(newValue));
			}
			public override void SetSelectedRowHandle(int rowHandle) {
				DataGridView.SelectedRowHandle = rowHandle;
			}
			/// <summary>
			/// After the controller resets, the first row (handle 0) is selected if any rows exist.
			/// If it already was selected, the handle doesn't change, so only SelectedItem is
			/// refreshed.
			/// </summary>
			public override void ResetSelection() {
				DataGridView.dataController.ResetSelection();
				if (DataGridView.RowCount > 0) {
					if (DataGridView.SelectedRowHandle == 0) {
						DataGridView.UpdateSelectedItem();
					} else {
						DataGridView.SelectedRowHandle = 0;
					}
				} else {
					// With no rows the selection becomes InvalidRowHandle.
					DataGridView.SelectedRowHandle = InvalidRowHandle;
				}
			}
		}
		class SelectionStrategyNone : SelectionStrategyBase {
			/// <summary>
			/// Constructing this strategy clears selection and focus and raises SelectionChanged,
			/// whatever the previous state was.
			/// </summary>
			public SelectionStrategyNone(DataGridView dataGridView) : base(dataGridView) {
				DataGridView.SelectedRowHandle = InvalidRowHandle;
				DataGridView.SelectedItem = null;
				DataGridView.RaiseSelectionChanged();
				DataGridView.GridView?.SetFocusedRowIndex(InvalidRowHandle);
			}
			/// <summary>
			/// Any attempt to select is undone by writing the empty value back.
			/// </summary>
			public override void OnSelectedItemChanged(object newValue) {
				DataGridView.SelectedItem = null;
			}
			public override void OnSelectedRowHandleChanged(int newValue) {
				DataGridView.SelectedRowHandle = InvalidRowHandle;
			}
			/// <summary>
			/// Does nothing, since no row can be selected in this mode.
			/// </summary>
			public override void SetSelectedRowHandle(int rowHandle) {
			}
			public override void ResetSelection() {
				DataGridView.dataController.ResetSelection();
			}
		}
	}
}
