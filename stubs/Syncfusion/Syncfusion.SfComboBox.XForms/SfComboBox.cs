// Stand-in for Syncfusion.XForms.ComboBox.SfComboBox (not served): the box and the members the app sets; the
// app gives it no items, so it shows an empty text.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public object Value { get; internal set; }
    }

    public class SfComboBox : ContentView
    {
        private readonly Label _text = new Label();

        public SfComboBox()
        {
            Content = _text;
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public string TextMemberPath { get; set; }

        public Color TextColor
        {
            get => _text.TextColor;
            set => _text.TextColor = value;
        }
    }
}
