/*
 * Builds a five-row grid with a tap-to-reload notice, a horizontal index list, a watchlist header
 * with three command icons, and a pull-to-refresh watchlist, all bound to an autowired view model.
 */
using System;
using QuateLor.Portable.Controls;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Prism.Mvvm;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Overview {
    [XamlCompilation ( XamlCompilationOptions.Compile )]
    public partial class OverViewView: ContentView {

        /// <summary>
        /// The refresh view and the load view share row 4, so the load view, added later, draws
        /// over the watchlist while IsVisibleData is true.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute ( "Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0" )]
        private void InitializeComponent() {
            var container = new global::Xamarin.Forms.Grid();
            container.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
            container.SetValue(global::Xamarin.Forms.Grid.RowSpacingProperty, 0.0);
            container.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            {
                var rowdefinitionSource = new global::Xamarin.Forms.RowDefinition();
                rowdefinitionSource.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto"));
                container.RowDefinitions.Add(rowdefinitionSource);
                var rowdefinitionSource1 = new global::Xamarin.Forms.RowDefinition();
                rowdefinitionSource1.Height = (global::Xamarin.Forms.GridLength)new global::Xamarin.Forms.OnPlatform<global::Xamarin.Forms.GridLength> { iOS = new global::Xamarin.Forms.GridLength(93), Android = new global::Xamarin.Forms.GridLength(108) };
                container.RowDefinitions.Add(rowdefinitionSource1);
                var rowdefinitionSource2 = new global::Xamarin.Forms.RowDefinition();
                rowdefinitionSource2.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("4.5"));
                container.RowDefinitions.Add(rowdefinitionSource2);
                var rowdefinitionSource3 = new global::Xamarin.Forms.RowDefinition();
                rowdefinitionSource3.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("auto"));
                container.RowDefinitions.Add(rowdefinitionSource3);
                var rowdefinitionSource4 = new global::Xamarin.Forms.RowDefinition();
                rowdefinitionSource4.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
                container.RowDefinitions.Add(rowdefinitionSource4);
            }

            var lossDataLabel = new global::Xamarin.Forms.Label();
            lossDataLabel.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            lossDataLabel.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(left: 0, top: 0, right: 0, bottom: 0));
            lossDataLabel.SetValue(global::Xamarin.Forms.Label.PaddingProperty, new global::Xamarin.Forms.Thickness(left: 0.5, top: 0.5, right: 0.5, bottom: 0.5));
            lossDataLabel.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.FromRgb(230, 230, 230));
            lossDataLabel.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            lossDataLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, global::Xamarin.Forms.TextAlignment.Center);
            lossDataLabel.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsLossDataStock"));
            lossDataLabel.SetValue(global::Xamarin.Forms.Label.LineBreakModeProperty, global::Xamarin.Forms.LineBreakMode.WordWrap);
            lossDataLabel.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            lossDataLabel.SetValue(global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, global::Xamarin.Forms.TextAlignment.Center);
            {
                var spanSource = new global::Xamarin.Forms.FormattedString();
                {
                    var span = new global::Xamarin.Forms.Span();
                    span.SetValue(global::Xamarin.Forms.Span.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("12"));
                    span.Text = (string)((global::Xamarin.Forms.Xaml.IMarkupExtension)new global::QuateLor.Portable.Helpers.TranslateExtension { Text = "1111193" }).ProvideValue(null);
                    span.TextColor = Xamarin.Forms.Color.Red;
                    spanSource.Spans.Add(span);
                    var span1 = new global::Xamarin.Forms.Span();
                    span1.SetValue(global::Xamarin.Forms.Span.TextProperty, "  ");
                    spanSource.Spans.Add(span1);
                    var span2 = new global::Xamarin.Forms.Span();
                    span2.SetValue(global::Xamarin.Forms.Span.FontFamilyProperty, "FontAwesomeSolid");
                    span2.SetValue(global::Xamarin.Forms.Span.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("15"));
                    span2.SetValue(global::Xamarin.Forms.Span.TextProperty, "\uF2F1");
                    span2.TextColor = (global::Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["ColorFENNEVOBlue"];
                    spanSource.Spans.Add(span2);
                }
                lossDataLabel.SetValue(global::Xamarin.Forms.Label.FormattedTextProperty, spanSource);
            }
            var reloadTapGesture = new global::Xamarin.Forms.TapGestureRecognizer();
            reloadTapGesture.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("ReloadDataCommand"));
            lossDataLabel.GestureRecognizers.Add(reloadTapGesture);
            container.Children.Add(lossDataLabel);

            ListViewIndexes = new global::Syncfusion.ListView.XForms.SfListView();
            ListViewIndexes.StyleId = "ListViewIndexes";
            ListViewIndexes.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
            ListViewIndexes.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(left: 0, top: 8, right: 0, bottom: 5));
            ListViewIndexes.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
            ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.FooterSizeProperty, 20.0);
            ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.IsScrollBarVisibleProperty, false);
            ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.ItemSpacingProperty, new global::Xamarin.Forms.Thickness(left: 0, top: 0, right: 0, bottom: 0));
            ListViewIndexes.SetBinding(global::Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, new global::Xamarin.Forms.Binding("IndexWatchList"));
            ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.OrientationProperty, global::Syncfusion.ListView.XForms.Orientation.Horizontal);
            ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.SelectionBackgroundColorProperty, global::Xamarin.Forms.Color.FromRgb(234, 234, 234));
            ListViewIndexes.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, (double)new global::Xamarin.Forms.OnPlatform<double> { Android = 95d, iOS = 80d });
            ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.ItemSizeProperty, (double)new global::Xamarin.Forms.OnPlatform<double> { Android = 100d, iOS = 100d });
            {
                var indexItemTemplate = new global::Xamarin.Forms.DataTemplate();
                ((global::Xamarin.Forms.Internals.IDataTemplate)indexItemTemplate).LoadTemplate = new IndexItemTemplateLoader {
                    parentValues = new object[] { indexItemTemplate, ListViewIndexes, container, this },
                    root = this,
                }.LoadDataTemplate;
                ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.ItemTemplateProperty, indexItemTemplate);

                var indexFooterTemplate = new global::Xamarin.Forms.DataTemplate();
                ((global::Xamarin.Forms.Internals.IDataTemplate)indexFooterTemplate).LoadTemplate = new IndexFooterTemplateLoader {
                    parentValues = new object[] { indexFooterTemplate, ListViewIndexes, container, this },
                    root = this,
                }.LoadDataTemplate;
                ListViewIndexes.SetValue(global::Syncfusion.ListView.XForms.SfListView.FooterTemplateProperty, indexFooterTemplate);
            }
            container.Children.Add(ListViewIndexes);

            var lineView = new global::QuateLor.Portable.Controls.LineView();
            lineView.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
            lineView.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.FromRgb(247, 247, 247));
            container.Children.Add(lineView);

            var watchlistHeaderLayout = new global::Xamarin.Forms.StackLayout();
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(left: 0, top: 0, right: 0, bottom: 0));
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(left: 4, top: 8, right: 5, bottom: 0));
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 30.0);
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 15.0);
            watchlistHeaderLayout.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);

            var watchlistTitleLabel = new global::Xamarin.Forms.Label();
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(left: 8, top: 0, right: 0, bottom: 0));
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.Label.FontFamilyProperty, (string)Xamarin.Forms.Application.Current.Resources["FontFamilyLight"]);
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("16"));
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, global::Xamarin.Forms.TextAlignment.Start);
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.Label.LineBreakModeProperty, global::Xamarin.Forms.LineBreakMode.NoWrap);
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.Label.MaxLinesProperty, 1);
            watchlistTitleLabel.Text = (string)((global::Xamarin.Forms.Xaml.IMarkupExtension)new global::QuateLor.Portable.Helpers.TranslateExtension { Text = "WATCHLIST1" }).ProvideValue(null);
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.Black);
            watchlistTitleLabel.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            watchlistHeaderLayout.Children.Add(watchlistTitleLabel);
            {
                var categoryFrame = new global::Xamarin.Forms.Frame();
                categoryFrame.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(left: 0, top: 8, right: 0, bottom: 8));
                categoryFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
                categoryFrame.SetValue(global::Xamarin.Forms.Frame.BorderColorProperty, Xamarin.Forms.Color.White);
                categoryFrame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, (float)0);
                categoryFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                categoryFrame.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 30.0);
                categoryFrame.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 30.0);
                var categoryTapGesture = new global::Xamarin.Forms.TapGestureRecognizer();
                categoryTapGesture.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("CategoryCommand"));
                categoryFrame.GestureRecognizers.Add(categoryTapGesture);
                var categoryImage = new global::FFImageLoading.Svg.Forms.SvgCachedImage();
                categoryImage.SetValue(global::FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
                categoryImage.SetValue(global::FFImageLoading.Forms.CachedImage.SourceProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_category.svg"));
                categoryFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, categoryImage);
                watchlistHeaderLayout.Children.Add(categoryFrame);
            }
            {
                var addFrame = new global::Xamarin.Forms.Frame();
                addFrame.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(left: 1, top: 2, right: 1, bottom: 2));
                addFrame.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(left: 0, top: 4, right: 0, bottom: 4));
                addFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
                addFrame.SetValue(global::Xamarin.Forms.Frame.BorderColorProperty, Xamarin.Forms.Color.White);
                addFrame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, (float)0);
                addFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                addFrame.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 30.0);
                addFrame.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 30.0);
                var addTapGesture = new global::Xamarin.Forms.TapGestureRecognizer();
                addTapGesture.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("WatchlistAddCommand"));
                addFrame.GestureRecognizers.Add(addTapGesture);
                var addImage = new global::FFImageLoading.Svg.Forms.SvgCachedImage();
                addImage.SetValue(global::FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
                addImage.SetValue(global::FFImageLoading.Forms.CachedImage.SourceProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_add_black.svg"));
                addFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, addImage);
                watchlistHeaderLayout.Children.Add(addFrame);
            }
            {
                var detailFrame = new global::Xamarin.Forms.Frame();
                detailFrame.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(left: 1, top: 2, right: 8, bottom: 2));
                detailFrame.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(left: 2, top: 4, right: 0, bottom: 4));
                detailFrame.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
                detailFrame.SetValue(global::Xamarin.Forms.Frame.BorderColorProperty, Xamarin.Forms.Color.White);
                detailFrame.SetValue(global::Xamarin.Forms.Frame.CornerRadiusProperty, (float)0);
                detailFrame.SetValue(global::Xamarin.Forms.Frame.HasShadowProperty, false);
                var detailTapGesture = new global::Xamarin.Forms.TapGestureRecognizer();
                detailTapGesture.SetBinding(global::Xamarin.Forms.TapGestureRecognizer.CommandProperty, new global::Xamarin.Forms.Binding("WatchlistDetailCommand"));
                detailFrame.GestureRecognizers.Add(detailTapGesture);
                var detailImage = new global::FFImageLoading.Svg.Forms.SvgCachedImage();
                detailImage.SetValue(global::FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
                detailImage.SetValue(global::FFImageLoading.Forms.CachedImage.SourceProperty, new global::FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://QuateLor.Portable.Resources.Svg.icon_arrow_right_black.svg"));
                detailFrame.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, detailImage);
                watchlistHeaderLayout.Children.Add(detailFrame);
            }
            container.Children.Add(watchlistHeaderLayout);

            var refreshView = new global::Xamarin.Forms.RefreshView();
            refreshView.SetValue(global::Xamarin.Forms.Grid.RowProperty, 4);
            refreshView.SetBinding(global::Xamarin.Forms.RefreshView.CommandProperty, new global::Xamarin.Forms.Binding("RefreshCommand"));
            refreshView.SetBinding(global::Xamarin.Forms.RefreshView.IsRefreshingProperty, new global::Xamarin.Forms.Binding("IsRefreshing"));
            refreshView.RefreshColor = (global::Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["ColorNavBarBlue"];

            WatchlistListView = new global::Syncfusion.ListView.XForms.SfListView();
            WatchlistListView.StyleId = "WatchlistListView";
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.AllowSwipingProperty, true);
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.DragStartModeProperty, global::Syncfusion.ListView.XForms.DragStartMode.OnHold);
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.FocusBorderColorProperty, Color.Red);
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.IsStickyHeaderProperty, true);
            WatchlistListView.ItemDragging += WatchlistListView_OnItemDragging;
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.ItemSizeProperty, 45.0);
            WatchlistListView.SetBinding(global::Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, new global::Xamarin.Forms.Binding("StockWatchList", global::Xamarin.Forms.BindingMode.TwoWay));
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.ListViewCachingStrategyProperty, global::Syncfusion.ListView.XForms.ListViewCachingStrategy.CreateNewTemplate);
            WatchlistListView.SetBinding(global::Syncfusion.ListView.XForms.SfListView.LoadMoreCommandProperty, new global::Xamarin.Forms.Binding("LoadMoreCommand"));
            WatchlistListView.SetBinding(global::Syncfusion.ListView.XForms.SfListView.LoadMoreCommandParameterProperty, new global::Xamarin.Forms.Binding(".", source: WatchlistListView));
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.LoadMoreOptionProperty, global::Syncfusion.ListView.XForms.LoadMoreOption.AutoOnScroll);
            WatchlistListView.SetBinding(global::Syncfusion.ListView.XForms.SfListView.SelectedItemProperty, new global::Xamarin.Forms.Binding("SelectedItem", global::Xamarin.Forms.BindingMode.TwoWay));
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.SelectionBackgroundColorProperty, global::Xamarin.Forms.Color.White);
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.SelectionModeProperty, global::Syncfusion.ListView.XForms.SelectionMode.Single);
            WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.SwipeOffsetProperty, 110.0);
            WatchlistListView.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            WatchlistListView.Resources = new global::Xamarin.Forms.ResourceDictionary {new global::Xamarin.Forms.Style(targetType: typeof(global::Xamarin.Forms.Label)) {Setters = {new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.Label.VerticalTextAlignmentProperty, Value = global::Xamarin.Forms.TextAlignment.Center, }, new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.View.VerticalOptionsProperty, Value = global::Xamarin.Forms.LayoutOptions.FillAndExpand, }, new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, Value = global::Xamarin.Forms.TextAlignment.Start, }, new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.View.HorizontalOptionsProperty, Value = global::Xamarin.Forms.LayoutOptions.FillAndExpand, }, new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.Label.FontSizeProperty, Value = 16.0, }, new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.Label.FontFamilyProperty, Value = Xamarin.Forms.Application.Current.Resources["FontLabelRegular"], }, new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.View.MarginProperty, Value = new global::Xamarin.Forms.Thickness(left: 0, top: 0, right: 0, bottom: 0), }, new global::Xamarin.Forms.Setter {Property = global::Xamarin.Forms.Label.TextColorProperty, Value = global::Xamarin.Forms.Color.FromRgb(r: 51, g: 51, b: 51), }, }},};
            {
                var headerTemplate = new global::Xamarin.Forms.DataTemplate();
                ((global::Xamarin.Forms.Internals.IDataTemplate)headerTemplate).LoadTemplate = new WatchlistHeaderTemplateLoader {
                    parentValues = new object[] { headerTemplate, WatchlistListView, refreshView, container, this },
                    root = this,
                }.LoadDataTemplate;
                WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.HeaderTemplateProperty, headerTemplate);

                var itemTemplate = new global::Xamarin.Forms.DataTemplate();
                ((global::Xamarin.Forms.Internals.IDataTemplate)itemTemplate).LoadTemplate = new WatchlistItemTemplate {
                    parentValues = new object[] { itemTemplate, WatchlistListView, refreshView, container, this },
                    root = this,
                }.LoadDataTemplate;
                WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.ItemTemplateProperty, itemTemplate);

                var rightSwipeTemplate = new global::Xamarin.Forms.DataTemplate();
                ((global::Xamarin.Forms.Internals.IDataTemplate)rightSwipeTemplate).LoadTemplate = new WatchlistSwipeTemplateLoader {
                    parentValues = new object[] { rightSwipeTemplate, WatchlistListView, refreshView, container, this },
                    root = this,
                }.LoadDataTemplate;
                WatchlistListView.SetValue(global::Syncfusion.ListView.XForms.SfListView.RightSwipeTemplateProperty, rightSwipeTemplate);
            }
            refreshView.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, WatchlistListView);
            container.Children.Add(refreshView);

            var loadView = new global::QuateLor.Portable.Controls.LoadView();
            loadView.SetValue(global::Xamarin.Forms.Grid.RowProperty, 4);
            loadView.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Transparent);
            loadView.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            loadView.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("IsVisibleData"));
            loadView.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            container.Children.Add(loadView);

            this.SetValue(global::Prism.Mvvm.ViewModelLocator.AutowireViewModelProperty, true);
            this.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
            this.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, container);
        }
    }
}
