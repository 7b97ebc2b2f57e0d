// Stand-in for Prism (not served here): the generic registration and resolve calls, and page registration.
using Prism.Navigation;

namespace Prism.Ioc
{
    public static class ContainerExtensions
    {
        public static T Resolve<T>(this IContainerProvider container)
        {
            return (T)container.Resolve(typeof(T));
        }

        public static IContainerRegistry Register<TFrom, TTo>(this IContainerRegistry registry)
            where TTo : TFrom
        {
            registry.Register(typeof(TFrom), typeof(TTo));
            return registry;
        }

        public static IContainerRegistry RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry)
            where TTo : TFrom
        {
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo));
            return registry;
        }

        public static IContainerRegistry RegisterInstance<T>(this IContainerRegistry registry, T instance)
        {
            registry.RegisterInstance(typeof(T), instance);
            return registry;
        }

        /// <summary>Registers a page under its type name (or the given name); its view model is found by convention.</summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry registry, string name = null)
        {
            PageRegistry.Register(name ?? typeof(TView).Name, typeof(TView), null);
        }

        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry registry, string name = null)
        {
            PageRegistry.Register(name ?? typeof(TView).Name, typeof(TView), typeof(TViewModel));
        }
    }
}
