/*
 * Declares one asynchronous call returning an UpdateSystemDto, the same DTO that
 * IRequestProvider.GetShovelAsync wraps.
 */
using QuateLor.Portable.Models.Dto;
using System.Threading.Tasks;
namespace QuateLor.Portable.Services.UpdateSystem
{
    public interface ICacheUpdateSystemService
    {
        Task<UpdateSystemDto> GetCacheShovel();
    }
}
