/*
 * Builds the row template for a finance list, where each row's indentation and description color
 * follow the bound item's "level" value. The template method calls the static trigger factory once
 * for each level from "0" to "4", so every row's StackLayout gets the left padding matching its
 * level.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels.Info.StockDetail;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    public partial class FinanceContentView : ContentView
    {
        private DataTemplate CreateFinanceItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var rowLayout = new StackLayout();
                // Levels "0" and "1" set zero padding, and a level with no matching trigger keeps
                // the layout's default padding. Levels "2" to "4" indent the row by 8, 13 and 18
                // units.
                rowLayout.Triggers.Add(CreateLevelPaddingTrigger("0", new Thickness(0, 0, 0, 0)));
                rowLayout.Triggers.Add(CreateLevelPaddingTrigger("1", new Thickness(0, 0, 0, 0)));
                rowLayout.Triggers.Add(CreateLevelPaddingTrigger("2", new Thickness(8, 0, 0, 0)));
                rowLayout.Triggers.Add(CreateLevelPaddingTrigger("3", new Thickness(13, 0, 0, 0)));
                rowLayout.Triggers.Add(CreateLevelPaddingTrigger("4", new Thickness(18, 0, 0, 0)));

                // The label shows at most two lines and cuts off the end of longer text.
                var descriptionLabel = new Label
                {
                    MaxLines = 2,
                    HorizontalTextAlignment = TextAlignment.Start,
                    BackgroundColor = Color.White,
                    Margin = new Thickness(0, 1, 0, 1),
                    LineBreakMode = LineBreakMode.TailTruncation,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("descriptionExtend"));
                // The font is looked up once when each row is built, unlike the DynamicResource
                // color below, which follows later resource changes.
                descriptionLabel.FontFamily = (string)FindStaticResource("FontFamilyLight");

                // Only level "1" rows get the resource color; other levels keep the label's
                // default text color.
                var levelOneTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("level"),
                    Value = "1"
                };
                levelOneTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = new DynamicResource("ColorFENNEVOBlue")
                });
                descriptionLabel.Triggers.Add(levelOneTrigger);

                rowLayout.Children.Add(descriptionLabel);
                return rowLayout;
            });
        }

        /// <summary>
        /// Returns a trigger that sets the layout's Padding while the bound "level" equals the
        /// given string.
        /// </summary>
        private static DataTrigger CreateLevelPaddingTrigger(string level, Thickness padding)
        {
            var trigger = new DataTrigger(typeof(StackLayout))
            {
                Binding = new Binding("level", BindingMode.OneWay),
                Value = level
            };
            trigger.Setters.Add(new Setter
            {
                Property = Xamarin.Forms.Layout.PaddingProperty,
                Value = padding
            });
            return trigger;
        }
    }
}
