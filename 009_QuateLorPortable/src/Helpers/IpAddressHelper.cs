using RestSharp;
using QuateLor.Portable.Configurations;
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Core;
using Xamarin.Essentials;
using Xamarin.Forms;
using QuateLor.Portable.Services.Database;
using Prism.Ioc;
using QuateLor.Portable.Services.RestApiService;

namespace QuateLor.Portable.Helpers
{
    public static class IpAddressHelper
    {
        /// <summary>
        /// Public and static, so callers read the last stored value, shared process-wide.
        /// </summary>
        public static string IpAddress = "0.0.0.0";

        public static async Task<string> GetClientIpAddressAsync()
        {
            try
            {
                return IpAddress;
            }
            catch (Exception)
            {
                return "0.0.0.0";
            }
        }

        /// <summary>
        /// GetClientIp using sevice. 2022
        /// </summary>
        public static async Task<string> GetClientIpAsync()
        {
            try
            {
                var client = new RestClient(AppSettings.ClientIpInfoUrl);
                var request = new RestRequest { Timeout = 5000 };

                var response = await client.ExecuteAsync(request);

                IpAddress = response.IsSuccessful ? response.Content : "0.0.0.0";

                return IpAddress;
            }
            catch (Exception e)
            {
                return "0.0.0.0";
            }
        }

        /// <summary>
        /// get browser detail. 2023
        /// </summary>
        /// <returns></returns>
        public static async Task<string> GetBrowserDetail()
        {
            try
            {
                // A null Application.Current makes the ?. result null, so calling Get throws.
                // That, and any failure of the request, ends in the catch.
                var info = await (((App)Application.Current)?.Container.Resolve<IRestSharpProvider>()).Get<object>(AppSettings.IpBrowserDetail);

                return info.ToString();
            }
            catch (Exception e)
            {
                return "0.0.0.0";
            }
        }

        /// <summary>
        /// get hsx ip address oling firewall: 2024
        /// </summary>
        /// <returns></returns>
        public static async Task<string> GetInformationHsxIp()
        {
            try
            {
                var info = await (((App)Application.Current)?.Container.Resolve<IRestSharpProvider>()).Get<object>(AppSettings.IpBrowserDetail);

                return info.ToString();
            }
            catch (Exception e)
            {
                return "";
            }
        }
    }
}
