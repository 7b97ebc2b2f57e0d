/*
 * Fetches chart points for one stock from AppSettings.ChartServiceUrl with RestSharp and
 * deserializes the body as a JSON array. RequestServiceAsync is a generic static helper. It checks
 * connectivity first, then adds each parameter as a query string value. GetStockChart wraps it and
 * turns any failure into an empty list, including the missing-network exception. Callers of
 * GetStockChart therefore get an empty sequence instead of an exception.
 */
using QuateLor.Portable.Infrastructure;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.StockGatewayModel.ReportModel;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace QuateLor.Portable.Services.Chart
{
    public class ChartService : IChartService
    {
        private readonly string _controller;
        public ChartService()
        { }


        private static async Task<IList<T>> RequestServiceAsync<T>(IReadOnlyCollection<RequestParameter> parameters = null)
        {
            // Fails before any client is built. GetStockChart catches this and returns an empty
            // list.
            if (!NetworkStateMonitor.NetworkIsReady())
                throw new Exception("Internet connection error");

            try
            {
                var client = new RestClient(AppSettings.ChartServiceUrl);

                var request = new RestRequest();
                // A null or empty collection leaves the request bare, so the base URL is called
                // with no query string.
                if (parameters != null && parameters.Any())
                {
                    foreach (var param in parameters)
                    {
                        request.AddQueryParameter(param.Name, param.Value);
                    }
                }

                var response = await client.ExecuteTaskAsync(request);

                // A null response gives null. Otherwise the content must be a JSON array, because
                // it is read as List<T>.
                return response == null ? null : JsonConvert.DeserializeObject<List<T>>(response.Content);
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
        #region Draw Chart
        public async Task<IEnumerable<StockChartModel>> GetStockChart(string stockCode)
        {
            try
            {
                var requestParameters = new List<RequestParameter>
                {
                    new RequestParameter ("s", stockCode),
                };
                // Sends the stock code under the query key "s".
                return await RequestServiceAsync<StockChartModel>(requestParameters);
            }
            catch (Exception)
            {
                // Any exception, whether from the network check, the HTTP call or JSON parsing, is
                // turned into an empty list here.
                return new List<StockChartModel>();
            }
        }
        #endregion
    }
}
