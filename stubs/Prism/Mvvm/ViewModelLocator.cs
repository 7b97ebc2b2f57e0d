// Stand-in for Prism (not served here): AutowireViewModel="True" sets the view's BindingContext to its view model,
// built by the container with a navigation service that belongs to the view's page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    public static class ViewModelLocator
    {
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool), typeof(ViewModelLocator), false,
                propertyChanged: OnAutowireViewModelChanged);

        public static bool GetAutowireViewModel(BindableObject bindable)
        {
            return (bool)bindable.GetValue(AutowireViewModelProperty);
        }

        public static void SetAutowireViewModel(BindableObject bindable, bool value)
        {
            bindable.SetValue(AutowireViewModelProperty, value);
        }

        private static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bool)newValue)
            {
                Autowire(bindable);
            }
        }

        private static void Autowire(BindableObject view)
        {
            var container = PrismApplicationBase.Current?.Container as Container;
            var viewModelType = PageRegistry.GetViewModel(view.GetType()) ?? FindByConvention(view.GetType());
            if (container == null || viewModelType == null)
            {
                return;
            }
            var navigationService = new PageNavigationService(container, view as Element);
            view.BindingContext = container.Resolve(viewModelType,
                new Dictionary<Type, object> { { typeof(INavigationService), navigationService } });
        }

        /// <summary>"X.Views.Y.FooPage" -> "X.ViewModels.Y.FooPageViewModel" or "...FooViewModel"; else a type of that name in the view's assembly.</summary>
        private static Type FindByConvention(Type view)
        {
            var names = new List<string> { view.Name + "ViewModel" };
            if (view.Name.EndsWith("Page") || view.Name.EndsWith("View"))
            {
                names.Add(view.Name.Substring(0, view.Name.Length - 4) + "ViewModel");
            }
            var viewNamespace = view.Namespace ?? "";
            var modelNamespace = viewNamespace.Replace(".Views.", ".ViewModels.");
            if (modelNamespace.EndsWith(".Views"))
            {
                modelNamespace = modelNamespace.Substring(0, modelNamespace.Length - 6) + ".ViewModels";
            }
            foreach (var name in names)
            {
                var exact = view.Assembly.GetType(modelNamespace + "." + name);
                if (exact != null)
                {
                    return exact;
                }
            }
            var candidates = GetTypes(view.Assembly).Where(t => t != null && t.Name == names[0] && !t.IsAbstract).ToList();
            return candidates.Count == 1 ? candidates[0] : null;
        }

        private static Type[] GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types;
            }
        }
    }
}
