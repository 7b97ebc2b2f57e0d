/*
 * Forces portrait orientation each time the page appears and, on its first appearance only, swaps
 * in a ManagerMarProView one second later.
 */
using System;
using QuateLor.Portable.Core;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.ManagerMarPro
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManagerMarProPage : ContentPage
    {
        /// <summary>
        /// Becomes true after the first appearance and stays true, so later appearances skip
        /// creating the view again.
        /// </summary>
        private bool _isFirst;
        public ManagerMarProPage()
        {
            InitializeComponent();

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Runs before the guard so that returning to the page also restores portrait.
            var service = Xamarin.Forms.DependencyService.Get<IOrientationHandler>();
            service.ForcePortrait();

            if (_isFirst) return;
            _isFirst = true;
            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                Content = new ManagerMarProView();
                // Returning false stops the timer, so the callback runs once.
                return false;
            });
        }
    }
}
