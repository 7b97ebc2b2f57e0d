/*
 * Caches the account's product-permission list and answers with the status string of one product.
 * GetValue fills the cache through SetValue on first use, or whenever the cached list is empty. It
 * then returns the status of the first entry whose product matches, or "-1" when nothing matches
 * or an error is tracked. SetValue clears the cache and reloads it from the IAccountService
 * resolved from the running App's container. ClearData only drops the cache, so the next GetValue
 * reloads.
 */
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Services.Account;
using Prism.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuateLor.Portable.Models.StockGatewayModel;
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class AccountHelper
    {
        public static AccountHelper _account;
        /// <summary>
        /// Cached result of the last load; null means nothing is loaded yet.
        /// </summary>
        private IEnumerable<ProductInfo> _listPermission;
        /// <summary>
        /// Creates the shared instance on the first call and returns that same one afterwards; the
        /// public _account field can also be assigned directly.
        /// </summary>
        public static AccountHelper Instance()
        {
            if (_account == null)
            {
                _account = new AccountHelper();
            }
            return _account;
        }

        public async Task<string> GetValue(string product)
        {
            try
            {
                if (_listPermission == null || !_listPermission.Any())
                {
                    // An empty list counts as not loaded, so a service that returns no products is
                    // asked again on every call.
                    _listPermission = await SetValue();
                }
                if (_listPermission != null && _listPermission.Any())
                {
                    var data = _listPermission.Where(e => e.product == product).ToList();
                    if (data != null && data.Any())
                    {
                        return data.FirstOrDefault().status;
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }

            // Also returned after an exception, so callers cannot tell a missing product from a
            // failed load.
            return "-1";
        }
        public async Task<IEnumerable<ProductInfo>> SetValue()
        {
            try
            {
                ClearData();

                // When Application.Current is not the App, the cache stays null after ClearData
                // and null is returned.
                if (Application.Current is App app)
                {
                    _listPermission = await app.Container.Resolve<IAccountService>().Check_ProductRegister();
                }

                return _listPermission;
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return null;
            }
        }

        public void ClearData()
        {
            _listPermission = null;
        }
    }
}
