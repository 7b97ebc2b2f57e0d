using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Notification;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using QuateLor.Portable.Services.Cache;
using QuateLor.Portable.Services.Notification;
using QuateLor.Portable.Services.Report;
using QuateLor.Portable.Services.Transfer;
using Realms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Database
{
    /// <summary>
    /// The local cache in Realm: master data kept at log-in (stocks, company names, error codes),
    /// the client's stock balances, notifications and the exchanges' rights maps. Each table
    /// remembers the day it was refreshed, so master data is fetched once a day.
    /// </summary>
    public class DatabaseService : IDatabaseService
    {
        private readonly IInfoService _infoService;
        private readonly ICacheService _cacheService;
        private readonly INotificationService _notificationService;
        private readonly IReportService _reportService;
        private readonly ITransferService _transferService;

        public DatabaseService(IInfoService infoService, ICacheService cacheService, INotificationService notificationService,
            IReportService reportService, ITransferService transferService)
        {
            _infoService = infoService;
            _cacheService = cacheService;
            _notificationService = notificationService;
            _reportService = reportService;
            _transferService = transferService;
        }

        /// <summary>A saved table, or the refresh day of one (Key = table name).</summary>
        public class DataCategory
        {
            public string Key { get; set; }
            public DateTime RefreshDate { get; set; }
            public string Value { get; set; }
        }

        public void ClearCache()
        {
            Realm.DeleteRealm();
        }

        public void DeleteRealm()
        {
            Realm.DeleteRealm();
        }

        /// <summary>Drops what belongs to the signed-in client; master data stays.</summary>
        public void ClearCacheRealm()
        {
            var realm = Realm.GetInstance();
            realm.Write(() =>
            {
                realm.RemoveAll<StockBalanceModel>();
                realm.RemoveAll<NotiModelExtension>();
            });
        }

        public Task<int> DeleteAllTableAsync<T>()
        {
            var realm = Realm.GetInstance();
            var count = 0;
            realm.Write(() => count = realm.RemoveAll<T>());
            return Task.FromResult(count);
        }

        public Task<List<StockInfo>> GetAllStockInfoAsync()
        {
            return Task.FromResult(Realm.GetInstance().All<StockInfo>().ToList());
        }

        public Task<List<StockInfoOrder>> GetAllStockInfoOrderAsync()
        {
            return Task.FromResult(Realm.GetInstance().All<StockInfoOrder>().ToList());
        }

        public Task<StockInfo> GetItemAsync(string stockCode)
        {
            return Task.FromResult(Realm.GetInstance().All<StockInfo>()
                .FirstOrDefault(s => string.Equals(s.StockCode, stockCode, StringComparison.OrdinalIgnoreCase)));
        }

        public Task<StockInfoOrder> GetItemOrderAsync(string stockCode)
        {
            return Task.FromResult(Realm.GetInstance().All<StockInfoOrder>()
                .FirstOrDefault(s => string.Equals(s.StockCode, stockCode, StringComparison.OrdinalIgnoreCase)));
        }

        public Task<ErrorCodeInfo> GetItemErrorCode(long errorId)
        {
            return Task.FromResult(Realm.GetInstance().All<ErrorCodeInfo>().FirstOrDefault(e => e.ErrorCode == errorId));
        }

        public Task<ErrorCodeInfoFuture> GetItemErrorFuture(long errorId)
        {
            return Task.FromResult(Realm.GetInstance().All<ErrorCodeInfoFuture>().FirstOrDefault(e => e.ErrorCode == errorId));
        }

        public async Task CachingStockBalance()
        {
            var balances = await _reportService.GetAllStockBalanceAsync();
            if (balances != null)
                await SaveAllStockBalances(balances);
        }

        public Task<int> SaveAllStockBalances(IEnumerable<StockBalanceModel> stockBalanceModel)
        {
            return Task.FromResult(Replace(stockBalanceModel));
        }

        public Task<IEnumerable<StockBalanceModel>> GetAllStockBalances()
        {
            return Task.FromResult<IEnumerable<StockBalanceModel>>(Realm.GetInstance().All<StockBalanceModel>().ToList());
        }

        public Task<StockBalanceModel> GetStockBalanceNormal(string stockCode)
        {
            return Task.FromResult(Realm.GetInstance().All<StockBalanceModel>()
                .FirstOrDefault(b => string.IsNullOrEmpty(b.ContractNo) && b.StockCode == stockCode));
        }

        public Task<StockBalanceModel> GetStockBalanceMargin(string marginContractNo)
        {
            return Task.FromResult(Realm.GetInstance().All<StockBalanceModel>().FirstOrDefault(b => b.ContractNo == marginContractNo));
        }

        public async Task<bool> GetPermisstionTransferLimited()
        {
            return await _transferService.CheckNolimit() == 1;
        }

        /// <summary>Fetches the notifications newer than the newest one kept and adds them.</summary>
        public async Task<bool> UpdateNotification()
        {
            try
            {
                var kept = Realm.GetInstance().All<NotiModelExtension>().ToList();
                var newest = kept.Any() ? kept.Max(n => DateHelper.ConvertStringToEpochTime(n.ScheduleDate)) : 0;
                var fresh = await _notificationService.GetNotiList(newest);
                if (fresh == null)
                    return false;
                var ids = new HashSet<string>(kept.Select(n => n.Id));
                Replace(kept.Concat(fresh.Where(n => !ids.Contains(n.Id))).ToList());
                return true;
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
                return false;
            }
        }

        public Task<List<NotiModelExtension>> GetAllNotifycation()
        {
            return Task.FromResult(Realm.GetInstance().All<NotiModelExtension>().OrderByDescending(n => n.ScheduleDate).ToList());
        }

        public Task<bool> DeleteCacheNotification()
        {
            var realm = Realm.GetInstance();
            realm.Write(() => realm.RemoveAll<NotiModelExtension>());
            return Task.FromResult(true);
        }

        /// <summary>True when the notification list was last refreshed before today.</summary>
        public Task<bool> CheckDateSendNotification()
        {
            return CheckRefreshDate(nameof(NotiModelExtension));
        }

        public Task UpdateStatusNotification(IEnumerable<NotiModelExtension> dataNoti)
        {
            var read = new HashSet<string>(dataNoti.Select(n => n.Id));
            var all = Realm.GetInstance().All<NotiModelExtension>().ToList();
            foreach (var noti in all.Where(n => read.Contains(n.Id)))
                noti.ReadStatus = "1";
            Replace(all);
            return Task.CompletedTask;
        }

        public async Task UpdateStockInfo(IEnumerable<StockInfo> dataStockInfo = null)
        {
            if (dataStockInfo == null && !await CheckRefreshDate(nameof(StockInfo)))
                return;
            dataStockInfo = dataStockInfo ?? await _infoService.GetAllStockInfo();
            if (dataStockInfo != null && dataStockInfo.Any())
            {
                Replace(dataStockInfo);
                await UpdateDataCategory(nameof(StockInfo));
            }
        }

        public async Task UpdateStockInfoOrder(IEnumerable<StockInfoOrder> dataStockInfo)
        {
            if (dataStockInfo != null && dataStockInfo.Any())
            {
                Replace(dataStockInfo);
                await UpdateDataCategory(nameof(StockInfoOrder));
            }
        }

        /// <summary>Keeps the three error tables; account codes are kept with the trading ones.</summary>
        public async Task UpdateErrorCode()
        {
            if (!await CheckRefreshDate(nameof(ErrorCodeInfo)))
                return;
            var trading = await _cacheService.GetErrorCodeEztrade() ?? Enumerable.Empty<ErrorCodeInfo>();
            var account = await _cacheService.GetAccountErrorCode() ?? Enumerable.Empty<AccountErrorCodeInfo>();
            var future = await _cacheService.GetErrorCodeEzFuture();
            Replace(trading.Concat(account.Select(a => new ErrorCodeInfo
            {
                ErrorCode = a.ErrorCode,
                ErrorDescVN = a.ErrorDescVN,
                ErrorDescEN = a.ErrorDescEN
            })).ToList());
            if (future != null)
                Replace(future);
            await UpdateDataCategory(nameof(ErrorCodeInfo));
        }

        public Task<bool> UpdateDataCategory(string tableName)
        {
            var realm = Realm.GetInstance();
            realm.Write(() =>
            {
                realm.RemoveAll<DataCategory>(c => c.Key == tableName && c.Value == null);
                realm.Add(new DataCategory { Key = tableName, RefreshDate = DateTime.Today });
            });
            return Task.FromResult(true);
        }

        /// <summary>True when the table was never saved or was saved before today.</summary>
        public Task<bool> CheckRefreshDate(string tableName)
        {
            var category = Realm.GetInstance().All<DataCategory>().FirstOrDefault(c => c.Key == tableName && c.Value == null);
            return Task.FromResult(category == null || category.RefreshDate < DateTime.Today);
        }

        public Dictionary<string, Dictionary<string, string>> GetRight(RightExchange right)
        {
            return Load<Dictionary<string, Dictionary<string, string>>>("Right" + right);
        }

        public Dictionary<string, string> GetRowIDHose()
        {
            return Load<Dictionary<string, string>>(TableNameConstants.RowIDHoseRealm);
        }

        public async Task<bool> SaveRight(Dictionary<string, Dictionary<string, string>> rights, RightExchange right)
        {
            Save("Right" + right, rights);
            var table = right == RightExchange.Hose ? TableNameConstants.RightHoRealm
                : right == RightExchange.Hnx ? TableNameConstants.RightHaRealm : TableNameConstants.RightUpRealm;
            return await UpdateDataCategory(table);
        }

        public async Task<bool> SaveRowIDHose(Dictionary<string, string> rowIDs)
        {
            Save(TableNameConstants.RowIDHoseRealm, rowIDs);
            return await UpdateDataCategory(TableNameConstants.RowIDHoseRealm);
        }

        private static int Replace<T>(IEnumerable<T> items)
        {
            var list = items.ToList();
            var realm = Realm.GetInstance();
            realm.Write(() =>
            {
                realm.RemoveAll<T>();
                realm.Add<T>(list);
            });
            return list.Count;
        }

        private static void Save(string key, object value)
        {
            var realm = Realm.GetInstance();
            realm.Write(() =>
            {
                realm.RemoveAll<DataCategory>(c => c.Key == key && c.Value != null);
                realm.Add(new DataCategory { Key = key, RefreshDate = DateTime.Today, Value = Newtonsoft.Json.JsonConvert.SerializeObject(value) });
            });
        }

        private static T Load<T>(string key) where T : class
        {
            var saved = Realm.GetInstance().All<DataCategory>().FirstOrDefault(c => c.Key == key && c.Value != null);
            return saved == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<T>(saved.Value);
        }
    }
}
