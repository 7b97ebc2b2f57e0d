namespace QuateLor.Portable.Models.AccountManagement
{
    /// <summary>
    /// Which end of a date range the calendar page is opened to pick.
    /// </summary>
    public enum CalendarMode
    {
        FromDate,
        ToDate
    }
}
