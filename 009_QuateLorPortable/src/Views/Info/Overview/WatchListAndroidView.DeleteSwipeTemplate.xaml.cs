/*
 * Builds, in code, the cell shown behind a swiped watchlist row. It is a red full-size grid
 * holding a centred, translated delete label, and tapping it runs the list's delete command with
 * the row's item. Font size and family come from a lookup that checks this view's resources first
 * and then the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Views.Info.Overview {

    public partial class WatchListAndroidView : ContentView {

        private object LoadDeleteTemplate() {
            var deleteTap = new TapGestureRecognizer();
            // The command is read from the list view's binding context, because each row's own
            // context is its item; the "." binding then passes that item as the parameter.
            deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteCommand", source: ListViewWatchlist));
            deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var deleteLabel = new Label {
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.Transparent,
                FontSize = (double)FindResource("FontSizeMedium"),
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Delete1" }).ProvideValue(null),
                FontFamily = (string)FindResource("FontFamilyLight")
            };
            Grid.SetColumn(deleteLabel, 0);
            Grid.SetRow(deleteLabel, 0);

            var innerGrid = new Grid();
            innerGrid.Children.Add(deleteLabel);

            var outerGrid = new Grid {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // A dynamic resource, so the background follows later changes to that key.
            outerGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorFENNEVORed");
            outerGrid.GestureRecognizers.Add(deleteTap);
            outerGrid.Children.Add(innerGrid);

            return new ViewCell { View = outerGrid };
        }

        private object FindResource(string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // Reached when neither dictionary holds the key, so font-size lookups need their key
            // defined.
            return null;
        }
    }
}
