/*
 * Talks to the gateway's notification controller to read the unread count, fetch the latest
 * notifications, fetch one notification's detail, register this device and mark notifications
 * read. Each method builds its parameters, awaits the shared request provider and returns the
 * unwrapped Data, or null when the response is missing. Every catch only rethrows, so exceptions
 * from the provider reach the caller unchanged. UpdateDeviceID also reads the platform, the device
 * model and the installed app version, and packs them into a user-agent string sent with the
 * device ID.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;
using QuateLor.Portable.Models.Notification;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Services.RequestProvider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace QuateLor.Portable.Services.Notification
{
    public class NotificationService : INotificationService
    {
        private readonly IRequestProvider _request;
        private string _controller;
        public NotificationService(IRequestProvider request)
        {
            _request = request;
            _controller = StockGatewaySettings.Instance.Controllers.Notification;
        }
        public async Task<NotiResponseModel> GetCountNoti()
        {
            try
            {
                // The app_name filter is fixed at 'ALL' here, so callers cannot narrow the count.
                var param = new List<RequestParameter>()
                {
                    new RequestParameter("app_name","ALL")
                };
                var result = await _request.GetAsync<NotiResponseModel>(_controller + "/unread/count", param);
                if (result != null)
                {
                    return result.Data;
                }
            }
            catch (Exception)
            {
                throw;

            }
            return null;
        }

        /// <summary>
        /// maxScheduleDate is sent as the 'schedule' parameter. The result is the response's Table,
        /// or null when the response or its Data is missing, so callers must handle null rather
        /// than an empty sequence.
        /// </summary>
        public async Task<IEnumerable<NotiModelExtension>> GetNotiList(long maxScheduleDate)
        {
            try
            {
                var param = new List<RequestParameter>()
                {
                    new RequestParameter("app_name", "ALL"),
                    new RequestParameter("schedule", maxScheduleDate)
                };
                var result = await _request.GetAsync<NotiModelTable>(_controller+ "/lastest", param);
                if (result != null && result.Data != null)
                {
                    return result.Data.Table;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return null;

        }

        public async Task<NotiDetailModel> GetNotiDetail(int idnoti)
        {
            try
            {
                var param = new List<RequestParameter>()
                {
                    new RequestParameter("id_noti", idnoti),

                };
                var result = await _request.GetAsync<NotiDetailTable>(_controller + "/detail", param);
                // Table is checked as well as Data here because the method indexes into it below.
                if (result != null && result.Data != null && result.Data.Table != null)
                {
                    // Only the first row is returned. An empty Table makes the index throw, and
                    // that exception is rethrown to the caller.
                    return result.Data.Table.ToArray()[0];
                }
            }
            catch (Exception)
            {
                throw;

            }
            return null;

        }

        public async Task<NotiResponseModel> UpdateDeviceID(string deviceID)
        {
            try
            {
                var platform = DeviceInfo.Platform.ToString();
                var model = DeviceInfo.Model;
                // DependencyService resolves the platform's IHandleLastestVersion implementation;
                // if none is registered, Get returns null and this line throws, which reaches the
                // caller.
                var appVersion = DependencyService.Get<IHandleLastestVersion>().GetInstalledVersionNumber();
                // For example, platform Android, model X1, device ID abc and version 2.0 give
                // '(Android; X1) deviceid: abc appversion:2.0'.
                var userAgent = "(" + platform + "; " + model + ") deviceid: " + deviceID + " appversion:" + appVersion;
                var param = new List<RequestParameter>()
                {
                    new RequestParameter("Deviceid", deviceID),
                    new RequestParameter("Useragent", userAgent),
                    new RequestParameter("Appname", "QUATELOR")
                };
                var result = await _request.PostAsync<NotiResponseModel>(_controller + "/device/update", param);
                if (result != null)
                {
                    return result.Data;
                }
            }
            catch (Exception)
            {
                throw;

            }
            return null;
        }

        /// <summary>
        /// With no argument, IdNoti is sent as 'ALL'. Any other value is passed through as one
        /// string, so the caller is responsible for how several IDs are formatted in it.
        /// </summary>
        public async Task<NotiResponseModel> UpdateNotiStatus(string ids="ALL")
        {
            try
            {
                var param = new List<RequestParameter>()
                {
                    new RequestParameter("IdNoti",ids),

                };
                var result = await _request.PostAsync<NotiResponseModel>(_controller + "/update", param);
                if (result != null)
                {
                    return result.Data;
                }

            }
            catch (Exception)
            {
                throw;

            }
            return null;
        }
    }
}
