// Stand-in for the Android.Graphics types that bindings only pass on (Mono.Android): a rectangle, a font, a colour,
// a drawable.
using System;
using Android.Runtime;

namespace Android.Graphics
{
    public sealed class Rect : Java.Lang.Object
    {
    }

    public class Typeface : Java.Lang.Object
    {
    }

    public struct Color
    {
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }
}
