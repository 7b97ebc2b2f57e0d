// Stand-in for IntelliAbb.Xamarin.Controls.Checkbox (not served): a tappable two-state view showing "[x]" or
// "[ ]"; a tap flips IsChecked (two-way).
using Xamarin.Forms;

namespace IntelliAbb.Xamarin.Controls
{
    public enum Shape
    {
        Circle,
        Rectangle
    }

    public class Checkbox : ContentView
    {
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(Checkbox), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((Checkbox)b)._box.Text = (bool)n ? "[x]" : "[ ]");

        public static readonly BindableProperty CheckColorProperty =
            BindableProperty.Create(nameof(CheckColor), typeof(Color), typeof(Checkbox), Color.Default);

        public static readonly BindableProperty OutlineColorProperty =
            BindableProperty.Create(nameof(OutlineColor), typeof(Color), typeof(Checkbox), Color.Default);

        private readonly Label _box = new Label { Text = "[ ]" };

        public Checkbox()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => IsChecked = !IsChecked;
            GestureRecognizers.Add(tap);
            Content = _box;
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public Color CheckColor
        {
            get => (Color)GetValue(CheckColorProperty);
            set => SetValue(CheckColorProperty, value);
        }

        public Color OutlineColor
        {
            get => (Color)GetValue(OutlineColorProperty);
            set => SetValue(OutlineColorProperty, value);
        }

        public Color FillColor { get; set; }

        public float OutlineWidth { get; set; }

        public Shape Shape { get; set; }
    }
}
