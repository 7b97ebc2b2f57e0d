// Stand-in for Prism (not served here): page names registered with RegisterForNavigation, and their view models.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Navigation
{
    internal static class PageRegistry
    {
        private static readonly Dictionary<string, Type> _views = new Dictionary<string, Type>();
        private static readonly Dictionary<Type, Type> _viewModels = new Dictionary<Type, Type>();
        private static readonly object _lock = new object();

        public static void Register(string name, Type view, Type viewModel)
        {
            lock (_lock)
            {
                _views[name] = view;
                if (viewModel != null)
                {
                    _viewModels[view] = viewModel;
                }
            }
        }

        public static Type GetView(string name)
        {
            lock (_lock)
            {
                return _views.TryGetValue(name, out var view) ? view : null;
            }
        }

        public static Type GetViewModel(Type view)
        {
            lock (_lock)
            {
                return _viewModels.TryGetValue(view, out var viewModel) ? viewModel : null;
            }
        }

        /// <summary>The name a page was registered under (the first, if several), else its type name.</summary>
        public static string GetName(Type view)
        {
            lock (_lock)
            {
                return _views.Where(v => v.Value == view).Select(v => v.Key).FirstOrDefault() ?? view.Name;
            }
        }
    }
}
