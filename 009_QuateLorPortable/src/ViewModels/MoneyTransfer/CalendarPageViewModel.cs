/*
 * Date picker page model. On arrival it records whether the caller asked for a start date or an
 * end date, sets SelectedDate from a passed current date or from now, and sends a "ResetDate"
 * message. AcceptDate goes back with SelectedDate under the same key the page was opened with.
 * BackCommand goes back with no parameters, so the caller receives no date.
 */
using System;
using System.Windows.Input;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Helpers.Appcenter;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.MoneyTransfer
{
    public class CalendarPageViewModel : ViewModelBase
    {
        public CalendarPageViewModel(INavigationService navigationService) : base(navigationService)
        {
            BackCommand = new DelegateCommand(Delete);
            AcceptCommand = new DelegateCommand(AcceptDate);
        }

        public ICommand AcceptCommand { get; set; }
        public ICommand BackCommand { get; set; }

        private DateTime _selectedDate;

        public DateTime SelectedDate
        {
            get => _selectedDate;
            set => SetProperty(ref _selectedDate, value);
        }

        /// <summary>
        /// Changes only when a FromDate or ToDate key arrives. Otherwise it keeps its earlier
        /// value, which starts as false, and AcceptDate then returns the date as ToDate.
        /// </summary>
        bool _isFromTo;
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // If both keys are present, FromDate wins.
            if (parameters.ContainsKey(AppConstants.ParameterConstants.FromDate))
            {
                _isFromTo = true;
            }
            else if (parameters.ContainsKey(AppConstants.ParameterConstants.ToDate))
            {
                _isFromTo = false;
            }

            try
            {
                if (parameters.ContainsKey(AppConstants.ParameterConstants.CurrentDate))
                {
                    // The text is parsed with the vi-VN culture, which reads the day before the
                    // month. A failed parse skips the rest of the block, including the "ResetDate"
                    // message, and SelectedDate keeps its previous value.
                    SelectedDate = DateTime.Parse(parameters[AppConstants.ParameterConstants.CurrentDate].ToString(), new System.Globalization.CultureInfo("vi-VN"));
                }
                else
                {
                    SelectedDate = DateTime.Now;
                }
                // Sent only after SelectedDate has been set, with the running App as the sender.
                MessagingCenter.Send(Xamarin.Forms.Application.Current as App, "ResetDate");
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }

        public async void AcceptDate()
        {
            // This local copy shadows the field of the same name and holds the date at the moment
            // of acceptance.
            var _selectedDate = SelectedDate;
            var navigationParam = new NavigationParameters();
            if (_isFromTo)
            {
                navigationParam.Add(AppConstants.ParameterConstants.FromDate, _selectedDate);
            } 
            else
            {
                navigationParam.Add(AppConstants.ParameterConstants.ToDate, _selectedDate);
            }
            await NavigationService.GoBackAsync(navigationParam);
        }
        public async void Delete()
        {
            await NavigationService.GoBackAsync();
        }
    }
}
