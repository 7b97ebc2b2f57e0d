/*
 * Fetches rights data for three exchanges from REST endpoints, keeps the raw JSON in memory and
 * saves the parsed result through the database service. When the database says no refresh is due,
 * the stored rights are returned instead. A single lazily created instance holds the resolved
 * services, the cached strings and a loading flag for each exchange. Each GetRight method asks
 * CheckRefreshDate, fills its cache through a loader that calls CheckDataJson with retries, then
 * deserializes the result. The Hose JSON is shared by GetRightHo and GetRowIDHose, so whichever
 * runs first downloads it and the other reuses it.
 */
using Prism.DryIoc;
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.WatchLists;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models;
using QuateLor.Portable.Models.Quotes;
using QuateLor.Portable.Services.RestApiService;
using QuateLor.Portable.Services.Database;

namespace QuateLor.Portable.Helpers.Realms
{
    public class RealmHelper
    {
        /// <summary>
        /// Created on the first Instance call and returned by every later call.
        /// </summary>
        private static RealmHelper _realmHelper;

        private IRestSharpProvider _restSharpProvider;
        private IDatabaseService _databaseService;

        #region GetRight
        /// <summary>
        /// While a flag is set, its loader returns an empty string at once instead of starting a
        /// second download for that exchange.
        /// </summary>
        bool _isLoadingHo = false;
        bool _isLoadingHa = false;
        bool _isLoadingUp = false;
        /// <summary>
        /// Number of attempts CheckDataJson makes for one URL before it returns null.
        /// </summary>
        int _numGetApi = 5;
        /// <summary>
        /// Services are resolved only when App.Current is the app's App type. Otherwise both stay
        /// null, and any later database or REST call throws NullReferenceException.
        /// </summary>
        private RealmHelper()
        {
            if (App.Current is App app)
            {
                _restSharpProvider = app.Container.Resolve<IRestSharpProvider>();
                _databaseService = app.Container.Resolve<IDatabaseService>();
            }
        }
        public static RealmHelper Instance()
        {
            if (_realmHelper == null)
            {
                _realmHelper = new RealmHelper();
            }
            return _realmHelper;
        }
        /// <summary>
        /// Raw Hose JSON, kept for the life of the instance. Once it is set, later refreshes parse
        /// this string and do not download again.
        /// </summary>
        string dataHo;
        public async Task<Dictionary<string, Dictionary<string, string>>> GetRightHo()
        {
            // When a refresh is due, rights come from the cached or newly downloaded JSON.
            // Otherwise they come from the database.
            if (await _databaseService.CheckRefreshDate(AppConstants.TableNameConstants.RightHoRealm))
            {
                if (string.IsNullOrEmpty(dataHo))
                {
                    dataHo = await GetDataAllHose();
                }
                if (!string.IsNullOrEmpty(dataHo))
                {
                    // The same JSON is parsed twice: once as rights and once as StockIndexHO. A
                    // rights refresh therefore also saves the row IDs.
                    Models.RightCodeHsxDto rights = Newtonsoft.Json.JsonConvert.DeserializeObject<RightCodeHsxDto>(dataHo);
                    await _databaseService.SaveRight(rights, AppConstants.RightExchange.Hose);
                    await _databaseService.SaveRowIDHose(Newtonsoft.Json.JsonConvert.DeserializeObject<StockIndexHO>(dataHo)).ConfigureAwait(false);
                    return rights;
                }
            }
            else
            {
                return _databaseService.GetRight(AppConstants.RightExchange.Hose);
            }
            // This is reached when a refresh is due but the loader produced nothing, because it
            // was busy, every attempt was empty, or the request threw. Callers must therefore
            // handle null.
            return null;
        }
        string dataHa;
        /// <summary>
        /// Same flow as GetRightHo, but for the HNX exchange and without saving row IDs.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> GetRightHa()
        {
            if (await _databaseService.CheckRefreshDate(AppConstants.TableNameConstants.RightHaRealm))
            {
                if (string.IsNullOrEmpty(dataHa))
                {
                    dataHa = await GetDataAllHa();
                }
                if (!string.IsNullOrEmpty(dataHa))
                {
                    Models.RightCodeDto rights = Newtonsoft.Json.JsonConvert.DeserializeObject<RightCodeDto>(dataHa);
                    await _databaseService.SaveRight(rights, AppConstants.RightExchange.Hnx);
                    return rights;
                }
            }
            else
            {
                return _databaseService.GetRight(AppConstants.RightExchange.Hnx);
            }
            return null;
        }
        string dataUp;
        /// <summary>
        /// Same flow as GetRightHa, but with the Upcom URL, cache and table name.
        /// </summary>
        public async Task<Dictionary<string, Dictionary<string, string>>> GetRightUp()
        {
            if (await _databaseService.CheckRefreshDate(AppConstants.TableNameConstants.RightUpRealm))
            {
                if (string.IsNullOrEmpty(dataUp))
                {
                    dataUp = await GetDataAllUp();
                }
                if (!string.IsNullOrEmpty(dataUp))
                {
                    Models.RightCodeDto rights = Newtonsoft.Json.JsonConvert.DeserializeObject<RightCodeDto>(dataUp);
                    await _databaseService.SaveRight(rights, AppConstants.RightExchange.Upcom);
                    return rights;
                }
            }
            else
            {
                return _databaseService.GetRight(AppConstants.RightExchange.Upcom);
            }
            return null;
        }

