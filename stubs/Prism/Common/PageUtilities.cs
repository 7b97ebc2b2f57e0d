// Stand-in for Prism (not served here): walking the page tree (main page, modals, popups), calling the navigation
// callbacks on pages and their view models, and noticing pages the platform removed itself (the back key).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prism.Mvvm;
using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Prism.Common
{
    internal static class PageUtilities
    {
        private static readonly BindableProperty SegmentNameProperty =
            BindableProperty.CreateAttached("SegmentName", typeof(string), typeof(PageUtilities), null);

        private static readonly BindableProperty IsHookedProperty =
            BindableProperty.CreateAttached("IsHooked", typeof(bool), typeof(PageUtilities), false);

        private static readonly BindableProperty ActiveTabProperty =
            BindableProperty.CreateAttached("ActiveTab", typeof(Page), typeof(PageUtilities), null);

        /// <summary>Pages the navigation service is removing itself; their platform events are not navigation.</summary>
        private static readonly HashSet<Page> _removing = new HashSet<Page>();

        public static void SetName(Page page, string name)
        {
            page.SetValue(SegmentNameProperty, name);
        }

        public static string GetName(Page page)
        {
            return (string)page.GetValue(SegmentNameProperty)
                ?? (page.GetType() == typeof(NavigationPage) ? "NavigationPage" : PageRegistry.GetName(page.GetType()));
        }

        /// <summary>The pages and their own view models, each once; a context inherited from the parent is not the page's.</summary>
        public static List<object> Targets(IEnumerable<Page> pages)
        {
            var targets = new List<object>();
            foreach (var page in pages.Where(p => p != null))
            {
                var context = page.BindingContext;
                if (context != null && page.Parent != null && ReferenceEquals(page.Parent.BindingContext, context))
                {
                    context = null;
                }
                foreach (var target in new[] { page, context })
                {
                    if (target != null && !targets.Any(t => ReferenceEquals(t, target)))
                    {
                        targets.Add(target);
                    }
                }
            }
            return targets;
        }

        public static void Invoke<T>(IEnumerable<Page> pages, Action<T> action)
        {
            foreach (var target in Targets(pages).OfType<T>())
            {
                action(target);
            }
        }

        public static Page GetLeaf(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout when flyout.Detail != null:
                    return GetLeaf(flyout.Detail);
                case NavigationPage navigation when navigation.CurrentPage != null:
                    return GetLeaf(navigation.CurrentPage);
                case TabbedPage tabbed when tabbed.CurrentPage != null:
                    return GetLeaf(tabbed.CurrentPage);
                default:
                    return page;
            }
        }

        /// <summary>The top of the modal stack, else the main page.</summary>
        public static Page GetMainTop()
        {
            var main = Application.Current?.MainPage;
            var modals = main?.Navigation.ModalStack;
            return modals != null && modals.Count > 0 ? modals[modals.Count - 1] : main;
        }

        /// <summary>The page on screen: the top popup, else the innermost page of the top modal or main page.</summary>
        public static Page GetTopPage()
        {
            var popups = PopupNavigation.Instance.PopupStack;
            return popups.Count > 0 ? popups[popups.Count - 1] : GetLeaf(GetMainTop());
        }

        /// <summary>The pages on screen from the top modal (or main page) down to the innermost one, then the top popup.</summary>
        public static List<Page> GetVisibleChain()
        {
            var chain = new List<Page>();
            var page = GetMainTop();
            while (page != null)
            {
                chain.Add(page);
                page = page is FlyoutPage flyout ? flyout.Detail
                    : page is NavigationPage navigation ? navigation.CurrentPage
                    : page is TabbedPage tabbed ? tabbed.CurrentPage
                    : null;
            }
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                chain.Add(popups[popups.Count - 1]);
            }
            return chain;
        }

        /// <summary>Every page under the given one, innermost first.</summary>
        public static List<Page> GetTree(Page page)
        {
            var tree = new List<Page>();
            if (page == null)
            {
                return tree;
            }
            IEnumerable<Page> children = page is FlyoutPage flyout ? new[] { flyout.Flyout, flyout.Detail }
                : page is NavigationPage navigation ? navigation.Navigation.NavigationStack
                : page is TabbedPage tabbed ? tabbed.Children
                : Enumerable.Empty<Page>();
            foreach (var child in children.Where(c => c != null).ToList())
            {
                tree.AddRange(GetTree(child));
            }
            tree.Add(page);
            return tree;
        }

        public static Page GetPageOf(Element element)
        {
            while (element != null && !(element is Page))
            {
                element = element.Parent;
            }
            return (Page)element;
        }

        public static void Destroy(IEnumerable<Page> pages)
        {
            Invoke<IDestructible>(pages, d => d.Destroy());
        }

        /// <summary>"/MainPage/NavigationPage/MainContentPage/CategoryPopup": main page, modals, then popups.</summary>
        public static string GetUriPath()
        {
            var path = new StringBuilder();
            var main = Application.Current?.MainPage;
            if (main == null)
            {
                return "/";
            }
            var roots = new List<Page> { main };
            roots.AddRange(main.Navigation.ModalStack);
            foreach (var root in roots)
            {
                AppendPath(path, root);
            }
            foreach (var popup in PopupNavigation.Instance.PopupStack)
            {
                path.Append('/').Append(GetName(popup));
            }
            return path.ToString();
        }

        private static void AppendPath(StringBuilder path, Page page)
        {
            path.Append('/').Append(GetName(page));
            if (page is FlyoutPage flyout && flyout.Detail != null)
            {
                AppendPath(path, flyout.Detail);
            }
            else if (page is NavigationPage navigation)
            {
                foreach (var child in navigation.Navigation.NavigationStack)
                {
                    AppendPath(path, child);
                }
            }
        }

        public static void BeginRemoving(Page page)
        {
            _removing.Add(page);
        }

        public static void EndRemoving(Page page)
        {
            _removing.Remove(page);
        }

        /// <summary>The platform (back key, background tap) removed a page: it gets OnNavigatedFrom, the page now on screen OnNavigatedTo, then it is destroyed.</summary>
        public static void OnSystemRemoved(Page page)
        {
            if (page == null || _removing.Contains(page))
            {
                return;
            }
            var parameters = new NavigationParameters();
            parameters.Add(NavigationParametersExtensions.NavigationModeKey, NavigationMode.Back);
            Invoke<INavigatedAware>(new[] { GetLeaf(page) }, a => a.OnNavigatedFrom(parameters));
            Invoke<INavigatedAware>(new[] { GetTopPage() }, a => a.OnNavigatedTo(parameters));
            Destroy(GetTree(page));
        }

        /// <summary>Watches new pages: back pops of navigation pages, popups closed by the platform, tab changes.</summary>
        public static void Hook(Page page)
        {
            foreach (var child in GetTree(page))
            {
                if ((bool)child.GetValue(IsHookedProperty))
                {
                    continue;
                }
                child.SetValue(IsHookedProperty, true);
                if (child is NavigationPage navigation)
                {
                    navigation.Popped += (s, e) => OnSystemRemoved(e.Page);
                    navigation.PoppedToRoot += (s, e) => Destroy((e as PoppedToRootEventArgs)?.PoppedPages ?? Enumerable.Empty<Page>());
                    HookActiveAware(navigation);
                }
                else if (child is PopupPage popup)
                {
                    popup.Disappearing += (s, e) =>
                    {
                        if (!PopupNavigation.Instance.PopupStack.Contains(popup))
                        {
                            OnSystemRemoved(popup);
                        }
                    };
                }
                else if (child is TabbedPage tabbed)
                {
                    foreach (var tab in tabbed.Children)
                    {
                        AutowireTab(tab is NavigationPage tabNavigation ? tabNavigation.RootPage : tab);
                    }
                    tabbed.SetValue(ActiveTabProperty, tabbed.CurrentPage);
                    tabbed.CurrentPageChanged += (s, e) => Activate(tabbed);
                }
            }
        }

        /// <summary>
        /// The page a navigation page shows is the active one while the navigation page is shown: IActiveAware.IsActive
        /// follows its current page (a tab's first page is activated with the tab, by Activate).
        /// </summary>
        private static void HookActiveAware(NavigationPage navigation)
        {
            bool IsShown() => !(navigation.Parent is TabbedPage tabs) || tabs.CurrentPage == navigation;
            navigation.PropertyChanging += (s, e) =>
            {
                if (e.PropertyName == nameof(NavigationPage.CurrentPage) && navigation.CurrentPage != null && IsShown())
                {
                    Invoke<IActiveAware>(new[] { navigation.CurrentPage }, a => a.IsActive = false);
                }
            };
            navigation.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(NavigationPage.CurrentPage) && navigation.CurrentPage != null && IsShown())
                {
                    Invoke<IActiveAware>(new[] { navigation.CurrentPage }, a => a.IsActive = true);
                }
            };
            if (!(navigation.Parent is TabbedPage) && navigation.CurrentPage != null)
            {
                Invoke<IActiveAware>(new[] { navigation.CurrentPage }, a => a.IsActive = true);
            }
        }

        private static void AutowireTab(Page page)
        {
            if (page != null && !page.IsSet(ViewModelLocator.AutowireViewModelProperty))
            {
                ViewModelLocator.SetAutowireViewModel(page, true);
            }
        }

        /// <summary>Sets IActiveAware.IsActive: false on the tab left, true on the selected one (and the page shown in it).</summary>
        public static void Activate(TabbedPage tabbed)
        {
            var previous = (Page)tabbed.GetValue(ActiveTabProperty);
            var current = tabbed.CurrentPage;
            tabbed.SetValue(ActiveTabProperty, current);
            if (previous != null && previous != current)
            {
                SetActive(tabbed, previous, false);
            }
            if (current != null)
            {
                SetActive(tabbed, current, true);
            }
        }

        private static void SetActive(TabbedPage tabbed, Page tab, bool isActive)
        {
            var pages = new List<Page> { tab };
            if (tab is NavigationPage navigation && navigation.CurrentPage != null)
            {
                pages.Add(navigation.CurrentPage);
            }
            foreach (var target in Targets(pages).OfType<IActiveAware>())
            {
                target.IsActive = isActive;
            }
        }
    }
}
