using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Home;
using Rg.Plugins.Popup.Extensions;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Home
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuView : ContentView
    {
        private MainPageViewModel ViewModel => BindingContext as MainPageViewModel;

        /// <summary>
        /// The hotline popup follows the view model's IsDisplayContactPopup, which the call button
        /// also clears.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var viewModel = ViewModel;
            if (viewModel != null)
            {
                viewModel.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(MainPageViewModel.IsDisplayContactPopup))
                    {
                        popup.IsOpen = viewModel.IsDisplayContactPopup;
                    }
                };
            }
        }

        /// <summary>
        /// A tap on a menu row: while the menu is being arranged it stars or unstars the entry;
        /// otherwise an entry with sub-entries opens or closes them, the contact entry opens the
        /// hotline popup, the futures entry switches app, and any other entry opens its page.
        /// </summary>
        private void GroupView_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var viewModel = ViewModel;
            if (viewModel == null || !(e.ItemData is MainPageViewModel.MenuItem item) || !item.IsShow)
            {
                return;
            }
            if (viewModel.IsSetMenu)
            {
                viewModel.SelectFavoriteCommand.Execute(item);
            }
            else if (item.SubMenu_1 != null)
            {
                item.Expanded = !item.Expanded;
            }
            else if (item.IdItem == MenuSettings.ContactItemId)
            {
                if (!popup.IsOpen)
                {
                    viewModel.IsDisplayContactPopup = false;
                }
                viewModel.DisplayContactPopup();
            }
            else if (item.IdItem == MenuSettings.FutureAppItemId)
            {
                viewModel.ChangeApp();
            }
            else
            {
                viewModel.SelectedExe(item);
            }
        }
    }
}
