using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>News, events, reports and notifications.</summary>
        partial void RegisterNews(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<Views.Notification.NotiPage, ViewModels.Notification.NotiPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Info.NewsPage, ViewModels.Info.NewsPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.News.DetailNewsPage, ViewModels.News.DetailNewsPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Events.EventsPage, ViewModels.Events.EventsPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.AdviserReport.AdviserReportPage, ViewModels.AdviserReport.AdviserReportPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Notification.SettingNotiPage, ViewModels.Notification.SettingNotiPageViewModel>();
        }
    }
}
