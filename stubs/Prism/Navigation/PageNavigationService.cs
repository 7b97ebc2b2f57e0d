// Stand-in for Prism (not served here): the navigation service a page (and its view model) gets.
// "/A/B/C" replaces the main page; "A" goes on from this service's page: a popup goes on the popup stack,
// from a flyout page it becomes the detail, inside a navigation page it is pushed, otherwise (or when asked,
// or when it is itself a navigation/flyout/tabbed page) it is shown modally. Later segments go inside it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Common;
using Prism.Ioc;
using Prism.Mvvm;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Prism.Navigation
{
    internal class PageNavigationService : INavigationService
    {
        private readonly Container _container;
        private readonly Element _element;

        public PageNavigationService(IContainerExtension container)
            : this((Container)container, null)
        {
        }

        internal PageNavigationService(Container container, Element element)
        {
            _container = container;
            _element = element;
        }

        /// <summary>The page this service belongs to (null for the app's own service or a view not yet on a page).</summary>
        internal Page Page => PageUtilities.GetPageOf(_element);

        /// <summary>Pages change on the main thread only; a call from another thread is moved there.</summary>
        public Task<INavigationResult> NavigateAsync(string name, INavigationParameters parameters = null, bool? useModalNavigation = null, bool animated = true)
        {
            return Device.IsInvokeRequired
                ? Device.InvokeOnMainThreadAsync(() => NavigateCoreAsync(name, parameters, useModalNavigation, animated))
                : NavigateCoreAsync(name, parameters, useModalNavigation, animated);
        }

        public Task<INavigationResult> GoBackAsync(INavigationParameters parameters = null)
        {
            return Device.IsInvokeRequired
                ? Device.InvokeOnMainThreadAsync(() => GoBackCoreAsync(parameters))
                : GoBackCoreAsync(parameters);
        }

        private async Task<INavigationResult> NavigateCoreAsync(string name, INavigationParameters parameters, bool? useModalNavigation, bool animated)
        {
            try
            {
                var segments = Parse(name, parameters);
                if (name.StartsWith("/") || Application.Current.MainPage == null)
                {
                    await NavigateAbsoluteAsync(segments, animated);
                }
                else
                {
                    await NavigateRelativeAsync(segments, useModalNavigation, animated);
                }
                return new NavigationResult();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"Prism: navigation to \"{name}\" failed: {e}");
                return new NavigationResult(e);
            }
        }

        private async Task<INavigationResult> GoBackCoreAsync(INavigationParameters parameters)
        {
            try
            {
                parameters = parameters ?? new NavigationParameters();
                parameters.Add(NavigationParametersExtensions.NavigationModeKey, NavigationMode.Back);
                var page = Page ?? PageUtilities.GetTopPage();
                var removed = await RemoveAsync(page);
                if (removed == null)
                {
                    throw new InvalidOperationException($"There is no page to go back to from {page?.GetType().Name}.");
                }
                PageUtilities.Invoke<INavigatedAware>(new[] { PageUtilities.GetLeaf(removed) }, a => a.OnNavigatedFrom(parameters));
                PageUtilities.Invoke<INavigatedAware>(new[] { PageUtilities.GetTopPage() }, a => a.OnNavigatedTo(parameters));
                PageUtilities.Destroy(PageUtilities.GetTree(removed));
                return new NavigationResult();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"Prism: going back failed: {e}");
                return new NavigationResult(e);
            }
        }

        /// <summary>Closes every popup; each gets OnNavigatedFrom and is destroyed.</summary>
        internal async Task ClearPopupStackAsync(INavigationParameters parameters = null)
        {
            parameters = parameters ?? new NavigationParameters();
            while (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                var popup = PopupNavigation.Instance.PopupStack.Last();
                await RemovePopupAsync(popup);
                PageUtilities.Invoke<INavigatedAware>(new[] { popup }, a => a.OnNavigatedFrom(parameters));
                PageUtilities.Destroy(new[] { popup });
            }
        }

        private static List<Segment> Parse(string uri, INavigationParameters parameters)
        {
            var segments = new List<Segment>();
            foreach (var part in uri.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var query = part.IndexOf('?');
                var segment = new Segment { Name = query < 0 ? part : part.Substring(0, query) };
                segment.Parameters = new NavigationParameters(query < 0 ? null : part.Substring(query + 1));
                foreach (var pair in parameters ?? Enumerable.Empty<KeyValuePair<string, object>>())
                {
                    segment.Parameters.Add(pair.Key, pair.Value);
                }
                segments.Add(segment);
            }
            if (segments.Count == 0)
            {
                throw new ArgumentException($"\"{uri}\" names no page.");
            }
            return segments;
        }

        private async Task NavigateAbsoluteAsync(List<Segment> segments, bool animated)
        {
            var app = Application.Current;
            var oldRoot = app.MainPage;
            var left = PageUtilities.GetTopPage();
            var oldPages = PageUtilities.GetTree(oldRoot);
            if (oldRoot != null)
            {
                foreach (var modal in oldRoot.Navigation.ModalStack.Reverse().ToList())
                {
                    oldPages.AddRange(PageUtilities.GetTree(modal));
                    await RemoveModalAsync(oldRoot, false);
                }
            }
            var popups = PopupNavigation.Instance.PopupStack.ToList();
            foreach (var popup in popups)
            {
                await RemovePopupAsync(popup);
            }
            oldPages.AddRange(popups);

            var created = new List<Created>();
            var modals = new List<Page>();
            var root = await BuildAsync(segments, created, modals);
            app.MainPage = root;
            foreach (var modal in modals)
            {
                await root.Navigation.PushModalAsync(modal, animated);
            }
            Arrive(left, created);
            PageUtilities.Destroy(oldPages);
        }

        private async Task NavigateRelativeAsync(List<Segment> segments, bool? useModalNavigation, bool animated)
        {
            var from = Page;
            if (from == null || from is PopupPage)
            {
                from = PageUtilities.GetLeaf(PageUtilities.GetMainTop());
            }
            var left = PageUtilities.GetTopPage();
            var created = new List<Created>();
            var modals = new List<Page>();
            var page = await CreatePageAsync(segments[0], created);
            if (page is PopupPage popup)
            {
                PageUtilities.Hook(popup);
                await PopupNavigation.Instance.PushAsync(popup, animated);
                Arrive(left, created);
                return;
            }
            var rest = segments.Skip(1).ToList();
            var flyout = from as FlyoutPage ?? (from.Parent is FlyoutPage parent && parent.Flyout == from ? parent : null);
            var inNavigation = from.Parent as NavigationPage;
            List<Page> replaced = null;
            if (flyout != null && useModalNavigation != true)
            {
                replaced = PageUtilities.GetTree(flyout.Detail);
                await FillAsync(page, rest, created, modals);
                flyout.Detail = page;
                flyout.IsPresented = false;
            }
            else if (useModalNavigation == true || inNavigation == null || IsContainer(page))
            {
                await FillAsync(page, rest, created, modals);
                await Application.Current.MainPage.Navigation.PushModalAsync(page, animated);
            }
            else
            {
                await FillAsync(page, rest, created, modals);
                await inNavigation.PushAsync(page, animated);
            }
            foreach (var modal in modals)
            {
                await Application.Current.MainPage.Navigation.PushModalAsync(modal, animated);
            }
            PageUtilities.Hook(page);
            Arrive(left, created);
            if (replaced != null)
            {
                PageUtilities.Destroy(replaced);
            }
        }

        /// <summary>Creates the pages of the segments; the first is the root, the others go inside it.</summary>
        private async Task<Page> BuildAsync(List<Segment> segments, List<Created> created, List<Page> modals)
        {
            var root = await CreatePageAsync(segments[0], created);
            await FillAsync(root, segments.Skip(1).ToList(), created, modals);
            PageUtilities.Hook(root);
            return root;
        }

        /// <summary>
        /// Puts the pages of the segments inside the given page: the detail of a flyout page, pushed on a navigation
        /// page; what can't go inside is collected to be shown modally.
        /// </summary>
        private async Task FillAsync(Page context, List<Segment> segments, List<Created> created, List<Page> modals)
        {
            foreach (var segment in segments)
            {
                var page = await CreatePageAsync(segment, created);
                if (context is FlyoutPage flyout)
                {
                    flyout.Detail = page;
                    context = page;
                }
                else if (context is NavigationPage navigation && !(page is NavigationPage) && !(page is FlyoutPage))
                {
                    await navigation.PushAsync(page, false);
                }
                else
                {
                    modals.Add(page);
                    context = page;
                }
            }
        }

        /// <summary>Creates the page, wires its view model, and initializes both with the segment's parameters.</summary>
        private async Task<Page> CreatePageAsync(Segment segment, List<Created> created)
        {
            var type = PageRegistry.GetView(segment.Name)
                ?? throw new KeyNotFoundException($"No page is registered for navigation as \"{segment.Name}\".");
            var page = type.Assembly == typeof(Page).Assembly
                ? (Page)Activator.CreateInstance(type)
                : (Page)_container.Resolve(type);
            PageUtilities.SetName(page, segment.Name);
            if (!page.IsSet(ViewModelLocator.AutowireViewModelProperty))
            {
                ViewModelLocator.SetAutowireViewModel(page, true);
            }
            var initialized = new List<Page> { page };
            if (page is TabbedPage tabbed)
            {
                SelectTab(tabbed, segment.Parameters);
                PageUtilities.Hook(tabbed);
                initialized.AddRange(tabbed.Children.Select(t => t is NavigationPage n ? n.RootPage : t));
            }
            PageUtilities.Invoke<IInitialize>(initialized, i => i.Initialize(segment.Parameters));
            foreach (var target in PageUtilities.Targets(initialized).OfType<IInitializeAsync>())
            {
                await target.InitializeAsync(segment.Parameters);
            }
            created.Add(new Created { Page = page, Parameters = segment.Parameters });
            return page;
        }

        private static void SelectTab(TabbedPage tabbed, INavigationParameters parameters)
        {
            var name = parameters["selectedTab"]?.ToString();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            var tab = tabbed.Children.FirstOrDefault(t => PageUtilities.GetName(t is NavigationPage n ? n.RootPage : t) == name);
            if (tab != null)
            {
                tabbed.CurrentPage = tab;
            }
        }

        /// <summary>The page left gets OnNavigatedFrom, then each new page (and a new tabbed page's selected tab) OnNavigatedTo.</summary>
        private static void Arrive(Page left, List<Created> created)
        {
            var first = created[0].Parameters;
            if (left != null)
            {
                PageUtilities.Invoke<INavigatedAware>(new[] { left }, a => a.OnNavigatedFrom(first));
            }
            foreach (var item in created)
            {
                var pages = new List<Page> { item.Page };
                if (item.Page is TabbedPage tabbed && tabbed.CurrentPage != null)
                {
                    pages.Add(tabbed.CurrentPage);
                    pages.Add(PageUtilities.GetLeaf(tabbed.CurrentPage));
                }
                PageUtilities.Invoke<INavigatedAware>(pages, a => a.OnNavigatedTo(item.Parameters));
                if (item.Page is TabbedPage shown)
                {
                    PageUtilities.Activate(shown);
                }
            }
        }

        private static bool IsContainer(Page page)
        {
            return page is NavigationPage || page is FlyoutPage || page is TabbedPage;
        }

        /// <summary>
        /// Removes the top popup if there is one (whoever asks), else the page (pushed on a navigation page, or the
        /// modal it is in); returns what was removed, or null.
        /// </summary>
        private static async Task<Page> RemoveAsync(Page page)
        {
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                var popup = popups[popups.Count - 1];
                await RemovePopupAsync(popup);
                return popup;
            }
            if (page.Parent is NavigationPage navigation && navigation.Navigation.NavigationStack.Count > 1)
            {
                PageUtilities.BeginRemoving(page);
                try
                {
                    if (navigation.CurrentPage == page)
                    {
                        await navigation.PopAsync();
                    }
                    else
                    {
                        navigation.Navigation.RemovePage(page);
                    }
                }
                finally
                {
                    PageUtilities.EndRemoving(page);
                }
                return page;
            }
            var main = Application.Current.MainPage;
            var modals = main?.Navigation.ModalStack;
            if (modals == null || modals.Count == 0)
            {
                return null;
            }
            Element element = page;
            while (element != null && !modals.Contains(element as Page))
            {
                element = element.Parent;
            }
            var modal = element as Page ?? (page == PageUtilities.GetLeaf(modals.Last()) ? modals.Last() : null);
            if (modal == null || modal != modals.Last())
            {
                return null;
            }
            await RemoveModalAsync(main, true);
            return modal;
        }

        private static async Task RemoveModalAsync(Page main, bool animated)
        {
            var modal = main.Navigation.ModalStack.Last();
            PageUtilities.BeginRemoving(modal);
            try
            {
                await main.Navigation.PopModalAsync(animated);
            }
            finally
            {
                PageUtilities.EndRemoving(modal);
            }
        }

        private static async Task RemovePopupAsync(PopupPage popup)
        {
            PageUtilities.BeginRemoving(popup);
            try
            {
                await PopupNavigation.Instance.RemovePageAsync(popup);
            }
            finally
            {
                PageUtilities.EndRemoving(popup);
            }
        }

        private class Segment
        {
            public string Name;
            public NavigationParameters Parameters;
        }

        private class Created
        {
            public Page Page;
            public INavigationParameters Parameters;
        }
    }
}
