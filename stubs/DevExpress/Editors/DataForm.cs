// Stand-in for the component suite's data form (DevExpress.XamarinForms.DataForm, not served): the form view with the
// layout defaults the item attributes read, the item and group bases, the item length, and the settings contracts
// of the editors that this folder's items implement. Nothing in the app shows a data form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm
{
    public class DataFormView : View
    {
        public static readonly BindableProperty DataObjectProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, object>(v => v.DataObject);
        public static readonly BindableProperty CommitModeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, CommitMode>(v => v.CommitMode, CommitMode.LostFocus);
        public static readonly BindableProperty ValidationModeProperty = BindingUtils.Instance.CreateBindableProperty<DataFormView, CommitMode>(v => v.ValidationMode, CommitMode.LostFocus);
        public static readonly BindableProperty ReserveBottomTextLineProperty = BindableProperty.Create("ReserveBottomTextLine", typeof(bool), typeof(DataFormView), false);
        public static readonly BindableProperty IsEditorLabelVisibleProperty = BindableProperty.Create("IsEditorLabelVisible", typeof(bool), typeof(DataFormView), true);
        public static readonly BindableProperty EditorLabelWidthProperty = BindableProperty.Create("EditorLabelWidth", typeof(GridLength), typeof(DataFormView), GridLength.Auto);
        public static readonly BindableProperty EditorLabelMinWidthProperty = BindableProperty.Create("EditorLabelMinWidth", typeof(double), typeof(DataFormView), 0d);
        public static readonly BindableProperty EditorLabelMaxWidthProperty = BindableProperty.Create("EditorLabelMaxWidth", typeof(double), typeof(DataFormView), double.PositiveInfinity);
        public static readonly BindableProperty EditorWidthProperty = BindableProperty.Create("EditorWidth", typeof(DataFormItemLength), typeof(DataFormView), new DataFormItemLength(1, DataFormItemLengthUnitType.Star));
        public static readonly BindableProperty EditorMinWidthProperty = BindableProperty.Create("EditorMinWidth", typeof(double), typeof(DataFormView), 0d);
        public static readonly BindableProperty EditorMaxWidthProperty = BindableProperty.Create("EditorMaxWidth", typeof(double), typeof(DataFormView), double.PositiveInfinity);
        public static readonly BindableProperty EditorLabelIndentProperty = BindableProperty.Create("EditorLabelIndent", typeof(double), typeof(DataFormView), 0d);
        public static readonly BindableProperty EditorLabelPositionProperty = BindableProperty.Create("EditorLabelPosition", typeof(DataFormLabelPosition), typeof(DataFormView), default(DataFormLabelPosition));

        public object DataObject { get => GetValue(DataObjectProperty); set => SetValue(DataObjectProperty, value); }

        public CommitMode CommitMode { get => (CommitMode)GetValue(CommitModeProperty); set => SetValue(CommitModeProperty, value); }

        public CommitMode ValidationMode { get => (CommitMode)GetValue(ValidationModeProperty); set => SetValue(ValidationModeProperty, value); }

        internal ObservableItemCollection<DataFormItem> ItemsInternal { get; } = new ObservableItemCollection<DataFormItem>();

        internal ObservableItemCollection<DataFormGroup> GroupsInternal { get; } = new ObservableItemCollection<DataFormGroup>();

        public ObservableCollection<DataFormItem> Items => ItemsInternal;

        public ObservableCollection<DataFormGroup> Groups => GroupsInternal;
    }

    /// <summary>A collection that also reports its items' property changes.</summary>
    public class ObservableItemCollection<T> : ObservableCollection<T> where T : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            foreach (T item in e.OldItems ?? new List<T>())
            {
                item.PropertyChanged -= OnItemPropertyChanged;
            }
            foreach (T item in e.NewItems ?? new List<T>())
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
            base.OnCollectionChanged(e);
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemPropertyChanged?.Invoke(sender, e);
        }
    }

    /// <summary>The names of the view's properties that change every group or every editor.</summary>
    public static class DataFormViewGroupProperties
    {
        public static readonly IReadOnlyCollection<string> PropertyNames = new[] { "GroupHeaderBackgroundColor", "GroupHeaderTextColor" };
    }

    public static class DataFormViewItemProperties
    {
        public static readonly IReadOnlyCollection<string> PropertyNames = new[] { "EditorLabelWidth", "EditorWidth", "EditorLabelPosition", "IsEditorLabelVisible" };
    }

    public class DataFormGroup : BindableObject
    {
        public string GroupName { get; set; }
    }

    /// <summary>The items of a form's object by group, with the field names it knows.</summary>
    public class DataFormDataSource
    {
        private readonly DataFormView _view;

        public DataFormDataSource(DataFormView view)
        {
            _view = view;
        }

        public event NotifyCollectionChangedEventHandler DataFormItemsChanged;

        public IReadOnlyCollection<string> KnownFieldNames()
        {
            return _view.Items.Select(i => i.FieldName).ToList();
        }

        /// <summary>The form's groups in the order their first item comes; a group the view lists but no item names is left out.</summary>
        public IList<DataFormGroup> GetGroups()
        {
            return _view.Items.Select(i => i.GetGroupName()).Distinct()
                .Select(name => _view.Groups.FirstOrDefault(g => (g.GroupName ?? string.Empty) == name) ?? new DataFormGroup { GroupName = name }).ToList();
        }

        public int GetGroupIndex(string groupName)
        {
            return GetGroups().Select(g => g.GroupName ?? string.Empty).ToList().IndexOf(groupName ?? string.Empty);
        }

        public IList<DataFormItem> GetGroupItems(string groupName)
        {
            return _view.Items.Where(i => i.GetGroupName() == (groupName ?? string.Empty)).ToList();
        }

        public int GetGroupSize(string groupName)
        {
            return GetGroupItems(groupName).Count;
        }

        public DataFormItem GetItem(int groupIndex, int itemIndex)
        {
            var groups = GetGroups();
            return groupIndex >= 0 && groupIndex < groups.Count ? GetGroupItems(groups[groupIndex].GroupName).ElementAtOrDefault(itemIndex) : null;
        }

        public void ReOrderGroups()
        {
        }

        public void SortGroupOfItem(DataFormItem item)
        {
        }
    }

    /// <summary>One field of the form's object shown with an editor.</summary>
    public abstract class DataFormItem : BindableObject, IDataFormItemSettingsBase
    {
        private string _displayFormat;

        protected DataFormItem()
        {
        }

        internal DataFormItem(IDataFormItemSettingsBase settings)
        {
            AutomationId = settings.AutomationId;
        }

        public string AutomationId { get; set; }

        public string FieldName { get; set; }

        public string GroupName { get; set; }

        public int RowOrder { get; set; }

        public int ItemOrderInRow { get; set; }

        public int RowSpan { get; set; } = 1;

        public DataFormItemLength? EditorWidth { get; set; }

        public object SourceObject { get; set; }

        /// <summary>The value's format; the item kind's default when not set.</summary>
        public string DisplayFormat
        {
            get => _displayFormat ?? DefaultDisplayFormat;
            set => _displayFormat = value;
        }

        internal PropertyAccessor PropertyAccessor => PropertyAccessor.Create(SourceObject?.GetType(), FieldName, this);

        internal abstract EditorType EditorType { get; }

        protected virtual string DefaultDisplayFormat => string.Empty;

        public abstract object Accept(IDataFormItemVisitor visitor);

        internal virtual Type GetDefaultPropertyType()
        {
            return typeof(string);
        }

        internal Type GetActualPropertyType()
        {
            return PropertyAccessor?.PropertyType ?? GetDefaultPropertyType();
        }

        internal string GetGroupName()
        {
            return GroupName ?? string.Empty;
        }

        public virtual void SetValue(object newValue)
        {
            SourceObject?.GetType().GetProperty(FieldName ?? "")?.SetValue(SourceObject, newValue);
        }
    }

    public abstract class DataFormTextItemBase : DataFormItem, IDataFormTextItemSettingsBase
    {
        protected DataFormTextItemBase()
        {
        }

        internal DataFormTextItemBase(IDataFormTextItemSettingsBase settings)
            : base(settings)
        {
            InplaceLabelText = settings.InplaceLabelText;
            Placeholder = settings.Placeholder;
            Keyboard = settings.Keyboard;
        }

        public string InplaceLabelText { get; set; }

        public string Placeholder { get; set; }

        public Keyboard Keyboard { get; set; } = Keyboard.Default;
    }

    public abstract class DataFormTextItemWithAffixBase : DataFormTextItemBase, IDataFormTextItemSettingsWithAffix
    {
        protected DataFormTextItemWithAffixBase()
        {
        }

        internal DataFormTextItemWithAffixBase(IDataFormTextItemSettingsWithAffix settings)
            : base(settings)
        {
            Prefix = settings.Prefix;
            Suffix = settings.Suffix;
        }

        public string Prefix { get; set; }

        public string Suffix { get; set; }
    }

    /// <summary>A boolean field shown with a switch.</summary>
    public class DataFormSwitchItem : DataFormItem, IDataFormSwitchItemSettings
    {
        public LayoutAlignment EditorHorizontalAlignment { get; set; } = LayoutAlignment.Fill;

        public Color OnColor { get; set; }

        public Color ThumbColor { get; set; }

        internal override EditorType EditorType => EditorType.Switch;

        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        internal override Type GetDefaultPropertyType()
        {
            return typeof(bool);
        }
    }

    /// <summary>An editor's width: absolute or a share of the row.</summary>
    public struct DataFormItemLength
    {
        public DataFormItemLength(double value, DataFormItemLengthUnitType unitType)
        {
            Value = value;
            UnitType = unitType;
        }

        public double Value { get; }

        public DataFormItemLengthUnitType UnitType { get; }

        public override string ToString()
        {
            var value = Value.ToString(CultureInfo.InvariantCulture);
            return UnitType == DataFormItemLengthUnitType.Star ? value + "*" : value;
        }
    }

    public class DataFormPropertyGenerationEventArgs : EventArgs
    {
        public DataFormItem Item { get; set; }

        public bool Cancel { get; set; }
    }

    public class DataFormPropertyValidationEventArgs : EventArgs
    {
        public string PropertyName { get; set; }

        public object NewValue { get; set; }

        public bool HasError { get; set; }

        public string ErrorText { get; set; }
    }
}

