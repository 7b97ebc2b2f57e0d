/*
 * Builds the page in code: a reload banner shown while IsLossDataStock is true, above a swipeable
 * two-tab view whose HSX and HNX lists get header and item templates from loader objects. Static
 * helpers supply app resources, translations and platform sizes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Helpers;
using Prism.Common;
using Syncfusion.ListView.XForms;
using SelectionMode = Syncfusion.ListView.XForms.SelectionMode;
using Syncfusion.XForms.TabView;

namespace QuateLor.Portable.Views.Indexes
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class IndexesPage : ContentPage
    {
        private void InitializeComponent()
        {
            NavigationPage.SetHasBackButton(this, true);
            NavigationPage.SetHasNavigationBar(this, true);

            var titleLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontFamily = StaticResource<string>("FontFamilyRegular"),
                FontSize = 18d,
                HorizontalOptions = LayoutOptions.Start,
                MaxLines = 1,
                Text = Translate("MarketOverview"),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center
            };
            NavigationPage.SetTitleView(this, new ContentView
            {
                BackgroundColor = Color.Transparent,
                Content = titleLabel
            });

            var rootLayout = new StackLayout();

            var lossDataLabel = new Label
            {
                Margin = new Thickness(0d),
                Padding = new Thickness(0d, 5d),
                BackgroundColor = Color.FromHex("#E6E6E6"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span
                        {
                            FontSize = 12d,
                            Text = Translate("1111193"),
                            TextColor = Color.Red
                        },
                        new Span
                        {
                            Text = "  "
                        },
                        new Span
                        {
                            FontFamily = "FontAwesomeSolid",
                            FontSize = 15d,
                            Text = "\uF2F1",
                            TextColor = StaticResource<Color>("ColorFENNEVOBlue")
                        }
                    }
                }
            };
            lossDataLabel.SetBinding(VisualElement.IsVisibleProperty, "IsLossDataStock");
            var reloadTap = new TapGestureRecognizer();
            reloadTap.SetBinding(TapGestureRecognizer.CommandProperty, "ReloadDataCommand");
            lossDataLabel.GestureRecognizers.Add(reloadTap);
            rootLayout.Children.Add(lossDataLabel);

            var tabView = new SfTabView
            {
                BackgroundColor = Color.White,
                EnableSwiping = true,
                VisibleHeaderCount = 2,
                SelectionIndicatorSettings = new SelectionIndicatorSettings
                {
                    Position = SelectionIndicatorPosition.Bottom,
                    StrokeThickness = 2d,
                    Color = StaticResource<Color>("ColorFENNEVOBlue")
                }
            };
            tabView.SetBinding(SfTabView.SelectedIndexProperty, "SelectPage", BindingMode.TwoWay);

            var hsxTab = new SfTabItem
            {
                Title = "HSX",
                SelectionColor = StaticResource<Color>("ColorFENNEVOBlue"),
                TitleFontColor = StaticResource<Color>("ColorTextNews"),
                TitleFontFamily = StaticResource<string>("SfFontHelvBold"),
                TitleFontSize = ForPlatform(15d, 15d)
            };

            HSXListView = new SfListView
            {
                StyleId = "HSXListView",
                BackgroundColor = Color.White,
                HeaderSize = 40d,
                SelectionBackgroundColor = Color.White,
                ItemSize = ForPlatform(45d, 50d)
            };
            HSXListView.SetBinding(SfListView.ItemsSourceProperty, "HsxData", BindingMode.OneWay);

            var hsxHeaderTemplate = new DataTemplate();
            ((IDataTemplate)hsxHeaderTemplate).LoadTemplate = new HsxHeaderTemplateLoader
            {
                parentValues = new object[] { hsxHeaderTemplate, HSXListView, hsxTab, tabView, rootLayout, this },
                root = this
            }.LoadDataTemplate;
            HSXListView.HeaderTemplate = hsxHeaderTemplate;

            var hsxItemTemplate = new DataTemplate();
            ((IDataTemplate)hsxItemTemplate).LoadTemplate = new HsxItemTemplateLoader
            {
                parentValues = new object[] { hsxItemTemplate, HSXListView, hsxTab, tabView, rootLayout, this },
                root = this
            }.LoadDataTemplate;
            HSXListView.ItemTemplate = hsxItemTemplate;

            hsxTab.Content = HSXListView;
            tabView.Items.Add(hsxTab);

            var hnxTab = new SfTabItem
            {
                Title = "HNX",
                SelectionColor = StaticResource<Color>("ColorFENNEVOBlue"),
                TitleFontColor = StaticResource<Color>("ColorTextNews"),
                TitleFontFamily = StaticResource<string>("SfFontHelvBold"),
                TitleFontSize = ForPlatform(15d, 15d)
            };

            HNXListView = new SfListView
            {
                StyleId = "HNXListView",
                BackgroundColor = Color.White,
                HeaderSize = 40d,
                ItemSpacing = new Thickness(0d),
                SelectionBackgroundColor = Color.White,
                SelectionMode = SelectionMode.None,
                ItemSize = ForPlatform(45d, 50d)
            };
            HNXListView.SetBinding(SfListView.ItemsSourceProperty, "HnxData");
            HNXListView.SetBinding(SfListView.SelectedItemProperty, "IndexCode");

            var hnxHeaderTemplate = new DataTemplate();
            ((IDataTemplate)hnxHeaderTemplate).LoadTemplate = new HnxHeaderTemplateLoader
            {
                parentValues = new object[] { hnxHeaderTemplate, HNXListView, hnxTab, tabView, rootLayout, this },
                root = this
            }.LoadDataTemplate;
            HNXListView.HeaderTemplate = hnxHeaderTemplate;

            var hnxItemTemplate = new DataTemplate();
            ((IDataTemplate)hnxItemTemplate).LoadTemplate = new HnxItemTemplateLoader
            {
                parentValues = new object[] { hnxItemTemplate, HNXListView, hnxTab, tabView, rootLayout, this },
                root = this
            }.LoadDataTemplate;
            HNXListView.ItemTemplate = hnxItemTemplate;

            hnxTab.Content = HNXListView;
            tabView.Items.Add(hnxTab);

            rootLayout.Children.Add(tabView);
            Content = rootLayout;
        }

        private static T StaticResource<T>(string key)
        {
            // The cast throws if the resource holds another type.
            return (T)Application.Current.Resources[key];
        }

        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        private static double ForPlatform(double android, double iOS)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    return android;
                case Device.iOS:
                    return iOS;
                default:
                    // On any other platform the result is 0, so item heights and tab font sizes
                    // set through this become zero.
                    return default(double);
            }
        }
    }
}
