using System.Collections.ObjectModel;

namespace QuateLor.Portable.Models.StockGatewayModel
{
    /// <summary>
    /// Data of the watchlist list reply.
    /// </summary>
    public class WatchlistTableResource
    {
        public ObservableCollection<MarketWatchTableTemplate> WLTable { get; set; }
    }
}
