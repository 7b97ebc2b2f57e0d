/*
 * Code-behind for a watchlist page. While the page is visible it refreshes an index list view
 * every second, forces landscape orientation and awaits the view model's data load. Leaving the
 * page stops the timer and forces portrait again. Static fields publish the latest instance and
 * whether the page is showing.
 */
using System;
using QuateLor.Portable.Core;
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.ViewModels;
using QuateLor.Portable.ViewModels.Info;
using Syncfusion.ListView.XForms;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchlistPage : ContentPage
    {
        private readonly Timer timerIndexes;
        /// <summary>
        /// Set true only after InitData finishes, so it stays false while data is loading.
        /// </summary>
        public static bool IsWathList = false;
        public static Page CurrentWathList;

        public WatchlistPage()
        {
            InitializeComponent();
            CurrentWathList = this;
            DataGrid.GridStyle = new GridStyle();

            timerIndexes = new Timer(TimeSpan.FromSeconds(1), () => { ListViewIndexes.RefreshView(); });
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The Started check avoids starting the timer again when the page reappears.
            if (timerIndexes != null && timerIndexes.Started == false)
            {
                timerIndexes.Start();
            }

            DependencyService.Get<IOrientationHandler>().ForceLandscape();

            // BindingContext must be a WatchlistPageViewModel, otherwise this cast throws.
            await ((WatchlistPageViewModel)BindingContext).InitData();

            IsWathList = true;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (timerIndexes != null && timerIndexes.Started)
            {
                timerIndexes.Stop();
            }

            DependencyService.Get<IOrientationHandler>().ForcePortrait();

            IsWathList = false;
        }

        private void DataGrid_OnSelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            if (e.AddedItems == null || e.AddedItems.Count == 0)
            {
                return;
            }

            // When several rows are added at once, only the first becomes the selected item.
            this.DataGrid.SelectedItem = e.AddedItems[0];
        }
    }
}
