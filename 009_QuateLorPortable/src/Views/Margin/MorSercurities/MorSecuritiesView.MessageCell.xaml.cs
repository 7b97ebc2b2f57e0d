/*
 * Builds, in code, a white row layout, 250 units wide with a 1-unit margin, holding one label
 * whose text and text colour come from bindings. Padding differs per platform. The layout is
 * returned as a plain object.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
    public partial class MorSecuritiesView : ContentView
    {
        private sealed partial class MessageItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var srp = new StackLayout
                {
                    WidthRequest = 250,
                };
                srp.SetValue(StackLayout.MarginProperty, new Thickness(1));
                srp.SetValue(StackLayout.BackgroundColorProperty, Color.White);
                srp.SetValue(StackLayout.HorizontalOptionsProperty, LayoutOptions.FillAndExpand);
                srp.SetValue(StackLayout.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
                // Thickness strings read left, top, right, bottom: iOS gets 20 sideways and 5
                // vertically, Android 15 and 1; casting to Thickness picks the entry for the
                // running platform.
                srp.SetValue(StackLayout.PaddingProperty, (Thickness)new OnPlatform<Thickness>
                {
                    Platforms =
                    {
                        new On { Platform = new List<string> { "iOS" }, Value = "20,5,20,5" },
                        new On { Platform = new List<string> { "Android" }, Value = "15,1,15,1" }
                    }
                });
                var lbr = new Label
                {
                    FontSize = Convert.ToDouble("15"),
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // A dynamic resource lets the font follow later changes to the FontFamilyRegular
                // resource.
                lbr.SetDynamicResource(Label.FontFamilyProperty, "FontFamilyRegular");
                // The label inherits the layout's BindingContext, so Message and ColorFailSuccess
                // are read from whatever object is bound to the returned layout.
                lbr.SetBinding(Label.TextProperty, "Message");
                lbr.SetBinding(Label.TextColorProperty, "ColorFailSuccess");
                srp.Children.Add(lbr);
                return srp;
            }
        }
    }
}
