namespace QuateLor.Portable.Models.Enums
{
    /// <summary>
    /// The page the app shows now, so that a notification or a resume knows where it lands.
    /// </summary>
    public enum CurrentPage
    {
        None,
        MainContent,
        WatchList,
        News,
        Report,
        RightExercise,
        ManageMargin,
        SettingNoti,
        InvestmentReport,
        Navigation
    }
}
