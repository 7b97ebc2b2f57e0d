/*
 * Describes a multiline text item bound to a string by default, with bindable lower and upper line
 * counts that a settings object can copy in.
 */
using System;
using DevExpress.XamarinForms.Core;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    public class DataFormMultilineItem : DataFormTextItemBase, IDataFormMultilineTextItemSettings
    {
        /// <summary>
        /// Defaults of 0 and int.MaxValue mean no minimum and, in practice, no maximum number of
        /// lines.
        /// </summary>
        public static BindableProperty MinLineCountProperty = BindingUtils.Instance.CreateBindableProperty<DataFormMultilineItem, int>(p => p.MinLineCount, 0);
        public static BindableProperty MaxLineCountProperty = BindingUtils.Instance.CreateBindableProperty<DataFormMultilineItem, int>(p => p.MaxLineCount, int.MaxValue);

        internal override EditorType EditorType => EditorType.MultilineText;
        public int MinLineCount
        {
            get { return (int)GetValue(MinLineCountProperty); }
            set { SetValue(MinLineCountProperty, value); }
        }
        public int MaxLineCount
        {
            get { return (int)GetValue(MaxLineCountProperty); }
            set { SetValue(MaxLineCountProperty, value); }
        }

        public DataFormMultilineItem()
        {
        }

        /// <summary>
        /// Copies both line counts from the settings object, minimum first.
        /// </summary>
        internal DataFormMultilineItem(IDataFormMultilineTextItemSettings textItemSettigns): base(textItemSettigns)
        {
            MinLineCount = textItemSettigns.MinLineCount;
            MaxLineCount = textItemSettigns.MaxLineCount;
        }

        /// <summary>
        /// Uses double dispatch: the visitor's overload for this type handles the item.
        /// </summary>
        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        internal override Type GetDefaultPropertyType()
        {
            return typeof(string);
        }

        /// <summary>
        /// Forwards to the element's own AutomationId.
        /// </summary>
        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
