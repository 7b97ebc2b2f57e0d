// Part of the device stand-in: the phone. It starts the app's activity the way Android does (Attach, OnCreate,
// OnStart, OnResume) on the main thread, lays the shown pages out on a 360 x 640 dp screen (640 x 360, and a line
// "(landscape)", when the app asks for landscape), tells pages when they appear and disappear, and prints the screen
// after each command and whenever it changes (once it has been still for 200 ms), between "=== screen ===" and
// "=== end ===".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;

namespace AndroidDevice
{
    internal sealed partial class Phone
    {
        private static readonly Rectangle s_portrait = new Rectangle(0, 0, 360, 640);
        private static readonly Rectangle s_landscape = new Rectangle(0, 0, 640, 360);
        private readonly Type _activityType;
        private readonly Handler _handler = new Handler(Looper.MainLooper);
        private readonly ItemViews _itemViews = new ItemViews();
        private readonly HashSet<Page> _appeared = new HashSet<Page>(ReferenceEqualityComparer.Instance);
        private string _lastPrinted;
        private string _lastSeen;
        private string _lastError;
        private long _seenAt;

        public Phone(Type activityType)
        {
            _activityType = activityType;
        }

        public void Boot()
        {
            PopupNavigation.Changed += (s, e) => _handler.Post(Check);
            PopupManager.Changed += (s, e) => _handler.Post(Check);
            try
            {
                Activity.Launch(_activityType, new Intent(Intent.ActionMain));
            }
            catch (Exception ex)
            {
                Report(ex);
            }
            _handler.PostDelayed(Watch, 100);
        }

        /// <summary>Reads commands from stdin, one per line, each run on the main thread before the next is read.</summary>
        public void ReadCommands()
        {
            var input = new System.IO.StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (line == "quit")
                {
                    break;
                }
                if (line.StartsWith("wait", StringComparison.Ordinal) && (line.Length == 4 || line[4] == ' '))
                {
                    Thread.Sleep(int.TryParse(line.Substring(4).Trim(), out var ms) ? Math.Max(0, ms) : 0);
                }
                else
                {
                    OnMain(() => Run(line));
                }
                OnMain(ClosedCheck);
                OnMain(() => Print(Render()));
            }
            Console.Out.Flush();
            Environment.Exit(0);
        }

        private void OnMain(Action action)
        {
            using var done = new ManualResetEventSlim();
            _handler.Post(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Report(ex);
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
        }

        private void ClosedCheck()
        {
            if (Activity.Resumed != null && Activity.Resumed.IsFinishing)
            {
                Print("(app closed)\n");
                Console.Out.Flush();
                Environment.Exit(0);
            }
        }

        private void Watch()
        {
            Check();
            _handler.PostDelayed(Watch, 100);
        }

        private void Check()
        {
            try
            {
                var text = Render();
                var now = Environment.TickCount64;
                if (text != _lastSeen)
                {
                    _lastSeen = text;
                    _seenAt = now;
                }
                else if (text != _lastPrinted && now - _seenAt >= 200)
                {
                    Print(text);
                }
            }
            catch (Exception ex)
            {
                if (ex.Message != _lastError)
                {
                    _lastError = ex.Message;
                    Report(ex);
                }
            }
        }

        private void Print(string text)
        {
            _lastPrinted = text;
            _lastSeen = text;
            Console.Out.Write("=== screen ===\n" + text + "=== end ===\n");
            Console.Out.Flush();
        }

        public static void Report(Exception ex)
        {
            while (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            Console.Out.Write("ERROR " + (ex is DeviceException ? "" : ex.GetType().Name + ": ") + ex.Message.Replace('\n', ' ') + "\n");
            if (!(ex is DeviceException))
            {
                Console.Error.WriteLine(ex);
            }
        }

        private string Render()
        {
            var text = new StringBuilder();
            foreach (var line in Read().Lines)
            {
                text.Append(line).Append('\n');
            }
            return text.ToString();
        }

        /// <summary>What the screen shows now, bottom layer first: the page, the open menu, the top popup, dialogs.</summary>
        private ScreenReader Read()
        {
            var screen = new ScreenReader(_itemViews);
            var page = TopPage();
            if (page == null)
            {
                screen.Add("(blank)");
                return screen;
            }
            var landscape = Activity.Resumed?.RequestedOrientation == ScreenOrientation.Landscape;
            if (landscape)
            {
                screen.Add("(landscape)");
            }
            screen.Page(page);
            Show(page, landscape ? s_landscape : s_portrait);
            if (page is FlyoutPage flyout && flyout.IsPresented)
            {
                screen.Layer("--- menu ---");
                screen.Page(flyout.Flyout);
            }
            var popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                var popup = popups[popups.Count - 1];
                LayOut(popup, landscape ? s_landscape : s_portrait);
                screen.Layer("--- popup ---");
                screen.Page(popup);
            }
            foreach (var dialog in PopupManager.Dialogs)
            {
                screen.Dialog(dialog);
            }
            return screen;
        }

        private static Page TopPage()
        {
            var main = Application.Current?.MainPage;
            if (main == null)
            {
                return null;
            }
            var modals = main.Navigation.ModalStack;
            return modals.Count > 0 ? modals[modals.Count - 1] : main;
        }

        /// <summary>Lays the page out on the screen and sends Appearing / Disappearing as pages come and go.</summary>
        private void Show(Page page, Rectangle bounds)
        {
            LayOut(page, bounds);
            var visible = new List<Page>();
            Visible(page, visible);
            foreach (var gone in _appeared.Where(p => !visible.Contains(p)).ToList())
            {
                _appeared.Remove(gone);
                Guard(gone.SendDisappearing);
            }
            foreach (var shown in visible.Where(p => _appeared.Add(p)))
            {
                Guard(shown.SendAppearing);
            }
        }

        private static void Visible(Page page, List<Page> pages)
        {
            if (page == null)
            {
                return;
            }
            pages.Add(page);
            switch (page)
            {
                case FlyoutPage flyout:
                    Visible(flyout.Flyout, pages);
                    Visible(flyout.Detail, pages);
                    break;
                case NavigationPage navigation:
                    Visible(navigation.CurrentPage, pages);
                    break;
                case TabbedPage tabs:
                    Visible(tabs.CurrentPage, pages);
                    break;
                case CarouselPage carousel:
                    Visible(carousel.CurrentPage, pages);
                    break;
            }
        }

        private static void LayOut(Page page, Rectangle bounds)
        {
            if (page is FlyoutPage flyout)
            {
                var controller = (IFlyoutPageController)flyout;
                if (controller.DetailBounds != bounds)
                {
                    controller.DetailBounds = bounds;
                    controller.FlyoutBounds = new Rectangle(0, 0, bounds.Width * 0.8, bounds.Height);
                }
            }
            if (page.Bounds != bounds)
            {
                page.Layout(bounds);
            }
        }

        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Report(ex);
            }
        }
    }
}
