/*
 * Describes a masked text item: a text editor with affixes whose input is shaped by the Mask
 * string, bound to a string property by default.
 */
using System;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    public class DataFormMaskedItem : DataFormTextItemWithAffixBase, IDataFormMaskedItemSettings
    {
        public static BindableProperty MaskProperty = BindingUtils.Instance.CreateBindableProperty<DataFormMaskedItem, string>(p => p.Mask);

        internal override EditorType EditorType => EditorType.Mask;

        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        public DataFormMaskedItem()
        {
        }
        /// <summary>
        /// Copies the mask on top of whatever the base constructor takes from the same settings
        /// object.
        /// </summary>
        internal DataFormMaskedItem(IDataFormMaskedItemSettings maskedItem) : base(maskedItem)
        {
            Mask = maskedItem.Mask;
        }

        internal override Type GetDefaultPropertyType()
        {
            return typeof(string);
        }

        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        /// <summary>
        /// Forwards to the element's own AutomationId, so both views of it agree.
        /// </summary>
        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
