// Stand-in for Syncfusion.XForms.Buttons.SfSwitch (not served): a tappable on/off view showing "ON" or "OFF";
// a tap flips IsOn (two-way) and raises StateChanged.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public enum VisualType
    {
        Default,
        Material,
        Cupertino
    }

    public class SwitchStateChangedEventArgs : EventArgs
    {
        public bool? NewValue { get; internal set; }
    }

    public class SfSwitch : ContentView
    {
        public static readonly BindableProperty IsOnProperty =
            BindableProperty.Create(nameof(IsOn), typeof(bool?), typeof(SfSwitch), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((SfSwitch)b).OnStateChanged((bool?)n));

        private readonly Label _state = new Label { Text = "OFF" };

        public SfSwitch()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                if (IsEnabled)
                {
                    IsOn = IsOn != true;
                }
            };
            GestureRecognizers.Add(tap);
            Content = _state;
        }

        public event EventHandler<SwitchStateChangedEventArgs> StateChanged;

        public bool? IsOn
        {
            get => (bool?)GetValue(IsOnProperty);
            set => SetValue(IsOnProperty, value);
        }

        public VisualType VisualType { get; set; }

        /// <summary>
        /// The state label goes by the switch's name, so the switch can be told apart and tapped.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(StyleId))
            {
                _state.StyleId = StyleId;
            }
        }

        private void OnStateChanged(bool? value)
        {
            _state.Text = value == true ? "ON" : "OFF";
            StateChanged?.Invoke(this, new SwitchStateChangedEventArgs { NewValue = value });
        }
    }
}
