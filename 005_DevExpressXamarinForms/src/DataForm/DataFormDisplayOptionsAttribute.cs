/*
 * Attribute carrying an item's display options. Each optional setting is stored with an unset
 * marker, null or -1, so its getter can report the DataFormView default while
 * GetDisplayOptionSettings passes on only values that were set and leaves the rest null. Width
 * strings are parsed into typed lengths when assigned. GetDisplayOptionData copies the values
 * every item has, such as visibility, texts and group name.
 */
using System;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
	public class DataFormDisplayOptionsAttribute : Attribute {
		public bool IsVisible { get; set; } = true;
		public bool IsReadOnly { get; set; }
		public string LabelText { get; set; }
		public string HelpText { get; set; }
		public string LabelIcon { get; set; }
		public string GroupName { get; set; }
		public bool SkipAutoGenerating { get; set; }

		/// <summary>
		/// Shared parsers that turn the string widths into a GridLength or DataFormItemLength using
		/// the invariant culture.
		/// </summary>
		static readonly GridLengthTypeConverter glConverter = new GridLengthTypeConverter();
		static readonly Internal.DataFormItemLengthConverter dfilConverter = new Internal.DataFormItemLengthConverter();

		/// <summary>
		/// Null means unset: the getter then reports the view's default, and
		/// GetDisplayOptionSettings leaves the setting null.
		/// </summary>
		bool? reserveBottomTextLine;
		public bool ReserveBottomTextLine {
			get => reserveBottomTextLine ?? (bool)DataFormView.ReserveBottomTextLineProperty.DefaultValue;
			set => reserveBottomTextLine = value;
		}


		bool? isLabelVisible;
		public bool IsLabelVisible {
			get => isLabelVisible ?? (bool)DataFormView.IsEditorLabelVisibleProperty.DefaultValue;
			set => isLabelVisible = value;
		}

		public string LabelWidth {
			// When unset, shows the view's default label width as text. Setting null or empty
			// clears the typed value; otherwise the text is parsed, and the parsed value, not the
			// string, reaches the settings.
			get => TypedLabelWidth.HasValue ? TypedLabelWidth.ToString() : (DataFormView.EditorLabelWidthProperty.DefaultValue as GridLength?).ToString();
			set {
				if(!string.IsNullOrEmpty(value))
					TypedLabelWidth = (GridLength)glConverter.ConvertFromInvariantString(value);
				else
					TypedLabelWidth = null;
			}
		}
		GridLength? TypedLabelWidth;

		/// <summary>
		/// -1 marks unset, and any negative value reads back as the view's default.
		/// GetDisplayOptionSettings passes on only values above zero, so LabelMinWidth = 0 reads
		/// back 0 but leaves the setting null.
		/// </summary>
		double minLabelWidth = -1;
		public double LabelMinWidth {
			get => minLabelWidth < 0 ? (double)DataFormView.EditorLabelMinWidthProperty.DefaultValue : minLabelWidth;
			set => minLabelWidth = value;
		}

		double maxLabelWidth = -1;
		public double LabelMaxWidth {
			get => maxLabelWidth < 0 ? (double)DataFormView.EditorLabelMaxWidthProperty.DefaultValue : maxLabelWidth;
			set => maxLabelWidth = value;
		}

		public string EditorWidth {
			get => TypedEditorWidth.HasValue ? TypedEditorWidth.ToString() : ((DataFormItemLength)DataFormView.EditorWidthProperty.DefaultValue).ToString();
			set {
				if(!string.IsNullOrEmpty(value))
					TypedEditorWidth = (DataFormItemLength)dfilConverter.ConvertFromInvariantString(value);
				else
					TypedEditorWidth = null;
			}
		}
		DataFormItemLength? TypedEditorWidth;

		double minEditorWidth = -1;
		public double EditorMinWidth {
			get => minEditorWidth < 0 ? (double)DataFormView.EditorMinWidthProperty.DefaultValue : minEditorWidth;
			set => minEditorWidth = value;
		}

		double maxEditorWidth = -1;
		public double EditorMaxWidth {
			get => maxEditorWidth < 0 ? (double)DataFormView.EditorMaxWidthProperty.DefaultValue : maxEditorWidth;
			set => maxEditorWidth = value;
		}

		/// <summary>
		/// Unlike the widths, an indent of 0 counts as set and is passed on, since
		/// GetDisplayOptionSettings tests for at least zero.
		/// </summary>
		double labelIndent = -1;
		public double LabelIndent {
			get => labelIndent < 0 ? (double)DataFormView.EditorLabelIndentProperty.DefaultValue : labelIndent;
			set => labelIndent = value;
		}

		DataFormLabelPosition? labelPosition;
		public DataFormLabelPosition LabelPosition {
			get => labelPosition ?? (DataFormLabelPosition)DataFormView.EditorLabelPositionProperty.DefaultValue;
			set {
				labelPosition = value;
			}
		}

		LayoutAlignment? labelHorizontalAlignment;
		public LayoutAlignment LabelHorizontalAlignment {
			// Without an explicit value the alignment follows LabelIcon: Start when it is null or
			// empty, Center otherwise. Because this getter never yields null, the settings always
			// carry an alignment.
			get => labelHorizontalAlignment ?? (string.IsNullOrEmpty(LabelIcon) ? LayoutAlignment.Start : LayoutAlignment.Center);
			set => labelHorizontalAlignment = value;
		}

		internal DataFormItemDisplayOptionsSettings GetDisplayOptionSettings() {
			var result = new DataFormItemDisplayOptionsSettings();
			result.EditorWidth = TypedEditorWidth;
			result.LabelWidth = TypedLabelWidth;
			result.LabelHorizontalAlignment = LabelHorizontalAlignment;
			if(minEditorWidth > 0)
				result.EditorMinWidth = minEditorWidth;
			if(maxEditorWidth > 0)
				result.EditorMaxWidth = maxEditorWidth;

			if(minLabelWidth > 0)
				result.LabelMinWidth = minLabelWidth;
			if(maxLabelWidth > 0)
				result.LabelMaxWidth = maxLabelWidth;

			if(labelPosition != null)
				result.LabelPosition = labelPosition;
			if(labelIndent >= 0)
				result.LabelIndent = labelIndent;

			if(isLabelVisible != null)
				result.IsLabelVisible = isLabelVisible;

			if(reserveBottomTextLine != null)
				result.ReserveBottomTextLine = reserveBottomTextLine;
			return result;
		}
		/// <summary>
		/// IsVisible defaults to true; the other copied values default to false or null.
		/// </summary>
		internal DataFormItemDisplayOptionsData GetDisplayOptionData() {
			return new DataFormItemDisplayOptionsData() {
				IsVisible = IsVisible,
				IsReadonly = IsReadOnly,
				LabelText = LabelText,
				HelpText = HelpText,
				LabelIcon = LabelIcon,
				GroupName = GroupName
			};
		}
	}
}
