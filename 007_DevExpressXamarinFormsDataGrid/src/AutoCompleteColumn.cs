/*
 * Grid column whose cells are edited with an AutoCompleteEdit. The column stores its settings as
 * bindable properties and copies them onto each editor during setup. Each editor's TextChanged is
 * relayed as the column's TextChanged, together with the editor and the reason for the change.
 * Cell values travel as text: the editor's Text is read back as the edit value, and incoming
 * values are shown through ToString. Automatic filtering defaults to Equals, and grouping is by
 * value.
 */
using DevExpress.Data;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataGrid.Internal;
using DevExpress.XamarinForms.Editors;
using DevExpress.Utils.Serializing;
using System;
using System.Linq.Expressions;
using Xamarin.Forms;
using ScrollMode = Xamarin.Forms.ScrollMode;

namespace DevExpress.XamarinForms.DataGrid {
	public class AutoCompleteColumn : TextColumnBase {
		/// <summary>
		/// NoSuggestionsText defaults to null and binds two-way. DisplayMember binds one-way, and
		/// SubmitIconVisibility binds one-way with a default of Auto.
		/// </summary>
		public static readonly BindableProperty NoSuggestionsTextProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteColumn, string>(
			t => t.NoSuggestionsText, null, BindingMode.TwoWay);
		/// <summary>
		/// LoadingProgressMode defaults to Auto.
		/// </summary>
		public static readonly BindableProperty LoadingProgressModeProperty = BindableRegistrar<AutoCompleteColumn>.Register<LoadingProgressMode>(
			t => t.LoadingProgressMode).WithDefaultValue(LoadingProgressMode.Auto).AsProperty();
		/// <summary>
		/// ItemsSourceProvider is the only property of this column without XtraSerializableProperty
		/// on its wrapper, so it is not among the properties marked for layout serialization.
		/// </summary>
		public static readonly BindableProperty ItemsSourceProviderProperty = BindableRegistrar<AutoCompleteColumn>.Register<ItemsSourceProviderBase>(t => t.ItemsSourceProvider).AsProperty();
		public static readonly BindableProperty DisplayMemberProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteColumn, string>(
			o => o.DisplayMember, null, BindingMode.OneWay);
		public static readonly BindableProperty SubmitIconVisibilityProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteColumn, IconVisibility>(
			t => t.SubmitIconVisibility, IconVisibility.Auto, BindingMode.OneWay);
		[XtraSerializableProperty()]
		public string NoSuggestionsText {
			get { return (string)GetValue(NoSuggestionsTextProperty); }
			set { SetValue(NoSuggestionsTextProperty, value); }
		}
		[XtraSerializableProperty()]
		public LoadingProgressMode LoadingProgressMode {
			get { return (LoadingProgressMode)GetValue(LoadingProgressModeProperty); }
			set { SetValue(LoadingProgressModeProperty, value); }
		}
		public ItemsSourceProviderBase ItemsSourceProvider {
			get { return (ItemsSourceProviderBase)GetValue(ItemsSourceProviderProperty); }
			set { SetValue(ItemsSourceProviderProperty, value); }
		}
		[XtraSerializableProperty()]
		public string DisplayMember {
			get { return (string)GetValue(DisplayMemberProperty); }
			set { SetValue(DisplayMemberProperty, value); }
		}
		[XtraSerializableProperty()]
		public IconVisibility SubmitIconVisibility {
			get { return (IconVisibility)GetValue(SubmitIconVisibilityProperty); }
			set { SetValue(SubmitIconVisibilityProperty, value); }
		}
		/// <summary>
		/// Raised for editors wired in SetupEditableViewSpecific; the args carry the editor
		/// instance and the reason its text changed.
		/// </summary>
		public event EventHandler<AutoCompleteColumnTextChangedEventArgs> TextChanged;
		protected override AutoFilterCondition DefaultAutoFilterCondition { get { return AutoFilterCondition.Equals; } }
		/// <summary>
		/// No args object is allocated when nobody is subscribed. editor is null if the sender was
		/// not an AutoCompleteEdit.
		/// </summary>
		internal void RaiseTextChanged(AutoCompleteEdit editor, AutoCompleteEditTextChangeReason reason) {
			if(TextChanged == null) {
				return;
			}
			AutoCompleteColumnTextChangedEventArgs args = new AutoCompleteColumnTextChangedEventArgs(editor, reason);
			TextChanged(this, args);
		}
		protected override Type GetComparerPropertyType() {
			return GetComparerPropertyTypeCore();
		}
		/// <summary>
		/// Always groups on the exact cell value.
		/// </summary>
		protected override ColumnGroupInterval CalculateActualColumnGroupInterval() {
			return ColumnGroupInterval.Value;
		}
		void OnEditorTextChanged(object sender, AutoCompleteEditTextChangedEventArgs e) {
			RaiseTextChanged(sender as AutoCompleteEdit, e.Reason);
		}
		/// <summary>
		/// The edit value is the raw Text, not a chosen suggestion item. The view must be an
		/// AutoCompleteEdit, otherwise the as-cast yields null and reading Text throws.
		/// </summary>
		internal override object GetEditValue(VisualElement editableView) {
			AutoCompleteEdit editor = editableView as AutoCompleteEdit;
			return editor.Text;
		}
		internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
			AutoCompleteEdit editor = editableView as AutoCompleteEdit;
			// Null stays null; anything else shows as its ToString text, so the value 42 appears
			// as "42".
			editor.Text = value == null ? null : value.ToString();
		}
		/// <summary>
		/// A fresh editor on every call; rowHandle is not used.
		/// </summary>
		protected override VisualElement GetEditableViewCore(int rowHandle) {
			return new AutoCompleteEdit();
		}
		protected override void SetupEditableViewCommon(VisualElement editableView, int rowHandle) {
			AutoCompleteEdit editor = editableView as AutoCompleteEdit;
			// The submit icon comes from the file image source "grid_searchicon" and is set before
			// the base common setup runs.
			editor.SubmitIcon = ImageSource.FromFile("grid_searchicon");
			base.SetupEditableViewCommon(editableView, rowHandle);
		}
		protected override void SetupEditableViewSpecific(VisualElement editableView, int rowHandle) {
			AutoCompleteEdit editor = editableView as AutoCompleteEdit;
			// Column settings are assigned to the editor here, not bound, so the editor gets the
			// values the column holds at the time of this call.
			editor.DropDownItemPadding = new Thickness(5, 0, 5, 0); 
			editor.NoSuggestionsText = NoSuggestionsText;
			editor.LoadingProgressMode = LoadingProgressMode;
			editor.DisplayMember = DisplayMember;
			editor.ItemsSourceProvider = ItemsSourceProvider;
			editor.SubmitIconVisibility = SubmitIconVisibility;
			// This hookup routes edits to OnEditorTextChanged and from there to the column's
			// TextChanged.
			editor.TextChanged += OnEditorTextChanged;
		}
		protected override void UpdateEditableViewAppearanceSpecific(VisualElement editableView, CellStyle cellStyle) {
			AutoCompleteEdit editor = editableView as AutoCompleteEdit;
			// Drop-down entries copy the editor's text font and color, so they mirror whatever
			// text appearance the editor has when this runs.
			editor.DropDownItemFontSize = editor.TextFontSize;
			editor.DropDownItemFontFamily = editor.TextFontFamily;
			editor.DropDownItemFontAttributes = editor.TextFontAttributes;
			editor.DropDownItemTextColor = editor.TextColor;
		}
		protected override void SetupEditableViewForAutoFilter(VisualElement editableView) {
			// After the base setup, every text change in the auto-filter editor calls
			// OnEditorValueChanged, so the filter follows the typing.
			base.SetupEditableViewForAutoFilter(editableView);
			(editableView as AutoCompleteEdit).TextChanged += (s, e) => { OnEditorValueChanged(s as VisualElement); };
		}
	}
	/// <summary>
	/// Event data for TextChanged; both values are fixed at construction.
	/// </summary>
	public class AutoCompleteColumnTextChangedEventArgs : EventArgs {
		public AutoCompleteColumnTextChangedEventArgs(AutoCompleteEdit editor, AutoCompleteEditTextChangeReason reason) {
			AutoCompleteEdit = editor;
			Reason = reason;
		}
		public AutoCompleteEdit AutoCompleteEdit { get; private set; }
		public AutoCompleteEditTextChangeReason Reason { get; private set; }
	}
}
