/*
 * Declares asynchronous notification calls: a count, a list bounded by a long maxScheduleDate, one
 * detail by int id, a status update and a device-ID update.
 */
using QuateLor.Portable.Models.Notification;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuateLor.Portable.Services.Notification
{
    public interface INotificationService
    {
        Task<NotiResponseModel> GetCountNoti();
        Task<IEnumerable<NotiModelExtension>> GetNotiList(long maxScheduleDate);
        Task<NotiDetailModel> GetNotiDetail(int idnoti);
        /// <summary>
        /// When omitted, ids defaults to the string "ALL".
        /// </summary>
        Task<NotiResponseModel> UpdateNotiStatus(string ids = "ALL");
        Task<NotiResponseModel> UpdateDeviceID(string deviceID);
    }
}
