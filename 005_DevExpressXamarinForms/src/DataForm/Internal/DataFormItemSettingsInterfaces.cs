/*
 * Read-only contracts describing how data form items and groups are presented, built on
 * Xamarin.Forms types. Every item settings interface derives from IDataFormItemSettingsBase, whose
 * Accept takes an IDataFormItemVisitor. That visitor declares Visit overloads for eleven item
 * kinds, each returning an IDataFormItemSettingsBase, so which overload runs depends on the static
 * settings type passed in. Text-style settings share placeholder, inplace label and keyboard
 * through IDataFormTextItemSettingsBase, and masked settings add prefix and suffix through the
 * affix interface.
 */
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm.Internal {
    /// <summary>
    /// Shared base for boolean editors; switch settings extend it with their colors.
    /// </summary>
    public interface IDataFormBoolItemSettings : IDataFormItemSettingsBase {
        LayoutAlignment EditorHorizontalAlignment { get; }
    }
    public interface IDataFormCustomItemSettings : IDataFormItemSettingsBase {
        View EditorView { get; }
    }
    public interface IDataFormDateItemSettings : IDataFormTextItemSettingsBase, IDataFormItemSettingsBase {
        System.DateTime MinDate { get; }
        System.DateTime MaxDate { get; }
        string DisplayFormat { get; }
    }
    /// <summary>
    /// Group settings do not derive from the item base, so groups take no part in the visitor.
    /// </summary>
    public interface IDataFormGroup {
        bool AllowCollapse { get; }
        bool IsHeaderVisible { get; }
        Thickness ContentPadding { get; }
        Color HeaderBackgroundColor { get; }
        Color HeaderTextColor { get; }
        double HeaderFontSize { get; }
        Thickness HeaderPadding { get; }
        double EditorHorizontalSpacing { get; }
    }
    public interface IDataFormItemSettingsBase {
        /// <summary>
        /// The only settable member across these interfaces; every other property is get-only.
        /// </summary>
        string AutomationId { get; set; }
        /// <summary>
        /// Returns object, which is wider than the IDataFormItemSettingsBase that each Visit
        /// overload returns.
        /// </summary>
        object Accept(IDataFormItemVisitor visitor);
    }
    /// <summary>
    /// Each overload takes one settings kind and returns a settings object, so a visitor can map or
    /// replace settings per kind.
    /// </summary>
    public interface IDataFormItemVisitor {
        IDataFormItemSettingsBase Visit(IDataFormTextItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormMultilineTextItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormDateItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormTimeItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormPickerItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormPasswordItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormMaskedItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormCheckboxItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormSwitchItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormNumericItemSettings settings);
        IDataFormItemSettingsBase Visit(IDataFormCustomItemSettings settings);
    }
    public interface IDataFormMaskedItemSettings : IDataFormTextItemSettingsWithAffix, IDataFormTextItemSettingsBase, IDataFormItemSettingsBase {
        string Mask { get; }
    }
    public interface IDataFormMultilineTextItemSettings : IDataFormTextItemSettingsBase, IDataFormItemSettingsBase {
        int MinLineCount { get; }
        int MaxLineCount { get; }
    }
    public interface IDataFormPickerItemSettings : IDataFormTextItemSettingsBase, IDataFormItemSettingsBase {
        /// <summary>
        /// Both are strings naming members of the picker items, one for display and one for the
        /// value.
        /// </summary>
        string DisplayMember { get; }
        string ValueMember { get; }
        DataTemplate ItemTemplate { get; }
        bool IsFilterEnabled { get; }
    }
    public interface IDataFormSwitchItemSettings : IDataFormBoolItemSettings, IDataFormItemSettingsBase {
        Color OnColor { get; }
        Color ThumbColor { get; }
    }
    /// <summary>
    /// Base for the text-style editors: date, multiline, picker, masked and the affix interface all
    /// derive from it.
    /// </summary>
    public interface IDataFormTextItemSettingsBase : IDataFormItemSettingsBase {
        string InplaceLabelText { get; }
        string Placeholder { get; }
        Keyboard Keyboard { get; }
    }
    /// <summary>
    /// Adds fixed text shown before and after the input; masked settings inherit these members.
    /// </summary>
    public interface IDataFormTextItemSettingsWithAffix : IDataFormTextItemSettingsBase, IDataFormItemSettingsBase {
        string Suffix { get; }
        string Prefix { get; }
    }
}
