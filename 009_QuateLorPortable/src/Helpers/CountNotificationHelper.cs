/*
 * Keeps one shared CountNotiModel holding the unread-notification badge text and whether the badge
 * shows. GetCountNotification fills it from the notification service, and UpdateCountNoti hands
 * the caller that same model object. ResetCountNoti sets it back to "0" and hidden. Because the
 * model is shared, a caller holding it reads the later values set on it.
 */
using System;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.Notification;
using QuateLor.Portable.Services.Notification;

namespace QuateLor.Portable.Helpers
{
    public class CountNotificationHelper
    {
        public bool IsFirstLoginApp { get; set; }
        CountNotiModel _countNotiModel;
        static CountNotificationHelper _countNotificationHelper;
        bool _isBlockDouble;
        /// <summary>
        /// Private, so GetInstance is the only way to obtain an instance.
        /// </summary>
        private CountNotificationHelper()
        {
            _countNotiModel = new CountNotiModel();
        }
        public static CountNotificationHelper GetInstance()
        {
            if (_countNotificationHelper == null)
            {
                _countNotificationHelper = new CountNotificationHelper();
            }
            return _countNotificationHelper;
        }
        /// <summary>
        /// async void: callers cannot await it or know when the badge is ready; exceptions from the
        /// service are caught inside.
        /// </summary>
        public async void GetCountNotification(INotificationService notificationService)
        {
            // Runs only once IsFirstLoginApp is set, and _isBlockDouble drops calls while a
            // request is already in flight.
            if (!IsFirstLoginApp || _isBlockDouble) return;
            _isBlockDouble = true;
            try
            {
                var countNotifications = await notificationService.GetCountNoti();

                if (countNotifications == null)
                {
                    _countNotiModel.IsCheckCount = false;
                    _countNotiModel.CountNotification = "0";
                }
                else
                {
                    if (countNotifications.Count > 0)
                    {
                        // Example: 12 unread shows "9+" and 5 shows "5"; on Android the badge
                        // offset differs for the wider text.
                        if (countNotifications.Count > 9)
                        {
                            _countNotiModel.CountNotification = "9+";
                            if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                            {
                                _countNotiModel.OffsetBadge = new Xamarin.Forms.Point(2, -2);
                            }
                        }
                        else
                        {
                            _countNotiModel.CountNotification = countNotifications.Count.ToString();
                            if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                            {
                                _countNotiModel.OffsetBadge = new Xamarin.Forms.Point(-4, 0);
                            }
                        }
                        _countNotiModel.IsCheckCount = true;
                    }
                    else
                    {
                        _countNotiModel.CountNotification = "0";
                        _countNotiModel.IsCheckCount = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
            // Reset after success or after a caught error, so the next call can run.
            _isBlockDouble = false;
        }
        /// <summary>
        /// Replaces the caller's variable with the shared model instead of copying values into the
        /// caller's object.
        /// </summary>
        public void UpdateCountNoti(ref CountNotiModel countNoti)
        {
            countNoti = _countNotiModel;
        }
        public void ResetCountNoti()
        {
            _countNotiModel.IsCheckCount = false;
            _countNotiModel.CountNotification = "0";
        }
    }
}
