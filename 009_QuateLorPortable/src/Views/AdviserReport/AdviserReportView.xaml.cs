/*
 * Shows adviser reports in six tabs and loads each tab's list only the first time that tab is
 * selected. The constructor builds the XAML tree, then gives each of the six list views an item
 * template. On a selection change, the handler scrolls the header strip AdviserTab to the chosen
 * label. If the view model's list for that tab is still null, it sets IsProcess, awaits the
 * matching view model fetch with "1" and stores the result. Header label taps set
 * AdviserItem.SelectedIndex to the same 0 to 5 indices, and the business search box forwards its
 * text to the view model.
 */
using QuateLor.Portable.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels.AdviserReport;

namespace QuateLor.Portable.Views.AdviserReport
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class AdviserReportView : ContentView
    {
        public AdviserReportView()
        {
            // The list views named below exist only after InitializeComponent, so the templates
            // must be assigned after this call.
            InitializeComponent();
            ltvMarketComment.ItemTemplate = new DataTemplate(CreateMarketCommentCell);
            ltvFinanceNew.ItemTemplate = CreateNewsItemTemplate();
            ltvIndustry.ItemTemplate = new DataTemplate(LoadDataTemplate);
            // The business template gets its own list view and this view in parentValues, and its
            // LoadDataTemplate method builds each cell.
            ltvBusiness.ItemTemplate = new DataTemplate(new BusinessNewsTemplate { parentValues = new object[] { ltvBusiness, this } }.LoadDataTemplate);
            ltvTechnicalAnalysis.ItemTemplate = CreateTechnicalAnalysisItemTemplate();
            ltvDataAnalysis.ItemTemplate = new DataTemplate(LoadDataAnalysisTemplate);
        }

        private async void SfTabView_SelectionChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            // A BindingContext of another type throws InvalidCastException here. A null context
            // makes the first list access below throw instead.
            var viewModel = (AdviserReportPageViewModel)BindingContext;

            switch(e.Index)
            {
                case 0:
                    // The scroll is posted to the main thread and not awaited, so the data fetch
                    // below starts without waiting for the animation.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await AdviserTab.ScrollToAsync(0, 0, animated: true);
                    });

                    // A list that is already loaded is kept, so reselecting a tab does not fetch
                    // again. A fetch that returned null is tried again on the next selection.
                    if(viewModel.ListMarketComment == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }

                        // If this await throws, the IsProcess reset below is skipped, and the
                        // exception leaves this async void handler.
                        viewModel.ListMarketComment = await viewModel.GetDataMarketComment("1");

                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                break;

                case 1:
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await AdviserTab.ScrollToAsync(0, 0, animated: true);
                    });

                    if (viewModel.ListFinanceNew == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }

                        viewModel.ListFinanceNew = await viewModel.GetDataFinanceNew("1");

                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                break;

                case 2:
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // This centres the Industry label on the screen. For example, with X 300,
                        // page width 400 and label width 100, the scroll is 300 - (400 - 100) / 2
                        // = 150. The label then spans 150 to 250 on screen, so its middle is at
                        // 200.
                        await AdviserTab.ScrollToAsync(Industry.X - (Application.Current.MainPage.Width - Industry.Width) / 2, 0, animated: true);
                    });

                    if (viewModel.ListIndustry == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }

                        viewModel.ListIndustry = await viewModel.GetDataIndustry("1");

                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                break;

                case 3:
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // This uses the same centring formula as the Industry tab, applied to the
                        // Business label.
                        await AdviserTab.ScrollToAsync(Business.X - (Application.Current.MainPage.Width - Business.Width) / 2, 0, animated: true);
                    });

                    if (viewModel.ListBusiness == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }

                        viewModel.ListBusiness = await viewModel.GetDataBusiness("1");

                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                break;

                case 4:
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // This puts the Data label's right edge 10 units inside the screen's right
                        // edge. For example, with X 600, width 100 and page width 400, the scroll
                        // is 600 - 400 + 10 + 100 = 310. The right edge then lands at 700 - 310 =
                        // 390.
                        await AdviserTab.ScrollToAsync(Data.X - Application.Current.MainPage.Width + 10 + Data.Width, 0, animated: true);
                    });

                    if (viewModel.ListTechnicalAnalysis == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }

                        viewModel.ListTechnicalAnalysis = await viewModel.GetDataTechnicalAnalysis("1");

                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                break;

                case 5:
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Tab 5 reuses the Data label position from tab 4, so both tabs scroll the
                        // header to the same place.
                        await AdviserTab.ScrollToAsync(Data.X - Application.Current.MainPage.Width + 10 + Data.Width, 0, animated: true);
                    });

                    if (viewModel.ListDataAnalysis == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }

                        viewModel.ListDataAnalysis = await viewModel.GetDataAnalysisData("1");

                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                break;
            }
        }

        private void ClearRecognizer_Tapped(object sender, EventArgs e)
        {
            // If the box held text, clearing it raises TextChanged, so the business filter runs
            // again. Focus then returns to the box for new input.
            searchBusiness.Text = null;
            searchBusiness.Focus();
        }

        private void SearchBusiness_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((AdviserReportPageViewModel)BindingContext).SearchStockBusiness(e.NewTextValue);
        }

        /// <summary>
        /// Each header tap handler sets AdviserItem.SelectedIndex to its tab index: securities 0,
        /// finance 1, industry 2, business 3, technical 4, data 5.
        /// </summary>
        private void Securities_Tapped(object sender, EventArgs e)
        {
            AdviserItem.SelectedIndex = 0;
        }

        private void Finance_Tapped(object sender, EventArgs e)
        {
            AdviserItem.SelectedIndex = 1;
        }

        private void Industry_Tapped(object sender, EventArgs e)
        {
            AdviserItem.SelectedIndex = 2;
        }

        private void Business_Tapped(object sender, EventArgs e)
        {
            AdviserItem.SelectedIndex = 3;
        }

        private void Technical_Tapped(object sender, EventArgs e)
        {
            AdviserItem.SelectedIndex = 4;
        }

        private void Data_Tapped(object sender, EventArgs e)
        {
            // Index 5 is the data analysis tab, whose list the selection handler fills with
            // GetDataAnalysisData.
            AdviserItem.SelectedIndex = 5;
        }

    }
}
