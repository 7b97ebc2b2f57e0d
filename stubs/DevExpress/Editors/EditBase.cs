// Stand-in for the component suite's editor base classes (DevExpress.XamarinForms.Editors, not served): the text,
// icon and drop-down properties that the combo box, the auto-complete provider and the grid's editor columns use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Core.Utils.Internal;
using DevExpress.XamarinForms.Editors.Themes;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors
{
    public abstract class EditBase : View, IEditController
    {
        public static readonly BindableProperty TextColorProperty = BindingUtils.Instance.CreateBindableProperty<EditBase, Color>(e => e.TextColor, Color.Default);
        public static readonly BindableProperty TextFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<EditBase, double>(e => e.TextFontSize, 14d);
        public static readonly BindableProperty TextFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<EditBase, string>(e => e.TextFontFamily);
        public static readonly BindableProperty TextFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<EditBase, FontAttributes>(e => e.TextFontAttributes);
        public static readonly BindableProperty IsStartIconVisibleProperty = BindingUtils.Instance.CreateBindableProperty<EditBase, bool>(e => e.IsStartIconVisible);
        public static readonly BindableProperty IsEndIconVisibleProperty = BindingUtils.Instance.CreateBindableProperty<EditBase, bool>(e => e.IsEndIconVisible);

        private EditBaseStyle _defaultThemeStyle;

        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

        public double TextFontSize { get => (double)GetValue(TextFontSizeProperty); set => SetValue(TextFontSizeProperty, value); }

        public string TextFontFamily { get => (string)GetValue(TextFontFamilyProperty); set => SetValue(TextFontFamilyProperty, value); }

        public FontAttributes TextFontAttributes { get => (FontAttributes)GetValue(TextFontAttributesProperty); set => SetValue(TextFontAttributesProperty, value); }

        public bool IsStartIconVisible { get => (bool)GetValue(IsStartIconVisibleProperty); set => SetValue(IsStartIconVisibleProperty, value); }

        public bool IsEndIconVisible { get => (bool)GetValue(IsEndIconVisibleProperty); set => SetValue(IsEndIconVisibleProperty, value); }

        public BoxMode BoxMode { get; set; } = BoxMode.Filled;

        public string LabelText { get; set; }

        public string PlaceholderText { get; set; }

        internal EditBaseStyle DefaultThemeStyle => _defaultThemeStyle ?? (_defaultThemeStyle = CreateDefaultThemeStyle());

        public bool HasStartIconClickedHandler => false;

        public bool HasEndIconClickedHandler => false;

        public bool HasErrorIconClickedHandler => false;

        public bool HasClearIconClickedHandler => false;

        public event EventHandler Completed;

        public event EventHandler<IconClickedEventArgs> IconClickedHandlerChanged
        {
            add { }
            remove { }
        }

        public event EventHandler<IconPropertyChangedArgs> IconPropertyChanged;

        public void SendStartIconClicked()
        {
        }

        public void SendEndIconClicked()
        {
        }

        public void SendErrorIconClicked()
        {
        }

        public bool SendClearIconClicked()
        {
            return false;
        }

        public void SendCompleted()
        {
            Completed?.Invoke(this, EventArgs.Empty);
        }

        protected virtual EditBaseStyle CreateDefaultThemeStyle()
        {
            return new EditBaseStyle();
        }

        protected void ExecuteCommand(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        /// <summary>An icon source changed: the editor follows the new source's property changes.</summary>
        protected void OnIconChanged(ImageSource oldValue, ImageSource newValue, PropertyChangedEventHandler handler)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= handler;
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += handler;
                SetInheritedContext(newValue);
            }
        }

        internal void RaiseIconPropertyChanged(IconType iconType, string propertyName)
        {
            IconPropertyChanged?.Invoke(this, new IconPropertyChangedArgs(propertyName));
        }

        protected void SetInheritedContext(BindableObject child)
        {
            if (child != null)
            {
                SetInheritedBindingContext(child, BindingContext);
            }
        }
    }

    public class IconClickedEventArgs : EventArgs
    {
    }

    public class IconPropertyChangedArgs : EventArgs
    {
        public IconPropertyChangedArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }

    /// <summary>Base of editors with a drop-down list of items.</summary>
    public abstract class ItemsEditBase : EditBase, IItemsController
    {
        public static readonly BindableProperty ItemsSourceProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, IEnumerable>(e => e.ItemsSource,
            propertyChanged: (b, o, n) => ((ItemsEditBase)b).OnItemsSourceChanged());
        public static readonly BindableProperty DisplayMemberProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, string>(e => e.DisplayMember);
        public static readonly BindableProperty IsDropDownOpenProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, bool>(e => e.IsDropDownOpen, false, BindingMode.TwoWay);
        public static readonly BindableProperty DropDownItemTextColorProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, Color>(e => e.DropDownItemTextColor, Color.Default);
        public static readonly BindableProperty DropDownItemFontSizeProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, double>(e => e.DropDownItemFontSize, 14d);
        public static readonly BindableProperty DropDownItemFontFamilyProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, string>(e => e.DropDownItemFontFamily);
        public static readonly BindableProperty DropDownItemFontAttributesProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, FontAttributes>(e => e.DropDownItemFontAttributes);
        public static readonly BindableProperty DropDownItemPaddingProperty = BindingUtils.Instance.CreateBindableProperty<ItemsEditBase, Thickness>(e => e.DropDownItemPadding);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }

        public string DisplayMember { get => (string)GetValue(DisplayMemberProperty); set => SetValue(DisplayMemberProperty, value); }

        public DataTemplate ItemTemplate { get; set; }

        public bool IsDropDownOpen { get => (bool)GetValue(IsDropDownOpenProperty); set => SetValue(IsDropDownOpenProperty, value); }

        public Color DropDownItemTextColor { get => (Color)GetValue(DropDownItemTextColorProperty); set => SetValue(DropDownItemTextColorProperty, value); }

        public double DropDownItemFontSize { get => (double)GetValue(DropDownItemFontSizeProperty); set => SetValue(DropDownItemFontSizeProperty, value); }

        public string DropDownItemFontFamily { get => (string)GetValue(DropDownItemFontFamilyProperty); set => SetValue(DropDownItemFontFamilyProperty, value); }

        public FontAttributes DropDownItemFontAttributes { get => (FontAttributes)GetValue(DropDownItemFontAttributesProperty); set => SetValue(DropDownItemFontAttributesProperty, value); }

        public Thickness DropDownItemPadding { get => (Thickness)GetValue(DropDownItemPaddingProperty); set => SetValue(DropDownItemPaddingProperty, value); }

        internal CollectionWrapper CollectionWrapper { get; private set; } = new CollectionWrapper(null);

        public bool IsDropDownItemPaddingSet()
        {
            return IsSet(DropDownItemPaddingProperty);
        }

        protected virtual void OnItemsSourceChanged()
        {
            CollectionWrapper = new CollectionWrapper(ItemsSource);
        }
    }

    /// <summary>The items of an editor's source as a list, with their type and lookup by a member's value.</summary>
    public class CollectionWrapper
    {
        private readonly List<object> _items;

        public CollectionWrapper(IEnumerable source)
        {
            _items = source?.Cast<object>().ToList() ?? new List<object>();
        }

        public int Count => _items.Count;

        public Type ItemType => _items.FirstOrDefault()?.GetType() ?? typeof(object);

        public object this[int index] => _items[index];

        public int IndexOf(object item)
        {
            return _items.IndexOf(item);
        }

        public object ItemByValue(string valueMember, object value)
        {
            return _items.FirstOrDefault(i => Equals(ReflectionUtils.GetPropertyValue(i, valueMember), value));
        }
    }

    /// <summary>An editor that suggests items as the text is typed.</summary>
    public class AutoCompleteEdit : ItemsEditBase
    {
        public static readonly BindableProperty TextProperty = BindingUtils.Instance.CreateBindableProperty<AutoCompleteEdit, string>(e => e.Text, "", BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((AutoCompleteEdit)b).TextChanged?.Invoke(b, new AutoCompleteEditTextChangedEventArgs(AutoCompleteEditTextChangeReason.UserInput)));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public bool IsLoadingInProgress { get; set; }

        public ItemsSourceProviderBase ItemsSourceProvider { get; set; }

        public LoadingProgressMode LoadingProgressMode { get; set; }

        public string NoSuggestionsText { get; set; }

        public ImageSource SubmitIcon { get; set; }

        public IconVisibility SubmitIconVisibility { get; set; }

        public event EventHandler<AutoCompleteEditTextChangedEventArgs> TextChanged;

        public event EventHandler QuerySubmitted;
    }

    public class AutoCompleteEditTextChangedEventArgs : EventArgs
    {
        public AutoCompleteEditTextChangedEventArgs(AutoCompleteEditTextChangeReason reason)
        {
            Reason = reason;
        }

        public AutoCompleteEditTextChangeReason Reason { get; }
    }

    /// <summary>A check box editor.</summary>
    public class CheckEdit : EditBase
    {
        public static readonly BindableProperty IsCheckedProperty = BindingUtils.Instance.CreateBindableProperty<CheckEdit, bool?>(e => e.IsChecked, false, BindingMode.TwoWay);

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }

        public bool AllowIndeterminateInput { get; set; }

        public TextAlignment CheckBoxAlignment { get; set; }

        public Color CheckBoxColor { get; set; }

        public Color CheckedCheckBoxColor { get; set; }

        public double CheckBoxIndent { get; set; }

        public CheckBoxPosition CheckBoxPosition { get; set; }
    }

    /// <summary>A date editor with a picker.</summary>
    public class DateEdit : EditBase
    {
        public static readonly BindableProperty DateProperty = BindingUtils.Instance.CreateBindableProperty<DateEdit, DateTime?>(e => e.Date, null, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((DateEdit)b).DateChanged?.Invoke(b, EventArgs.Empty));

        public DateTime? Date { get => (DateTime?)GetValue(DateProperty); set => SetValue(DateProperty, value); }

        public ImageSource DateIcon { get; set; }

        public string DisplayFormat { get; set; }

        public bool IsDateIconVisible { get; set; }

        public bool IsPickerShown { get; set; }

        public DateTime MinDate { get; set; } = DateTime.MinValue;

        public DateTime MaxDate { get; set; } = DateTime.MaxValue;

        public event EventHandler DateChanged;
    }
}

namespace DevExpress.XamarinForms.Editors.Internal
{
    public static class EditorsHelper
    {
        /// <summary>Whether an editor commits its value when it gets focus; nothing to do without a native editor.</summary>
        public static void UpdateValueOnFocus(EditBase editor, bool value)
        {
        }
    }
}

namespace DevExpress.XamarinForms.Editors.Themes
{
    /// <summary>An editor's look from the theme.</summary>
    public class EditBaseStyle
    {
    }

    public class ComboBoxEditStyle : EditBaseStyle
    {
        public ComboBoxEditStyle(ComboBoxEdit owner)
        {
        }
    }
}
