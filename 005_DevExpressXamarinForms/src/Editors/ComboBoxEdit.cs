using System;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.XamarinForms.Core;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Core.Utils.Internal;
using DevExpress.XamarinForms.Editors.Themes;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors {
    /// <summary>
    /// Represents the ComboBox Edit.
    /// </summary>
    public class ComboBoxEdit : ItemsEditBase, IComboBoxEditController {
        static readonly BindableRegistrar<ComboBoxEdit> builder = BindableRegistrar.New<ComboBoxEdit>();

        internal static readonly BindablePropertyKey SearchTextPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly((ComboBoxEdit t) => t.SearchText, null, BindingMode.OneWay, null, (b, o, n) => ((ComboBoxEdit)b).OnSearchTextChanged(), null);
        /// <summary>
        /// Identifies the <see cref="SearchText"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SearchTextProperty = SearchTextPropertyKey.BindableProperty;
        /// <summary>
        /// Identifies the <see cref="ValueMember"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ValueMemberProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.ValueMember, null, BindingMode.OneWay, null, (b, o, n) => ((ComboBoxEdit)b).OnValueMemberChanged(), null, null, null);
        /// <summary>
        /// Identifies the <see cref="SelectedItem"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.SelectedItem, null, BindingMode.TwoWay, null, (b, o, n) => ((ComboBoxEdit)b).OnSelectedItemChanged(), null, null, null);
        /// <summary>
        /// Identifies the <see cref="SelectedValue"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectedValueProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.SelectedValue, null, BindingMode.TwoWay, null, (b, o, n) => ((ComboBoxEdit)b).OnSelectedValueChanged(), null, null, null);
        /// <summary>
        /// Identifies the <see cref="SelectedIndex"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.SelectedIndex, -1, BindingMode.TwoWay, null, (b, o, n) => ((ComboBoxEdit)b).OnSelectedIndexChanged(), null, null, null);
        /// <summary>
        /// Identifies the <see cref="IsDropDownIconVisible"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsDropDownIconVisibleProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.IsDropDownIconVisible, true, BindingMode.OneWay, null, null, null, null, null);
        /// <summary>
        /// Identifies the <see cref="DropDownIconColor"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DropDownIconColorProperty = BindableRegistrar<ComboBoxEdit>.Register(t => t.DropDownIconColor).AsProperty();
        /// <summary>
        /// Identifies the <see cref="DropDownIcon"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DropDownIconProperty = builder.Create(t => t.DropDownIcon).WithDefaultValue(null).WhenChanged((e, o, n) => e.OnIconChanged(o, n, e.OnDropDownIconPropertyChanged)).AsProperty();
        /// <summary>
        /// Identifies the <see cref="DropUpIcon"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DropUpIconProperty = builder.Create(t => t.DropUpIcon).WithDefaultValue(null).WhenChanged((e, o, n) => e.OnIconChanged(o, n, e.OnDropUpIconPropertyChanged)).AsProperty();
        /// <summary>
        /// Identifies the <see cref="IsFilterEnabled"/> bindable property.
        /// </summary>
        public static readonly BindableProperty IsFilterEnabledProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.IsFilterEnabled, false, BindingMode.OneWay, null, null, null, null, null);
        /// <summary>
        /// Identifies the <see cref="FilterMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FilterModeProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.FilterMode, FilterMode.StartsWith, BindingMode.OneWay, null, null, null, null, null);
        /// <summary>
        /// Identifies the <see cref="FilterComparisonType"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FilterComparisonTypeProperty = BindingUtils.Instance.CreateBindableProperty((ComboBoxEdit t) => t.FilterComparisonType, StringComparison.CurrentCultureIgnoreCase, BindingMode.OneWay, null, null, null, null, null);
        /// <summary>
        /// Identifies the <see cref="SearchTextChangedCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SearchTextChangedCommandProperty = BindableRegistrar<ComboBoxEdit>.Register(t => t.SearchTextChangedCommand).AsProperty();
        /// <summary>
        /// Identifies the <see cref="SearchTextChangedCommandParameter"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SearchTextChangedCommandParameterProperty = BindableRegistrar<ComboBoxEdit>.Register(t => t.SearchTextChangedCommandParameter).AsProperty();
        /// <summary>
        /// Identifies the <see cref="SelectionChangedCommand"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectionChangedCommandProperty = BindableRegistrar<ComboBoxEdit>.Register(t => t.SelectionChangedCommand).AsProperty();
        /// <summary>
        /// Identifies the <see cref="SelectionChangedCommandParameter"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SelectionChangedCommandParameterProperty = BindableRegistrar<ComboBoxEdit>.Register(t => t.SelectionChangedCommandParameter).AsProperty();

        /// <summary>
        /// Gets or sets the text that is currently displayed within the editor. This is a bindable property.
        /// </summary>
        public string SearchText {
            get { return (string)GetValue(SearchTextPropertyKey.BindableProperty); }
            internal set { SetValue(SearchTextPropertyKey, value); }
        }
        /// <summary>
        /// Gets or sets the name of a member property within a data item object that represents a value which will be assigned to the <see cref="SelectedValue"/> bindable property. This is a bindable property.
        /// </summary>
        public string ValueMember {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }
        /// <summary>
        /// Gets or sets a selected item. This is a bindable property. 
        /// </summary>
        public object SelectedItem {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        /// <summary>
        /// Gets or sets a value represented by the selected item. <see cref="ComboBoxEdit.ValueMember"/> specifies its source property. When a value is set to null, the selected item is also cleared. When it is set to a value, the first data item that has a matching <see cref="ComboBoxEdit.ValueMember"/> value is selected. Note that the SelectedValue property's data type must match that of the ValueMember property. This is a bindable property.
        /// </summary>
        public object SelectedValue {
            get { return GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }
        /// <summary>
        /// Gets or sets the zero-based index of the selected item. This is a bindable property.
        /// </summary>
        public int SelectedIndex {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }
        /// <summary>
        /// Gets or sets whether the drop-down icon is shown in the ComboBox. This is a bindable property.
        /// </summary>
        public bool IsDropDownIconVisible {
            get { return (bool)GetValue(IsDropDownIconVisibleProperty); }
            set { SetValue(IsDropDownIconVisibleProperty, value); }
        }
        /// <summary>
        /// Gets or sets the color of the drop-down icon. This is a bindable property.
        /// </summary>
        public Color DropDownIconColor {
            get { return (Color)GetValue(DropDownIconColorProperty); }
            set { SetValue(DropDownIconColorProperty, value); }
        }
        /// <summary>
        /// Gets or sets the icon displayed when the drop-down list is closed. This is a bindable property.
        /// </summary>
        public ImageSource DropDownIcon {
            get { return (ImageSource)GetValue(DropDownIconProperty); }
            set { SetValue(DropDownIconProperty, value); }
        }
        /// <summary>
        /// Gets or sets the icon displayed when the drop-down list is open. This is a bindable property.
        /// </summary>
        public ImageSource DropUpIcon {
            get { return (ImageSource)GetValue(DropUpIconProperty); }
            set { SetValue(DropUpIconProperty, value); }
        }
        /// <summary>
        /// Gets or sets whether or not data items displayed in the drop-down list are filtered when an end - user modifies editor values. This is a bindable property.
        /// </summary>
        public bool IsFilterEnabled {
            get { return (bool)GetValue(IsFilterEnabledProperty); }
            set { SetValue(IsFilterEnabledProperty, value); }
        }
        /// <summary>
        /// Gets or sets the filtration mode. This is a bindable property.
        /// </summary>
        public FilterMode FilterMode {
            get { return (FilterMode)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }
        /// <summary>
        /// Gets or sets the type of comparison to use when filtering items. This is a bindable property.
        /// </summary>
        public StringComparison FilterComparisonType {
            get { return (StringComparison)GetValue(FilterComparisonTypeProperty); }
            set { SetValue(FilterComparisonTypeProperty, value); }
        }
        /// <summary>
        /// Gets or sets the command that is executed when <see cref="ComboBoxEdit.SearchText"/> is changed. This is a bindable property.
        /// </summary>
        public ICommand SearchTextChangedCommand {
            get { return (ICommand)GetValue(SearchTextChangedCommandProperty); }
            set { SetValue(SearchTextChangedCommandProperty, value); }
        }
        /// <summary>
        /// Gets or sets the parameter that is passed to the command specified by the <see cref="ComboBoxEdit.SearchTextChangedCommand"/> bindable property. This is a bindable property.
        /// </summary>
        public object SearchTextChangedCommandParameter {
            get { return GetValue(SearchTextChangedCommandParameterProperty); }
            set { SetValue(SearchTextChangedCommandParameterProperty, value); }
        }
        /// <summary>
        /// Gets or sets the command that is executed when the current selection has been changed or the <see cref="ComboBoxEdit.SelectedIndex"/>, <see cref="ComboBoxEdit.SelectedValue"/> or <see cref="ComboBoxEdit.SelectedItem"/> value has been changed.
        /// </summary>
        public ICommand SelectionChangedCommand {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }
        /// <summary>
        /// Gets or sets the parameter that is passed to the command specified by the <see cref="ComboBoxEdit.SelectionChangedCommand"/> bindable property.
        /// </summary>
        public object SelectionChangedCommandParameter {
            get { return GetValue(SelectionChangedCommandParameterProperty); }
            set { SetValue(SelectionChangedCommandParameterProperty, value); }
        }
        /// <summary>
        /// Guards the three selection properties. While one of them pushes new values into the
        /// other two, their change callbacks run but do not sync back and do not raise
        /// SelectionChanged, so one user change raises the event once.
        /// </summary>
        internal Locker PropertyLocker { get; } = new Locker();
        ComboBoxEditStyle defaultThemeStyle;
        internal new ComboBoxEditStyle DefaultThemeStyle {
            get { return defaultThemeStyle ?? (defaultThemeStyle = (ComboBoxEditStyle)base.DefaultThemeStyle); }
        }

        /// <summary>
        /// Occurs when the value of the <see cref="ComboBoxEdit.SearchText"/> property changes.
        /// </summary>
        public event EventHandler SearchTextChanged;
        /// <summary>
        /// Occurs when the <see cref="ComboBoxEdit.SelectedItem"/>, <see cref="ComboBoxEdit.SelectedValue"/> or <see cref="ComboBoxEdit.SelectedIndex"/> property changes.
        /// </summary>
        public event EventHandler SelectionChanged;
        internal event EventHandler<FilterItemsEventArgs> FilterItems;



        protected virtual void OnValueMemberChanged() {
            SynchronizeSelection();
        }
        /// <summary>
        /// Maps the index to an item and value. An index that is negative or past the end clears
        /// both to null instead of throwing.
        /// </summary>
        protected virtual void OnSelectedIndexChanged() {
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                object item = SelectedIndex >= 0 && SelectedIndex < CollectionWrapper.Count ? CollectionWrapper[SelectedIndex] : null;
                // As in the SelectedItem path, an exception from this member lookup gives a null
                // value.
                object value = GetItemValue(item);
                SetValueFromRenderer(SelectedItemProperty, item);
                SetValueFromRenderer(SelectedValueProperty, value);
            });
            RaiseSelectionChanged();
        }
        /// <summary>
        /// An item missing from the collection gets index -1 but keeps its value. If the
        /// ValueMember lookup throws, the value becomes null.
        /// </summary>
        protected virtual void OnSelectedItemChanged() {
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                int index = CollectionWrapper.IndexOf(SelectedItem);
                object value = GetItemValue(SelectedItem);
                SetValueFromRenderer(SelectedIndexProperty, index);
                SetValueFromRenderer(SelectedValueProperty, value);
            });
            RaiseSelectionChanged();
        }
        /// <summary>
        /// The item's ValueMember value, or the item itself without ValueMember; null if the
        /// lookup throws.
        /// </summary>
        object GetItemValue(object item) {
            object value = null;
            if (string.IsNullOrEmpty(ValueMember) || item == null) {
                value = item;
            }
            else {
                try {
                    value = ReflectionUtils.GetPropertyValue(item, ValueMember);
                }
                catch {
                }
            }
            return value;
        }
        /// <summary>
        /// Setting null clears the item and sets index -1. Without ValueMember, the value is taken
        /// as the item itself only when its type fits the collection's item type. Otherwise the
        /// selection is cleared and the method returns early. SelectionChanged is still raised
        /// after that return, because the return leaves only the locked lambda.
        /// </summary>
        protected virtual void OnSelectedValueChanged() {
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                if (SelectedValue == null) {
                    SetValueFromRenderer(SelectedItemProperty, null);
                    SetValueFromRenderer(SelectedIndexProperty, -1);
                }
                else {
                    if (string.IsNullOrEmpty(ValueMember)) {
                        if (CollectionWrapper.ItemType.IsAssignableFrom(SelectedValue.GetType()))
                            SetValueFromRenderer(SelectedItemProperty, SelectedValue);
                        else {
                            SetValueFromRenderer(SelectedItemProperty, null);
                            SetValueFromRenderer(SelectedIndexProperty, -1);
                            return;
                        }
                    }
                    else {
                        SetValueFromRenderer(SelectedItemProperty, CollectionWrapper.ItemByValue(ValueMember, SelectedValue));
                    }
                    // This reads SelectedItem after it was set just above, so the index always
                    // follows the item that was actually chosen, which may be null, giving -1.
                    SetValueFromRenderer(SelectedIndexProperty, CollectionWrapper.IndexOf(SelectedItem));
                }
            });
            RaiseSelectionChanged();
        }
        protected virtual void OnSearchTextChanged() {
            SearchTextChanged?.Invoke(this, EventArgs.Empty);
            ExecuteCommand(SearchTextChangedCommand, SearchTextChangedCommandParameter);
        }

        protected override void OnItemsSourceChanged() {
            base.OnItemsSourceChanged();
            SynchronizeSelection();
        }
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            SetInheritedContext(DropDownIcon);
            SetInheritedContext(DropUpIcon);
        }
        protected override EditBaseStyle CreateDefaultThemeStyle() {
            return new ComboBoxEditStyle(this);
        }
        /// <summary>
        /// Priority is index, then item, then value. The first one that is set wins and drives the
        /// other two. After a new source or ValueMember, for example, a kept index of 2 reselects
        /// whatever item is now at position 2.
        /// </summary>
        protected void SynchronizeSelection() {
            if (SelectedIndex != -1) {
                OnSelectedIndexChanged();
                return;
            }
            if (SelectedItem != null) {
                OnSelectedItemChanged();
                return;
            }
            if (SelectedValue != null) {
                OnSelectedValueChanged();
                return;
            }
        }
        /// <summary>
        /// Suppressed while the locker is held, so the nested updates made inside a sync do not
        /// each raise the event.
        /// </summary>
        void RaiseSelectionChanged() {
            PropertyLocker.DoIfNotLocked(() => {
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                ExecuteCommand(SelectionChangedCommand, SelectionChangedCommandParameter);
            });
        }




        /// <summary>
        /// One args instance is reused for every call, so a handler must not keep it after
        /// returning. IsItemMatch starts as true, so with no handler every item matches.
        /// </summary>
        bool IComboBoxEditController.SendFilterItemEvent(object item, String constraint) {
            filterItemsEventArgs.Item = item;
            filterItemsEventArgs.Constraint = constraint;
            filterItemsEventArgs.IsItemMatch = true;
            FilterItems?.Invoke(this, filterItemsEventArgs);
            return filterItemsEventArgs.IsItemMatch;
        }
        FilterItemsEventArgs filterItemsEventArgs = new FilterItemsEventArgs();

        void OnDropDownIconPropertyChanged(object sender, PropertyChangedEventArgs e) {
            RaiseIconPropertyChanged(IconType.DropDown, e.PropertyName);
        }
        void OnDropUpIconPropertyChanged(object sender, PropertyChangedEventArgs e) {
            RaiseIconPropertyChanged(IconType.DropUp, e.PropertyName);
        }
    }

    class FilterItemsEventArgs {
        public object Item { get; internal set; }
        public String Constraint { get; internal set; }
        public bool IsItemMatch { get; set; }
    }
}
