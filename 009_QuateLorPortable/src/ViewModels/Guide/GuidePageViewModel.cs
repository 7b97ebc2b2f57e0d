/*
 * Prepares the web guide screen. On arrival it marks the guide as the active web-cookie kind,
 * clears platform cookies and seeds a language cookie for the accounts site. IsLoading then stays
 * true until loading is reported as finished. On macOS that happens after a fixed two-second
 * timer; elsewhere it happens when App sends a "LoadWeb" message, which is subscribed here and
 * unsubscribed on leaving only when running on Android.
 */
using System;
using System.Net;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.DependencyServices;
using Prism.AppModel;
using Prism.Navigation;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Guide
{
    public class GuidePageViewModel : ViewModelBase
    {
        private CookieContainer _cookies;
        private IPropertyService _propertyService;
        public CookieContainer Cookies
        {
            get => _cookies;
            set => SetProperty(ref _cookies, value);
        }

        private bool isLoading;
        public bool IsLoading { get => isLoading; set => SetProperty(ref isLoading, value); }

        #region Contructor
        public GuidePageViewModel(
              INavigationService navigationService
            ,IPropertyService propertyService
            )
               : base(navigationService)
        {
            _propertyService = propertyService;
            Cookies = new CookieContainer();
            // Starts true so the view shows loading from the first frame; only the timer or
            // message handler set up in OnNavigatedTo sets it back to false.
            IsLoading = true;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            AppSettings.KindWebCook = AppSettings.WebCookies.Guide;
            DependencyService.Get<IClearCookies>().Clear();
            var sessionToken = _propertyService.GetValueAsync<string>("SessionToken");

            // A stored language of "1" maps to "VN"; any other value, including a missing one,
            // keeps "EN".
            var value = "EN";
            if (_propertyService.GetValueAsync<string>("Language") == "1")
            {
                value = "VN";
            }
            try
            {
             // Failures while building the URI or adding the cookie are swallowed, so the page
             // still loads without the language cookie.
             Cookies.Add(new Uri(AppSettings.AccountsCookieUrl), new Cookie("aspfpt_language", value));
            }
            catch (Exception)
            {
            }
            if (Device.RuntimePlatform == RuntimePlatform.macOS.ToString())
            {
                // Returning false makes the timer fire once, two seconds after arrival, rather
                // than repeating.
                Device.StartTimer(TimeSpan.FromSeconds(2), () => { IsLoading = false; return false; });
            }
            else
            {
                MessagingCenter.Subscribe<App>(Application.Current, "LoadWeb", sender =>
                {                   
                        IsLoading = false;             
                });
            }
        }
        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            if (Device.RuntimePlatform == RuntimePlatform.Android.ToString())
            {
                MessagingCenter.Unsubscribe<App>(Application.Current, "LoadWeb");
            }

        }
        #endregion     
    }
}
