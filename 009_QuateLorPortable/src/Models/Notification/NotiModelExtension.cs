using System;
using System.Globalization;
using Prism.Mvvm;
using QuateLor.Portable.Helpers;

namespace QuateLor.Portable.Models.Notification
{
    /// <summary>
    /// One notification of the user's inbox, as the notification list returns it and the local
    /// database keeps it. Type is the server's type code (see NotificationType), TargetApp
    /// "TRADE" for notices this app opens itself, ReadStatus "0" unread and "1" read, and
    /// ScheduleDate the send time in server time as text.
    /// </summary>
    public class NotiModelExtension : BindableBase
    {
        private int _maxLinesLabelSubContent = 2;

        public string Id { get; set; }
        public string Title { get; set; }
        public string SubContent { get; set; }
        public string Type { get; set; }
        public string TargetApp { get; set; }
        public string Url { get; set; }
        public string ScheduleDate { get; set; }
        public string ReadStatus { get; set; }

        /// <summary>
        /// ScheduleDate as a date; DateTime.MinValue when it cannot be read.
        /// </summary>
        public DateTime ScheduleDateTmp
        {
            get
            {
                var epoch = DateHelper.ConvertStringToEpochTime(ScheduleDate);
                return epoch == 0 ? DateTime.MinValue : DateTimeOffset.FromUnixTimeMilliseconds(epoch).ToOffset(TimeSpan.FromHours(7)).DateTime;
            }
        }

        /// <summary>
        /// The send time as shown: the time alone for today's notices (by server time), the
        /// date and time otherwise.
        /// </summary>
        public string ScheduleDateDisplay
        {
            get
            {
                var date = ScheduleDateTmp;
                if (date == DateTime.MinValue)
                {
                    return ScheduleDate;
                }
                return date.Date == DateHelper.DateTimeNow.Date
                    ? date.ToString("HH:mm", CultureInfo.InvariantCulture)
                    : date.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);
            }
        }

        public bool IsRead => ReadStatus == "1";

        /// <summary>
        /// A notice that carries a link shows the open-link icon.
        /// </summary>
        public bool IsShowIconNavigationNoti => !string.IsNullOrWhiteSpace(Url);

        /// <summary>
        /// Lines of SubContent shown: 2 when collapsed, more when the user expands the notice.
        /// </summary>
        public int MaxLinesLabelSubContent
        {
            get => _maxLinesLabelSubContent;
            set => SetProperty(ref _maxLinesLabelSubContent, value);
        }
    }
}
