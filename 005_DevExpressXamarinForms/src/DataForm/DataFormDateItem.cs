/*
 * Describes a date form item bounded by MinDate and MaxDate and shown in the short date format. It
 * converts incoming DateTime values to local time before storing them.
 */
using System;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    public class DataFormDateItem : DataFormTextItemBase, IDataFormDateItemSettings
    {
        /// <summary>
        /// The defaults DateTime.MinValue and DateTime.MaxValue leave the range unbounded.
        /// </summary>
        public static BindableProperty MinDateProperty = BindingUtils.Instance.CreateBindableProperty<DataFormDateItem, DateTime>(p => p.MinDate, DateTime.MinValue);
        public static BindableProperty MaxDateProperty = BindingUtils.Instance.CreateBindableProperty<DataFormDateItem, DateTime>(p => p.MaxDate, DateTime.MaxValue);
        internal override EditorType EditorType => EditorType.Date;
        public DateTime MinDate
        {
            get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }
        public DateTime MaxDate
        {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }

        public DataFormDateItem()
        {
        }

        internal DataFormDateItem(IDataFormDateItemSettings textItem) : base(textItem)
        {
            MinDate = textItem.MinDate;
            MaxDate = textItem.MaxDate;
        }

        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }
        public override void SetValue(object newValue) {
            try
            {
                // Only DateTime values are converted; anything else, such as null or a string, is
                // stored unchanged.
                if (newValue is DateTime)
                {
                    var time = (DateTime)newValue;
                    // ToLocalTime converts Utc values and treats Unspecified ones as Utc; a Local
                    // value passes through unchanged.
                    base.SetValue(time.ToLocalTime());
                }
                else
                {
                    base.SetValue(newValue);
                }
            }
            catch
            {
                // Any exception, from the conversion or from the first store, leads to one more
                // attempt with the value as received.
                base.SetValue(newValue);
            }
        }

        protected override string DefaultDisplayFormat {
            // This is the standard short date pattern, which depends on the current culture.
            get { return "d"; }
        }

        internal override Type GetDefaultPropertyType()
        {
            return typeof(DateTime);
        }

        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
