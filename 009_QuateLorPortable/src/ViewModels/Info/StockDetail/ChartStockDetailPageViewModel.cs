/*
 * Shows a stock chart page whose stock code comes from the "RequestChangeChart" navigation
 * parameter and whose locale is fixed from the stored language at construction. Going back also
 * broadcasts a message so the stock detail page can react.
 */
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    public class ChartStockDetailPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until a navigation supplies "RequestChangeChart".
        /// </summary>
        private string _stockCode;
        private int _language;

        public String StockCode
        {
            get => _stockCode;
            set => SetProperty(ref _stockCode, value);
        }

        public String ChartLocale
        {
            get {
                // Any stored language id other than the Vietnamese one, including an unknown
                // value, yields "EN". The id is read only in the constructor, so a language change
                // made later is not reflected.
                if (_language != AppSettings.LanguageVI.Id)
                {
                    return "EN";
                }
                return "VI";
            }
           
        }

        public DelegateCommand GoBackCommand { get; }

        public ChartStockDetailPageViewModel(INavigationService navigationService, IPropertyService propertyService) : base(navigationService)
        {
            GoBackCommand = new DelegateCommand(async () => await GoBackAsync());
            // Falls back to the Vietnamese language id when no "Language" property has been
            // stored.
            _language = propertyService.Exists("Language") ? propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
        }

        async Task GoBackAsync()
        {
            // The message is sent only after the back navigation has completed, so subscribers run
            // once this page has been popped.
            await NavigationService.GoBackAsync();
            MessagingCenter.Send(Application.Current as App, "BackToStockDetail");

        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Without the key, StockCode keeps its earlier value. With it, the parameter is
            // converted with ToString, so any non-string value is turned into text.
            if (parameters != null && parameters.ContainsKey("RequestChangeChart"))
            {
                StockCode = parameters["RequestChangeChart"].ToString();
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
        }
    }
}
