/*
 * Asynchronous contract that fetches a version string for a given platform and opens a store.
 */
using System;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Version
{
    public interface IVersionService
    {
        Task<string> GetVersion(string platform);

        Task OpenStore();
    }
}
