using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Menu, settings, guide and the account web pages.</summary>
        partial void RegisterMenu(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<Services.InvestmentAdvisory.IInvestmentAdvisoryService, Services.InvestmentAdvisory.InvestmentAdvisoryService>();
            containerRegistry.RegisterForNavigation<Views.Home.ContactPopupPage, ViewModels.Home.ContactPopupPageViewModel>("ContactPopupPage");
            containerRegistry.RegisterForNavigation<Views.Home.SettingPage, ViewModels.Home.SettingPageViewModel>("SettingPage");
            containerRegistry.RegisterForNavigation<Views.Guide.TutorialPage, ViewModels.Guide.TutorialPageViewModel>("TutorialPage");
            containerRegistry.RegisterForNavigation<Views.Guide.GuidePoup, ViewModels.Guide.GuidePoupViewModel>("GuidePoup");
            containerRegistry.RegisterForNavigation<Views.Guide.GuidePage, ViewModels.Guide.GuidePageViewModel>("GuidePage");
            containerRegistry.RegisterForNavigation<Views.Login.AccountInfoPage, ViewModels.Login.AccountInfoPageViewModel>("AccountInfoPage");
            containerRegistry.RegisterForNavigation<Views.Login.ChangePassPage, ViewModels.Login.ChangePassPageViewModel>("ChangePassPage");
            containerRegistry.RegisterForNavigation<Views.PassWord.ChangePasswordPage, ViewModels.PassWord.ChangePasswordViewModel>("ChangePasswordPage");
            containerRegistry.RegisterForNavigation<Views.PassWord.OptionsPasswordPage, ViewModels.PassWord.OptionsPasswordViewModel>("OptionsPasswordPage");
            containerRegistry.RegisterForNavigation<Views.PassWord.AdminTokenPage, ViewModels.PassWord.AdminTokenPageViewModel>("AdminTokenPage");
            containerRegistry.RegisterForNavigation<Views.Feedback.FeedbackPage, ViewModels.Feedback.FeedbackPageViewModel>("FeedbackPage");
            containerRegistry.RegisterForNavigation<Views.MarginTransaction.MyAdvisorPage, ViewModels.MarginTransaction.MyAdvisorViewModel>("MyAdvisorPage");
            containerRegistry.RegisterForNavigation<Views.MarginTransaction.RatingBrokerPage, ViewModels.MarginTransaction.RatingBrokerViewModel>("RatingBrokerPage");
            containerRegistry.RegisterForNavigation<Views.MarginTransaction.InvestmentReportPage, ViewModels.MarginTransaction.InvestmentReportViewModel>("InvestmentReportPage");
        }
    }
}
