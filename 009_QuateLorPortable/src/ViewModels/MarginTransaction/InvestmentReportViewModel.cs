/*
 * Shows the investment report in the base web view, using either the default report address or one
 * passed in navigation parameters. Initialize hides the navigation bar when an OpenUrlReport
 * parameter arrives without a HasNavigationBar key, and marks the app's current page as
 * InvestmentReport. OnNavigatedFrom resets that mark to None. OnNavigatedTo picks the address and
 * cookie type, saves an overriding address in preferences, then hands both to the base class's
 * two-argument OnNavigatedTo.
 */
using QuateLor.Portable.Configurations;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.Account;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.MarginTransaction
{
    public class InvestmentReportViewModel : WebViewModel
    {
        private bool _hasNavigationBar;
        public bool HasNavigationBar
        {
            get { return _hasNavigationBar; }
            set
            {
                SetProperty(ref _hasNavigationBar, value);
            }
        }

        public InvestmentReportViewModel(INavigationService navigationService, IPropertyService propertyService,
            IAccountService accountService) 
            : base(navigationService, propertyService, accountService)
        {
            Title = AppResources._1111180;
            // The bar starts visible; only Initialize can hide it.
            HasNavigationBar = true;
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            if (Application.Current is App app)
            {
                app.Page = CurrentPage.None;
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            base.Initialize(parameters);
            // Only the keys' presence is checked. Parameters holding just OpenUrlReport hide the
            // bar, while adding a HasNavigationBar key with any value keeps it shown.
            if (parameters != null && !parameters.ContainsKey(TradingConstants.HasNavigationBar) && parameters.ContainsKey(TradingConstants.OpenUrlReport))
            {
                HasNavigationBar = false;
            }
            if (Application.Current is App app)
            {
                app.Page = CurrentPage.InvestmentReport;
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            var url = AppSettings.InvestmentReport;
            var cookieType = AppSettings.WebCookies.InvestmentReport;
            if (parameters != null)
            {
                if (parameters.ContainsKey(TradingConstants.OpenUrlReport))
                {
                    var urlStr = parameters.GetValue<string>(TradingConstants.OpenUrlReport);
                    // A null or empty OpenUrlReport value falls back to the default address and
                    // the InvestmentReport cookie type.
                    if (!string.IsNullOrEmpty(urlStr))
                    {
                        url = urlStr;
                        cookieType = AppSettings.WebCookies.NotiInvestmentReport;
                        // Stores the overriding address in device preferences under the key
                        // "NotiInvestmentReport".
                        Preferences.Set("NotiInvestmentReport", url);
                    }
                }
            }
           
            OnNavigatedTo(cookieType, url);
        }
    }
}
