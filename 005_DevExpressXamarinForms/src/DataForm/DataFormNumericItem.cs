/*
 * Describes a numeric item with affixes that defaults to a decimal property and picks its display
 * format from the property type actually bound.
 */
using System;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    public class DataFormNumericItem : DataFormTextItemWithAffixBase, IDataFormNumericItemSettings
    {
        internal override EditorType EditorType => EditorType.Numeric;

        public DataFormNumericItem()
        {
            // Only the parameterless constructor sets the numeric keyboard; the settings
            // constructor does not set it here.
            Keyboard = Keyboard.Numeric;
        }
        internal DataFormNumericItem(IDataFormNumericItemSettings textItem) : base(textItem)
        {
        }
        
        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        internal override Type GetDefaultPropertyType()
        {
            return typeof(Decimal);
        }

        protected override string DefaultDisplayFormat {
            get {
                Type editorType = GetActualPropertyType();
                // G gives the general form for decimal. Float and double get two fixed decimals,
                // so 3.14159 shows as 3.14. Any other type, such as int, gets an empty format.
                if(editorType == typeof(decimal))
                    return "{0:G}";
                if(editorType == typeof(float) || editorType == typeof(double))
                    return "{0:f2}";
                return string.Empty;
            }
        }

        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
