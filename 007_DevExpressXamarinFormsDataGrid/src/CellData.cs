/*
 * Observable holder for one grid cell's value, display text, selection state, source item and
 * index. Each setter raises PropertyChanged only when the new value differs from the old one. A
 * real change of Value also sets IsValueChanged to true, and nothing in this class resets it.
 */
using System;
using DevExpress.XamarinForms.DataGrid.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid {
	public class CellData : NotificationObject {
		object _value;
		public object Value {
			get { return _value; }
			set {
				// This is reference comparison on object, so two separately boxed equal values
				// count as a change. Setting the int 5 twice boxes two objects, which sets
				// IsValueChanged and raises the event both times.
				if(_value != value) {
					_value = value;
					IsValueChanged = true;
					OnPropertyChanged(nameof(Value));
				}
			}
		}
		string _displayText;
		public string DisplayText {
			get { return _displayText; }
			internal set {
				// String != compares content, so assigning equal text raises nothing.
				if(_displayText != value) {
					_displayText = value;
					OnPropertyChanged(nameof(DisplayText));
				}
			}
		}
		bool _isSelected;
		public bool IsSelected {
			get { return _isSelected; }
			internal set {
				if(_isSelected != value) {
					_isSelected = value;
					OnPropertyChanged(nameof(IsSelected));
				}
			}
		}
		object _item;
		public object Item {
			get { return _item; }
			internal set {
				if(_item != value) {
					_item = value;
					OnPropertyChanged(nameof(Item));
				}
			}
		}
		public CellIndex Index { get; internal set; }
		/// <summary>
		/// Gets whether a cell's value is changed.
		/// </summary>
		public bool IsValueChanged { get; internal set; }
	}
}
