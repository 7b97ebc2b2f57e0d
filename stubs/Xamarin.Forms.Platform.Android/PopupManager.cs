// Stand-in for the part of Xamarin.Forms.Platform.Android that turns Page.DisplayAlert and DisplayActionSheet into
// Android dialogs: each becomes a PopupDialog on top of the screen until one of its buttons is chosen. The list is
// public so the device can show the dialogs and answer them.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public static class PopupManager
    {
        private static readonly object s_subscriber = new object();
        private static readonly List<PopupDialog> s_dialogs = new List<PopupDialog>();

        /// <summary>Raised when a dialog opens or closes.</summary>
        public static event EventHandler Changed;

        /// <summary>The open dialogs, the newest (topmost) last.</summary>
        public static IReadOnlyList<PopupDialog> Dialogs
        {
            get
            {
                lock (s_dialogs)
                {
                    return s_dialogs.ToList();
                }
            }
        }

        public static void Show(PopupDialog dialog)
        {
            lock (s_dialogs)
            {
                s_dialogs.Add(dialog);
            }
            Changed?.Invoke(null, EventArgs.Empty);
        }

        internal static void Close(PopupDialog dialog)
        {
            lock (s_dialogs)
            {
                s_dialogs.Remove(dialog);
            }
            Changed?.Invoke(null, EventArgs.Empty);
        }

        internal static void Subscribe()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(s_subscriber, Page.AlertSignalName, (page, args) =>
            {
                var buttons = new[] { args.Accept, args.Cancel }.Where(b => b != null).ToList();
                Show(new PopupDialog(args.Title, args.Message, buttons, choice => args.SetResult(choice != null && choice == args.Accept)));
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(s_subscriber, Page.ActionSheetSignalName, (page, args) =>
            {
                var buttons = new List<string>();
                if (args.Destruction != null)
                {
                    buttons.Add(args.Destruction);
                }
                buttons.AddRange(args.Buttons?.Where(b => b != null) ?? Enumerable.Empty<string>());
                if (args.Cancel != null)
                {
                    buttons.Add(args.Cancel);
                }
                Show(new PopupDialog(args.Title, null, buttons, choice => args.SetResult(choice ?? args.Cancel)));
            });
        }
    }
}
