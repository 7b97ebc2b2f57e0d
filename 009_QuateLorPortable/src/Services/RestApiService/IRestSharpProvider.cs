/*
 * Declares four generic HTTP verb methods that return a bare T with no response wrapper, and every
 * parameter collection is optional. RequestParameter here resolves to the Infrastructure
 * namespace, a different type from the one IRequestProvider uses.
 */
using QuateLor.Portable.Infrastructure;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.RestApiService
{
    public interface IRestSharpProvider
    {
        Task<T> Get<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null);
        Task<T> Post<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null);
        Task<T> Put<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null);
        Task<T> Delete<T>(string url, IReadOnlyCollection<RequestParameter> parameters = null);
    }
}
