using System.Collections.ObjectModel;

namespace QuateLor.Portable.Models.StockDetail
{
    /// <summary>
    /// The HSX put-through reply: the executed put-through rows.
    /// </summary>
    public class PutThrough
    {
        public ObservableCollection<PutThroughObject> PutExec { get; set; }
    }
}
