// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that hosts a Xamarin.Forms app.
// LoadApplication makes the app current; the life cycle starts, puts to sleep and resumes it; back closes an open
// flyout menu, else goes to the top page (and closes a modal page), and only when no page takes it does the
// activity finish. A scroll the app asks of a ScrollView ends at once at the asked place, as its renderer reports.
using System;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        private Application _application;
        private bool _started;
        private bool _paused;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            application.DescendantAdded += OnDescendantAdded;
        }

        private static void OnDescendantAdded(object sender, ElementEventArgs e)
        {
            if (e.Element is ScrollView scroll)
            {
                scroll.ScrollToRequested -= OnScrollToRequested;
                scroll.ScrollToRequested += OnScrollToRequested;
            }
        }

        private static void OnScrollToRequested(object sender, ScrollToRequestedEventArgs e)
        {
            var scroll = (ScrollView)sender;
            if (e.Mode == ScrollToMode.Position)
            {
                scroll.SetScrolledPosition(Math.Max(0, e.ScrollX), Math.Max(0, e.ScrollY));
            }
            scroll.SendScrollFinished();
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started && _application != null)
            {
                _started = true;
                _application.SendStart();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            _paused = true;
            _application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_paused)
            {
                _paused = false;
                _application?.SendResume();
            }
        }

        public override void OnBackPressed()
        {
            var main = _application?.MainPage;
            if (main != null)
            {
                var modals = main.Navigation.ModalStack;
                var top = modals.Count > 0 ? modals[modals.Count - 1] : main;
                if (top is FlyoutPage flyout && flyout.IsPresented && !((IFlyoutPageController)flyout).ShouldShowSplitMode)
                {
                    flyout.IsPresented = false;
                    return;
                }
                if (top.SendBackButtonPressed())
                {
                    return;
                }
                if (modals.Count > 0)
                {
                    main.Navigation.PopModalAsync();
                    return;
                }
            }
            base.OnBackPressed();
        }
    }
}
