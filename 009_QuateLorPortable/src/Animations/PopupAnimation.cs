using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;

namespace QuateLor.Portable.Animations
{
    /// <summary>
    /// The app's popup animation: the popup grows in from the centre and shrinks back out, over
    /// a fading background.
    /// </summary>
    public class PopupAnimation : ScaleAnimation
    {
        public PopupAnimation()
        {
            PositionIn = MoveAnimationOptions.Center;
            PositionOut = MoveAnimationOptions.Center;
            ScaleIn = 0.8;
            ScaleOut = 0.8;
            DurationIn = 200;
            DurationOut = 200;
            EasingIn = Easing.SinOut;
            EasingOut = Easing.SinIn;
            HasBackgroundAnimation = true;
        }
    }
}
