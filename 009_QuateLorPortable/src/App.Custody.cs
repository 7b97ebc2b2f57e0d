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
        }
    }
}
