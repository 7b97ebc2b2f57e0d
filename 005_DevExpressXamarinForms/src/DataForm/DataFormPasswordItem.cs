/*
 * Describes a password text item that is bound to a string property by default and is dispatched
 * to visitors through its own Accept overload.
 */
using System;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    public class DataFormPasswordItem : DataFormTextItemBase, IDataFormPasswordItemSettings
    {
        internal override EditorType EditorType => EditorType.Password;

        public DataFormPasswordItem()
        {
        }
        internal DataFormPasswordItem(IDataFormPasswordItemSettings textItem) : base(textItem)
        {
        }

        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        internal override Type GetDefaultPropertyType()
        {
            return typeof(string);
        }

        /// <summary>
        /// Forwards to the element's own AutomationId, so the settings interface shares it.
        /// </summary>
        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
