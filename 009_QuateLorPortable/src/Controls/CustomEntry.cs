using System;
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Entry with an inner text padding and an underline colour. The platform renderer draws
    /// them; plain Xamarin.Forms only keeps the values.
    /// </summary>
    public class CustomEntry : Entry
    {
        public static readonly BindableProperty TextPaddingProperty = BindableProperty.Create(
            nameof(TextPadding), typeof(Thickness), typeof(CustomEntry), default(Thickness));

        public static readonly BindableProperty UnderlineColorProperty = BindableProperty.Create(
            nameof(UnderlineColor), typeof(Color), typeof(CustomEntry), Color.Default);

        public CustomEntry()
        {
            Completed += (s, e) => EntryCompleted?.Invoke(this, e);
        }

        /// <summary>Raised when the user finishes the entry with the keyboard's done key.</summary>
        public event EventHandler EntryCompleted;

        public Thickness TextPadding
        {
            get { return (Thickness)GetValue(TextPaddingProperty); }
            set { SetValue(TextPaddingProperty, value); }
        }

        public Color UnderlineColor
        {
            get { return (Color)GetValue(UnderlineColorProperty); }
            set { SetValue(UnderlineColorProperty, value); }
        }
    }
}
