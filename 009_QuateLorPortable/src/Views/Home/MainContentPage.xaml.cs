/*
 * Acts as the app's main tabbed page and registers itself with the App as the page currently
 * shown. Navigation parameters it receives are passed to every tab and to each tab's binding
 * context. While the page is visible it keeps the device in portrait unless horizontal views are
 * allowed, and it listens for a message that jumps to the third tab's root page. Its layout hides
 * the main view in landscape when the app's hidden flag is set.
 */
using QuateLor.Portable.Controls;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.ViewModels;
using Prism.Navigation;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using static QuateLor.Portable.Configurations.AppConstants;
using Application = Xamarin.Forms.Application;

namespace QuateLor.Portable.Views.Home;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MainContentPage : CustomTabbedPage
{
    App myApp;

    public MainContentPage()
	{
		InitializeComponent ();

        // If Application.Current is not an App, no current page is recorded.
        myApp = Application.Current as App;
        if (myApp != null)
        {
            myApp.Page = Models.Enums.CurrentPage.MainContent;
            myApp.CurrentShowPage = this;
        }
    }

    public void OnNavigatingTo(INavigationParameters parameters)
    {
        // A tab and its binding context each receive the parameters only if they implement
        // IInitialize; null tabs are skipped.
        foreach (var tab in Children)
        {
            (tab as IInitialize)?.Initialize(parameters);
            (tab?.BindingContext as IInitialize)?.Initialize(parameters);
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        if (App.IsViewHorizontalPage is false) //If not then ForcePortrait
            DependencyService.Get<IOrientationHandler>().ForcePortrait();

        // The subscription is added here and removed in OnDisappearing, so the message is handled
        // only while this page is shown. The third tab must be a NavigationPage.
        MessagingCenter.Subscribe<App, INavigationParameters>(Application.Current as App, "ChangeTabPlaceOrder", async (s, param) =>
        {
            CurrentPage = Children[2];
            var currentNavigationPage = (NavigationPage)CurrentPage;
            // The tab is popped to its root first, so the root page's view model receives the
            // parameters.
            await currentNavigationPage.PopToRootAsync();
            (currentNavigationPage.CurrentPage.BindingContext as ViewModelBase).OnNavigatedTo(param);
        });
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        MessagingCenter.Unsubscribe<App>(Application.Current as App, "OrderPageStockCodeEntryRequestFocus");
        MessagingCenter.Unsubscribe<App>(Application.Current as App, "OrderPagePasswordEntryRequestFocus");
        MessagingCenter.Unsubscribe<App, INavigationParameters>(Application.Current as App, "ChangeTabPlaceOrder");
        MessagingCenter.Unsubscribe<App>(Application.Current as App, ParameterConstants.RequestHomeReloadIndexList);
        MessagingCenter.Unsubscribe<App>(Application.Current as App, ParameterConstants.RequestHomeReloadStockList);
        MessagingCenter.Unsubscribe<App>(Application.Current as App, ParameterConstants.ForceUpdateStockWatchlistChanged);
        MessagingCenter.Unsubscribe<App>(Application.Current as App, ParameterConstants.StockWatchlistStartDrag);
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);

        // For example, an 800x400 size with App.IsHidden set hides MainView, while portrait or
        // square sizes show it.
        if (width > height && App.IsHidden)
        {
            MainView.IsHidden = true;
            return;
        }
        MainView.IsHidden = false;
    }
}
