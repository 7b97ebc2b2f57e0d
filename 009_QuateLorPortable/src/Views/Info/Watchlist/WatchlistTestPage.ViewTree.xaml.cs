using QuateLor.Portable.Controls;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Watchlist
{
    /// <summary>
    /// The test board's view tree: the index strip, then the header and the price rows in a
    /// horizontal scroll.
    /// </summary>
    public partial class WatchlistTestPage : ContentPage
    {
        private SfListView ListViewIndexes;
        private AbsoluteLayout HeaderAbsoluteLayout;
        private ListViewCustom ContentListView;

        private void InitializeComponent()
        {
            ListViewIndexes = new SfListView
            {
                StyleId = "ListViewIndexes",
                Orientation = Syncfusion.ListView.XForms.Orientation.Horizontal,
                ItemSize = 230,
                HeightRequest = 50,
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None,
                FooterTemplate = new DataTemplate(new IndexDetailTemplateLoader { parentValues = new object[] { this }, root = this }.LoadDataTemplate)
            };
            ListViewIndexes.SetBinding(SfListView.ItemsSourceProperty, new Binding("IndexWatchList"));

            HeaderAbsoluteLayout = new AbsoluteLayout { StyleId = "HeaderAbsoluteLayout", HeightRequest = 40 };

            ContentListView = new ListViewCustom
            {
                StyleId = "ContentListView",
                RowHeight = 43,
                SeparatorVisibility = SeparatorVisibility.None,
                ItemTemplate = new DataTemplate(CreateStockItemCell)
            };
            ContentListView.SetBinding(ListView.ItemsSourceProperty, new Binding("StockWatchList"));
            ContentListView.ItemAppearing += ContentListView_OnItemAppearing;
            ContentListView.PropertyChanged += ContentListView_OnPropertyChanged;

            var scrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                Content = new StackLayout { Spacing = 0, Children = { HeaderAbsoluteLayout, ContentListView } }
            };
            scrollView.PropertyChanged += ContentScrollView_OnPropertyChanged;

            var content = new Grid { RowSpacing = 0 };
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            content.Children.Add(ListViewIndexes, 0, 0);
            content.Children.Add(scrollView, 0, 1);
            Content = content;
        }
    }
}
