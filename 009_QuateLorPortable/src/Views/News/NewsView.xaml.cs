/*
 * Hosts six tabbed news lists, each with its own item template, plus a company search box.
 * Choosing a tab scrolls the header strip so that tab's title comes into view, then loads that
 * tab's list through the NewsPageViewModel the first time only. While a load runs, IsProcess is
 * raised and then lowered again. Header taps only change the selected index of TabContents, and
 * the search box hands its text to the view model.
 */
using System;
using QuateLor.Portable.Controls;
using QuateLor.Portable.Models;
using QuateLor.Portable.ViewModels.Info;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsView : ContentView
    {
        public NewsView()
        {
            // The named list controls only exist after InitializeComponent, so templates must be
            // assigned after it.
            InitializeComponent();
            ltvFENNEVONews.ItemTemplate = new DataTemplate(LoadFENNEVODataTemplate);
            ltvMarketNews.ItemTemplate = CreateMarketNewsItemTemplate();
            ltvCompanyNews.ItemTemplate = LoadDataTemplate();
            ltvIPOAuctionsNews.ItemTemplate = CreateIPOAuctionsNewsItemTemplate();
            ltvFinancialNHNews.ItemTemplate = CreateNewsItemTemplate();
            ListEconomicNews.ItemTemplate = new DataTemplate(CreateNewsItemCell);
        }

        private async void SelectionTabChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            // The binding context must be a NewsPageViewModel, or this cast throws before any tab
            // is handled.
            var viewModel = (NewsPageViewModel) BindingContext;
            switch (e.Index)
            {
                case 0:
                    // The first tab sits at the start of the header, so it scrolls back to the
                    // origin instead of centring.
                    await ScrollHeaderTab.ScrollToAsync(0, 0, true);

                    // A null list means the tab has never been loaded, so each list is fetched
                    // once and reused on later visits.
                    if (viewModel.ListFENNEVONews == null)
                    {
                        // IsProcess is set only if it is not already set, and cleared after the
                        // await, so the view model sees the busy state for the whole fetch.
                        if (!viewModel.IsProcess) viewModel.IsProcess = true;
                        viewModel.ListFENNEVONews = await viewModel.GetFENNEVONews("1");
                        if (viewModel.IsProcess) viewModel.IsProcess = false;
                    }

                    break;

                case 1:
                    // Centres the tab: its X minus half the space the screen leaves beside it.
                    // With X 500, width 100 and a 400-wide page, it scrolls to 350, showing the
                    // tab at 150 to 250.
                    await ScrollHeaderTab.ScrollToAsync(
                        TabMarketNews.X - (Application.Current.MainPage.Width - TabMarketNews.Width) / 2, 0, true);
                    if (viewModel.ListMarketNews == null)
                    {
                        if (!viewModel.IsProcess) viewModel.IsProcess = true;
                        viewModel.ListMarketNews = await viewModel.GetDataMarketNews("1");
                        if (viewModel.IsProcess) viewModel.IsProcess = false;
                    }

                    break;

                case 2:
                    await ScrollHeaderTab.ScrollToAsync(
                        TabCompany.X - (Application.Current.MainPage.Width - TabCompany.Width) / 2, 0, true);
                    if (viewModel.ListCompanyNews == null)
                    {
                        if (!viewModel.IsProcess) viewModel.IsProcess = true;
                        viewModel.ListCompanyNews = await viewModel.GetDataCompanyNews("1");
                        if (viewModel.IsProcess) viewModel.IsProcess = false;
                    }

                    break;

                case 3:
                    await ScrollHeaderTab.ScrollToAsync(TabIPO.X - (Application.Current.MainPage.Width - TabIPO.Width) / 2,
                        0, true);
                    if (viewModel.ListIPOAuctionsNews == null)
                    {
                        if (!viewModel.IsProcess) viewModel.IsProcess = true;
                        viewModel.ListIPOAuctionsNews = await viewModel.GetDataIPOAuctions("1");
                        if (viewModel.IsProcess) viewModel.IsProcess = false;
                    }

                    break;

                case 4:
                    await ScrollHeaderTab.ScrollToAsync(
                        TabFinancialBank.X - (Application.Current.MainPage.Width - TabFinancialBank.Width) / 2, 0, true);
                    if (viewModel.ListFinancialBankNews == null)
                    {
                        if (!viewModel.IsProcess) viewModel.IsProcess = true;
                        viewModel.ListFinancialBankNews = await viewModel.GetDataFinancialBankNews("1");
                        if (viewModel.IsProcess) viewModel.IsProcess = false;
                    }

                    break;

                case 5:

                    // Posted to the main thread without awaiting, so the economic news load below
                    // starts without waiting for the scroll. The offset puts the tab's right edge
                    // 10 units inside the page edge: X 900, width 100 and page 400 give 610, so
                    // the edge lands at 390.
                    Device.BeginInvokeOnMainThread( async() =>
                    {
                        await ScrollHeaderTab.ScrollToAsync(
                            TabEconomic.X - Application.Current.MainPage.Width + 10 + TabEconomic.Width, 0, true);
                    });
                 
                    if (viewModel.ListEconomicNews == null)
                    {
                        if (!viewModel.IsProcess) viewModel.IsProcess = true;
                        viewModel.ListEconomicNews = await viewModel.GetDataEconomicNews("1");
                        if (viewModel.IsProcess) viewModel.IsProcess = false;
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Every keystroke passes the new text straight to the view model's search, with no delay.
        /// </summary>
        private void SearchCompany_TextChanged(object sender, TextChangedEventArgs e)
        {
            ((NewsPageViewModel) BindingContext).SearchStockCompany(e.NewTextValue);
        }

        private void ClearSearchCompany_Tapped(object sender, EventArgs e)
        {
            // Clears the text and refocuses the box so the user can type a new search at once.
            searchCompany.Text = null;
            searchCompany.Focus();
        }

        private void ClickTabFENNEVO(object sender, EventArgs e)
        {
            // Each header tap only changes the selected index; scrolling and loading happen in
            // SelectionTabChanged, keyed on the same indices 0 to 5.
            TabContents.SelectedIndex = 0;
        }

        private void ClickTabMarketNews(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 1;
        }

        private void ClickTabCompany(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 2;
        }

        private void ClickTabIPO(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 3;
        }

        private void ClickTabFinancialBank(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 4;
        }

        private void ClickTabEconomic(object sender, EventArgs e)
        {
            TabContents.SelectedIndex = 5;
        }
    }
}
