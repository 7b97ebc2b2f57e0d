// Stand-in for Syncfusion.XForms.ComboBox.SfComboBox (not served): a drop-down over its DataSource, shown as a picker
// (DisplayMemberPath names the text of an item); choosing an item sets SelectedIndex and raises SelectionChanged.
using System;
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public object Value { get; internal set; }
    }

    public class SfComboBox : ContentView
    {
        public static readonly BindableProperty DataSourceProperty =
            BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfComboBox), null,
                propertyChanged: (b, o, n) => ((SfComboBox)b).Fill());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfComboBox), -1, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((SfComboBox)b)._picker.SelectedIndex = (int)n);

        private readonly Picker _picker = new Picker();
        private string _displayMemberPath;

        public SfComboBox()
        {
            Content = _picker;
            _picker.SelectedIndexChanged += (s, e) =>
            {
                SelectedIndex = _picker.SelectedIndex;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { Value = _picker.SelectedItem });
            };
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public string TextMemberPath { get; set; }

        public string DisplayMemberPath
        {
            get => _displayMemberPath;
            set
            {
                _displayMemberPath = value;
                Fill();
            }
        }

        public IEnumerable DataSource
        {
            get => (IEnumerable)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public Color TextColor
        {
            get => _picker.TextColor;
            set => _picker.TextColor = value;
        }

        private void Fill()
        {
            _picker.ItemDisplayBinding = string.IsNullOrEmpty(DisplayMemberPath) ? null : new Binding(DisplayMemberPath);
            _picker.ItemsSource = DataSource as IList;
            _picker.SelectedIndex = SelectedIndex;
        }
    }
}
