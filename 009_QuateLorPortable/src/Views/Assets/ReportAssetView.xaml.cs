/*
 * Code-behind for a tab view that rebuilds the selected tab's page every time the selection
 * changes. SfTabView_SelectionChanged passes the tab control and the new index to GetContent.
 * GetContent drops the tab's old content and assigns a newly constructed view, so nothing from an
 * earlier visit to that tab is kept.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.ViewModels.Assets;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.TabView;

namespace QuateLor.Portable.Views.Assets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportAssetView : ContentView
    {
        public ReportAssetView()
        {
            InitializeComponent();
        }

        private void SfTabView_SelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            try
            {
                var viewModel = (ReportAssetPageViewModel)BindingContext;
                var tabView = (SfTabView)sender;
                // Pass the reference type so that it will effect when update the value
                GetContent(e.Index, ref tabView);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }

        private void GetContent(int index, ref SfTabView tabView)
        {
            // For Change main Content Page
            tabView.Items[index].Content = null;

            // Only indexes 0 to 2 get a view; any other index leaves the tab with the null content
            // set above.
            switch (index)
            {
                case 0:
                    {
                        tabView.Items[0].Content = new AssetView();
                        break;
                    }
                case 1:
                    {
                        tabView.Items[1].Content = new StockView();
                        break;
                    }
                case 2:
                    {
                        tabView.Items[2].Content = new MoneyView();
                        break;
                    }
            }
        }
    }
}
