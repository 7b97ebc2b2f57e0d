using System.Windows.Input;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Icon button: an SVG image in a bordered frame whose tap runs Command. IsClickable is kept for
    /// the platform's pressed look; the tap runs the command either way.
    /// </summary>
    public class ButtonSvgTP : ContentView
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            nameof(Source), typeof(ImageSource), typeof(ButtonSvgTP), null);

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            nameof(Command), typeof(ICommand), typeof(ButtonSvgTP), null);

        public static readonly BindableProperty IsClickableProperty = BindableProperty.Create(
            nameof(IsClickable), typeof(bool), typeof(ButtonSvgTP), true);

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create(
            nameof(BorderColor), typeof(Color), typeof(ButtonSvgTP), Color.Default);

        public ButtonSvgTP()
        {
            var image = new SvgCachedImage { Aspect = Aspect.AspectFit };
            image.SetBinding(SvgCachedImage.SourceProperty, new Binding(nameof(Source), source: this));
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            image.GestureRecognizers.Add(tap);

            var frame = new Frame
            {
                Padding = 0,
                HasShadow = false,
                BackgroundColor = Color.Transparent,
                Content = image
            };
            frame.SetBinding(Frame.BorderColorProperty, new Binding(nameof(BorderColor), source: this));
            Content = frame;
        }

        [TypeConverter(typeof(FFImageLoading.Forms.ImageSourceConverter))]
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public bool IsClickable
        {
            get { return (bool)GetValue(IsClickableProperty); }
            set { SetValue(IsClickableProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
    }
}
