using Prism.Ioc;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>Custody.</summary>
        partial void RegisterCustody(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<Services.RightExercise.IRightExerciseService, Services.RightExercise.RightExerciseService>();
            containerRegistry.RegisterSingleton<Services.RightExerciseAdvance.IRightExerciseAdvanceServices, Services.RightExerciseAdvance.RightExerciseAdvanceServices>();
            containerRegistry.RegisterForNavigation<Views.Custody.RightExercisePage, ViewModels.Custody.RightExercisePageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Custody.RightsDetailsPage, ViewModels.Custody.RightsDetailsPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Custody.BuyingRequestDetailsPage, ViewModels.Custody.BuyingRequestDetailsPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Custody.RightsExerciseHistoryPage, ViewModels.Custody.RightsExerciseHistoryPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Custody.CorporateActionDetailsPage>();
            containerRegistry.RegisterForNavigation<Views.Custody.Advance.CashDividendAdvancePage, ViewModels.Custody.CashDividendAdvancePageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Custody.AdvanceBeforeDividendPage, ViewModels.Custody.AdvanceBeforeDividendPageViewModel>();
            containerRegistry.RegisterForNavigation<Views.Custody.AdvanceOfMoneyRightsPage>();
            containerRegistry.RegisterForNavigation<Views.Custody.HistoryCashDividendAdvancePage, ViewModels.Custodys.HistoryCashDividendAdvanceViewModel>();
        }
    }
}
