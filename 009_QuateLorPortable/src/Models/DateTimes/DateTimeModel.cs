namespace QuateLor.Portable.Models.DateTimes
{
    /// <summary>
    /// Server clock values are all kept as strings; callers parse them.
    /// </summary>
    public class DateTimeModel
    {
        /// <summary>
        /// Thoi gian hien tai Tai VN (su dung UTC + 7)
        /// </summary>
        public string TimeNow { get; set; }

        /// <summary>
        /// Thoi gian hien tai theo UTC
        /// </summary>
        public string TimeUTC { get; set; }

        /// <summary>
        /// So phut tinh tu thoi diem hien tai (now) den ngay 01/01/1970 (UTC)
        /// </summary>
        public string TimeStamp { get; set; }

        /// <summary>
        /// number inform of now TimeZone
        /// </summary>
        public string TimeZone { get; set; }
    }
}
