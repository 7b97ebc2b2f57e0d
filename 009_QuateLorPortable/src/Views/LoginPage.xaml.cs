/*
 * Builds the login screen in code, binding its entries, options, language flags and links to
 * view-model properties and commands.
 */
using FFImageLoading.Svg.Forms;
using IntelliAbb.Xamarin.Controls;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views
{
    public partial class LoginPage : ContentPage
    {
        private StackLayout LayoutLogin;
        private LoginEntry UserEntry;
        private LoginEntry PasswordEntry;

        public LoginPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The links row shares LayoutLogin's visibility through a binding.
        /// </summary>
        private void InitializeComponent()
        {
            string Translate(string key) => (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
            object Resource(string key) => Application.Current.Resources[key];
            ImageSource Svg(string path) => (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString(path);
            TapGestureRecognizer Tap(string commandPath)
            {
                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
                return tap;
            }

            bool isTablet = Device.Idiom == TargetIdiom.Tablet;

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, false);
            NavigationPage.SetHasNavigationBar(this, false);
            SetValue(BackgroundImageProperty, Device.RuntimePlatform == Device.Android ? "splash_screen_bg" : null);

            var root = new AbsoluteLayout();

            var background = new Image
            {
                Aspect = Aspect.Fill,
                Source = Device.RuntimePlatform == Device.iOS ? ImageSource.FromFile("splash_screen_bg") : null
            };
            root.Children.Add(background, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                var logo = new Image
                {
                    Aspect = Aspect.AspectFit,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Source = "logo_fennevo",
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    WidthRequest = 120
                };
                double logoTop = Device.RuntimePlatform == Device.iOS ? 60 : 30;
                root.Children.Add(logo, new Rectangle(0.5, logoTop, 120, 120), AbsoluteLayoutFlags.XProportional);
            }

            var mainGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = 10 }
                }
            };

            LayoutLogin = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Fill,
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center,
                Margin = isTablet ? new Thickness(60, 0, 60, 0) : new Thickness(50, 0, 50, 0)
            };
            LayoutLogin.SetBinding(IsVisibleProperty, new Binding("IsShowLogin", BindingMode.OneWay));

            double fieldHeight = isTablet ? 40 : 30;
            var entryGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 20 },
                    new ColumnDefinition(),
                    new ColumnDefinition { Width = 30 }
                },
                RowDefinitions =
                {
                    new RowDefinition { Height = fieldHeight },
                    new RowDefinition { Height = 1 },
                    new RowDefinition { Height = fieldHeight },
                    new RowDefinition { Height = 1 }
                }
            };

            var textPadding = isTablet ? new Thickness(0, 10, 0, -5) : new Thickness(0, 10, 0, -10);

            var userIcon = new SvgCachedImage
            {
                HorizontalOptions = LayoutOptions.Start,
                Source = Svg("resource://QuateLor.Portable.Resources.Svg.icon_login_user.svg"),
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 20
            };
            entryGrid.Children.Add(userIcon, 0, 0);

            UserEntry = new LoginEntry
            {
                FontFamily = (string)Resource("FontFamilyRegular"),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Text,
                MaxLength = 10,
                Placeholder = Translate("UserName"),
                PlaceholderColor = Color.Gray,
                ReturnType = ReturnType.Next,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            UserEntry.SetBinding(Entry.TextProperty, "ClientCode");
            UserEntry.SetDynamicResource(Entry.TextColorProperty, "ColorFENNEVOBlue");
            UserEntry.SetValue(CustomEntry.TextPaddingProperty, textPadding);
            entryGrid.Children.Add(UserEntry, 1, 0);

            var userLine = new BoxView
            {
                Margin = new Thickness(0),
                HeightRequest = 1,
                Color = (Color)Resource("ColorFENNEVOBlue")
            };
            entryGrid.Children.Add(userLine, 0, 3, 1, 2);

            var passwordIcon = new SvgCachedImage
            {
                HorizontalOptions = LayoutOptions.Start,
                Source = Svg("resource://QuateLor.Portable.Resources.Svg.icon_login_password.svg"),
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 20
            };
            entryGrid.Children.Add(passwordIcon, 0, 2);

            PasswordEntry = new LoginEntry
            {
                FontFamily = (string)Resource("FontFamilyRegular"),
                FontSize = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Keyboard = Keyboard.Text,
                Placeholder = Translate("Password"),
                PlaceholderColor = Color.Gray,
                ReturnType = ReturnType.Go,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            PasswordEntry.SetBinding(Entry.IsPasswordProperty, "IsViewPass");
            PasswordEntry.SetBinding(Entry.TextProperty, "Password");
            PasswordEntry.SetDynamicResource(Entry.TextColorProperty, "ColorFENNEVOBlue");
            PasswordEntry.SetValue(CustomEntry.TextPaddingProperty, textPadding);
            entryGrid.Children.Add(PasswordEntry, 1, 2);

            var viewPassIcon = new SvgCachedImage
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Source = Svg("resource://QuateLor.Portable.Resources.Svg.icon_eye_view_private_blue.svg"),
                VerticalOptions = LayoutOptions.EndAndExpand,
                WidthRequest = 20
            };
            var passwordShownTrigger = new DataTrigger(typeof(SvgCachedImage)) { Binding = new Binding("IsViewPass"), Value = false };
            passwordShownTrigger.Setters.Add(new Setter
            {
                Property = FFImageLoading.Forms.CachedImage.SourceProperty,
                Value = Svg("resource://QuateLor.Portable.Resources.Svg.icon_eye_view_blue.svg")
            });
            viewPassIcon.Triggers.Add(passwordShownTrigger);
            var passwordHiddenTrigger = new DataTrigger(typeof(SvgCachedImage)) { Binding = new Binding("IsViewPass"), Value = true };
            passwordHiddenTrigger.Setters.Add(new Setter
            {
                Property = FFImageLoading.Forms.CachedImage.SourceProperty,
                Value = Svg("resource://QuateLor.Portable.Resources.Svg.icon_eye_view_private_blue.svg")
            });
            viewPassIcon.Triggers.Add(passwordHiddenTrigger);

            var viewPassLayout = new StackLayout { Children = { viewPassIcon } };
            viewPassLayout.GestureRecognizers.Add(Tap("ViewPassCommand"));
            entryGrid.Children.Add(viewPassLayout, 2, 2);

            var passwordLine = new BoxView
            {
                HeightRequest = 1,
                Color = (Color)Resource("ColorFENNEVOBlue")
            };
            entryGrid.Children.Add(passwordLine, 0, 3, 3, 4);

            LayoutLogin.Children.Add(entryGrid);

            var optionsLayout = new StackLayout
            {
                Margin = new Thickness(0, 20, 0, 30),
                Orientation = StackOrientation.Horizontal
            };

            var rememberCheckbox = new Checkbox
            {
                FillColor = Color.Transparent,
                HeightRequest = 20,
                OutlineWidth = isTablet ? 2f : 5f,
                Shape = Shape.Rectangle,
                WidthRequest = 20
            };
            rememberCheckbox.SetDynamicResource(Checkbox.CheckColorProperty, "ColorFENNEVOBlue");
            rememberCheckbox.SetDynamicResource(Checkbox.OutlineColorProperty, "ColorFENNEVOBlue");
            rememberCheckbox.SetBinding(Checkbox.IsCheckedProperty, "RememberLogin");
            optionsLayout.Children.Add(rememberCheckbox);

            var rememberLabel = new Label
            {
                FontSize = 16,
                Text = Translate("RememberAccount"),
                VerticalTextAlignment = TextAlignment.Center
            };
            rememberLabel.SetDynamicResource(StyleProperty, "FontLabelRegular");
            rememberLabel.SetDynamicResource(Label.TextColorProperty, "ColorFENNEVOBlue");
            rememberLabel.GestureRecognizers.Add(Tap("CheckRememberLoginCommand"));
            optionsLayout.Children.Add(rememberLabel);

            SvgCachedImage LanguageFlag(string source, string language)
            {
                var flag = new SvgCachedImage
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 15,
                    Source = Svg(source),
                    WidthRequest = 30
                };
                var selectedTrigger = new DataTrigger(typeof(SvgCachedImage)) { Binding = new Binding("Language"), Value = language };
                selectedTrigger.Setters.Add(new Setter { Property = IsVisibleProperty, Value = false });
                flag.Triggers.Add(selectedTrigger);
                var tap = Tap("ChangeLanguageCommand");
                tap.CommandParameter = language;
                flag.GestureRecognizers.Add(tap);
                return flag;
            }

            var languageLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal
            };
            languageLayout.Children.Add(LanguageFlag("resource://QuateLor.Portable.Resources.Svg.icon_flag_vi.svg", "1"));
            languageLayout.Children.Add(LanguageFlag("resource://QuateLor.Portable.Resources.Svg.icon_flag_en.svg", "2"));
            optionsLayout.Children.Add(languageLayout);

            LayoutLogin.Children.Add(optionsLayout);

            var loginButton = new Button
            {
                BackgroundColor = (Color)Resource("ColorPriceUp"),
                CornerRadius = 10,
                FontSize = (double)Resource("FontSizeMedium"),
                HorizontalOptions = LayoutOptions.Fill,
                Text = Translate("Login"),
                TextColor = Color.White
            };
            loginButton.SetBinding(Button.CommandProperty, "LoginCommand");
            LayoutLogin.Children.Add(loginButton);

            mainGrid.Children.Add(LayoutLogin, 0, 1);

            var activityIndicator = new ActivityIndicator
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                IsRunning = true,
                VerticalOptions = LayoutOptions.Center,
                Color = (Color)Resource("ColorFENNEVOBlue")
            };
            activityIndicator.SetBinding(IsVisibleProperty, "IsRunningActivity");
            mainGrid.Children.Add(activityIndicator, 0, 1);

            var linksLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Spacing = 0,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            linksLayout.SetBinding(IsVisibleProperty, new Binding("IsVisible", source: LayoutLogin));

            var forgotPasswordSpan = new Span { Text = Translate("ForgotPassword") };
            forgotPasswordSpan.GestureRecognizers.Add(Tap("ForgotPasswordClickedCommand"));
            var helpSpan = new Span { Text = Translate("Help") };
            helpSpan.GestureRecognizers.Add(Tap("HelpClickedCommand"));

            var supportLabel = new Label
            {
                BackgroundColor = Color.Transparent,
                FontFamily = (string)Resource("FontFamilyRegular"),
                FontSize = 12,
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        forgotPasswordSpan,
                        new Span { Text = "   |   " },
                        helpSpan
                    }
                }
            };
            linksLayout.Children.Add(supportLabel);

            var registerLabel = new Label
            {
                HeightRequest = 25,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                FormattedText = new FormattedString
                {
                    Spans =
                    {
                        new Span
                        {
                            FontFamily = (string)Resource("FontFamilyRegular"),
                            FontSize = 12,
                            Text = Translate("DontHaveAccount")
                        },
                        new Span
                        {
                            FontFamily = (string)Resource("FontFamilyRegular"),
                            FontSize = 12,
                            Text = " "
                        },
                        new Span
                        {
                            FontFamily = (string)Resource("FontHelvItalic"),
                            FontSize = 12,
                            Text = Translate("Register"),
                            TextDecorations = TextDecorations.Underline
                        }
                    }
                }
            };
            registerLabel.GestureRecognizers.Add(Tap("RegisterClickedCommand"));
            linksLayout.Children.Add(registerLabel);

            mainGrid.Children.Add(linksLayout, 0, 2);

            root.Children.Add(mainGrid, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            Content = root;
        }
    }
}
