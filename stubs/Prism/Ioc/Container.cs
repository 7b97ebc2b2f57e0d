// Stand-in for Prism (not served here): the container behind PrismApplicationBase.Container. Picks the public
// constructor with the most parameters it can fill; unregistered concrete classes are built the same way.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Prism.Ioc
{
    internal class Container : IContainerExtension
    {
        private readonly Dictionary<Type, Registration> _registrations = new Dictionary<Type, Registration>();
        private readonly object _lock = new object();

        public void Register(Type from, Type to)
        {
            lock (_lock)
            {
                _registrations[from] = new Registration { Implementation = to };
            }
        }

        public void RegisterSingleton(Type from, Type to)
        {
            lock (_lock)
            {
                _registrations[from] = new Registration { Implementation = to, IsSingleton = true };
            }
        }

        public void RegisterInstance(Type type, object instance)
        {
            lock (_lock)
            {
                _registrations[type] = new Registration { Instance = instance, IsSingleton = true };
            }
        }

        public object Resolve(Type type)
        {
            return Resolve(type, null);
        }

        /// <summary>Resolves with some types answered by the given objects (a page's own navigation service).</summary>
        internal object Resolve(Type type, IDictionary<Type, object> overrides)
        {
            return Resolve(type, overrides, new Stack<Type>());
        }

        private object Resolve(Type type, IDictionary<Type, object> overrides, Stack<Type> path)
        {
            if (overrides != null && overrides.TryGetValue(type, out var given))
            {
                return given;
            }
            Registration registration;
            lock (_lock)
            {
                _registrations.TryGetValue(type, out registration);
            }
            if (registration == null)
            {
                if (!IsBuildable(type))
                {
                    throw new InvalidOperationException($"The container can't resolve {type.FullName}: it is not registered.");
                }
                return Create(type, overrides, path);
            }
            if (!registration.IsSingleton)
            {
                return Create(registration.Implementation, overrides, path);
            }
            lock (registration)
            {
                if (registration.Instance == null)
                {
                    registration.Instance = Create(registration.Implementation, null, path);
                }
                return registration.Instance;
            }
        }

        private bool CanResolve(Type type, IDictionary<Type, object> overrides)
        {
            if (overrides != null && overrides.ContainsKey(type))
            {
                return true;
            }
            lock (_lock)
            {
                if (_registrations.ContainsKey(type))
                {
                    return true;
                }
            }
            return IsBuildable(type);
        }

        private static bool IsBuildable(Type type)
        {
            return type.IsClass && !type.IsAbstract && type != typeof(string) && !typeof(Delegate).IsAssignableFrom(type)
                && !type.ContainsGenericParameters && type.GetConstructors().Length > 0;
        }

        private object Create(Type type, IDictionary<Type, object> overrides, Stack<Type> path)
        {
            if (path.Contains(type))
            {
                throw new InvalidOperationException($"The container can't resolve {type.FullName}: its constructor needs itself.");
            }
            var constructor = type.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => p.HasDefaultValue || CanResolve(p.ParameterType, overrides)));
            if (constructor == null)
            {
                throw new InvalidOperationException($"The container can't resolve {type.FullName}: no constructor whose parameters it can fill.");
            }
            path.Push(type);
            try
            {
                var arguments = constructor.GetParameters()
                    .Select(p => !CanResolve(p.ParameterType, overrides) ? p.DefaultValue : Resolve(p.ParameterType, overrides, path))
                    .ToArray();
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                throw new InvalidOperationException($"Building {type.FullName} failed: {e.InnerException.Message}", e.InnerException);
            }
            finally
            {
                path.Pop();
            }
        }

        private class Registration
        {
            public Type Implementation;
            public object Instance;
            public bool IsSingleton;
        }
    }
}
