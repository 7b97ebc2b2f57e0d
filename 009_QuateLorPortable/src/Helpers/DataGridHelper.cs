using System;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    /// <summary>
    /// Sizes grid rows from the device's text size.
    /// </summary>
    public static class DataGridHelper
    {
        /// <summary>
        /// The vertical padding a grid row needs around one line of default-size label text: 16
        /// at the usual 14-point text, growing and shrinking with the text size.
        /// </summary>
        public static int HeightByFontSize()
        {
            var fontSize = Device.GetNamedSize(NamedSize.Default, typeof(Label));
            if (fontSize <= 0)
            {
                fontSize = 14;
            }
            return (int)Math.Round(16 * fontSize / 14);
        }
    }
}
