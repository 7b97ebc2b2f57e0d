using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.ConditionalOrder;
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.Notification;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using Realms;
using System.Collections.Generic;
using System.Threading.Tasks;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.Services.Database
{
    /// <summary>
    /// NotCheck is the first member, so it is the default value of this enum.
    /// </summary>
    public enum EnumCheckPermissionTransfer
    {
        NotCheck,
        Registered,
        NotRegistered
    }
    /// <summary>
    /// Local cache kept in Realm: stocks, balances, error codes, notifications and rights.
    /// </summary>
    public interface IDatabaseService
    {
        /// <summary>
        /// Clearing the cache is distinct from deleting the Realm file with DeleteRealm.
        /// </summary>
        void ClearCache();

        void DeleteRealm();
        void ClearCacheRealm();

        /// <summary>
        /// Delete All Table
        /// </summary>
        Task<int> DeleteAllTableAsync<T>();

        /// <summary>
        /// Get All StockInfo
        /// </summary>
        Task<List<StockInfo>> GetAllStockInfoAsync();

        /// <summary>
        /// Get All StockInfoOrder
        /// </summary>
        Task<List<StockInfoOrder>> GetAllStockInfoOrderAsync();

        /// <summary>
        /// Looks up one stock by code in the local cache.
        /// </summary>
        Task<StockInfo> GetItemAsync(string stockCode);

        Task<StockInfoOrder> GetItemOrderAsync(string stockCode);

        /// <summary>
        /// Get my custom EzData (Info about error code)
        /// </summary>
        Task<ErrorCodeInfo> GetItemErrorCode(long errorId);

        /// <summary>
        /// Reads stock balances and stores them locally.
        /// </summary>
        Task CachingStockBalance();

        /// <summary>
        /// The int result is returned for the save.
        /// </summary>
        Task<int> SaveAllStockBalances(IEnumerable<StockBalanceModel> StockBalanceModel);

        Task<IEnumerable<StockBalanceModel>> GetAllStockBalances();

        /// <summary>
        /// Balances are looked up by stock code for normal holdings and by contract number for
        /// margin holdings.
        /// </summary>
        Task<StockBalanceModel> GetStockBalanceNormal(string stockCode);

        /// <summary>
        /// The key here is the margin contract number, not a stock code.
        /// </summary>
        Task<StockBalanceModel> GetStockBalanceMargin(string marginContractNo);
        
        /// <summary>
        /// Get my custom EzData (Info about error code)
        /// </summary>
        Task<ErrorCodeInfoFuture> GetItemErrorFuture(long errorId);

        /// <summary>
        /// Reads the local flag that limits transfers.
        /// </summary>
        Task<bool> GetPermisstionTransferLimited();

        /// <summary>
        /// Update the number of times the user views the notification
        /// </summary>
        Task<bool> UpdateNotification();

        /// <summary>
        /// Get All Notification
        /// </summary>
        Task<List<NotiModelExtension>> GetAllNotifycation();

        /// <summary>
        /// Removes the locally cached notifications.
        /// </summary>
        Task<bool> DeleteCacheNotification();

        /// <summary>
        /// Kiểm tra ngày và giờ hiện tại có gần giờ gửi hay ko?
        /// </summary>
        Task<bool> CheckDateSendNotification();

        /// <summary>
        /// Update my custom EzData (Trigger-Notification for user)
        /// </summary>
        Task UpdateStatusNotification(IEnumerable<NotiModelExtension> dataNoti);

        /// <summary>
        /// Saving StockInfo via my custom EzData (StockInfo) in Realm 
        /// </summary>
        Task UpdateStockInfo(IEnumerable<StockInfo> dataStockInfo = null);

        /// <summary>
        /// Saving StockInfoOrder Upack via my custom EzData (StockInfo) in Realm
        /// </summary>
        Task UpdateStockInfoOrder(IEnumerable<StockInfoOrder> dataStockInfo);

        /// <summary>
        /// Saving ErrorCode Upack via my custom EzData (ErrorCode) in Realm
        /// </summary>
        Task UpdateErrorCode();

        /// <summary>
        /// Saving RefreshDate via my custom EzData (DataCategory) in Realm
        /// </summary>
        Task<bool> UpdateDataCategory(string tableName);

        /// <summary>
        /// Check và làm mới Upack (Categories, StockInfo, ErrorCode).
        /// </summary>
        Task<bool> CheckRefreshDate(string tableName);

        /// <summary>
        /// Get Right
        /// </summary>
        Dictionary<string, Dictionary<string, string>> GetRight(RightExchange right);

        /// <summary>
        /// Row ids are stored for HOSE only, separately from the rights.
        /// </summary>
        Dictionary<string, string> GetRowIDHose();

        /// <summary>
        /// Save Right
        /// </summary>
        Task<bool> SaveRight(Dictionary<string, Dictionary<string, string>> rights, RightExchange right);

        /// <summary>
        /// Stores the HOSE row id map; returns a flag for the save.
        /// </summary>
        Task<bool> SaveRowIDHose(Dictionary<string, string> rowIDs);
    }
}
