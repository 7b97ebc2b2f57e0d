// Stand-in for Prism (not served here): the application base. Its constructor builds the container, registers
// the navigation and dialog services, runs the platform's and the app's registrations, then OnInitialized.
using System.Linq;
using Prism.AppModel;
using Prism.Common;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Prism
{
    public abstract class PrismApplicationBase : Application
    {
        private readonly Container _container;

        protected PrismApplicationBase()
            : this(null)
        {
        }

        protected PrismApplicationBase(IPlatformInitializer platformInitializer)
        {
            _container = new Container();
            _container.RegisterInstance(typeof(IContainerExtension), _container);
            _container.RegisterInstance(typeof(IContainerProvider), _container);
            _container.RegisterInstance(typeof(IContainerRegistry), _container);
            _container.Register(typeof(INavigationService), typeof(PageNavigationService));
            _container.RegisterSingleton(typeof(IPageDialogService), typeof(PageDialogService));
            ModalPopped += (s, e) => PageUtilities.OnSystemRemoved(e.Modal);
            platformInitializer?.RegisterTypes(_container);
            RegisterTypes(_container);
            NavigationService = (INavigationService)_container.Resolve(typeof(INavigationService));
            OnInitialized();
        }

        public static new PrismApplicationBase Current => Application.Current as PrismApplicationBase;

        public IContainerProvider Container => _container;

        /// <summary>The app's own navigation service: not bound to a page, it works from the page on screen.</summary>
        protected INavigationService NavigationService { get; set; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();

        protected override void OnSleep()
        {
            base.OnSleep();
            foreach (var target in PageUtilities.Targets(PageUtilities.GetVisibleChain()).OfType<IApplicationLifecycleAware>())
            {
                target.OnSleep();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            foreach (var target in PageUtilities.Targets(PageUtilities.GetVisibleChain()).OfType<IApplicationLifecycleAware>())
            {
                target.OnResume();
            }
        }
    }
}
