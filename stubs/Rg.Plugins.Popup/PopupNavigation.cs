// Stand-in for Rg.Plugins.Popup (not served here): the stack of open popups.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    using Rg.Plugins.Popup.Contracts;

    public class PopupNavigation : IPopupNavigation
    {
        private readonly List<PopupPage> _stack = new List<PopupPage>();

        public static IPopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<PopupPage> PopupStack => _stack.ToList();

        /// <summary>Raised after the stack changes, so a host can redraw.</summary>
        public static event EventHandler Changed;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            var parent = Application.Current;
            if (parent != null && page.Parent == null)
            {
                page.Parent = parent;
            }
            _stack.Add(page);
            page.Appear();
            Changed?.Invoke(this, EventArgs.Empty);
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            return _stack.Count == 0 ? Task.CompletedTask : RemovePageAsync(_stack[_stack.Count - 1], animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (_stack.Count > 0)
            {
                await PopAsync(animate);
            }
        }

        public Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (_stack.Remove(page))
            {
                page.Disappear();
                Changed?.Invoke(this, EventArgs.Empty);
            }
            return Task.CompletedTask;
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    internal static class Unused
    {
    }
}

namespace Rg.Plugins.Popup
{
    using Rg.Plugins.Popup.Services;

    public static class Popup
    {
        public static void Init(object context)
        {
        }

        /// <summary>Back pressed: closes the top popup, else runs the page's own back action.</summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var stack = PopupNavigation.Instance.PopupStack;
            if (stack.Count > 0)
            {
                var top = stack[stack.Count - 1];
                if (!top.SendBackButtonPressed())
                {
                    PopupNavigation.Instance.RemovePageAsync(top);
                }
                return true;
            }
            backPressedHandler?.Invoke();
            return false;
        }
    }
}