namespace DevExpress.XamarinForms.DataForm.Internal
{
    /// <summary>Base of the attributes that choose a property's editor.</summary>
    public abstract class EditorDataTypeAttribute : Attribute, IDataFormItemSettingsBase
    {
        internal EditorDataTypeAttribute(EditorType editorType)
        {
            EditorType = editorType;
        }

        internal EditorType EditorType { get; }

        public string AutomationId { get; set; }

        public abstract object Accept(IDataFormItemVisitor visitor);
    }

    public interface IDataFormTextItemSettings : IDataFormTextItemSettingsWithAffix, IDataFormTextItemSettingsBase, IDataFormItemSettingsBase
    {
    }

    public interface IDataFormTimeItemSettings : IDataFormTextItemSettingsBase, IDataFormItemSettingsBase
    {
    }

    public interface IDataFormPasswordItemSettings : IDataFormTextItemSettingsBase, IDataFormItemSettingsBase
    {
    }

    public interface IDataFormNumericItemSettings : IDataFormTextItemSettingsWithAffix, IDataFormTextItemSettingsBase, IDataFormItemSettingsBase
    {
    }

    public interface IDataFormCheckboxItemSettings : IDataFormBoolItemSettings, IDataFormItemSettingsBase
    {
    }

    /// <summary>Reads an editor length written as "120" or "2*".</summary>
    public class DataFormItemLengthConverter : Xamarin.Forms.TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            value = (value ?? "").Trim();
            if (value.EndsWith("*"))
            {
                var share = value.Length == 1 ? 1 : double.Parse(value.TrimEnd('*'), CultureInfo.InvariantCulture);
                return new DataFormItemLength(share, DataFormItemLengthUnitType.Star);
            }
            return new DataFormItemLength(double.Parse(value, CultureInfo.InvariantCulture), DataFormItemLengthUnitType.Absolute);
        }
    }
}
