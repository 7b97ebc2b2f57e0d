/*
 * Declares asynchronous lookups that return IEnumerable lists: two error-code tables typed
 * ErrorCodeInfo and ErrorCodeInfoFuture, an account error-code table, and cached price orders for
 * one stock code.
 */
using QuateLor.Portable.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace QuateLor.Portable.Services.Cache
{
    public interface ICacheService
    {
        Task<IEnumerable<ErrorCodeInfo>> GetErrorCodeEztrade();
        Task<IEnumerable<ErrorCodeInfoFuture>> GetErrorCodeEzFuture();

        Task<IEnumerable<CachePriceOrder>> GetCachePrice(string StockCode);

        Task<IEnumerable<AccountErrorCodeInfo>> GetAccountErrorCode();
    }
}
