/*
 * Declares asynchronous index queries. Three return IndexDto, one returns an IndexModel by code,
 * market status comes back as a string, and GetIndexHose returns an untyped object.
 */
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Dto;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Index
{
    public interface IIndexService
    {
        Task<IndexDto> GetIndexHnx();
        Task<IndexDto> GetIndexHsx();
        Task<IndexDto> GetIndexAll();
        Task<IndexModel> GetOneIndex(string indexCode);
        Task<string> GetMarketStatus();
        Task<object> GetIndexHose();
    }
}
