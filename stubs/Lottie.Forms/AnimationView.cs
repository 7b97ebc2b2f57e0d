// Stand-in for Lottie.Forms.AnimationView (not served): a placeholder that plays nothing and shows its animation
// file's name as an image; tapping it raises Clicked and runs Command.
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace Lottie.Forms
{
    public enum AnimationSource
    {
        AssetOrBundle
    }

    public enum RepeatMode
    {
        Restart,
        Reverse
    }

    public class AnimationView : ContentView
    {
        private readonly Image _frame = new Image();
        private string _animation;

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(AnimationView));

        public AnimationView()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => SendClicked();
            GestureRecognizers.Add(tap);
            Content = _frame;
        }

        public event EventHandler Clicked;

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public string Animation
        {
            get => _animation;
            set
            {
                _animation = value;
                _frame.Source = value;
            }
        }

        public AnimationSource AnimationSource { get; set; }

        public bool AutoPlay { get; set; }

        public RepeatMode RepeatMode { get; set; }

        public float Speed { get; set; } = 1;

        private void SendClicked()
        {
            Clicked?.Invoke(this, EventArgs.Empty);
            if (Command != null && Command.CanExecute(null))
            {
                Command.Execute(null);
            }
        }
    }
}
