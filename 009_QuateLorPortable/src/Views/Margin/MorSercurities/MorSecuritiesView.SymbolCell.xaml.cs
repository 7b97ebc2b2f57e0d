/*
 * Builds a tappable symbol cell as a StackLayout holding one Label, looking up its font family and
 * size first up this view's element tree and then in the application's resources. Tapping the cell
 * runs the view model's select command with the row's own data.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
        public partial class MorSecuritiesView : ContentView
        {
                private object LoadDataTemplate(object[] parentValues)
                {
                        var root = new StackLayout {
                                StyleId = "Layout1",
                                Margin = new Thickness(2)
                        };

                        var tapGesture = new TapGestureRecognizer();
                        // The source is this view, not the row, so every cell calls the single
                        // SelectCommand on the view's BindingContext.
                        tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectCommand", source: this));
                        // Binding to root's BindingContext passes the item this cell shows as the
                        // command parameter.
                        tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("BindingContext", source: root));
                        root.GestureRecognizers.Add(tapGesture);

                        // A resource stored under either key with another type makes the cast
                        // throw.
                        var label = new Label {
                                FontFamily = (string)FindResource("FontFamilyRegular"),
                                FontSize = (double)FindResource("FontSizeMedium"),
                                HorizontalOptions = LayoutOptions.CenterAndExpand,
                                VerticalOptions = LayoutOptions.CenterAndExpand
                        };
                        label.SetBinding(Label.TextProperty, "Mor_Stock_Asecabb", BindingMode.TwoWay);
                        label.SetBinding(Label.TextColorProperty, "ColorFailSuccess");
                        root.Children.Add(label);

                        return root;
                }

                private object FindResource(string key)
                {
                        // The nearest ancestor whose Resources holds the key wins over any farther
                        // ones.
                        for (Element element = this; element != null; element = element.Parent)
                        {
                                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                                        return value;
                        }
                        // This indexer throws if the application resources lack the key too.
                        return Application.Current.Resources[key];
                }
        }
}
