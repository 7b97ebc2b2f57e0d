/*
 * A Xamarin.Forms page that, when built, registers itself with the running App as its current page
 * and holds three collapsible sections: cash advance, rights issue and voting. Each section's tap
 * handler flips its own flag, creates that section's child view on the first tap, and turns an
 * arrow image to 180° to open or 0° to close. Only after that turn does it show or hide the
 * container. The whole toggle is wrapped in the view model's IsLoading flag. The header button
 * passes control to the view model's search, and the menu tap hides MainLayout.
 */
using QuateLor.Portable.Helpers;
using QuateLor.Portable.ViewModels.Custody;
using QuateLor.Portable.Views.Custody.RightExercise;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RightExercisePage : ContentPage
    {
        private CashDividendView _cashDividendView;
        private RightsIssueView _rightsIssueView;
        private VotingRightsView _votingRightsView;
        private App myApp;
        private bool _isCashAdvance = false;
        private bool _isRightIssue = false;
        private bool _isVote = false;

        public RightExercisePage()
        {
            InitializeComponent();
            // The `as` cast gives null when the current application is not an App, and then the
            // page does not register itself.
            myApp = Application.Current as App;
            if (myApp != null)
            {
                myApp.Page = Models.Enums.CurrentPage.RightExercise;
                myApp.CurrentShowPage = this;
            }
        }

        private void txtUngTruoc_Unfocused(object sender, FocusEventArgs e)
        {
            Entry t = sender as Entry;
            // Blank or whitespace-only input is set back to "0" when the entry loses focus.
            if (string.IsNullOrWhiteSpace(t.Text))
            {
                t.Text = "0";
            }
        }

        private async void Advance_Tapped(object sender, EventArgs e)
        {
            // Expects the BindingContext to be a RightExercisePageViewModel.
            var viewmodel = BindingContext as RightExercisePageViewModel;
            viewmodel.IsLoading = true;
            // The flag flips before any await, so the first tap makes it true and opens the
            // section.
            _isCashAdvance = !_isCashAdvance;
            // The view is built once and kept, so the same instance is shown again when the
            // section reopens.
            if (_cashDividendView == null)
            {
                _cashDividendView = new CashDividendView();
                Advance.Content = _cashDividendView;
            }
            // The 250 ms turn must finish before IsVisible changes.
            if (!_isCashAdvance)
            {
                await ImgAdvance.RotateTo(0, 250);
                Advance.IsVisible = false;
            }
            else
            {
                await ImgAdvance.RotateTo(180, 250);
                Advance.IsVisible = true;
            }

            viewmodel.IsLoading = false;
        }

        private async void Right_Tapped(object sender, EventArgs e)
        {
            var viewmodel = BindingContext as RightExercisePageViewModel;
            viewmodel.IsLoading = true;
            // Same toggle as Advance_Tapped, for the rights-issue section.
            _isRightIssue = !_isRightIssue;
            if (_rightsIssueView == null)
            {
                _rightsIssueView = new RightsIssueView();
                Right.Content = _rightsIssueView;
            }
            if (!_isRightIssue)
            {
                await ImgRight.RotateTo(0, 250);
                Right.IsVisible = false;
            }
            else
            {
                await ImgRight.RotateTo(180, 250);
                Right.IsVisible = true;
            }
            viewmodel.IsLoading = false;
        }

        private async void Vote_Tapped(object sender, EventArgs e)
        {
            var viewmodel = BindingContext as RightExercisePageViewModel;
            viewmodel.IsLoading = true;
            // Same toggle pattern, for the voting section.
            _isVote = !_isVote;
            if (_votingRightsView == null)
            {
                _votingRightsView = new VotingRightsView();
                Vote.Content = _votingRightsView;
            }
            if (!_isVote)
            {
                await ImgVote.RotateTo(0, 250);
                Vote.IsVisible = false;
            }
            else
            {
                await ImgVote.RotateTo(180, 250);
                Vote.IsVisible = true;
            }
            viewmodel.IsLoading = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        private void HeaderView_ClickedButton(object sender, EventArgs e)
        {
            ((RightExercisePageViewModel)this.BindingContext).ClickSearchTabRightExercise();
        }

        private void MenuOrder_OnTapped(object sender, EventArgs e)
        {
            // Only hides MainLayout; this handler never makes it visible again.
            if (MainLayout.IsVisible == true)
                MainLayout.IsVisible = false;
        }
    }
}
