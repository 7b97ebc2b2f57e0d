/*
 * Builds the quantity cell for each row of the mortgage securities list, as part of the
 * MorSecuritiesView partial class. LoadMorSecuritiesItemTemplate stacks two alternatives that
 * depend on the item's IsEnableCharge: a plain coloured label when charging is on, and a bordered
 * frame otherwise. Inside the frame, IsEnable chooses between an editable quantity entry and a
 * grey read-only label. Edits flow back to StringMorStockQtty through the StringToMoney converter.
 * The entry's Unfocused and TextChanged events are forwarded to commands on the view's own binding
 * context, with the item as parameter.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.Margin;
using Prism.Behaviors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
    public partial class MorSecuritiesView : ContentView
    {
        /// <summary>
        /// Builds a new view tree on each call. Bindings with no explicit source resolve against
        /// the item that becomes the BindingContext of the returned layout, so the method acts as a
        /// per-item template.
        /// </summary>
        private View LoadMorSecuritiesItemTemplate()
        {
            var itemLayout = new StackLayout();

            var layoutQuantity = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Charge mode shows this layout. The frame below uses a trigger on the same flag to
            // hide itself, which keeps the two alternatives apart.
            layoutQuantity.SetBinding(VisualElement.IsVisibleProperty, "IsEnableCharge");

            var quantityLabel = new Label
            {
                FontSize = (double)FindStaticResource("FontSizeMedium"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                MaxLines = 1,
                Style = (Style)FindStaticResource("FontLabelRegular"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = GetQuantityMargin()
            };
            // The source is the parent layout, whose BindingContext is the inherited item, so this
            // reads the item's IsVisible property.
            quantityLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BindingContext.IsVisible", source: layoutQuantity));
            // This binding is one-way because this label only displays the quantity. The entry in
            // the frame is the only control that writes it back.
            quantityLabel.SetBinding(Label.TextProperty, new Binding("StringMorStockQtty", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney")));
            quantityLabel.SetBinding(Label.TextColorProperty, "ColorFailSuccess");
            layoutQuantity.Children.Add(quantityLabel);
            itemLayout.Children.Add(layoutQuantity);

            var morEntry = new Frame
            {
                Margin = new Thickness(2),
                Padding = new Thickness(0, 0, 5, 0),
                BorderColor = (Color)FindStaticResource("ColorFENNEVOLightGray"),
                CornerRadius = 0f,
                HasShadow = false,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                IsVisible = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = 100
            };
            // The frame starts visible and is hidden only while the trigger condition holds. When
            // IsEnableCharge changes away from it, the trigger restores IsVisible to true.
            var chargeTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("IsEnableCharge"),
                Value = "True"
            };
            chargeTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            morEntry.Triggers.Add(chargeTrigger);

            var entryLayout = new StackLayout();

            var readOnlyQuantityLabel = new Label
            {
                FontSize = (double)FindStaticResource("FontSizeMedium"),
                HorizontalOptions = LayoutOptions.EndAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                IsVisible = false,
                MaxLines = 1,
                Style = (Style)FindStaticResource("FontLabelRegular"),
                TextColor = (Color)FindStaticResource("ColorFENNEVOLightGray"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = GetQuantityMargin()
            };
            readOnlyQuantityLabel.SetBinding(Label.TextProperty, new Binding("StringMorStockQtty", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney")));
            // The label defaults to hidden, and this trigger shows it when IsEnable is false. In
            // that same state the entry's IsVisible binding hides the entry, so the frame shows
            // either the read-only text or the editable field.
            var disabledTrigger = new DataTrigger(typeof(Label))
            {
                Binding = new Binding("IsEnable"),
                Value = "False"
            };
            disabledTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = true });
            readOnlyQuantityLabel.Triggers.Add(disabledTrigger);
            entryLayout.Children.Add(readOnlyQuantityLabel);

            var quantityEntry = new CustemEntryQuantity
            {
                StyleId = "MorQuantityEntry",
                FontSize = (double)FindStaticResource("FontSizeMedium"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                Keyboard = Keyboard.Numeric,
                TextAlignmentEntry = CustomAlignmentEntry.Right,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            quantityEntry.Focused += CustemEntryQuantity_Focused;
            quantityEntry.Unfocused += CustemEntryQuantity_Unfocused;
            quantityEntry.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsEnable", BindingMode.OneWay));
            // This binding is two-way. Typed text passes back through StringToMoney before it is
            // stored in StringMorStockQtty, and stored values are formatted through it on the way
            // out.
            quantityEntry.SetBinding(Entry.TextProperty, new Binding("StringMorStockQtty", BindingMode.TwoWay, (IValueConverter)FindStaticResource("StringToMoney")));
            quantityEntry.SetBinding(Entry.TextColorProperty, "ColorFailSuccess");
            quantityEntry.SetValue(CustomEntry.TextPaddingProperty, new Thickness(0, 15, 20, 0));

            var unfocusedBehavior = new EventToCommandBehavior { EventName = "Unfocused" };
            // The source is the view itself, so the command comes from the view-level binding
            // context rather than the row item. The "." parameter passes the row item, so one
            // command serves every row.
            unfocusedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.UnfocusedQttyCommand", source: this));
            unfocusedBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding("."));
            quantityEntry.Behaviors.Add(unfocusedBehavior);

            var textChangedBehavior = new EventToCommandBehavior { EventName = "TextChanged" };
            // This fires on every keystroke, including text changes caused by the two-way binding
            // updating the field.
            textChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("BindingContext.TextChangedQttyCommand", source: this));
            textChangedBehavior.SetBinding(EventToCommandBehavior.CommandParameterProperty, new Binding("."));
            quantityEntry.Behaviors.Add(textChangedBehavior);

            entryLayout.Children.Add(quantityEntry);
            morEntry.Content = entryLayout;
            itemLayout.Children.Add(morEntry);

            return itemLayout;
        }

        private static Thickness GetQuantityMargin()
        {
            // Both quantity labels get a right inset that depends on the platform: 10 on iOS, 12
            // on Android and none elsewhere.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return new Thickness(0, 0, 10, 0);
                case Device.Android:
                    return new Thickness(0, 0, 12, 0);
                default:
                    return default(Thickness);
            }
        }
    }
}
