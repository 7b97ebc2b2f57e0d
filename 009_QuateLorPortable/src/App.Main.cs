using Prism.Ioc;
using QuateLor.Portable.ViewModels.Home;
using QuateLor.Portable.Views.Home;

namespace QuateLor.Portable
{
    public partial class App
    {
        /// <summary>The main page: the side menu and the tabbed page of the five main jobs.</summary>
        partial void RegisterMain(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterForNavigation<MainPage, MainPageViewModel>();
            containerRegistry.RegisterForNavigation<MainContentPage, MainContentPageViewModel>();
        }
    }
}
