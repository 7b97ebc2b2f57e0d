/*
 * Grid column that edits cells with a ComboBoxEdit drop-down built on PickerColumn. Column-level
 * settings for in-editor filtering, comparison and the drop-down icon are copied onto each editor
 * when it is set up. On every content update the item list is refreshed from ActualValues before
 * the cell value is selected. Selection changes report back through OnValueChanged in edit mode
 * and through OnEditorValueChanged in the auto-filter row. Opening the editor opens its drop-down
 * at once.
 */
using DevExpress.Data;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Editors;
using System;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid {
	public class ComboBoxColumn : PickerColumn {
		/// <summary>
		/// Defaults are filtering off, FilterMode.Default, CurrentCultureIgnoreCase comparison and
		/// a hidden drop-down icon. Each value is copied onto the editor in
		/// SetupEditableViewSpecific.
		/// </summary>
		public static readonly BindableProperty IsEditorFilterEnabledProperty
			= BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, bool>(t => t.IsEditorFilterEnabled, false, BindingMode.OneWay, null, null, null, null, null);
		public static readonly BindableProperty EditorFilterModeProperty
			= BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, FilterMode>(t => t.EditorFilterMode, FilterMode.Default, BindingMode.OneWay, null, null, null, null, null);
		/// <summary>
		/// With the default comparison, typing "abc" into the editor's filter matches an item
		/// displayed as "ABC", and the match follows the current culture's casing rules.
		/// </summary>
		public static readonly BindableProperty EditorFilterComparisonTypeProperty
			= BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, StringComparison>(t => t.EditorFilterComparisonType, StringComparison.CurrentCultureIgnoreCase, BindingMode.OneWay, null, null, null, null, null);

		public static readonly BindableProperty IsDropDownIconVisibleProperty
			= BindingUtils.Instance.CreateBindableProperty<ComboBoxColumn, bool>(t => t.IsDropDownIconVisible, false, BindingMode.OneWay, null, null, null, null, null);

		[DevExpress.Utils.Serializing.XtraSerializableProperty]
		public bool IsEditorFilterEnabled {
			get { return (bool)GetValue(IsEditorFilterEnabledProperty); }
			set { SetValue(IsEditorFilterEnabledProperty, value); }
		}
		[DevExpress.Utils.Serializing.XtraSerializableProperty]
		public FilterMode EditorFilterMode {
			get { return (FilterMode)GetValue(EditorFilterModeProperty); }
			set { SetValue(EditorFilterModeProperty, value); }
		}
		[DevExpress.Utils.Serializing.XtraSerializableProperty]
		public StringComparison EditorFilterComparisonType {
			get { return (StringComparison)GetValue(EditorFilterComparisonTypeProperty); }
			set { SetValue(EditorFilterComparisonTypeProperty, value); }
		}
		[DevExpress.Utils.Serializing.XtraSerializableProperty]
		public bool IsDropDownIconVisible {
			get { return (bool)GetValue(IsDropDownIconVisibleProperty); }
			set { SetValue(IsDropDownIconVisibleProperty, value); }
		}
		protected override DevExpress.Data.AutoFilterCondition DefaultAutoFilterCondition {
			get {
				return AutoFilterCondition.Equals;
			}
		}
		protected override VisualElement GetEditableViewCore(int rowHandle) {
			return new ComboBoxEdit() {
			};
		}
		internal override object GetEditValue(VisualElement editableView) {
			return (editableView as ComboBoxEdit).SelectedValue;
		}
		protected override void SetupEditableViewCommon(VisualElement editableView, int rowHandle) {
			(editableView as ComboBoxEdit).DropDownIcon = ImageSource.FromFile("grid_dropdown");
			(editableView as ComboBoxEdit).DropUpIcon = ImageSource.FromFile("grid_dropup");
			base.SetupEditableViewCommon(editableView, rowHandle);
		}
		protected override void SetupEditableViewSpecific(VisualElement editableView, int rowHandle) {
			(editableView as ComboBoxEdit).ValueMember = ValueMember;
			(editableView as ComboBoxEdit).DisplayMember = DisplayMember;
			(editableView as ComboBoxEdit).IsFilterEnabled = IsEditorFilterEnabled;
			(editableView as ComboBoxEdit).FilterMode = EditorFilterMode;
			(editableView as ComboBoxEdit).FilterComparisonType = EditorFilterComparisonType;
			(editableView as ComboBoxEdit).IsDropDownIconVisible = IsDropDownIconVisible;
			(editableView as ComboBoxEdit).SelectionChanged += OnValueChanged;
		}
		protected override void UpdateEditableViewAppearanceSpecific(VisualElement editableView, CellStyle cellStyle) {
			(editableView as ComboBoxEdit).DropDownItemFontSize = (editableView as ComboBoxEdit).TextFontSize;
			(editableView as ComboBoxEdit).DropDownItemFontFamily = (editableView as ComboBoxEdit).TextFontFamily;
			(editableView as ComboBoxEdit).DropDownItemFontAttributes = (editableView as ComboBoxEdit).TextFontAttributes;
			(editableView as ComboBoxEdit).DropDownItemTextColor = (editableView as ComboBoxEdit).TextColor;
		}
		internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
			(editableView as ComboBoxEdit).ItemsSource = ActualValues;
			(editableView as ComboBoxEdit).SelectedValue = value;
		}
		internal override void OnOpenEditableView(VisualElement editableView) {
			(editableView as ComboBoxEdit).IsDropDownOpen = true;
		}
		protected override void SetupEditableViewForAutoFilter(VisualElement editableView) {
			base.SetupEditableViewForAutoFilter(editableView);
			// The filter editor listens for the SelectedValue property name instead of the
			// SelectionChanged event used in edit mode.
			editableView.PropertyChanged += (s, e) => {
				if (e.PropertyName == "SelectedValue")
					OnEditorValueChanged(s as VisualElement);
			};
		}
	}
}
