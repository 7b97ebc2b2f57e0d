/*
 * Shows the detail of one conditional stop-loss order and lets the user cancel it. OnNavigatedTo
 * fills the page from the navigation parameters and sets Id, which CancelOrder later passes to the
 * delete call. The cancel outcome is stored in IsCheckDeleteSuccess, and GoBack reads it to decide
 * whether to return with a "load" parameter. The back button and OnNavigatedFrom both go through
 * GoBack, and the _isGoBack flag keeps the page from navigating back more than once.
 */
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Models.ConditionalOrder;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.ConditionalOrder;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Windows.Input;

namespace QuateLor.Portable.ViewModels.ConditionalOrder
{
    public class DetailConditionalOrderBookPageViewModel : ViewModelBase
    {
        private INavigationService _navigationService;
        private readonly IPageDialogService _pageDialogService;
        private IConditionalOrderService _conditionalOrderService;

        private string _sellBuy;
        public string SellBuy { get => _sellBuy; set => SetProperty(ref _sellBuy, value); }

        private long _id;
        public long Id { get => _id; set => SetProperty(ref _id, value); }

        private string _orderType;
        public string OrderType { get => _orderType; set => SetProperty(ref _orderType, value); }

        private string _cancel;
        public string Cancel { get => _cancel; set => SetProperty(ref _cancel, value); }

        private bool _isVisibleButton;
        public bool IsVisibleButton { get => _isVisibleButton; set => SetProperty(ref _isVisibleButton, value); }

        private bool _isLoadView;
        public bool IsLoadView { get => _isLoadView; set => SetProperty(ref _isLoadView, value); }

        private bool _isVisibleCancelSuccess;
        public bool IsVisibleCancelSuccess
        { get => _isVisibleCancelSuccess; set => SetProperty(ref _isVisibleCancelSuccess, value); }

        private bool _isCheckDeleteSuccess;
        public bool IsCheckDeleteSuccess { get => _isCheckDeleteSuccess; set => SetProperty(ref _isCheckDeleteSuccess, value); }

        private bool _isVisibleReason;
        public bool IsVisibleReason { get => _isVisibleReason; set => SetProperty(ref _isVisibleReason, value); }

        private HistoryStoplossModel _detailStopLoss;
        public HistoryStoplossModel DetailStopLoss
        {
            get { return _detailStopLoss; }
            set { SetProperty(ref _detailStopLoss, value); }
        }
        /// <summary>
        /// Set once this page has issued its back navigation, so later calls to GoBack do nothing.
        /// </summary>
        private bool _isGoBack;

        public ICommand BackCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        /// <summary>
        /// The cancel button starts hidden and is shown only when OnNavigatedTo receives the
        /// "Cancel" marker.
        /// </summary>
        public DetailConditionalOrderBookPageViewModel(INavigationService navigationService,
            IConditionalOrderService conditionalOrderService,
            IPageDialogService pageDialogService
            ) : base(navigationService)
        {
            _pageDialogService = pageDialogService;
            _conditionalOrderService = conditionalOrderService;
            _navigationService = navigationService;
            IsVisibleButton = false;
            BackCommand = new DelegateCommand(BackConditionnalPage);
            CancelCommand = new DelegateCommand(CancelOrder);
        }

        /// <summary>
        /// Hides the button and shows the loader while the delete runs. On success it shows the
        /// success state and stays on the page. On failure it alerts the user and leaves.
        /// </summary>
        private async void CancelOrder()
        {
            IsVisibleButton = false;
            IsLoadView = true;
            // Id is the order's TRANID, set in OnNavigatedTo, so this command depends on that
            // method having run first.
            IsCheckDeleteSuccess = await _conditionalOrderService.DeleteOrderStoploss(Id);
            if (IsCheckDeleteSuccess)
            {
                IsVisibleCancelSuccess = true;
                IsLoadView = false;
            }
            else
            {
                await this._pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, AppResources._1111203, AppResources.CLOSE);
                // The flag is set before navigating so that GoBack, reached through
                // OnNavigatedFrom or the back command, does not issue a second back navigation.
                _isGoBack = true;
                await _navigationService.GoBackAsync();
            }


        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // Leaving by back navigation skips GoBack. Any other way of leaving is turned into a
            // back navigation through GoBack.
            if (parameters.GetNavigationMode() != NavigationMode.Back)
            {
                GoBack();
            }
        }
        private void BackConditionnalPage()
        {
            GoBack();
        }
        /// <summary>
        /// Navigates back at most once. After a successful delete it attaches "load" so the
        /// previous page receives that parameter.
        /// </summary>
        private void GoBack()
        {
            if (!_isGoBack)
            {
                if (IsCheckDeleteSuccess == true)
                {
                    var nav = new NavigationParameters();
                    nav.Add("load", "Load");
                    _navigationService.GoBackAsync(nav);
                }
                else
                {
                    _navigationService.GoBackAsync();
                }
                _isGoBack = true;
            }
        }
        /// <summary>
        /// Loads the order passed under TradingConstants.StoplossHistory together with an optional
        /// "cancel" marker, then sets the labels and flags.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (parameters != null)
            {
                DetailStopLoss = parameters.GetValue<HistoryStoplossModel>(TradingConstants.StoplossHistory);
                Cancel = parameters.GetValue<string>("cancel");
                // DetailStopLoss is dereferenced here, so navigation to this page must supply the
                // StoplossHistory value.
                Id = DetailStopLoss.TRANID;
                // An exact match against this fixed status text reveals the reason section. Any
                // other status leaves IsVisibleReason unchanged.
                if (DetailStopLoss.StatusName == "Bị từ chối")
                {
                    IsVisibleReason = true;
                }
                // Only "B" gives the buy label. Every other value, including null, falls to the
                // sell label.
                if (DetailStopLoss.OrderType == "B")
                {
                    SellBuy = AppResources.BUYFONTNORMAL;
                }
                else
                {
                    SellBuy = AppResources.SELLFONTNORMAL;
                }
                if (Cancel == "Cancel")
                {
                    IsVisibleButton = true;
                }

            }
        }




    }
}
