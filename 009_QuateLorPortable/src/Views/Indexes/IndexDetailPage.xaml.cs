/*
 * Code-behind for a page that shows an index in a tab view: a chart in the first tab and three
 * lists that the view model loads the first time their tab is picked. OnAppearing stores the
 * binding context as the view model. On every appearance after the first, it points the chart in
 * tab 0 at the model's chart code. It forces portrait unless App.IsViewHorizontalPage is set.
 * Chart symbol changes are tracked in _symbolChar, so that on Android the first tab's chart is
 * rebuilt only when the model's code differs.
 */
#region

using System;
using System.ComponentModel;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.TabView;
using SelectionChangedEventArgs = Syncfusion.XForms.TabView.SelectionChangedEventArgs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#endregion

namespace QuateLor.Portable.Views.Indexes {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class IndexDetailPage : ContentPage {
    /// <summary>
    /// Set in OnAppearing; Chart_PropertyChanged returns early while it is still null.
    /// </summary>
    private IndexDetailPageViewModel _model;
    /// <summary>
    /// False until the first OnAppearing, so the chart is only re-targeted on later appearances.
    /// </summary>
    private          bool   _isFirst;
    /// <summary>
    /// Symbol the Android chart was last rebuilt for; reset to empty when the chart's symbol is
    /// cleared.
    /// </summary>
    private          string _symbolChar = "";

    protected override bool OnBackButtonPressed() {
      // Clears the flag that OnAppearing checks before forcing portrait; returning false lets the
      // default back navigation proceed.
      App.IsViewHorizontalPage = false;
      return false;
    }

    protected override void OnAppearing() {
      base.OnAppearing();
      try {
        _model = BindingContext as IndexDetailPageViewModel;
        if (!_isFirst) {
          _isFirst = true;
        } else {
          // Tab 0 holds the chart, found by the element name "Chart" inside the tab's content.
          var tabItem = TabView.Items[0].Content;
          if (tabItem != null) {
            var chart = tabItem.FindByName<ChartDetail>("Chart");
            if (chart != null) {
              chart.Symbol = _model.IndexCodeForChart;
            }
          }
        }
        if(!App.IsViewHorizontalPage)
        {
          DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }
      }
      catch (Exception ex)
      {
        // Any exception from the lookups and calls above is reported rather than rethrown.
        CrashesHelper.TrackError(ex);
      }
    }

    private void SfTabView_OnSelectionChanged(object sender, SelectionChangedEventArgs e) { }

    /// <summary>
    /// Tabs 1, 2 and 3 each fetch their list only while it is null, with IsProcess raised around
    /// the await as a busy flag; any other index does nothing. For example, selecting tab 2 twice
    /// fetches ListDataDown once, unless the first fetch returned null.
    /// </summary>
    private async void SelectionTabChanged(object sender, SelectionChangedEventArgs e)
    {
      var context = (IndexDetailPageViewModel) BindingContext;
      var index = e.Index;
      switch (index) {
        case 1:
          if (context.ListDataUp == null) {
            if (!context.IsProcess) {
              context.IsProcess = true;
            }
            context.ListDataUp = await context.GetDataTabDataUp();
            if (context.IsProcess) {
              context.IsProcess = false;
            }
          }
          break;
        case 2:
          if (context.ListDataDown == null) {
            if (!context.IsProcess) {
              context.IsProcess = true;
            }
            context.ListDataDown = await context.GetDataTabDataDown();
            if (context.IsProcess) {
              context.IsProcess = false;
            }
          }

          break;
        case 3:
          if (context.ListDataMostActive == null) {
            if (!context.IsProcess) {
              context.IsProcess = true;
            }
            context.ListDataMostActive = await context.GetDataTabDataMostActive();
            if (context.IsProcess) {
              context.IsProcess = false;
            }
          }
          break;
      }
    }

    private void Chart_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == "Symbol") {
        if (_model == null) {
          return;
        }
        var chart = sender as ChartDetail;
        if (chart == null) {
          return;
        }
        if (string.IsNullOrEmpty(chart.Symbol)) {
          chart.Symbol = "";
          _symbolChar  = "";
          return;
        }
        // After a clear, _symbolChar is empty, so any non-empty model code leads to a rebuild.
        if (!_symbolChar.Equals(_model.IndexCodeForChart)) {
          _symbolChar = _model.IndexCodeForChart.ToString();
          // On Android, tab 0 gets a new ChartDetail with interval "D" and update frequency "5000"
          // in place of the existing chart.
          if (Device.RuntimePlatform == Device.Android) {
            if (chart != null && !string.IsNullOrEmpty(chart.Symbol)) {
              var tabItem = TabView.Items[0];
              var chart1 = new ChartDetail();
              chart1.HorizontalOptions = LayoutOptions.FillAndExpand;
              chart1.VerticalOptions   = LayoutOptions.FillAndExpand;
              chart1.HeightRequest     = 400;
              chart1.Symbol            = _symbolChar;
              chart1.Interval          = "D" ;
              chart1.UpdateFrequency   = "5000";
              tabItem.Content          = chart1;
            }
          }
        }
      }
    }



    private void BindableObject_OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
      BackgroundColorChangerHelper.SetBackgroundColorChange(sender, e, null, false);
    }

    private void Expand(object sender, EventArgs e)
    {
      // With MainView hidden, the chart takes over the page: the tab strip and navigation bar are
      // removed and the chart's height is set to the main page width. Otherwise the 38-unit tabs,
      // the 400-unit chart and the navigation bar are restored.
      if (!MainView.IsVisible) {
        App.IsHidden = true;
        TabView.TabHeight = 0;
        Chart.HeightRequest = Application.Current.MainPage.Width;
        NavigationPage.SetHasNavigationBar(this, false);
      } else {
        App.IsHidden = false;
        TabView.TabHeight = 38;
        Chart.HeightRequest = 400;
        NavigationPage.SetHasNavigationBar(this, true);
      }
    }

    private void AnimationView_OnClickedicked(object sender, EventArgs e)
    {
      // Shows a toast with a text from the app's resources.
      DependencyService.Get<IToastMessage>().ToastMessage(QuateLor.Portable.Resources.AppResources._1111295);
    }
  }
}
