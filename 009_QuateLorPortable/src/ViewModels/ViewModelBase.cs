/*
 * Base view model shared by the app's pages: it keeps the Prism navigation service, gives empty
 * virtual hooks for navigation, initialization, destruction and app sleep or resume, and runs a
 * version check on navigation. It also offers helpers that push a popup page by name or pop it
 * only when it is on the current navigation path.
 */
using System;
using QuateLor.Portable.Helpers;
using Prism;
using Prism.AppModel;
using Prism.Ioc;
using Prism.Mvvm;
using Prism.Navigation;
using QuateLor.Portable.Services.Version;

namespace QuateLor.Portable.ViewModels
{
    public class ViewModelBase : BindableBase, INavigationAware, IDestructible, IInitialize, INavigatedAware, IApplicationLifecycleAware
    {
        string _title;
        protected INavigationService NavigationService { get; private set; }

        public string Title
        {
            get => _title;
            set { SetProperty(ref _title, value); }
        }
        public ViewModelBase(INavigationService navigationService)
        {
            NavigationService = navigationService;
        }
        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {

        }
        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {
            // Calls the OnNavigatingTo hook first, then resolves the version service from the
            // application container and runs the check only while
            // CheckVersionHelper.IsNotGetVersion is true.
            OnNavigatingTo(parameters);
            var versionService = PrismApplicationBase.Current.Container.Resolve<IVersionService>();
            if (CheckVersionHelper.IsNotGetVersion)
                CheckVersionHelper.CheckVersion(versionService, NavigationService);
            NavigationService.GetNavigationUriPath();
        }
        public virtual void OnNavigatingTo(INavigationParameters parameters)
        {

        }
        public virtual void Destroy()
        {

        }
        public void DisplayPopupPage(string popupPage)
        {
            NavigationService.GetNavigationUriPath();
            if (!string.IsNullOrWhiteSpace(popupPage))
                NavigationService.NavigateAsync(popupPage);
            NavigationService.GetNavigationUriPath();
        }
        public void DisposePopupPage(string popupPage)
        {
            var currentPath = NavigationService.GetNavigationUriPath();
            // Goes back only when the current navigation path contains the popup name, so calling
            // this after the popup is gone does not pop another page.
            if (!string.IsNullOrWhiteSpace(popupPage) && currentPath.Contains(popupPage))
                NavigationService.GoBackAsync();
            currentPath = NavigationService.GetNavigationUriPath();
        }
        public virtual void Initialize(INavigationParameters parameters)
        {

        }
        /// <summary>
        /// Empty by default; subclasses such as the index detail page override these lifecycle
        /// hooks.
        /// </summary>
        public virtual void OnResume()
        {
        }

        public virtual void OnSleep()
        {

        }
    }
}
