/*
 * Shows the details of one cash or stock dividend row passed in by the rights-exercise list. On
 * navigation it takes that row from the CashDividen parameter, asks the rights service for the
 * detail of its CodeOfCorporateActions, and exposes the first returned buy row. The issue-type and
 * purchase-rate texts are then chosen in their non-EN or EN form from the stored Language setting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.RightExercise;
using QuateLor.Portable.Services.RightExercise;
using Prism.Common;
using Prism.Navigation;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;

namespace QuateLor.Portable.ViewModels.Custody
{
    public class RightsDetailsPageViewModel : ViewModelBase
    {
        private readonly IRightExerciseService _rightExerciseService;
        /// <summary>
        /// Buy rows from the detail table; only the first is shown, through RightExerciseDetail.
        /// </summary>
        private List<RightExerciseBuy> _lsExerciseBuys;

        private RightExerciseDetailData _detailData;

        public RightExerciseDetailData DetailData
        {
            get { return _detailData; }
            set { SetProperty(ref _detailData, value); }
        }
        private RightExerciseBuy _rightExerciseDetail;


        private readonly INavigationService _navigationService;

        public ICommand BackCommand { get; set; }

        private CashDividendandStockDividend _stockDividends;

        public CashDividendandStockDividend StockDividends
        {
            get { return _stockDividends; }
            set { SetProperty(ref _stockDividends, value); }
        }

        /// <summary>
        /// Language id read from stored properties on each load; 1 selects the non-EN texts and any
        /// other value the EN ones.
        /// </summary>
        private int _language;

        private readonly IPropertyService _propertyService;
        public List<RightExerciseBuy> LsExerciseBuys
        {
            get { return _lsExerciseBuys; }
            set => SetProperty(ref _lsExerciseBuys, value);
        }

        public RightExerciseBuy RightExerciseDetail
        {
            get => _rightExerciseDetail;
            set => SetProperty(ref _rightExerciseDetail, value);
        }

        private string _issuestocktypetext;

        public string Issuestocktypetext
        {
            get { return _issuestocktypetext; }
            set { SetProperty(ref _issuestocktypetext, value); }
        }

        private string _purchaseratetext;

        public string Purchaseratetext
        {
            get { return _purchaseratetext; }
            set { SetProperty(ref _purchaseratetext, value); }
        }

        public RightsDetailsPageViewModel(INavigationService navigationService,
                IRightExerciseService rightExerciseService, IPropertyService propertyService
        )
                : base(navigationService)
        {
            _navigationService = navigationService;
            _propertyService = propertyService;
            // Back only goes back one page in the navigation stack.
            BackCommand = new Command(BackRightExercise);
            _rightExerciseService = rightExerciseService;
        }

        private void BackRightExercise()
        {
            NavigationService.GoBackAsync();
        }

        /// <summary>
        /// Without the CashDividen key, StockDividends keeps its earlier value, so the load needs a
        /// row to have been passed on this or an earlier visit.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            
            if (parameters.ContainsKey(AppConstants.ParameterConstants.CashDividen))
            {
                StockDividends = parameters.GetValue<CashDividendandStockDividend>(AppConstants.ParameterConstants.CashDividen);
            }

            await LoadDataRightDetail(StockDividends.CodeOfCorporateActions);
        }


        /// <summary>
        /// The as cast yields null when Table is not a List&lt;RightExerciseBuy&gt;, and a null or
        /// empty list leaves RightExerciseDetail at its earlier value.
        /// </summary>
        private async Task LoadDataRightDetail(string rightCode)
        {
            DetailData = await _rightExerciseService.GetRightExerciseDetail(rightCode);
            LsExerciseBuys = DetailData.Table as List<RightExerciseBuy>;
            if (LsExerciseBuys != null && LsExerciseBuys.Any())
            {
                RightExerciseDetail = LsExerciseBuys[0];
            }

            // Without a stored Language value, the Vietnamese setting's id is used.
            _language = _propertyService.Exists("Language")
                    ? _propertyService.GetValueAsync<int>("Language")
                    : AppSettings.LanguageVI.Id;
            // With no buy row there is nothing to pick texts from, so both texts keep their
            // earlier values.
            if (RightExerciseDetail == null)
                return;
            Issuestocktypetext = _language == 1 ? RightExerciseDetail.Issuestocktypetext : RightExerciseDetail.IssuestocktypetextEN;
            Purchaseratetext = _language == 1 ? RightExerciseDetail.Purchaseratetypetext : RightExerciseDetail.PurchaseratetypetextEN;
        }
    }
}
