using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.QuademexGatewayModel;
using QuateLor.Portable.Services.CompanyFinancial;
using Prism.Navigation;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    /// <summary>
    /// Foreign-ownership tab of a stock: the room and foreign trading figures of the stock's ratios row.
    /// </summary>
    public class FrgnOwnerContentViewViewModel : ViewModelBase
    {
        private readonly string _stockCode;
        private readonly IPropertyService _propertyService;
        private readonly ICompanyFinancialService _financialService;
        private RatiosDto _ratiosDto;
        private bool _isProcess;

        public FrgnOwnerContentViewViewModel(INavigationService navigationService, string stockCode,
            IPropertyService propertyService, ICompanyFinancialService financialService) : base(navigationService)
        {
            _stockCode = stockCode;
            _propertyService = propertyService;
            _financialService = financialService;
            RatiosDto = new RatiosDto(_propertyService);
        }

        public RatiosDto RatiosDto
        {
            get => _ratiosDto;
            set => SetProperty(ref _ratiosDto, value);
        }

        public bool IsProcess
        {
            get => _isProcess;
            set => SetProperty(ref _isProcess, value);
        }

        public async Task InitData()
        {
            IsProcess = true;
            try
            {
                var res = await _financialService.GetTabRatiosView(_stockCode);
                if (res != null && res.Table != null && res.Table.Any())
                {
                    var mapper = new Mapper(new MapperConfiguration(cfg =>
                        cfg.CreateMap<Ratios, RatiosDto>()
                            .ConstructUsing(x => new RatiosDto(_propertyService))));
                    RatiosDto = mapper.Map<Ratios, RatiosDto>(res.Table.First());
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            IsProcess = false;
        }
    }
}
