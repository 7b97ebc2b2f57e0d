// Stand-in for the native measuring the Android renderers do: a view's size from its text, font size and kind,
// as a 360 x 640 dp phone screen would lay it out.
using System;
using System.Linq;

namespace Xamarin.Forms.Platform.Android
{
    internal static class TextMeasure
    {
        public static SizeRequest Measure(VisualElement view, double widthConstraint, double heightConstraint)
        {
            switch (view)
            {
                case Label label:
                    return Text(TextOf(label), label.FontSize, widthConstraint, 0, 0);
                case Button button:
                    return Text(button.Text, button.FontSize, widthConstraint, 32, 24, 88, 48);
                case Entry entry:
                    return Text(entry.Text ?? entry.Placeholder, entry.FontSize, widthConstraint, 8, 24, Fill(widthConstraint, 200), 48);
                case Editor editor:
                    return Text(editor.Text ?? editor.Placeholder, editor.FontSize, widthConstraint, 8, 24, Fill(widthConstraint, 200), 48);
                case SearchBar search:
                    return Text(search.Text ?? search.Placeholder, search.FontSize, widthConstraint, 48, 24, Fill(widthConstraint, 200), 48);
                case Picker picker:
                    return Text(picker.SelectedItem?.ToString() ?? picker.Title, picker.FontSize, widthConstraint, 8, 24, 80, 48);
                case DatePicker date:
                    return Text(date.Date.ToString(date.Format), date.FontSize, widthConstraint, 8, 24, 80, 48);
                case TimePicker time:
                    return Text(DateTime.Today.Add(time.Time).ToString(time.Format), time.FontSize, widthConstraint, 8, 24, 80, 48);
                case Switch _:
                    return new SizeRequest(new Size(52, 32));
                case CheckBox _:
                    return new SizeRequest(new Size(32, 32));
                case ActivityIndicator _:
                    return new SizeRequest(new Size(48, 48));
                case ProgressBar _:
                case Slider _:
                case Stepper _:
                    return new SizeRequest(new Size(Fill(widthConstraint, 100), 40));
                case Image _:
                case ImageButton _:
                    return new SizeRequest(new Size(24, 24));
                default:
                    return new SizeRequest(new Size(Fill(widthConstraint, 100), Fill(heightConstraint, 100)));
            }
        }

        internal static string TextOf(Label label)
        {
            return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
        }

        private static double Fill(double constraint, double otherwise)
        {
            return double.IsInfinity(constraint) ? otherwise : constraint;
        }

        private static SizeRequest Text(string text, double fontSize, double widthConstraint, double padX, double padY,
            double minWidth = 0, double minHeight = 0)
        {
            var size = fontSize > 0 ? fontSize : 14;
            var lines = (text ?? "").Split('\n');
            var width = lines.Max(l => l.Length) * size * 0.55 + padX;
            var rows = lines.Length;
            var available = widthConstraint - padX;
            if (!double.IsInfinity(widthConstraint) && width > widthConstraint && available > size)
            {
                rows = lines.Sum(l => Math.Max(1, (int)Math.Ceiling(l.Length * size * 0.55 / available)));
                width = widthConstraint;
            }
            var height = rows * size * 1.25 + padY;
            return new SizeRequest(new Size(Math.Max(width, minWidth), Math.Max(height, minHeight)));
        }
    }
}
