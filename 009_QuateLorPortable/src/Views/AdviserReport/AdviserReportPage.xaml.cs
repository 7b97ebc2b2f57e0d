/*
 * Registers itself with the running App as the current report page and forces portrait on every
 * appearance. On the first appearance only, it replaces its content with an AdviserReportView one
 * second later.
 */
using System;
using System.CodeDom.Compiler;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AdviserReport
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AdviserReportPage : ContentPage
	{
        private App _myApp;
        /// <summary>
        /// Set to true once the delayed view load has been scheduled, so later appearances skip it.
        /// </summary>
        private bool _isFirst;
        public AdviserReportPage()
        {
			InitializeComponent();

            this._myApp = Application.Current as App;
            // Skipped when Application.Current is not an App.
            if (this._myApp != null)
            {
                this._myApp.Page = CurrentPage.Report;
                this._myApp.CurrentShowPage = this;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            DependencyService.Get<IOrientationHandler>().ForcePortrait();

            if (!this._isFirst)
            {
                this._isFirst = true;
                // Returning false stops the timer after one run.
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    Content = new AdviserReportView();
                    return false;
                });
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
