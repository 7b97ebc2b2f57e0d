/*
 * Code-behind for an events screen with six tabs: corporate actions, custody, auction, listing,
 * delisting and other events. The constructor gives five list views their item templates. When the
 * selected tab changes, the handler scrolls the header strip to show that tab's header and loads
 * the tab's list from the bound view model the first time it is needed. Search bar edits are
 * passed to the view model's matching search method, and "x" taps clear and refocus a search bar.
 * Header taps set the content's selected index to a value from 0 to 5, and those values match the
 * cases in the selection handler.
 */
using System;
using QuateLor.Portable.ViewModels.Events;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.TabView;

namespace QuateLor.Portable.Views.Events
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventsView : ContentView
    {
        public EventsView()
        {
            InitializeComponent();
            // Templates are assigned after InitializeComponent because the named list views exist
            // only once the XAML has been loaded.
            ltvCustodyCalendar.ItemTemplate = CreateEventItemTemplate();
            ltvAuctionCalendar.ItemTemplate = CreateAuctionCalendarItemTemplate();
            ltvListingCalendar.ItemTemplate = CreateListingCalendarItemTemplate();
            ltvDelistingCalendar.ItemTemplate = CreateDelistingCalendarItemTemplate();
            // The other-event list is given a DataTemplate built from a factory delegate, which is
            // called to create the content for each cell.
            ltvOtherEvent.ItemTemplate = new DataTemplate(CreateOtherEventItem);
        }

        /// <summary>
        /// BindingContext must be an EventsPageViewModel, or the cast below throws. Each case first
        /// scrolls the header strip. It then fetches that tab's list only if the list is still
        /// null, so each tab loads once and later visits reuse the stored list.
        /// </summary>
        private async void SelectionTabChanged(object sender, Syncfusion.XForms.TabView.SelectionChangedEventArgs e)
        {
            var elementIndex = e.Index;
            var viewModel = (EventsPageViewModel)BindingContext;
            switch (elementIndex)
            {
                case 0:
                    // The first tab's header sits at the start of the strip, so the handler
                    // scrolls back to the origin.
                    await EventTab.ScrollToAsync(0, 0, true);
                    if (viewModel.ListCorporateActions == null)
                    {
                        // IsProcess is set to true only when it is false, and after the fetch it
                        // is cleared whenever it is true. Every tab uses this same pattern around
                        // its own fetch.
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }
                        // Every fetch in this handler passes the same arguments, "1" and "--".
                        // Storing the result makes the list non-null, so this branch is skipped on
                        // later selections.
                        viewModel.ListCorporateActions = await viewModel.GetDataCorporateActions("1", "--");
                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                    break;
                case 1:
                    // The offset centres the header in the page width. For example, with Custody.X
                    // = 300, a page width of 400 and a header width of 100, the offset is 300 -
                    // (400 - 100) / 2 = 150, so the header shows at 150 to 250 out of 400.
                    await EventTab.ScrollToAsync(Custody.X - (Application.Current.MainPage.Width - Custody.Width) /2, 0, true);  
                    if (viewModel.ListCustodyCalendar == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }
                        viewModel.ListCustodyCalendar = await viewModel.GetDataCustodyCalendar("1", "--");
                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                    break;
                case 2:
                    // Uses the same centring formula as the custody tab, based on the auction
                    // header's position and width.
                    await EventTab.ScrollToAsync(Auction.X - (Application.Current.MainPage.Width - Auction.Width) /2, 0, true);
                    
                    if (viewModel.ListAuctionCalendar == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }
                        viewModel.ListAuctionCalendar = await viewModel.GetDataAuctionCalendar("1", "--");
                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                    break;
                case 3:
                    // Uses the same centring formula, based on the listing header's position and
                    // width.
                    await EventTab.ScrollToAsync(Listing.X - (Application.Current.MainPage.Width - Listing.Width) /2, 0, true);

                    if (viewModel.ListListingCalendar == null)
                     {
                         if (!viewModel.IsProcess)
                         {
                             viewModel.IsProcess = true;
                         }
                         viewModel.ListListingCalendar = await viewModel.GetDataListingCalendar("1", "--");
                         if (viewModel.IsProcess)
                         {
                             viewModel.IsProcess = false;
                         }
                     }
                    break;
                case 4:
                    // Uses the same centring formula, based on the delisting header's position and
                    // width.
                    await EventTab.ScrollToAsync(DeListing.X - (Application.Current.MainPage.Width - DeListing.Width) / 2, 0, true);

                    if (viewModel.ListDelistingCalendar == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }
                        viewModel.ListDelistingCalendar = await viewModel.GetDataDelistingCalendar("1", "--");
                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                    break;
                case 5:
                    // The scroll for the last tab is posted to the main thread and not awaited, so
                    // the data fetch below starts without waiting for the scroll to finish.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // The offset lines up the header's right edge 10 units inside the right
                        // edge of the page. For example, with X = 900, width 100 and a page width
                        // of 400, the offset is 900 - 400 + 10 + 100 = 610, so the header shows at
                        // 290 to 390.
                        await EventTab.ScrollToAsync(OtherEvent.X - Application.Current.MainPage.Width + 10 + OtherEvent.Width, 0, true);
                    });
                    if (viewModel.ListOtherEvent == null)
                    {
                        if (!viewModel.IsProcess)
                        {
                            viewModel.IsProcess = true;
                        }
                        viewModel.ListOtherEvent = await viewModel.GetDataOtherEvent("1", "--");
                        if (viewModel.IsProcess)
                        {
                            viewModel.IsProcess = false;
                        }
                    }
                    break;
            }
        }

        // corporate top search bar value change event
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            (BindingContext as EventsPageViewModel).SearchTextCorporateActions(e.NewTextValue);
        }

        // custody top search bar value change event
        private void SearchBarCustody_TextChanged(object sender, TextChangedEventArgs e)
        {
            (BindingContext as EventsPageViewModel).SearchTextCustody(e.NewTextValue);
        }

        // listing top search bar value change event
        private void SearchBarListing_TextChanged(object sender, TextChangedEventArgs e)
        {
            (BindingContext as EventsPageViewModel).SearchTextListing(e.NewTextValue);
        }

        // delisting top search bar value change event
        private void SearchBarDeListing_TextChanged(object sender, TextChangedEventArgs e)
        {
            (BindingContext as EventsPageViewModel).SearchTextDeListing(e.NewTextValue);
        }

        // other event top search bar value change event
        private void SearchBarOtherEvent_TextChanged(object sender, TextChangedEventArgs e)
        {
            (BindingContext as EventsPageViewModel).SearchTextOtherEvent(e.NewTextValue);
        }

        // custody search bar clear text when user tap the "x" icon
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The text is cleared through the Text property, and Focus then keeps the custody bar
            // active so the user can type a new query.
            searchBarCustody.Text = null;
            searchBarCustody.Focus();
        }

        // corporate search bar clear text when user tap the "x" icon
        private void ClearSearchBar_Tapped(object sender, EventArgs e)
        {
            // Clears the corporate bar the same way and keeps it focused for the next query.
            searchBar.Text = null;
            searchBar.Focus();
        }

        // listing search bar clear text when user tap the "x" icon
        private void ClearSearchBarListing_Tapped(object sender, EventArgs e)
        {
            // Clears the listing bar the same way and keeps it focused.
            searchBarListing.Text = null;
            searchBarListing.Focus();
        }

        // delisting search bar clear text when user tap the "x" icon
        private void ClearSearchBarDeListing_Tapped(object sender, EventArgs e)
        {
            // Clears the delisting bar the same way and keeps it focused.
            searchBarDeListing.Text = null;
            searchBarDeListing.Focus();
        }

        // other event search bar clear text when user tap the "x" icon
        private void ClearSearchBarOther_Tapped(object sender, EventArgs e)
        {
            // Clears the other-event bar the same way and keeps it focused.
            searchBarOtherEvent.Text = null;
            searchBarOtherEvent.Focus();
        }

        // scroll to corporate tab item when user click tab header
        private void Corporate_Tapped(object sender, EventArgs e)
        {
            // Index 0 matches case 0 in SelectionTabChanged, where the scrolling and the first
            // load for the corporate tab take place.
            this.ContentItem.SelectedIndex = 0;
        }

        // scroll to custody tab item when user click tab header
        private void Custody_Tapped(object sender, EventArgs e)
        {
            // Index 1 matches the custody case in SelectionTabChanged.
            this.ContentItem.SelectedIndex = 1;
        }

        // scroll to auction tab item when user click tab header
        private void Auction_Tapped(object sender, EventArgs e)
        {
            // Index 2 matches the auction case in SelectionTabChanged.
            this.ContentItem.SelectedIndex = 2;
        }

        // scroll to listing tab item when user click tab header
        private void Listing_Tapped(object sender, EventArgs e)
        {
            // Index 3 matches the listing case in SelectionTabChanged.
            this.ContentItem.SelectedIndex = 3;
        }

        // scroll to delisting tab item when user click tab header
        private void DeListing_Tapped(object sender, EventArgs e)
        {
            // Index 4 matches the delisting case in SelectionTabChanged.
            this.ContentItem.SelectedIndex = 4;
        }

        // scroll to other event tab item when user click tab header
        private void OtherEvent_Tapped(object sender, EventArgs e)
        {
            // Index 5 matches the other-event case in SelectionTabChanged, whose scroll is posted
            // to the main thread.
            this.ContentItem.SelectedIndex = 5;
        }
    }
}
