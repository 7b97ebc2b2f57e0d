/*
 * Declares asynchronous odd-lot calls. Add and cancel take client code and trading password and
 * return an int. The two list calls return IEnumerable templates, with the order list taken over a
 * string date range.
 */
using QuateLor.Portable.Models.StockGatewayModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.OddLot
{
    public interface IOddLotService
    {
        Task<int> AddOddLotOrder(string clientCode, string tradingPassword, string exchange, 
            string stockCode, long quantity, long price);
        Task<IEnumerable<OddLotInfoTemplate>> GetListOddlotAvailable();
        Task<IEnumerable<OddLotStatusInfoTemplate>> GetListOddlotOrder(string fromDate, string toDate);
        Task<int> CancelOddlotOrder(string clientCode, string tradingPassword, long tranID);
    }
}
