// Stand-in for Prism (not served here): what App.RegisterTypes and the platform initializer register.
using System;

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        void Register(Type from, Type to);

        void RegisterSingleton(Type from, Type to);

        void RegisterInstance(Type type, object instance);
    }
}
