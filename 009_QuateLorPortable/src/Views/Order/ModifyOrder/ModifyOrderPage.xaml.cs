/*
 * Defers building the page's real content until it first becomes active, then swaps in a
 * ModifyOrderView one second later through a one-shot device timer. Static fields expose the most
 * recently constructed instance and a flag that is set whenever the page appears. Each appearance
 * also forces portrait orientation through a platform service.
 */
using QuateLor.Portable.Core;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics;
using Prism.Mvvm;
using Prism;

namespace QuateLor.Portable.Views.Order.ModifyOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ModifyOrderPage : ContentPage, IActiveAware
    {
        /// <summary>
        /// Each new page overwrites this, so it refers to the latest instance.
        /// </summary>
        public static Page CurrentModifyOrderPage;
        public static bool IsModifyOderPage = false;
        bool _isFirst = false;

        private bool _isActive;
        public event EventHandler IsActiveChanged;
        public bool IsActive
        {
            get
            {
                return _isActive;
            }

            set
            {
                // Raising only on an actual change keeps repeated assignments of the same value
                // from firing the handler.
                if (_isActive != value)
                {
                    _isActive = value;
                    IsActiveChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public ModifyOrderPage()
        {
            InitializeComponent();
            CurrentModifyOrderPage = this;

            IsActiveChanged += (s, e) =>
            {

                if (_isActive)
                {
                    // _isFirst is never reset, so the view is built at most once per page
                    // instance, even if activation toggles.
                    if (!_isFirst)
                    {
                        _isFirst = true;
                        Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                        {
                            var sw = new Stopwatch();
                            sw.Start();
                            Content = new ModifyOrderView();
                            sw.Stop();
                            // Returning false stops the timer after this single run.
                            return false;
                        });
                    }
                }
            };
        }

        protected override void OnAppearing()
        {
            IsModifyOderPage = true;
            base.OnAppearing();

            DependencyService.Get<IOrientationHandler>().ForcePortrait();
        }

    }
}
