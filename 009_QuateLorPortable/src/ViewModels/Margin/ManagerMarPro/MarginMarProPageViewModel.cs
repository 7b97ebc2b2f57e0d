/*
 * Loads a client's margin detail for the page. On arrival it sets IsProcess, fetches a detail
 * response from the MarPro service and maps the first row of its Table into
 * ClientMarproDetailsDto. The response is kept in a field, so GetDetailStock can later map each
 * Table1 row into StockMarProDetailDto without another service call. Both methods clear IsProcess
 * in a finally block and report exceptions to CrashesHelper instead of throwing.
 */
using AutoMapper;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.MarPro;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.ViewModels.Margin.ManagerMarPro
{
    public class MarginMarProPageViewModel : ViewModelBase
    {
        private readonly IMarProService _tradingService;
        private ClientMarproDetailsDto _clientMarproDetailsDto;
        private ObservableCollection<StockMarProDetailDto> _stockMarProDetailDto;
        private bool isProcess;
        /// <summary>
        /// Starts as an empty response and is replaced by each fetch. A null fetch result stores
        /// null, and GetDetailStock then returns early.
        /// </summary>
        private MarProDetailResponse _detailsResponse;

        public ClientMarproDetailsDto ClientMarproDetailsDto
        {
            get => _clientMarproDetailsDto;
            set => SetProperty(ref _clientMarproDetailsDto, value);
        }

        public ObservableCollection<StockMarProDetailDto> StockMarProDetailDto
        {
            // A null backing field yields a new empty collection on each read. That instance is
            // not stored, so items added to it are not kept.
            get => _stockMarProDetailDto ?? new ObservableCollection<StockMarProDetailDto>();
            set => SetProperty(ref _stockMarProDetailDto, value);
        }

        public MarginMarProPageViewModel(INavigationService navigationService, IMarProService tradingService) : base(navigationService)
        {
            _tradingService = tradingService;
            _detailsResponse = new MarProDetailResponse();
        }

        /// <summary>
        /// An async void override: navigation does not wait for the fetch, and IsProcess stays true
        /// until the finally block in GetClientMarProDetail runs.
        /// </summary>
        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (!IsProcess)
                IsProcess = true;
            await GetClientMarProDetail();
        }
        public bool IsProcess
        {
            get => isProcess;
            set => SetProperty(ref isProcess, value);
        }
        private async Task GetClientMarProDetail()
        {
            try
            {
                _detailsResponse = await _tradingService.GetClientMarProDetailsAsync();
                if (_detailsResponse == null)
                {
                    // Returning here still runs the finally block, so IsProcess is cleared.
                    return;
                }

                var config = new MapperConfiguration(cfg =>
                {
                    cfg.CreateMap<ClientMarproDetails, ClientMarproDetailsDto>();
                });

                IMapper mapper = config.CreateMapper();
                // Only the first Table row is used; any further rows are ignored.
                ClientMarproDetailsDto = mapper.Map<ClientMarproDetails, ClientMarproDetailsDto>(_detailsResponse.Table.FirstOrDefault());
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            finally
            {
                if (IsProcess)
                    IsProcess = false;
            }
        }


        /// <summary>
        /// Synchronous, with no service call: it maps the response stored by the last completed
        /// fetch.
        /// </summary>
        public void GetDetailStock()
        {
            if (!IsProcess)
                IsProcess = true;
            try
            {
                if (_detailsResponse == null)
                {
                    // The early return still passes through finally, which resets IsProcess.
                    return;
                }

                var StockMarProList = new ObservableCollection<StockMarProDetailDto>();
                foreach (var item in _detailsResponse.Table1)
                {
                    var config = new MapperConfiguration(cfg =>
                    {
                        cfg.CreateMap<StockMarProDetail, StockMarProDetailDto>();
                    });
                    IMapper mapper = config.CreateMapper();
                    StockMarProDetailDto obj = mapper.Map<StockMarProDetail, StockMarProDetailDto>(item);
                    StockMarProList.Add(obj);
                }
                // The list is built completely and then assigned once, so bindings see one change
                // for the whole list.
                StockMarProDetailDto = StockMarProList;
            }

            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            finally
            {
                if (IsProcess)
                    IsProcess = false;
            }
        }
    }
}
