/*
 * Describes a form item whose editor is a caller-supplied View. In XAML, the element's child
 * content is assigned to EditorView through the ContentProperty attribute.
 */
using System;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    [ContentProperty("EditorView")]
    public class DataFormCustomItem : DataFormItem, IDataFormCustomItemSettings
    {
        public static BindableProperty EditorViewProperty = BindingUtils.Instance.CreateBindableProperty<DataFormCustomItem, View>(p => p.EditorView);

        public DataFormCustomItem()
        {
        }
        internal DataFormCustomItem(IDataFormCustomItemSettings settings) : base(settings)
        {
        }

        internal override EditorType EditorType => EditorType.Custom;
        
        public View EditorView
        {
            get { return (View)GetValue(EditorViewProperty); }
            set { SetValue(EditorViewProperty, value); }
        }

        /// <summary>
        /// Uses double dispatch: it calls the visitor overload for this concrete type.
        /// </summary>
        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }
        /// <summary>
        /// Does nothing, so values pushed to the item are discarded and the supplied view is left
        /// as is.
        /// </summary>
        public override void SetValue(object newValue) { }

        internal override Type GetDefaultPropertyType()
        {
            return null;
        }

        /// <summary>
        /// Forwards to the element's own AutomationId.
        /// </summary>
        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
