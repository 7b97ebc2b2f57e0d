/*
 * Lists the corporate actions for one stock over a date window that runs from today to three
 * months ahead. The window is fixed in the constructor. The stock code arrives as the "stock"
 * navigation parameter, and the list is loaded each time the page is navigated to. IsLoadView
 * brackets the fetch, and IsVisibleList and TextLabel switch between showing the list and showing
 * an empty-result message.
 */
using QuateLor.Portable.Models.ConditionalOrder;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.ConditionalOrder;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace QuateLor.Portable.ViewModels.ConditionalOrder
{
    public class RightDetailPageViewModel : ViewModelBase
    {
        private INavigationService _navigationService;
        private IConditionalOrderService _conditionalOrderService;

        private List<CorporateAction> _listRightDetail;
        public List<CorporateAction> ListRightDetail
        {
            get { return _listRightDetail; }
            set { SetProperty(ref _listRightDetail, value); }
        }

        private bool _isLoadView;
        public bool IsLoadView
        {
            get { return _isLoadView; }
            set { SetProperty(ref _isLoadView, value); }
        }

        private bool _isVisibleList;
        public bool IsVisibleList { get => _isVisibleList; set => SetProperty(ref _isVisibleList, value); }

        private string _textLabel;
        public string TextLabel { get => _textLabel; set => SetProperty(ref _textLabel, value); }

        private string _fromDate;
        public string FromDate { get => _fromDate; set => SetProperty(ref _fromDate, value); }

        private string _toDate;
        public string ToDate { get => _toDate; set => SetProperty(ref _toDate, value); }

        private string _stock;
        public string Stock { get => _stock; set => SetProperty(ref _stock, value); }

        public ICommand BackCommand { get; set; }

        public RightDetailPageViewModel(INavigationService navigationService,
            IConditionalOrderService conditionalOrderService) : base(navigationService)
        {
            _conditionalOrderService = conditionalOrderService;
            _navigationService = navigationService;
            IsVisibleList = false;
            TextLabel = "";
            FromDate = DateTime.Now.ToString("dd/MM/yyyy");
            // Both dates are formatted as day-level strings in the format the service receives.
            // For example, a start of 15/01/2024 gives an end of 15/04/2024.
            ToDate = DateTime.Today.AddMonths(3).ToString("dd/MM/yyyy");
            BackCommand = new DelegateCommand(BackConditionnalPage);
        }

        private void BackConditionnalPage()
        {
            _navigationService.GoBackAsync();
        }

        /// <summary>
        /// The method is async void, so the navigation call does not wait for the fetch. The loader
        /// flag shows progress until it finishes.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsLoadView = true;
            Stock = parameters.GetValue<string>("stock");
            var result = await _conditionalOrderService.GetCorporateActions(Stock, FromDate, ToDate);
            if (result != null && result.Any())
            {
                // The cast requires the service to return an actual List<CorporateAction>. Any
                // other collection type would throw here.
                ListRightDetail = (List<CorporateAction>)result;
                IsVisibleList = true;
            }
            else
            {
                // Null and empty results are handled the same way: a message is shown, and an
                // empty list is bound instead of null.
                TextLabel = AppResources._1111210;
                IsVisibleList = false;
                ListRightDetail = new List<CorporateAction>();
            }
            IsLoadView = false;
        }
    }
}
