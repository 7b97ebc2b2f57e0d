using Xamarin.Forms;

namespace QuateLor.Portable.Effects
{
    /// <summary>
    /// Effect that keeps the bottom tab bar's items from shifting when one is selected. Where no
    /// platform effect is registered under its id, the tabs show as they are.
    /// </summary>
    public class NoShiftEffect : RoutingEffect
    {
        public NoShiftEffect()
            : base("QuateLor.NoShiftEffect")
        {
        }
    }
}
