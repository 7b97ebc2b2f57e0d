/*
 * Declares four asynchronous verb methods and a settable Token string. Only GetAsync lets
 * parameters default to null, and this Token is a separate property from the one on
 * IRequestProvider.
 */
using QuateLor.Portable.Models.QuademexGatewayModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.RequestProviderQuademex
{
    /// <summary>
    /// The same HTTP wrapper for the Quademex gateway, using its own response and parameter types.
    /// </summary>
    public interface IRequestProviderQuademex
    {
        string Token { get; set; }
        Task<ResponseModelQuademex<TResult>> GetAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters = null);
        Task<ResponseModelQuademex<TResult>> PostAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters);
        Task<ResponseModelQuademex<TResult>> PutAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters);
        Task<ResponseModelQuademex<TResult>> DeleteAsync<TResult>(string uri, IReadOnlyCollection<RequestParameterQuademex> parameters);
    }
}
