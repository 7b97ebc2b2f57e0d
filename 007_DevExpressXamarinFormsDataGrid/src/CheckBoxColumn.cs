/*
 * Grid column that edits and filters boolean cells with a CheckEdit. In edit mode the editor is
 * centered by default, copies AllowIndeterminateInput and reports only IsChecked changes through
 * OnValueChanged. Its edit value is read back as a nullable bool. The auto-filter editor always
 * permits the indeterminate state and reports changes through OnEditorValueChanged.
 */
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Editors;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid {
	public class CheckBoxColumn : GridColumn {
		/// <summary>
		/// Defaults to false and is copied onto each edit-mode CheckEdit in
		/// SetupEditableViewCommon; the auto-filter editor does not read it.
		/// </summary>
		public static readonly BindableProperty AllowIndeterminateInputProperty
			= BindingUtils.Instance.CreateBindableProperty<CheckBoxColumn, bool>(t => t.AllowIndeterminateInput, false, BindingMode.OneWay, null, null, null, null, null);

		[DevExpress.Utils.Serializing.XtraSerializableProperty]
		public bool AllowIndeterminateInput {
			get => (bool)GetValue(AllowIndeterminateInputProperty);

			set => SetValue(AllowIndeterminateInputProperty, value);
		}

		protected override DevExpress.Data.AutoFilterCondition DefaultAutoFilterCondition {
			get {
				return DevExpress.Data.AutoFilterCondition.Equals;
			}
		}

		protected override TextAlignment GetDefaultHorizontalContentAlignment() {
			return TextAlignment.Center;
		}

		protected override VisualElement GetEditableViewCore(int rowHandle) {
			return new CheckEdit() { };
		}
		internal override object GetEditValue(VisualElement editableView) {
			// Yields null when the view is not a CheckEdit or when IsChecked holds no value, which
			// is the indeterminate state.
			return (editableView as CheckEdit)?.IsChecked;
		}
		internal override void OnOpenEditableView(VisualElement editableView) {
			editableView.Focus();
		}
		protected override void SetupEditableViewCommon(VisualElement editableView, int rowHandle) {
			(editableView as CheckEdit).CheckBoxIndent = 0;
			CheckEdit checkEdit = editableView as CheckEdit;
			// Alignment is applied to the editor only on Android; on other platforms the CheckEdit
			// keeps its own placement.
			if (Device.RuntimePlatform == Device.Android) {
				SetHorizontalAlignment(editableView, HorizontalContentAlignment);
			}
			checkEdit.AllowIndeterminateInput = AllowIndeterminateInput;
			// The handler filters on the IsChecked property name, so other property changes such
			// as colors or alignment do not raise OnValueChanged.
			checkEdit.PropertyChanged += (s, e) => {
				if (e.PropertyName == CheckEdit.IsCheckedProperty.PropertyName)
					OnValueChanged(s, e);
			};
		}
		protected override void UpdateEditableViewAppearanceCommon(VisualElement editableView, CellStyle cellStyle) {
			(editableView as CheckEdit).CheckedCheckBoxColor = cellStyle.CheckedCheckBoxColor;
			(editableView as CheckEdit).CheckBoxColor = cellStyle.CheckBoxColor;
		}
		internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
			(editableView as CheckEdit).IsChecked = value as bool?;
		}
		protected override void SetupEditableViewForAutoFilter(VisualElement editableView) {
			(editableView as CheckEdit).AllowIndeterminateInput = true;
			(editableView as CheckEdit).PropertyChanged += (s, e) => {
				if (e.PropertyName == "IsChecked")
					OnEditorValueChanged(s as CheckEdit);
			};
		}
		internal override void SetHorizontalAlignment(VisualElement editableView, TextAlignment alignment) {
			(editableView as CheckEdit).CheckBoxPosition = CheckBoxPosition.Right;
			(editableView as CheckEdit).CheckBoxAlignment = alignment;
		}
	}

}
