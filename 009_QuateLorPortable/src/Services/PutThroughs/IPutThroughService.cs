/*
 * Declares two asynchronous put-through queries with different shapes: HSX returns one PutThrough,
 * while HNX returns an IEnumerable of PutThroughObject.
 */
using QuateLor.Portable.Models.StockDetail;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.PutThroughs
{
    public interface IPutThroughService
    {
        Task<PutThrough> GetPutThroughHSX();
        Task<IEnumerable<PutThroughObject>> GetPutThroughHNX();
    }
}
