/*
 * Builds the end-aligned label for a money cell, taking its text, colour and font style from
 * bindings.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.AccountManagement
{
    public partial class LookUpCustodyPage : ContentPage
    {
        private Label CreateMoneyLabel()
        {
            var label = new Label();

            // Bindings resolve against the label's inherited BindingContext, so values appear once
            // it sits in a bound item.
            label.SetBinding(Label.TextProperty, new Binding("Money", converter: (IValueConverter)FindStaticResource("StringToMoney")));
            // One converter serves colour and font style; only the parameter string differs
            // between the two uses.
            label.SetBinding(Label.TextColorProperty, new Binding("Status", converter: (IValueConverter)FindStaticResource("FeeHistoryConverter"), converterParameter: "1"));
            label.SetBinding(Label.FontAttributesProperty, new Binding("LOAICK1", converter: (IValueConverter)FindStaticResource("FeeHistoryConverter"), converterParameter: "2"));

            label.FontSize = 13;
            label.VerticalTextAlignment = TextAlignment.Center;
            label.HorizontalTextAlignment = TextAlignment.End;
            label.Padding = new Thickness(0, 0, 5, 0);
            label.FontFamily = (string)FindStaticResource("FontLabelRegular");
            return label;
        }
    }
}
