/*
 * Builds the template for the contract-number header: a full-size StackLayout holding one centred,
 * translated Label. Font and colour come from FindStaticResource, which looks in this view's
 * resources first and then the application's.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Margin {
    public partial class RenewView : ContentView {

        private DataTemplate CreateTitleTemplate() {
            // The factory runs each time the template is instantiated, so every header gets its
            // own layout and label.
            return new DataTemplate(() => {
                StackLayout titleLayout = new StackLayout();
                Label title = new Label();
                // A fresh name scope per instance keeps the "TitleLayout" and "Title" names from
                // clashing between instances.
                INameScope nameScope = new NameScope(); NameScope.SetNameScope(titleLayout, nameScope); nameScope.RegisterName("TitleLayout", titleLayout);
                if (titleLayout.StyleId == null) titleLayout.StyleId = "TitleLayout";
                nameScope.RegisterName("Title", title);
                if (title.StyleId == null) title.StyleId = "Title";
                titleLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
                titleLayout.VerticalOptions = LayoutOptions.FillAndExpand;
                title.FontFamily = (string)FindStaticResource("FontFamilyRegular");
                title.FontSize = 15;
                title.HorizontalOptions = LayoutOptions.CenterAndExpand;
                title.HorizontalTextAlignment = TextAlignment.End;
                // The translation is resolved once, at instantiation, rather than bound.
                title.Text = (string)((IMarkupExtension)new TranslateExtension {
                    Text = "CONTRACTNUMBER"
                }).ProvideValue(null);
                title.TextColor = (Color)FindStaticResource("ColorFENNEVOBlue");
                title.VerticalOptions = LayoutOptions.CenterAndExpand;
                titleLayout.Children.Add(title);
                return titleLayout;
            });
        }

        private object FindStaticResource(string key) {
            // View-level resources take precedence over application-level ones with the same key.
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // A missing key throws instead of returning null.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
