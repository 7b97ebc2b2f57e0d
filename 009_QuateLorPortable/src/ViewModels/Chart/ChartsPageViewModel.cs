/*
 * Holds the stock code, session token and chart locale that a chart page binds to, reading the
 * stored language and token through the property service.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.Chart
{
    public class ChartsPageViewModel : ViewModelBase
    {
        private readonly IPropertyService _propertyService;
        private string _stockCode;
        private int _language;
        private string _sessionToken;
        public string StockCode
        {
            get => _stockCode;
            set => SetProperty(ref _stockCode, value);
        }
        public string SessionToken
        {
            get => _sessionToken;
            set => SetProperty(ref _sessionToken, value);
        }

        public string ChartLocale  //VI  , EN
        {
            // Any stored language id other than the VI id gives "EN".
            get => _language == AppSettings.LanguageVI.Id ? "VI"
                        : "EN";
        }

        public ChartsPageViewModel(INavigationService navigationService, IPropertyService propertyService) : base(navigationService)
        {
            _propertyService = propertyService;
            // The language is read only once, here, so a later change to the stored value shows
            // only in a new instance; with nothing stored it falls back to the VI id.
            _language = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // Every navigation to the page resets the code to VNINDEX and reads the token again.
            StockCode = "VNINDEX";
            SessionToken = _propertyService.GetValueAsync<string>("SessionToken");
        }
    }
}
