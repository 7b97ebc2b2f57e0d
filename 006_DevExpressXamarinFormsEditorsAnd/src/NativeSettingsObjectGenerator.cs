/*
 * Visitor that turns each kind of DataForm item settings into a concrete settings object holding
 * copies of the values read at that moment. Most kinds get their own class. Time and password
 * items reuse TextSettings, and numeric items use its prefix/suffix constructor. Checkbox items
 * produce null, and custom items get a CustomEditorSettings. TextSettings' constructors chain from
 * the full interface through the affix interface down to the base. Subclasses built from the affix
 * interface therefore copy label, placeholder, keyboard, prefix and suffix before adding their own
 * fields.
 */
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors.Android.DataForm {
	class NativeSettingsObjectGenerator : IDataFormItemVisitor {
		/// <summary>
		/// Returns its argument unchanged; the custom-item branch bypasses it.
		/// </summary>
		IDataFormItemSettingsBase WrapResult(IDataFormItemSettingsBase result) {
			return result;
		}
		public IDataFormItemSettingsBase Visit(IDataFormTextItemSettings item) {
			return WrapResult(new TextSettings(item));
		}
		public IDataFormItemSettingsBase Visit(IDataFormMultilineTextItemSettings itemSettigns) {
			return WrapResult(new MultilineSettings(itemSettigns));
		}
		public IDataFormItemSettingsBase Visit(IDataFormDateItemSettings item) {
			return WrapResult(new DateSettings(item));
		}
		public IDataFormItemSettingsBase Visit(IDataFormTimeItemSettings item) {
			// The cast selects the base-only constructor, so time items get label, placeholder and
			// keyboard but no prefix or suffix.
			return WrapResult(new TextSettings((IDataFormTextItemSettingsBase)item));
		}
		public IDataFormItemSettingsBase Visit(IDataFormPickerItemSettings item) {
			return WrapResult(new PickerSettings(item));
		}
		public IDataFormItemSettingsBase Visit(IDataFormPasswordItemSettings item) {
			// The same base-only copy as time items: prefix and suffix stay null.
			return WrapResult(new TextSettings((IDataFormTextItemSettingsBase)item));
		}
		public IDataFormItemSettingsBase Visit(IDataFormMaskedItemSettings itemSettings) {
			return WrapResult(new MaskSettings(itemSettings));
		}
		public IDataFormItemSettingsBase Visit(IDataFormSwitchItemSettings item) {
			return WrapResult(new SwitchSettings(item));
		}
		public IDataFormItemSettingsBase Visit(IDataFormCheckboxItemSettings item) {
			// No settings object is produced for checkbox items; callers receive null.
			return null;
		}
		public IDataFormItemSettingsBase Visit(IDataFormNumericItemSettings item) {
			// Casting to the affix interface selects the overload that also copies Suffix and
			// Prefix.
			return WrapResult(new TextSettings((IDataFormTextItemSettingsWithAffix)item));
		}
		public IDataFormItemSettingsBase Visit(IDataFormCustomItemSettings item) {
			return new CustomEditorSettings(item);
		}

	}
	class TextSettings : BaseSettingsItem, IDataFormTextItemSettings {
		public string InplaceLabelText { get; set; }
		public string Placeholder { get; set; }
		public string Suffix { get; set; }
		public string Prefix { get; set; }
		public Keyboard Keyboard { get; set; }

		public TextSettings(IDataFormTextItemSettingsBase settings) : base(settings) {
			InplaceLabelText = settings.InplaceLabelText;
			Placeholder = settings.Placeholder;
			Keyboard = settings.Keyboard;
		}
		/// <summary>
		/// Runs the base-text constructor first, then adds the affixes.
		/// </summary>
		public TextSettings(IDataFormTextItemSettingsWithAffix settings) : this((IDataFormTextItemSettingsBase)settings) {
			Suffix = settings.Suffix;
			Prefix = settings.Prefix;
		}
		/// <summary>
		/// Only forwards to the affix overload; nothing extra is copied.
		/// </summary>
		public TextSettings(IDataFormTextItemSettings settings) : this((IDataFormTextItemSettingsWithAffix)settings) {
		}
	}
	class MaskSettings : TextSettings, IDataFormMaskedItemSettings {
		public string Mask { get; set; }

		/// <summary>
		/// Built through the affix overload, so masks keep prefix and suffix as well as the mask
		/// string.
		/// </summary>
		public MaskSettings(IDataFormMaskedItemSettings settings) : base((IDataFormTextItemSettingsWithAffix)settings) {
			Mask = settings.Mask;
		}
	}
	class PickerSettings : TextSettings, IDataFormPickerItemSettings {
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public DataTemplate ItemTemplate { get; set; }

		public bool IsFilterEnabled { get; set; }

		public PickerSettings(IDataFormPickerItemSettings settings) : base(settings) {
			DisplayMember = settings.DisplayMember;
			ValueMember = settings.ValueMember;
			ItemTemplate = settings.ItemTemplate;
			IsFilterEnabled = settings.IsFilterEnabled;
		}
	}
	class MultilineSettings : TextSettings, IDataFormMultilineTextItemSettings {
		public int MinLineCount { get; set; }
		public int MaxLineCount { get; set; }

		public MultilineSettings(IDataFormMultilineTextItemSettings settings) : base(settings) {
			MinLineCount = settings.MinLineCount;
			MaxLineCount = settings.MaxLineCount;
		}
	}
	class DateSettings : TextSettings, IDataFormDateItemSettings {
		public System.DateTime MinDate { get; set; }
		public System.DateTime MaxDate { get; set; }
		public string DisplayFormat { get; set; }

		public DateSettings(IDataFormDateItemSettings settings) : base(settings) {
			MinDate = settings.MinDate;
			MaxDate = settings.MaxDate;
			DisplayFormat = settings.DisplayFormat;
		}
	}
	class SwitchSettings : BaseSettingsItem, IDataFormSwitchItemSettings {
		public global::Xamarin.Forms.Color OnColor { get; set; }
		public global::Xamarin.Forms.Color ThumbColor { get; set; }
		public LayoutAlignment EditorHorizontalAlignment { get; set; }

		public SwitchSettings(IDataFormSwitchItemSettings settings) : base(settings) {
			OnColor = settings.OnColor;
			ThumbColor = settings.ThumbColor;
			// Horizontal alignment is read through the bool-item interface; settings that do not
			// implement it make this cast throw.
			EditorHorizontalAlignment = ((IDataFormBoolItemSettings)settings).EditorHorizontalAlignment;
		}
	}
}