        /// <summary>
        /// Shares dataHo with GetRightHo, so if rights were already downloaded, the row IDs are
        /// parsed from that same string.
        /// </summary>
        public async Task<Dictionary<string, string>> GetRowIDHose()
        {
            if (await _databaseService.CheckRefreshDate(AppConstants.TableNameConstants.RowIDHoseRealm))
            {
                if (string.IsNullOrEmpty(dataHo))
                {
                    dataHo = await GetDataAllHose();
                }
                if (!string.IsNullOrEmpty(dataHo))
                {
                    var rowIDHose = Newtonsoft.Json.JsonConvert.DeserializeObject<StockIndexHO>(dataHo);
                    await _databaseService.SaveRowIDHose(rowIDHose);
                    return rowIDHose;
                }
            }
            else
            {
                return _databaseService.GetRowIDHose();
            }
            return null;
        }
        /// <summary>
        /// Returns an empty string, not null, in three cases: another load is running, the cache is
        /// already filled, or the request threw. The exception is swallowed.
        /// </summary>
        private async Task<string> GetDataAllHose()
        {
            string responceFace = "";
            if (!_isLoadingHo)
            {
                _isLoadingHo = true;
                try
                {
                    if (string.IsNullOrEmpty(dataHo))
                    {
                        responceFace = await CheckDataJson(AppSettings.UrlRightHsx);
                    }
                }
                catch { }
                // The flag is cleared after the try, so a failed request does not block later
                // loads.
                _isLoadingHo = false;
            }
            return responceFace;
        }
        private async Task<string> GetDataAllHa()
        {
            string responceFace = "";
            if (!_isLoadingHa)
            {
                _isLoadingHa = true;
                try
                {
                    if (string.IsNullOrEmpty(dataHa))
                    {
                        responceFace = await CheckDataJson(AppSettings.UrlRightHNXIndex);
                    }
                }
                catch { }
                _isLoadingHa = false;
            }
            return responceFace;
        }
        private async Task<string> GetDataAllUp()
        {
            string responceFace = "";
            if (!_isLoadingUp)
            {
                _isLoadingUp = true;
                try
                {
                    if (string.IsNullOrEmpty(dataUp))
                    {
                        responceFace = await CheckDataJson(AppSettings.UrlRightHNXUpcomIndex);
                    }
                }
                catch { }
                _isLoadingUp = false;
            }
            return responceFace;
        }
        /// <summary>
        /// Treats a null, empty or "[]" response as a failed attempt and stops at the first other
        /// response, returning its text. Example: responses null, "[]", then a JSON object stop on
        /// the third attempt. If all five attempts fail, the method returns null.
        /// </summary>
        private async Task<string> CheckDataJson(string url)
        {
            string reponce = null;
            for (int i = 0; i < _numGetApi; i++)
            {
                var result = await _restSharpProvider.Get<object>(url);
                // The provider is asked for object, so the response text is recovered with
                // ToString.
                var reponceAPI = result != null ? result.ToString() : null;
                if (string.IsNullOrEmpty(reponceAPI))
                {
                    reponce = null;
                }
                else if (reponceAPI == "[]")
                {
                    reponce = null;
                }
                else
                {
                    reponce = reponceAPI;
                    break;
                }
            }
            return reponce;
        }
        bool _isLoadingRowId = false;
        #endregion
    }
}
