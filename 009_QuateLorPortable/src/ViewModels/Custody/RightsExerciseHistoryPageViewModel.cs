/*
 * Backs a page that shows the exercise history of one right. On navigation it takes a
 * corporate-action code from the navigation parameters, asks the right-exercise service for that
 * code's history, and exposes both the whole result and its row list for binding. OnNavigatingTo
 * must store the code before OnNavigatedTo loads, because loading reads the stored property. A
 * back command returns to the previous page.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models.RightExercise;
using QuateLor.Portable.Services.RightExercise;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Custody
{
    internal class RightsExerciseHistoryPageViewModel : ViewModelBase
    {
        #region Services

        private readonly IRightExerciseService _rightExerciseService;
        #endregion Services
        #region Properties

        public ICommand BackCommand { get; set; }

        private string _codeOfCorporateActions;
        public string CodeOfCorporateActions { get { return _codeOfCorporateActions; } set { SetProperty(ref _codeOfCorporateActions, value); } }

        private RightExerciseHistoryData _historyData;

        public RightExerciseHistoryData HistoryData
        {
            get { return _historyData; }
            set { SetProperty(ref _historyData, value); }
        }

        private List<RightExerciseHistory> _lsExerciseHistory;

        public List<RightExerciseHistory> LsExerciseHistory
        {
            get { return _lsExerciseHistory; }
            set { SetProperty(ref _lsExerciseHistory, value); }
        }

        #endregion Properties
        #region Constructor

        public RightsExerciseHistoryPageViewModel(INavigationService service, IRightExerciseService rightExerciseService) : base(service)
        {
            _rightExerciseService = rightExerciseService;
            BackCommand = new Command(() =>
            {
                NavigationService.GoBackAsync();
            });
        }

        #endregion Constructor

        public override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);
            // The 'as string' cast gives null, rather than throwing, when the stored value is not
            // a string, and that null is passed on to the loader as it is.
            CodeOfCorporateActions = parameters[AppConstants.ParameterConstants.RightsExerciseHistory] as string;
        }

        public async override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Uses the code that OnNavigatingTo saved just before this runs.
            await LoadDataHistory(CodeOfCorporateActions);
        }

        async Task LoadDataHistory(string rightCode)
        {
            HistoryData = await _rightExerciseService.GetRightExerciseHistory(rightCode);
            // Going through object lets the cast compile whatever Table's declared type is, and
            // 'as' gives null instead of throwing when Table is not a List<RightExerciseHistory>,
            // so the list can be null after a load.
            LsExerciseHistory = (object)HistoryData.Table as List<RightExerciseHistory>;
        }
    }
}
