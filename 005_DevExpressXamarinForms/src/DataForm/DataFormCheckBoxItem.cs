/*
 * Describes a checkbox form item whose editor is bound to a bool by default and has a bindable
 * horizontal alignment. The settings constructor copies that alignment from another settings
 * object, and Accept lets a visitor dispatch on the concrete type.
 */
using System;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    internal class DataFormCheckBoxItem : DataFormItem, IDataFormCheckboxItemSettings
    {
        /// <summary>
        /// Defaults to Fill, so the editor stretches across its cell unless set otherwise.
        /// </summary>
        public static readonly BindableProperty EditorHorizontalAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<DataFormSwitchItem, LayoutAlignment>(o => o.EditorHorizontalAlignment, LayoutAlignment.Fill);

        internal override EditorType EditorType => EditorType.Checkbox;
        public LayoutAlignment EditorHorizontalAlignment
        {
            get { return (LayoutAlignment)GetValue(EditorHorizontalAlignmentProperty); }
            set { SetValue(EditorHorizontalAlignmentProperty, value); }
        }

        public DataFormCheckBoxItem() {}

        internal DataFormCheckBoxItem(IDataFormCheckboxItemSettings settings):
            base(settings)
        {
            EditorHorizontalAlignment = settings.EditorHorizontalAlignment;
        }

        internal override Type GetDefaultPropertyType()
        {
            return typeof(bool);
        }

        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        /// <summary>
        /// Forwards to the element's own AutomationId, so the settings interface reads and writes
        /// the same value.
        /// </summary>
        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
