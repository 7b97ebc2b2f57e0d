/*
 * Hosts the trading section of a stock detail screen and manages a ChartDetail chart that is built
 * on demand, expanded or collapsed, and torn down. The field _chartBehind holds the current chart
 * and decides which path EventVisibleChart takes: create a chart, resize the existing one, or
 * replace a hidden one. Dispose and the "BackToStockDetail" message handler both hide the chart
 * and bring back the 40-unit placeholder label. Dispose also clears the field, while the message
 * handler keeps it. The constructor subscribes to the message, and UnRegisterMessageCenter removes
 * that subscription. Other handlers step the background color through a fixed cycle and show a
 * toast.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using QuateLor.Portable.Controls;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Resources;
using QuateLor.Portable.ViewModels.Info;
using QuateLor.Portable.ViewModels.Info.StockDetail;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.StockDetail
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TradingContentView : ContentView
    {
        /// <summary>
        /// Backed by DataSourceProperty so it can be bound; chart creation reads StockCode and
        /// ChartLocale from it, so it must be set before the chart is first shown.
        /// </summary>
        public TradingContentViewViewModel DataSource
        {
            get { return (TradingContentViewViewModel)GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        /// <summary>
        /// Starts as the chart declared in XAML, so the creation branch of EventVisibleChart is
        /// reached only after Dispose has set this to null.
        /// </summary>
        private ChartDetail _chartBehind;

        public TradingContentView()
        {
            InitializeComponent();
            _chartBehind = Chart;

            // The subscriber passed is Application.Current, so the handler stays registered until
            // UnRegisterMessageCenter runs.
            RegisterMessageCenter();
        }

        /// <summary>
        /// With no chart, builds one only if the placeholder label shows. A visible chart is
        /// resized according to MainView. A hidden chart is discarded and rebuilt, and the creation
        /// paths end by scrolling toward the bottom.
        /// </summary>
        private async void EventVisibleChart(object sender, EventArgs e)
        {
            if (_chartBehind == null)
            {
                // If the label is already hidden and there is no chart, the tap does nothing.
                if (ChartLabel.IsVisible)
                {
                    ChartLabel.IsVisible = false;
                    // Makes the chart area square by matching the width of the view.
                    ViewChart.HeightRequest = view.Width;

                    // Clearing first keeps at most one chart in the container.
                    LayoutContainChart.Children.Clear();

                    var chart = new ChartDetail()
                    {
                        HeightRequest = ViewChart.HeightRequest,
                        Symbol = DataSource.StockCode,
                        Locale = DataSource.ChartLocale,
                        Interval = "D",
                        UpdateFrequency = "5000",
                        HorizontalOptions = LayoutOptions.FillAndExpand

                    };

                    _chartBehind = chart;

                    LayoutContainChart.Children.Add(chart);

                    // On iOS the target is the content height minus the viewport height less 400,
                    // minus 10; e.g. 1200 - (700 - 400) - 10 = 890.
                    if (Device.RuntimePlatform == "iOS")
                    {
                        await Scroll.ScrollToAsync(0, (StackLayoutAll.Height - (Scroll.Height - 400)) - 10, true);
                    }
                    else
                    {
                        await Scroll.ScrollToAsync(0, StackLayoutAll.Height, true);
                    }
                }

                
            }
            else
            {
                if (_chartBehind.IsVisible)
                {
                    // While MainView is visible the container grows to the main page width and
                    // both App flags are set true; otherwise it returns to 350 and the flags are
                    // cleared. ExpandChart is called in both cases.
                    if (MainView.IsVisible)
                    {
                        App.IsHidden = true;
                        DataSource.ExpandChart();
                        LayoutContainChart.HeightRequest = ((Application)Application.Current).MainPage.Width;

                        App.IsViewHorizontalPage = true;
                    }
                    else
                    {
                        App.IsHidden = false;
                        DataSource.ExpandChart();
                        LayoutContainChart.HeightRequest = 350;

                        App.IsViewHorizontalPage = false;
                    }

                }
                else
                {
                    // A chart hidden by the message handler is not reused; a new instance replaces
                    // it, with the same settings as the creation branch.
                    _chartBehind.IsVisible = true;
                    ChartLabel.IsVisible = false;
                    ViewChart.HeightRequest = view.Width;

                    LayoutContainChart.Children.Clear();

                    var chart = new ChartDetail()
                    {
                        HeightRequest = ViewChart.HeightRequest,
                        Symbol = DataSource.StockCode,
                        Locale = DataSource.ChartLocale,
                        Interval = "D",
                        UpdateFrequency = "5000",
                        HorizontalOptions = LayoutOptions.FillAndExpand

                    };

                    _chartBehind = chart;

                    LayoutContainChart.Children.Add(chart);

                    if (Device.RuntimePlatform == "iOS")
                    {
                        await Scroll.ScrollToAsync(0, (StackLayoutAll.Height - (Scroll.Height - 400)) - 10, true);
                    }
                    else
                    {
                        await Scroll.ScrollToAsync(0, StackLayoutAll.Height, true);
                    }
                }
            }
        }

        /// <summary>
        /// Setting the field to null sends the next tap down the creation branch. Any exception is
        /// reported through CrashesHelper and then swallowed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_chartBehind == null)
                    return;

                _chartBehind.IsVisible = false;
                _chartBehind.Symbol = "";
                _chartBehind = null;
                ChartLabel.IsVisible = true;
                ViewChart.HeightRequest = 40;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                //ignore
            }
        }

        /// <summary>
        /// Unlike Dispose, this keeps _chartBehind, so the next tap finds a hidden chart and
        /// rebuilds it.
        /// </summary>
        public void RegisterMessageCenter()
        {
            MessagingCenter.Subscribe<App>(Application.Current, "BackToStockDetail", (a) =>
            {
                if (_chartBehind == null)
                {
                    ChartLabel.IsVisible = true;
                    ViewChart.HeightRequest = 40;
                }
                else
                {
                    _chartBehind.IsVisible = false;
                    _chartBehind.Symbol = "";
                    ChartLabel.IsVisible = true;
                    ViewChart.HeightRequest = 40;
                }
            });
        }
        /// <summary>
        /// The unsubscribe uses the same subscriber and message as RegisterMessageCenter, so it
        /// matches the registration made there.
        /// </summary>
        public void UnRegisterMessageCenter()
        {
            MessagingCenter.Unsubscribe<App>(Application.Current, "BackToStockDetail");
        }

        private void Trading_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BackgroundColorChangerHelper.SetBackgroundColorChange(sender, e);
        }

        private async void ChangeBackgroundColor_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The cycle runs Base06, Success01, Success02, Error01, Error02, Neutral01,
                // Base07, Base12. Base12 or any unlisted color falls to the last branch and
                // restarts at Base06. A failed lookup or cast is only written to debug output.
                if (BackgroundColor == (Color)Application.Current.Resources["Base06Color"])
                {
                    BackgroundColor = (Color)Application.Current.Resources["BaseSuccess01Color"];
                }
                else if (BackgroundColor == (Color)Application.Current.Resources["BaseSuccess01Color"])
                {
                    BackgroundColor = (Color)Application.Current.Resources["BaseSuccess02Color"];
                }
                else if (BackgroundColor == (Color)Application.Current.Resources["BaseSuccess02Color"])
                {
                    BackgroundColor = (Color)Application.Current.Resources["BaseError01Color"];
                }
                else if (BackgroundColor == (Color)Application.Current.Resources["BaseError01Color"])
                {
                    BackgroundColor = (Color)Application.Current.Resources["BaseError02Color"];
                }
                else if (BackgroundColor == (Color)Application.Current.Resources["BaseError02Color"])
                {
                    BackgroundColor = (Color)Application.Current.Resources["BaseNeutral01Color"];
                }
                else if (BackgroundColor == (Color)Application.Current.Resources["BaseNeutral01Color"])
                {
                    BackgroundColor = (Color)Application.Current.Resources["Base07Color"];
                }
                else if (BackgroundColor == (Color)Application.Current.Resources["Base07Color"])
                {
                    BackgroundColor = (Color)Application.Current.Resources["Base12Color"];
                }
                else
                {
                    BackgroundColor = (Color)Application.Current.Resources["Base06Color"];
                }
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.Message);
            }
        }

        private void TextChange_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to Text trigger the helper; other property changes are ignored.
            if (e.PropertyName == "Text")
            {
                BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "C9C9C9", 1d);
            }
        }

        private void AnimationView_OnClickedlickedlicked(object sender, EventArgs e)
        {
            // The toast text comes from AppResources through the platform IToastMessage service.
            DependencyService.Get<IToastMessage>().ToastMessage(AppResources._1111295);
        }
    }
}
