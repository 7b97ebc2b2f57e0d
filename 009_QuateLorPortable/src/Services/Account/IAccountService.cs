/*
 * Declares the asynchronous account contract. Seven of the ten members take a session token; the
 * session checks return bool, and the first-login password change wraps its AccountInfo in a
 * ResponseModel. Several members take an optional userAgent that defaults to an empty string, so
 * callers may omit it.
 */
using QuateLor.Portable.Models.StockGatewayModel;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace QuateLor.Portable.Services.Account
{
    public interface IAccountService
    {
        Task<AccountInfo> LogIn(string loginName, string password, string userAgent = "");
        Task<AccountInfo> LogOut(string sessionToken, string userAgent = "");
        Task<IEnumerable<ProductInfo>> Check_ProductRegister();
        Task<bool> Check_Session(string sessionToken, string userAgent = "");
        Task<bool> CheckHavingToken(string sessionToken, string userAgent = "");
        Task<AccountInfo> CheckAccountInfo(string sessionToken, string userAgent = "");
        Task<AccountInfo> UpdateTradingPassOne(string sessionToken);
        Task<AccountInfo> GetDataCheckPasswordTransaction(string ClientCode, string TradingPassword);
        Task<AccountInfo> CheckLoginFirst(string ClientCode, string SesstionToken, string userAgent = "");
        /// <summary>
        /// Takes old and new values for both the login password and the trading password in a
        /// single call, along with language and session token. Its result comes wrapped in
        /// ResponseModel rather than as a bare AccountInfo.
        /// </summary>
        Task<ResponseModel<AccountInfo>> ChangePasswordFirst(string loginName, string oldPass, string newPass, string oldTradePass, string newTradePass, string language, string sessionToken, string userAgent = "");
    }
}
