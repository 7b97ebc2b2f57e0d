/*
 * Builds the menu view's list rows and hotline popup content in code when the view is constructed.
 * The popup content is a white one-row grid with a large red label bound to
 * ContactCenter.ContactNumber. Tapping the label runs the bound CallCenterCommand with a fixed
 * string parameter. The label's font is looked up by key, first in this view's resources and then
 * in the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Home
{
    public partial class MenuView : ContentView
    {
        public MenuView()
        {
            InitializeComponent();
            // The rows and the hotline popup's content are built in code (LoadDataTemplate,
            // CreateContactCenterTemplate), for the view model's MenuItem rows.
            ListMenu.ItemTemplate = LoadDataTemplate();
            // Both assignments must follow InitializeComponent, which creates ListMenu and popup.
            popup.PopupView.ContentTemplate = CreateContactCenterTemplate();
        }

        private DataTemplate CreateContactCenterTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Padding = new Thickness(10, 0, 7, 10),
                    BackgroundColor = Color.White
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                // FindResource returns null for a missing key, and a non-string value also becomes
                // null through "as", leaving FontFamily unset.
                var contactLabel = new Label
                {
                    BackgroundColor = Color.White,
                    FontFamily = FindResource("FontHelvBold") as string,
                    FontSize = 35,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    TextColor = Color.FromRgb(255, 70, 70),
                    VerticalOptions = LayoutOptions.CenterAndExpand
                };
                Grid.SetRow(contactLabel, 0);
                contactLabel.SetBinding(Label.TextProperty, "ContactCenter.ContactNumber");

                var callTap = new TapGestureRecognizer { CommandParameter = "FENNEVO" };
                // The command is bound rather than assigned, so it follows the popup content's
                // BindingContext.
                callTap.SetBinding(TapGestureRecognizer.CommandProperty, "CallCenterCommand");
                contactLabel.GestureRecognizers.Add(callTap);

                grid.Children.Add(contactLabel);
                return grid;
            });
        }

        /// <summary>
        /// Searches the view's own dictionary first, so a local key overrides an application-wide
        /// one. Returns null when neither dictionary has the key or no Application exists.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
