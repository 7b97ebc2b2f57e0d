// Stand-in for Xamarin.CommunityToolkit.Effects.ShadowEffect (not served): the shadow's attached colour and
// opacity are kept on the view; nothing draws a shadow off a phone.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Effects")]

namespace Xamarin.CommunityToolkit.Effects
{
    public static class ShadowEffect
    {
        public static readonly BindableProperty ColorProperty =
            BindableProperty.CreateAttached("Color", typeof(Color), typeof(ShadowEffect), Color.Default);

        public static readonly BindableProperty OpacityProperty =
            BindableProperty.CreateAttached("Opacity", typeof(double), typeof(ShadowEffect), 0.5);

        public static Color GetColor(BindableObject view)
        {
            return (Color)view.GetValue(ColorProperty);
        }

        public static void SetColor(BindableObject view, Color value)
        {
            view.SetValue(ColorProperty, value);
        }

        public static double GetOpacity(BindableObject view)
        {
            return (double)view.GetValue(OpacityProperty);
        }

        public static void SetOpacity(BindableObject view, double value)
        {
            view.SetValue(OpacityProperty, value);
        }
    }
}
