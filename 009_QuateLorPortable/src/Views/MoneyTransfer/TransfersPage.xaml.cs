/*
 * A Xamarin.Forms page that builds its TransfersView lazily. The first time Prism marks the page
 * active, a one-second timer creates the view, makes it the page content and registers its
 * bankContentView for messages. After that, appearing registers those messages again and
 * disappearing unregisters them; appearing also sets the screen orientation.
 */
using Prism;
using Prism.Mvvm;
using QuateLor.Portable.Core;
using QuateLor.Portable.ViewModels;
using Realms;
using System;
using System.Diagnostics;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using Prism.Common;
namespace QuateLor.Portable.Views.MoneyTransfer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransfersPage : ContentPage , IActiveAware
    {
        /// <summary>
        /// Set when the delayed build is scheduled, so later activations never build a second view.
        /// </summary>
        private bool _isFirst = false;
        TransfersView _contentTransfer;
        private bool _isActive;
        public event EventHandler IsActiveChanged;
        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                // The event is raised only on a real change, so assigning the current value again
                // fires nothing.
                if (_isActive != value)
                {
                    _isActive = value;
                    IsActiveChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public TransfersPage()
        {
            InitializeComponent();
            
            IsActiveChanged += (s, e) =>
            {
                if (_isActive && !_isFirst)
                {
                    _isFirst = true;
                    // The callback returns false, so the timer runs only once.
                    Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                    {
                        Stopwatch sp = new Stopwatch();
                        sp.Start();
                        _contentTransfer = new TransfersView();
                        this.Content = _contentTransfer;
                        _contentTransfer.bankContentView.RegisterMessage();
                        sp.Stop();
                        return false;
                    });
                }
            };
         
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The view is null if the page disappears before the timer has fired.
            _contentTransfer?.bankContentView.UnRegisterMessage();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Portrait is forced first and is then replaced by landscape when
            // App.IsViewHorizontalPage is true.
            DependencyService.Get<IOrientationHandler>().ForcePortrait();
            _contentTransfer?.bankContentView.RegisterMessage();
                if (App.IsViewHorizontalPage) {
                    DependencyService.Get<IOrientationHandler>().ForceLandscape();
                }
        }
    }
}
