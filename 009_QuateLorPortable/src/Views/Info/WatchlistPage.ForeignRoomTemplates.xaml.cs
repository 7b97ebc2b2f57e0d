namespace QuateLor.Portable.Views.Info {
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Xaml;
    using global::QuateLor.Portable.Helpers;

    public partial class WatchlistPage : global::Xamarin.Forms.ContentPage {

        private static string Translate(string text) {
            TranslateExtension translateExtension = new TranslateExtension();
            translateExtension.Text = text;
            return (string)((IMarkupExtension)translateExtension).ProvideValue(null);
        }

        private sealed partial class ForeignBuyQttyHeaderTemplate {
            internal object LoadDataTemplate() {
                StackLayout stackLayout = new StackLayout();
                stackLayout.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorWatchlistHeader");
                stackLayout.Orientation = StackOrientation.Vertical;
                stackLayout.Spacing = 0;
                stackLayout.VerticalOptions = LayoutOptions.FillAndExpand;

                Label label = new Label();
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.Text = Translate("ForeignBuy");
                stackLayout.Children.Add(label);

                Label label1 = new Label();
                label1.HorizontalTextAlignment = TextAlignment.Center;
                label1.Text = Translate("ForeignSell");
                stackLayout.Children.Add(label1);

                return stackLayout;
            }
        }

        private sealed class ForeignBuyQttyCellTemplate {
            internal object[] parentValues;
            internal WatchlistPage root;

            public ForeignBuyQttyCellTemplate() {
            }

            internal object LoadDataTemplate() {
                StackLayout stackLayout = new StackLayout();
                stackLayout.Padding = new Thickness(4, 0, 4, 0);
                stackLayout.SetBinding(VisualElement.BackgroundColorProperty, "ColorForeignBuyQttyBg");
                stackLayout.Orientation = StackOrientation.Vertical;
                stackLayout.Spacing = 0;
                stackLayout.VerticalOptions = LayoutOptions.Center;

                Label label = new Label();
                label.SetBinding(Label.TextProperty, "ForeignBuyQtty");
                stackLayout.Children.Add(label);

                Label label1 = new Label();
                label1.SetBinding(Label.TextProperty, "ForeignSellQtty");
                stackLayout.Children.Add(label1);

                return stackLayout;
            }
        }

        private sealed class RoomHeaderTemplate {
            internal object[] parentValues;
            internal WatchlistPage root;

            public RoomHeaderTemplate() {
            }

            internal object LoadDataTemplate() {
                Label label = new Label();
                label.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorWatchlistHeader");
                label.HorizontalTextAlignment = TextAlignment.Center;
                label.Text = Translate("RemainingForeignRoom1");
                return label;
            }
        }

        private sealed class RoomCellTemplate {
            internal object[] parentValues;
            internal WatchlistPage root;

            public RoomCellTemplate() {
            }

            internal object LoadDataTemplate() {
                Label rowItemTemplate = new Label();
                rowItemTemplate.SetBinding(VisualElement.BackgroundColorProperty, "ColorRoomBg");
                rowItemTemplate.HorizontalTextAlignment = TextAlignment.Center;
                rowItemTemplate.SetBinding(Label.TextProperty, "Room");
                return rowItemTemplate;
            }
        }
    }
}
