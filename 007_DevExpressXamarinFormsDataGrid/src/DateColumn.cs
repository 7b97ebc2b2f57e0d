/*
 * Grid column that shows and edits dates with a DateEdit. The column sets the default date display
 * format, the auto-filter condition, grouping by year and the allowed date range. Editor setup
 * loads the date icon, runs base setup, then copies the format, range and icon visibility and
 * forwards DateChanged to OnValueChanged. Opening the editor runs base handling and then shows the
 * picker.
 */
using DevExpress.Data;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Editors;
using DevExpress.XamarinForms.Editors.Internal;
using System;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataGrid
{
    public class DateColumn : TextColumnBase
    {
        /// <summary>
        /// MinDate and MaxDate default to DateTime.MinValue and DateTime.MaxValue, so no range
        /// applies until they are set. Both are copied onto each DateEdit in
        /// SetupEditableViewSpecific.
        /// </summary>
        public static readonly BindableProperty MinDateProperty =
            BindableRegistrar<DateColumn>.Register(x => x.MinDate)
            .WithDefaultValue(DateTime.MinValue)
            .AsProperty();
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public DateTime MinDate
        {
            get { return (DateTime)GetValue(MinDateProperty); }
            set { SetValue(MinDateProperty, value); }
        }
        public static readonly BindableProperty MaxDateProperty =
            BindableRegistrar<DateColumn>.Register(x => x.MaxDate)
            .WithDefaultValue(DateTime.MaxValue)
            .AsProperty();
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public DateTime MaxDate
        {
            get { return (DateTime)GetValue(MaxDateProperty); }
            set { SetValue(MaxDateProperty, value); }
        }
        public static readonly BindableProperty IsDateIconVisibleProperty =
            BindableRegistrar<DateColumn>.Register(x => x.IsDateIconVisible)
            .WithDefaultValue(false)
            .AsProperty();
        [DevExpress.Utils.Serializing.XtraSerializableProperty]
        public bool IsDateIconVisible
        {
            get { return (bool)GetValue(IsDateIconVisibleProperty); }
            set { SetValue(IsDateIconVisibleProperty, value); }
        }

        protected override DevExpress.Data.AutoFilterCondition DefaultAutoFilterCondition
        {
            get
            {
                // FilterMode.Default filters by an exact date match with Equals. Any other
                // FilterMode uses Like.
                return FilterMode == FilterMode.Default ? AutoFilterCondition.Equals : AutoFilterCondition.Like;
            }
        }

        protected override string GetDefaultDisplayText()
        {
            // "d" is the .NET standard format string for the current culture's short date pattern,
            // which shows the date without the time.
            return "d";
        }
        protected override Type GetComparerPropertyType()
        {
            return GetComparerPropertyTypeCore();
        }

        protected override ColumnGroupInterval CalculateActualColumnGroupInterval()
        {
            // If GroupInterval is left at Default, rows are grouped by year. Any explicit interval
            // is used as given.
            return GroupInterval == ColumnGroupInterval.Default ? ColumnGroupInterval.DateYear : GroupInterval;
        }

        protected override VisualElement GetEditableViewCore(int rowHandle)
        {
            var result = new DateEdit() { };
            EditorsHelper.UpdateValueOnFocus(result, false);
            return result;
        }
        internal override object GetEditValue(VisualElement editableView)
        {
            return (editableView as DateEdit).Date;
        }
        internal override void UpdateEditableViewContent(VisualElement editableView, object value)
        {
            (editableView as DateEdit).Date = value as DateTime?;
        }
        protected override void SetupEditableViewCommon(VisualElement editableView, int rowHandle)
        {
            (editableView as DateEdit).DateIcon = ImageSource.FromFile("grid_dateicon");
            base.SetupEditableViewCommon(editableView, rowHandle);
        }
        protected override void SetupEditableViewSpecific(VisualElement editableView, int rowHandle)
        {
            (editableView as DateEdit).DisplayFormat = DisplayFormat;
            (editableView as DateEdit).MinDate = MinDate;
            (editableView as DateEdit).MaxDate = MaxDate;
            (editableView as DateEdit).IsDateIconVisible = IsDateIconVisible;
            (editableView as DateEdit).IsEndIconVisible = false;
            (editableView as DateEdit).IsStartIconVisible = false;
            (editableView as DateEdit).DateChanged += OnValueChanged;
        }
        protected override void SetupEditableViewForAutoFilter(VisualElement editableView)
        {
            base.SetupEditableViewForAutoFilter(editableView);
            (editableView as DateEdit).DateChanged += (s, e) => OnEditorValueChanged(s as VisualElement);
        }
        internal override void OnOpenEditableView(VisualElement editableView)
        {
            // The picker is shown after the base open handling, so the date dialog appears as soon
            // as editing starts.
            base.OnOpenEditableView(editableView);
            (editableView as DateEdit).IsPickerShown = true;
        }
    }
}
