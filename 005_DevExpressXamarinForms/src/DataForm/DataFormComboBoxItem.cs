/*
 * Turns a picker item's source into an indexed list and maps between list positions and the values
 * written to the bound property. MakeItemSource fills that list from a given collection, dropping
 * null entries, or, when no collection is given, from the members of the bound property's enum
 * type. GetIndexByValue and GetValueByIndex translate through ValueMember. When ValueMember is
 * set, each item is reduced to that member's value; otherwise the item itself is the value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
    public class DataFormComboBoxItem : DataFormTextItemBase, IDataFormPickerItemSettings
    {
        public static BindableProperty DisplayMemberProperty = BindingUtils.Instance.CreateBindableProperty<DataFormComboBoxItem, string>(p => p.DisplayMember);
        public static BindableProperty ValueMemberProperty = BindingUtils.Instance.CreateBindableProperty<DataFormComboBoxItem, string>(p => p.ValueMember);
        public static BindableProperty ItemTemplateProperty = BindingUtils.Instance.CreateBindableProperty<DataFormComboBoxItem, DataTemplate>(p => p.ItemTemplate);
        public static BindableProperty IsFilterEnabledProperty = BindingUtils.Instance.CreateBindableProperty<DataFormComboBoxItem, bool>(p => p.IsFilterEnabled);

        /// <summary>
        /// Null until a list is built, and it stays null when there is no collection and the
        /// property is not an enum.
        /// </summary>
        private List<object> actualItemsSource;
        /// <summary>
        /// Reads ValueMember from items; it is created lazily from the first item's type and reused
        /// for every later item.
        /// </summary>
        PropertyAccessor actualValuePropertyAccessor;

        internal override EditorType EditorType => EditorType.Picker;

        public string DisplayMember
        {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }
        public string ValueMember
        {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        public bool IsFilterEnabled
        {
            get { return (bool)GetValue(IsFilterEnabledProperty); }
            set { SetValue(IsFilterEnabledProperty, value); }
        }

        public DataFormComboBoxItem()
        {
        }
        internal DataFormComboBoxItem(IDataFormPickerItemSettings textItem) : base(textItem)
        {
            DisplayMember = textItem.DisplayMember;
            ValueMember = textItem.ValueMember;
            IsFilterEnabled = textItem.IsFilterEnabled;
        }

        public override object Accept(IDataFormItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        internal override Type GetDefaultPropertyType()
        {
            return null;
        }

        /// <summary>
        /// Callers never see null: an empty list is returned when nothing was built.
        /// </summary>
        public IList ActualItemsSource => actualItemsSource ?? new List<object>(0);
        IEnumerable ItemSource { get; set; }

        internal bool MakeItemSource(IEnumerable itemSource)
        {
            // Rebuilds only when the source differs, returning true then and false otherwise. A
            // null stored source always rebuilds, so passing null twice reruns the enum lookup and
            // returns true each time.
            if(ItemSource == null || !ItemSource.Equals(itemSource))
            {
                ItemSource = itemSource;
                if (itemSource == null)
                    TryUpdateAutoValues();
                else
                    MakeActualValues();
                return true;
            }
            return false;
        }

        void TryUpdateAutoValues()
        {
            Type type;
            // For an enum property with three members, the list becomes those three values in the
            // order Enum.GetValues yields them. Any other type, or no resolvable type, clears the
            // list.
            if(!TryGetType(PropertyAccessor, out type) || !type.GetTypeInfo().IsEnum)
            {
                actualItemsSource = null;
                return;
            }
            actualItemsSource = new List<object>();
            foreach(var item in Enum.GetValues(type))
            {
                actualItemsSource.Add(item);
            }
        }

        bool TryGetType(PropertyAccessor accessor, out Type propertyType)
        {
            if (accessor == null)
            {
                propertyType = null;
                return false;
            }
            if (accessor.PropertyType != null)
            {
                propertyType = accessor.PropertyType;
                return true;
            }
            // Without a declared type, the runtime type of the current value on SourceObject is
            // used, so a null value yields no type.
            propertyType = accessor.GetValue(SourceObject)?.GetType();
            return propertyType != null;
        }

        /// <summary>
        /// Does a linear search comparing each item's resolved value with object.Equals. For
        /// example, items whose ValueMember values are 5 and 7 give index 1 for 7, and -1 when
        /// nothing matches.
        /// </summary>
        internal int GetIndexByValue(object value)
        {
            if (ActualItemsSource == null || ActualItemsSource.Count == 0)
                return -1;
            for(int i = 0; i < ActualItemsSource.Count; i++)
            {
                if (object.Equals(GetActualSourceValue(ActualItemsSource[i]), value))
                    return i;
            }
            return -1;
        }

        internal object GetValueByIndex(int index)
        {
            // Out-of-range indices, including -1, yield null rather than throwing.
            if (index < 0 || index >= ActualItemsSource.Count)
                return null;
            var item = ActualItemsSource[index];
            return GetActualSourceValue(item);
        }

        void MakeActualValues()
        {
            if(ItemSource == null)
            {
                return;
            }
            actualItemsSource = new List<object>();
            foreach(var item in ItemSource)
            {
                // Null entries are skipped, so indices refer to the filtered list, not to the
                // original collection.
                if(item != null)
                {
                    actualItemsSource.Add(item);
                }
            }
        }

        object GetActualSourceValue(object item)
        {
            // With an empty ValueMember no accessor is made, and the item itself is returned.
            if (actualValuePropertyAccessor == null && !string.IsNullOrEmpty(ValueMember))
            {
                actualValuePropertyAccessor = PropertyAccessor.Create(item.GetType(), ValueMember,null);
            }

            if (actualValuePropertyAccessor != null)
            {
                return actualValuePropertyAccessor.GetValue(item);
            }
            return item;
        }

        string IDataFormItemSettingsBase.AutomationId { get { return base.AutomationId; } set { base.AutomationId = value; } }
    }
}
