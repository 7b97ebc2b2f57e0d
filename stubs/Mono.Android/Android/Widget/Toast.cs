// Stand-in for Android.Widget.Toast (Mono.Android): a short message over the screen; Show prints "TOAST <text>"
// (the device shows it).
using System;
using Android.Content;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        private readonly string _text;

        private Toast(string text)
        {
            _text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            Console.WriteLine("TOAST " + _text);
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }
}
