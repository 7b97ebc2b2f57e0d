/*
 * Declares the HTTP wrapper for gateway requests. Each verb method takes a URI and a read-only
 * collection of RequestParameter and returns its result wrapped in ResponseModel; a settable Token
 * string sits alongside the verb methods.
 */
using QuateLor.Portable.Models.Dto;
using QuateLor.Portable.Models.StockGatewayModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.RequestProvider
{
    public interface IRequestProvider
    {
        string Token { get; set; }
        /// <summary>
        /// Only the two GET methods let parameters default to null; POST, PUT, DELETE and the login
        /// post require the argument.
        /// </summary>
        Task<ResponseModel<TResult>> GetAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters = null);
        /// <summary>
        /// The return type is fixed to ResponseModel&lt;UpdateSystemDto&gt;, independent of
        /// TResult.
        /// </summary>
        Task<ResponseModel<UpdateSystemDto>> GetShovelAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters = null);
        Task<ResponseModel<TResult>> PostAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters);
        /// <summary>
        /// Adds an idRequest string to the usual post signature.
        /// </summary>
        Task<ResponseModel<TResult>> PostLoginAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters, string idRequest);
        Task<ResponseModel<TResult>> PutAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters);
        Task<ResponseModel<TResult>> DeleteAsync<TResult>(string uri, IReadOnlyCollection<RequestParameter> parameters);
    }
}
