/*
 * Builds the notice banner for this conditional order view. After the XAML is loaded, the
 * constructor turns a DataTemplate into a Label and puts it in the Notice element. The label shows
 * two translated texts joined by a colon, with the first part in bold.
 */
using System;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Views.Order;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.ConditionalOrder
{
    public partial class PlaceConditionalView : ContentView
    {
        public PlaceConditionalView()
        {
            // This must run before Notice is used, because the XAML loader is what assigns that
            // element.
            InitializeComponent();
            // CreateContent runs the template factory once and returns an object, so it is cast to
            // View.
            Notice.Content = (View)CreateNoticeTemplate().CreateContent();
        }

        private DataTemplate CreateNoticeTemplate()
        {
            return new DataTemplate(() =>
            {
                var formattedText = new FormattedString();
                // The spans build the text as bold text, then ": ", then plain text, all at size
                // 13.
                formattedText.Spans.Add(new Span
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 13,
                    Text = Translate("1111213")
                });
                formattedText.Spans.Add(new Span
                {
                    FontSize = 13,
                    Text = ": "
                });
                formattedText.Spans.Add(new Span
                {
                    FontSize = 13,
                    Text = Translate("1111229")
                });

                // Opacity 0.6 applies to the whole label, text included, over its black
                // background.
                return new Label
                {
                    BackgroundColor = new Color(0d, 0d, 0d, 1d),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.Center,
                    MaxLines = 6,
                    Opacity = 0.6,
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    VerticalTextAlignment = TextAlignment.Center,
                    FormattedText = formattedText
                };
            });
        }

        private static string Translate(string key)
        {
            // The markup extension is used from code, with no service provider, and its result is
            // cast to string.
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }
    }
}
