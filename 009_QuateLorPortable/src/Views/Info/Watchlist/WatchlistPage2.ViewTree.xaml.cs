using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    /// <summary>
    /// The older board's view tree: the index strip, the header row and the price rows in a
    /// horizontal scroll, and the option popup of a row. The row templates are the parts' template
    /// classes.
    /// </summary>
    public partial class WatchlistPage2 : ContentPage
    {
        private SfListView ListViewIndexes;
        private AbsoluteLayout HeaderAbsoluteLayout;
        private CustomScrollView CustomScrollView;
        private ListViewCustom ContentListView;
        private StackLayout OptionItemPopup;
        private Label lbRightExercise;

        private void InitializeComponent()
        {
            var names = new NameScope();
            NameScope.SetNameScope(this, names);

            ListViewIndexes = new SfListView
            {
                StyleId = "ListViewIndexes",
                Orientation = Syncfusion.ListView.XForms.Orientation.Horizontal,
                ItemSize = 230,
                HeightRequest = 50,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None,
                ItemTemplate = new DataTemplate(new IndexItemTemplate { root = this }.LoadDataTemplate),
                FooterTemplate = CreateIndexDetailTemplate()
            };
            ListViewIndexes.SetBinding(SfListView.ItemsSourceProperty, new Binding("IndexWatchList"));
            ((INameScope)names).RegisterName(nameof(ListViewIndexes), ListViewIndexes);

            HeaderAbsoluteLayout = new AbsoluteLayout { StyleId = "HeaderAbsoluteLayout", HeightRequest = 40 };
            HeaderAbsoluteLayout.Children.Add(new Label { Text = Translate("Symbol1"), TextColor = Color.White });

            ContentListView = new ListViewCustom
            {
                StyleId = "ContentListView",
                HasUnevenRows = false,
                RowHeight = 43,
                SeparatorVisibility = SeparatorVisibility.None,
                ItemTemplate = new DataTemplate(new WatchlistItemTemplate { parentValues = new object[] { this }, root = this }.LoadDataTemplate)
            };
            ContentListView.SetBinding(ListView.ItemsSourceProperty, new Binding("StockWatchList"));
            ContentListView.ItemAppearing += ContentListView_OnItemAppearing;
            ContentListView.PropertyChanged += ContentListView_OnPropertyChanged;
            ContentListView.ItemSelected += ContentListView_OnItemSelected;

            CustomScrollView = new CustomScrollView
            {
                StyleId = "CustomScrollView",
                Orientation = ScrollOrientation.Horizontal,
                Content = new StackLayout { Spacing = 0, Children = { HeaderAbsoluteLayout, ContentListView } }
            };
            CustomScrollView.PropertyChanged += ContentScrollView_OnPropertyChanged;
            CustomScrollView.Scrolled += ScrollView_OnScrolled;

            lbRightExercise = new Label { StyleId = "lbRightExercise", Text = Translate("RIGHTINFOMATION"), IsVisible = false };
            lbRightExercise.GestureRecognizers.Add(Tap("RighExerciseCommand", null));
            var title = new Label { FontAttributes = FontAttributes.Bold };
            title.SetBinding(Label.TextProperty, new Binding("TitlePopupSelectItem"));
            OptionItemPopup = new StackLayout
            {
                StyleId = "OptionItemPopup",
                IsVisible = false,
                BackgroundColor = Color.White,
                Padding = new Thickness(10),
                Children =
                {
                    title,
                    lbRightExercise,
                    Option("VIEWDETAIL", "0"),
                    Option("Delete2", "1"),
                    Option("Buy", "2"),
                    Option("Sell", "3")
                }
            };

            var content = new Grid { RowSpacing = 0 };
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            content.Children.Add(ListViewIndexes, 0, 0);
            content.Children.Add(CustomScrollView, 0, 1);
            content.Children.Add(OptionItemPopup, 0, 1);
            Content = content;
        }

        private static string Translate(string key)
        {
            return (string)((IMarkupExtension)new TranslateExtension { Text = key }).ProvideValue(null);
        }

        private static TapGestureRecognizer Tap(string command, string parameter)
        {
            var tap = new TapGestureRecognizer { CommandParameter = parameter };
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(command));
            return tap;
        }

        /// <summary>One line of the option popup, running OptionItemCommand with its number.</summary>
        private Label Option(string key, string parameter)
        {
            var label = new Label { Text = Translate(key) };
            label.GestureRecognizers.Add(Tap("OptionItemCommand", parameter));
            return label;
        }

        private sealed partial class IndexItemTemplate
        {
            internal WatchlistPage2 root;
        }

        private sealed partial class WatchlistItemTemplate
        {
            internal object[] parentValues;
            internal WatchlistPage2 root;
        }
    }
}
