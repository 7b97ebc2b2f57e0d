/*
 * Declares asynchronous create, read, update and delete calls for market-watch templates. The read
 * returns an ObservableCollection, which raises change notifications. The add, update, delete and
 * set-default calls return an int and take the user name plus an optional mobileUserAgent that
 * defaults to empty.
 */
using QuateLor.Portable.Models.StockGatewayModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.MarketWatch
{
    public interface IMarketWatchService
    {
        Task<ObservableCollection<MarketWatchTableTemplate>> GetMarketWatch(string mobileUserAgent = "");
        Task<int> AddMarketWatch(string templateName, string codeList, string userName, string mobileUserAgent = "");
        Task<int> UpdateMarketWatch(string templateID, string templateName, string codeList, string userName, string mobileUserAgent = "");
        Task<int> DeleteMarketWatch(string templateID, string userName, string mobileUserAgent = "");
        Task<int> SetDefaultMarketWatch(string templateID, string userName, string mobileUserAgent = "");
    }
}
