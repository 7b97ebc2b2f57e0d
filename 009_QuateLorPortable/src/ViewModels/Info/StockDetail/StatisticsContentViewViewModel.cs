/*
 * Loads one stock's statistics and three paged histories (price, order and foreign) from
 * IInfoService and exposes them for binding, five rows at a time. InitData runs the four loads one
 * after another. Each history load maps the service rows to DTOs with AutoMapper and appends them
 * to a buffer collection whose name ends in 1. Only the first server page also fills the visible
 * collection, with the first five buffered rows. The left and right commands page through each
 * buffer by rebuilding the visible collection from a page counter, and the right command asks for
 * the next server page once the counter reaches the end of the buffer.
 */
using IntelliAbb.Xamarin.Controls;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Linq;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Core;
using System.Collections.ObjectModel;
using Syncfusion.Data.Extensions;
using System.Threading.Tasks;
using AutoMapper;
using QuateLor.Portable.Models.StockDetail;
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Helpers.Appcenter;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    public class StatisticsContentViewViewModel : ViewModelBase
    {
        readonly IInfoService _infoService;
        readonly ITranslateService _translateService;
        /// <summary>
        /// Stock code fixed at construction; every service call in this class is made with it.
        /// </summary>
        string _stockcode;
        /// <summary>
        /// The six collections start empty, so the history loads can append to the buffers and the
        /// paging commands can read them before any data arrives. Each right-hand command wraps an
        /// async method in a lambda that runs as an async void action, so executing the command
        /// returns at its first await.
        /// </summary>
        public StatisticsContentViewViewModel(INavigationService navigation, IInfoService infoService, ITranslateService translateService, string stockCode) : base(navigation)
        {
            _infoService = infoService;
            _translateService = translateService;
            _stockcode = stockCode;
            PriceSourceDto = new ObservableCollection<StockHistoryDto>();
            OrderSourceDto = new ObservableCollection<OrderHistoryModelDto>();
            ForeignSourceDto = new ObservableCollection<ForeignHistoryDto>();

            PriceSourceDto1 = new ObservableCollection<StockHistoryDto>();
            OrderSource1Dto = new ObservableCollection<OrderHistoryModelDto>();
            ForeignSourceDto1 = new ObservableCollection<ForeignHistoryDto>();
            ImgPriceLeftCommand = new DelegateCommand(ImgPriceLeft);
            ImgPriceRightCommand = new DelegateCommand(async () => await ImgPriceRight());
            ImgOrderLeftCommand = new DelegateCommand(ImgOrderLeft);
            ImgOrderRightCommand = new DelegateCommand(async () => await ImgOrderRight());
            ImgForeignLeftCommand = new DelegateCommand(ImgForeignLeft);
            ImgForeignRightCommand = new DelegateCommand(async () => await ImgForeignRight());
        }

        //Stock
        StockStatisticsDto _stock;

        public StockStatisticsDto Stock
        {
            get { return _stock; }
            set { SetProperty(ref _stock, value); }
        }

        //Stock
        string _stockChange;

        /// <summary>
        /// Text built in GetData from the first change value followed by the percentage in
        /// parentheses.
        /// </summary>
        public string StockChange
        {
            get { return _stockChange; }
            set { SetProperty(ref _stockChange, value); }
        }

        //Priceset
        ObservableCollection<StockHistoryDto> _priceSourceDto;
        /// <summary>
        /// Visible page of at most five price rows. The code only ever assigns a new collection
        /// here and never changes the current one in place, so the setter's change notification is
        /// what refreshes the view.
        /// </summary>
        public ObservableCollection<StockHistoryDto> PriceSourceDto
        {
            get { return _priceSourceDto; }
            set { SetProperty(ref _priceSourceDto, value); }
        }
        /// <summary>
        /// Every price row fetched so far, across all server pages, in arrival order; the visible
        /// page is sliced from it by index. It is created once and only appended to.
        /// </summary>
        public ObservableCollection<StockHistoryDto> PriceSourceDto1 { get; set; }

        //Orderset
        ObservableCollection<OrderHistoryModelDto> _orderSourceDto;
        /// <summary>
        /// Visible page of order rows, replaced the same way as PriceSourceDto.
        /// </summary>
        public ObservableCollection<OrderHistoryModelDto> OrderSourceDto
        {
            get { return _orderSourceDto; }
            set { SetProperty(ref _orderSourceDto, value); }
        }

        /// <summary>
        /// Buffer of all fetched order rows, sliced by the order paging commands.
        /// </summary>
        public ObservableCollection<OrderHistoryModelDto> OrderSource1Dto { get; set; }

        //Foreignset
        ObservableCollection<ForeignHistoryDto> _foreignSourceDto;
        public ObservableCollection<ForeignHistoryDto> ForeignSourceDto
        {
            get { return _foreignSourceDto; }
            set { SetProperty(ref _foreignSourceDto, value); }
        }
        /// <summary>
        /// Buffer of all fetched foreign rows, sliced by the foreign paging commands.
        /// </summary>
        public ObservableCollection<ForeignHistoryDto> ForeignSourceDto1 { get; set; }

        bool _isProcess = false;
        /// <summary>
        /// Busy flag set and cleared only by InitData.
        /// </summary>
        public bool IsProcess
        {
            get { return _isProcess; }
            set { SetProperty(ref _isProcess, value); }
        }
        /// <summary>
        /// 1-based number of the price page now shown; page n covers buffer indices (n-1)*5 to
        /// (n-1)*5+4.
        /// </summary>
        int curPagePrice = 1;

        /// <summary>
        /// Last server page requested for price history; ImgPriceRight pre-increments it before
        /// each further fetch.
        /// </summary>
        int pageIndexPrice = 1;

        /// <summary>
        /// Shown order page and last requested order server page, used like the price pair.
        /// </summary>
        int curPageOrder = 1;

        int pageIndexOrder = 1;

        /// <summary>
        /// Shown foreign page and last requested foreign server page, used like the price pair.
        /// </summary>
        int curPageForeign = 1;

        int pageIndexNN = 1;
        public DelegateCommand ImgPriceRightCommand { get; set; }
        public DelegateCommand ImgPriceLeftCommand { get; set; }
        public DelegateCommand ImgOrderRightCommand { get; set; }
        public DelegateCommand ImgOrderLeftCommand { get; set; }

        public DelegateCommand ImgForeignRightCommand { get; set; }
        public DelegateCommand ImgForeignLeftCommand { get; set; }

        public async Task InitData()
        {
            // IsProcess stays true while the four loads (statistics, then the three histories) run
            // one after another, and is cleared only after all four have finished.
            if (!IsProcess)
            {
                IsProcess = true;
            }

            // Each load catches and reports its own exceptions, so a failure in one does not skip
            // the later loads or leave IsProcess set.
            await GetData(_stockcode);
            await GetPriceHistory(1);
            await GetOrderHistory(1);
            await GetForeignHistory(1);

            if (IsProcess)
            {
                IsProcess = false;
            }
        }

        /// <summary>
        /// Runs the synchronous service call on the thread pool and uses only the first statistics
        /// record. A null or empty result leaves Stock and StockChange unchanged.
        /// </summary>
        private async Task GetData(string stockCode)
        {
            try
            {
                var data = await Task.Run(() => _infoService.GetStockStatistics(stockCode));

                if (data != null && data.Count() > 0)
                {
                    var config = new MapperConfiguration(cfg => {
                        cfg.CreateMap<StockStatistics, StockStatisticsDto>();
                    });
                    IMapper mapper = config.CreateMapper();
                    var entity = data.ElementAt(0);
                    Stock = mapper.Map<StockStatistics, StockStatisticsDto>(entity);
                    // For example, a change value of 1.5 and a percentage of 2.3 give "1.5
                    // (2.3%)".
                    StockChange = Stock.ChangeValue1 + " (" + Stock.ChangePctValue1 + "%)";
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }
        /// <summary>
        /// Fetches one server page of price rows and appends them to PriceSourceDto1. The loop
        /// starts at index 1, so the row at index 0 of each returned page is not added; a page of
        /// 11 rows adds 10.
        /// </summary>
        private async Task GetPriceHistory(int pageIndex)
        {
            try
            {
                var data = await Task.Run(() => _infoService.GetStatisticsPriceHistory(_stockcode, pageIndex));
                if (data != null)
                {
                    for (int i = 1; i < data.Count(); i++)
                    {
                        var config = new MapperConfiguration(cfg => {
                            cfg.CreateMap<StockHistory, StockHistoryDto>();
                        });
                        var mapper = config.CreateMapper();
                        var entity = data.ElementAt(i);
                        var dto = mapper.Map<StockHistory, StockHistoryDto>(entity);
                        PriceSourceDto1.Add(dto);
                    }

                    // Only the first server page sets the visible rows, to the first min(5, count)
                    // buffered rows; with 3 buffered rows the page shows 3. Later pages only
                    // extend the buffer for the paging commands.
                    if (pageIndex == 1)
                    {
                        var newStockHistory = new ObservableCollection<StockHistoryDto>();

                        for (int i = 0; i < (PriceSourceDto1.Count() > 5 ? 5 : PriceSourceDto1.Count()); i++)
                        {
                            newStockHistory.Add(PriceSourceDto1[i]);
                        }

                        PriceSourceDto = newStockHistory;
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }

        /// <summary>
        /// Same flow as GetPriceHistory for order rows, with OrderSource1Dto as the buffer and
        /// OrderSourceDto as the visible page.
        /// </summary>
        private async Task GetOrderHistory(int pageIndex)
        {
            try
            {
                var data = await Task.Run(() => _infoService.GetStatisticsOrderHistory(_stockcode, pageIndex));
                if (data != null)
                {
                    for (int i = 1; i < data.Count(); i++)
                    {
                        var config = new MapperConfiguration(cfg =>
                        {
                            cfg.CreateMap<OrderHistoryModel, OrderHistoryModelDto>();
                        });
                        var mapper = config.CreateMapper();
                        var entity = data.ElementAt(i);
                        var dto = mapper.Map<OrderHistoryModel, OrderHistoryModelDto>(entity);
                        OrderSource1Dto.Add(dto);
                    }
                    if (pageIndex == 1)
                    {
                        var newStockHistory = new ObservableCollection<OrderHistoryModelDto>();

                        for (int i = 0; i < (OrderSource1Dto.Count() > 5 ? 5 : OrderSource1Dto.Count()); i++)
                        {

                            newStockHistory.Add(OrderSource1Dto[i]);
                        }

                        OrderSourceDto = newStockHistory;
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }

        /// <summary>
        /// Same flow as GetPriceHistory for foreign rows, with ForeignSourceDto1 as the buffer and
        /// ForeignSourceDto as the visible page.
        /// </summary>
        private async Task GetForeignHistory(int pageIndex)
        {
            try
            {
                var data = await Task.Run(() => _infoService.GetStatisticsForeignHistory(_stockcode, pageIndex));
                if (data != null)
                {
                    for (int i = 1; i < data.Count(); i++)
                    {
                        var config = new MapperConfiguration(cfg =>
                        {
                            cfg.CreateMap<ForeignHistory, ForeignHistoryDto>();
                        });
                        var mapper = config.CreateMapper();
                        var entity = data.ElementAt(i);
                        var dto = mapper.Map<ForeignHistory, ForeignHistoryDto>(entity);
                        ForeignSourceDto1.Add(dto);
                    }
                    if (pageIndex == 1)
                    {
                        var newStockHistory = new ObservableCollection<ForeignHistoryDto>();

                        for (int i = 0; i < (ForeignSourceDto1.Count() > 5 ? 5 : ForeignSourceDto1.Count()); i++)
                        {
                            newStockHistory.Add(ForeignSourceDto1[i]);
                        }

                        ForeignSourceDto = newStockHistory;
                    }
                }
            }
            catch (Exception ex) { CrashesHelper.TrackError(ex); }
        }
        /// <summary>
        /// Steps back one page unless page 1 is shown, then copies exactly five rows; a counter of
        /// 3 becomes 2, which shows indices 5 to 9. Every earlier page is full, because the right
        /// command only moves the counter past a page when the buffer holds rows beyond it.
        /// </summary>
        private void ImgPriceLeft()
        {
            if (curPagePrice - 1 > 0)
            {
                curPagePrice--;
                var newOrderHistory = new ObservableCollection<StockHistoryDto>();
                for (int i = 0; i < 5; i++)
                {
                    newOrderHistory.Add(PriceSourceDto1[(curPagePrice - 1) * 5 + i]);
                }
                PriceSourceDto = newOrderHistory;
            }
        }
        /// <summary>
        /// Shows the page after the current one, starting at index curPagePrice*5 and stopping at
        /// the end of the buffer. The counter moves forward only if that page received at least one
        /// row. When no rows lie beyond, the visible collection becomes empty and the counter stays
        /// where it was.
        /// </summary>
        private async Task ImgPriceRight()
        {
            if (PriceSourceDto1 != null && PriceSourceDto1.Count > 0)
            {
                var newOrderHistory = new ObservableCollection<StockHistoryDto>();
                for (int i = 0; i < 5; i++)
                {
                    if (((curPagePrice) * 5 + i) >= PriceSourceDto1.Count())
                        break;
                    newOrderHistory.Add(PriceSourceDto1[(curPagePrice) * 5 + i]);
                }
                PriceSourceDto = newOrderHistory;
                if (PriceSourceDto.Count() > 0)
                {
                    curPagePrice++;
                }
                // Integer division counts the full pages in the buffer. With 12 rows and the
                // counter now 2, 12/5 is 2, so the next server page is requested and appended.
                // This is awaited after the new page is already shown, and each press that meets
                // the condition requests one more server page.
                if (curPagePrice >= (PriceSourceDto1.Count() / 5))
                {
                    await GetPriceHistory(++pageIndexPrice);
                }
            }
        }
        /// <summary>
        /// Same as ImgPriceLeft for the order buffer and counter.
        /// </summary>
        private void ImgOrderLeft()
        {
            if (curPageOrder - 1 > 0)
            {
                curPageOrder--;
                var newOrderHistory = new ObservableCollection<OrderHistoryModelDto>();
                for (int i = 0; i < 5; i++)
                {
                    newOrderHistory.Add(OrderSource1Dto[(curPageOrder - 1) * 5 + i]);
                }
                OrderSourceDto = newOrderHistory;
            }
        }
        /// <summary>
        /// Same as ImgPriceRight for order rows. It advances pageIndexOrder when the counter
        /// reaches the full-page count of OrderSource1Dto.
        /// </summary>
        private async Task ImgOrderRight()
        {
            if (OrderSource1Dto != null && OrderSource1Dto.Count > 0)
            {
                var newOrderHistory = new ObservableCollection<OrderHistoryModelDto>();
                for (int i = 0; i < 5; i++)
                {
                    if (((curPageOrder) * 5 + i) >= OrderSource1Dto.Count())
                        break;
                    newOrderHistory.Add(OrderSource1Dto[(curPageOrder) * 5 + i]);
                }
                OrderSourceDto = newOrderHistory;

                if (OrderSourceDto.Count() > 0)
                {
                    curPageOrder++;
                }

                if (curPageOrder >= (OrderSource1Dto.Count() / 5))
                {
                    await GetOrderHistory(++pageIndexOrder);
                }
            }
        }
        /// <summary>
        /// Same as ImgPriceLeft for the foreign buffer and counter.
        /// </summary>
        private void ImgForeignLeft()
        {
            if (curPageForeign - 1 > 0)
            {
                curPageForeign--;
                var newOrderHistory = new ObservableCollection<ForeignHistoryDto>();
                for (int i = 0; i < 5; i++)
                {
                    newOrderHistory.Add(ForeignSourceDto1[(curPageForeign - 1) * 5 + i]);
                }
                ForeignSourceDto = newOrderHistory;
            }
        }
        /// <summary>
        /// Same as ImgPriceRight for foreign rows. It uses pageIndexNN as the last requested
        /// foreign server page.
        /// </summary>
        private async Task ImgForeignRight()
        {
            if (ForeignSourceDto1 != null && ForeignSourceDto1.Count > 0)
            {
                var newOrderHistory = new ObservableCollection<ForeignHistoryDto>();
                for (int i = 0; i < 5; i++)
                {
                    if (((curPageForeign) * 5 + i) >= ForeignSourceDto1.Count())
                        break;
                    newOrderHistory.Add(ForeignSourceDto1[(curPageForeign) * 5 + i]);
                }
                ForeignSourceDto = newOrderHistory;

                if (ForeignSourceDto.Count() > 0)
                {
                    curPageForeign++;
                }

                if (curPageForeign >= (ForeignSourceDto1.Count() / 5))
                {
                    await GetForeignHistory(++pageIndexNN);
                }
            }
        }

    }
}
