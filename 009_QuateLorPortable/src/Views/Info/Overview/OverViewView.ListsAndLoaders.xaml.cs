using System.ComponentModel;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.Info.Overview;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Overview
{
    /// <summary>
    /// The rest of the overview: its constructor, the named lists, the template loaders that
    /// InitializeComponent hands to the lists, and the handlers it attaches.
    /// </summary>
    public partial class OverViewView : ContentView
    {
        private SfListView ListViewIndexes;
        private SfListView WatchlistListView;

        public OverViewView()
        {
            InitializeComponent();
            // The row templates find the lists by name, as in a view loaded from XAML.
            var names = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, names);
            ((Xamarin.Forms.Internals.INameScope)names).RegisterName(nameof(ListViewIndexes), ListViewIndexes);
            ((Xamarin.Forms.Internals.INameScope)names).RegisterName(nameof(WatchlistListView), WatchlistListView);
        }

        /// <summary>
        /// A dropped row is saved in its new place through the view model, which then moves it in
        /// the list.
        /// </summary>
        private async void WatchlistListView_OnItemDragging(object sender, ItemDraggingEventArgs e)
        {
            if (e.Action == DragAction.Drop && e.ItemData is StockPriceMW stock && BindingContext is OverviewPageViewModel viewModel)
            {
                await viewModel.MoveTo(stock.StockCode, e.NewIndex, e.OldIndex);
            }
        }

        /// <summary>A changed value of the index strip flashes its label.</summary>
        private void IndexValue_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
                BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "#4D4D4D", 1);
        }

        private void Change_OnPropertyChanged(object sender, PropertyChangedEventArgs e) => IndexValue_OnPropertyChanged(sender, e);

        private void ChangePercent_OnPropertyChanged(object sender, PropertyChangedEventArgs e) => IndexValue_OnPropertyChanged(sender, e);

        private void TotalValue_OnPropertyChanged(object sender, PropertyChangedEventArgs e) => IndexValue_OnPropertyChanged(sender, e);

        /// <summary>
        /// One index of the strip; the row is built by the view's LoadDataTemplate.
        /// </summary>
        private sealed class IndexItemTemplateLoader
        {
            internal object[] parentValues;
            internal OverViewView root;

            internal object LoadDataTemplate()
            {
                return root.LoadDataTemplate();
            }
        }

        /// <summary>
        /// The arrow after the index strip that opens the indexes list.
        /// </summary>
        private sealed class IndexFooterTemplateLoader
        {
            internal object[] parentValues;
            internal OverViewView root;

            internal object LoadDataTemplate()
            {
                var tap = new TapGestureRecognizer();
                tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.IndexDetailCommand", source: root.ListViewIndexes));
                var arrow = new FFImageLoading.Svg.Forms.SvgCachedImage
                {
                    StyleId = "IndexesDetail",
                    Aspect = Aspect.AspectFit,
                    Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_arrow_right_gray.svg"),
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 20d
                };
                arrow.GestureRecognizers.Add(tap);
                return new ViewCell { View = arrow };
            }
        }

        /// <summary>
        /// The column captions above the watchlist, built by the view's LoadHeaderTemplate.
        /// </summary>
        private sealed class WatchlistHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal OverViewView root;

            internal object LoadDataTemplate()
            {
                return root.LoadHeaderTemplate;
            }
        }

        private sealed partial class WatchlistItemTemplate
        {
            internal object[] parentValues;
            internal OverViewView root;
        }

        /// <summary>
        /// What a swipe on a watchlist row reveals: deleting the code from the watchlist.
        /// </summary>
        private sealed class WatchlistSwipeTemplateLoader
        {
            internal object[] parentValues;
            internal OverViewView root;

            internal object LoadDataTemplate()
            {
                var deleteTap = new TapGestureRecognizer();
                deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeleteCommand", source: root.WatchlistListView));
                deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                var deleteLabel = new Label
                {
                    TextColor = Color.White,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    Text = (string)((IMarkupExtension)new TranslateExtension { Text = "Delete1" }).ProvideValue(null)
                };
                var grid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                grid.SetDynamicResource(VisualElement.BackgroundColorProperty, "ColorFENNEVORed");
                grid.GestureRecognizers.Add(deleteTap);
                grid.Children.Add(deleteLabel);
                return grid;
            }
        }
    }
}
