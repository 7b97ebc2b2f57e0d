/*
 * Drives a paged guide popup. On navigation it takes the slides and title from a TutorialModel
 * passed as "obj", or falls back to a built-in six-slide set, and then shows the slide with Id 0.
 * NextViewCommand steps CurrentItem back or forward by Id, and each change runs CheckCurrentItem
 * to set which arrows are visible. Two commands close the popup and then navigate to an absolute
 * route. An app-wide first-open flag is shown once and then cleared.
 */
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Models;
using QuateLor.Portable.Resources;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuateLor.Portable.ViewModels.Guide
{
    public class GuidePoupViewModel : ViewModelBase
    {
        private List<GuideScreenModel> _guideData;
        private string _name;
        private GuideScreenModel _currentItem;
        private bool _isArrowLeft;
        private bool _isArrowRight;
        private bool _isLoading;
        private bool _isvisibleOpen;
        private bool _isvisibleOpenGuide;
        private readonly INavigationService _navigationService;

        public ICommand ClosePopupGuideCommand { get; private set; }

        public List<GuideScreenModel> GuideData
        {
            get => _guideData;
            set => SetProperty(ref _guideData, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public GuideScreenModel CurrentItem
        {
            get => _currentItem;
            // SetProperty calls CheckCurrentItem after the value changes, so the arrow flags
            // follow the current slide.
            set => SetProperty(ref _currentItem, value, CheckCurrentItem);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value);
        }

        public bool IsvisibleOpen
        {
            get => _isvisibleOpen;
            set => SetProperty(ref _isvisibleOpen, value);
        }

        public bool IsvisibleOpenGuide
        {
            get => _isvisibleOpenGuide;
            set => SetProperty(ref _isvisibleOpenGuide, value);
        }

        public bool IsArrowLeft
        {
            get => _isArrowLeft;
            set => SetProperty(ref _isArrowLeft, value);
        }

        public bool IsArrowRight
        {
            get => _isArrowRight;
            set => SetProperty(ref _isArrowRight, value);
        }

        public ICommand NextViewCommand { get; private set; }
        public ICommand NavigationPageCommand { get; set; }
        public ICommand NavigationGuidePageCommand { get; set; }



        public GuidePoupViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            _navigationService = navigationService;
            ClosePopupGuideCommand = new Command(() => { NavigationService.GoBackAsync(); });
            // These starting values match the first slide: the left arrow is hidden, the right
            // arrow is shown, and loading lasts until OnNavigatingTo finishes.
            IsArrowLeft = false;
            IsArrowRight = true;
            IsLoading = true;
            NavigationPageCommand = new DelegateCommand(OpenPage);
            NavigationGuidePageCommand = new DelegateCommand(OpenGuidePage);
            NextViewCommand = new Command<string>(NextView);
        }

        private async void OpenGuidePage()
        {
            // The popup is closed first. The absolute URI that starts at /MainPage then rebuilds
            // the navigation stack instead of pushing onto it.
            await NavigationService.GoBackAsync();
            await _navigationService.NavigateAsync($"/MainPage/NavigationPage/TutorialPage");

        }

        private async void OpenPage()
        {
            await NavigationService.GoBackAsync();
            // The query string passes page=0 to ConditionalOrderPage.
            await _navigationService.NavigateAsync($"/MainPage/NavigationPage/ConditionalOrderPage?page=0");
        }

        public override void OnNavigatingTo(INavigationParameters parameters)
        {
            base.OnNavigatingTo(parameters);

            if (parameters.ContainsKey("obj"))
            {
                // TutorialPageViewModel.ItemClick sends this TutorialModel under the same "obj"
                // key.
                var obj = parameters.GetValue<TutorialModel>("obj");
                GuideData = obj.GuideData;
                Name = obj.Name;

            }
            else
            {
                GuideData = new List<GuideScreenModel> {
                    new GuideScreenModel {Id = 0,ImageGuide="guide_ezstoploss_1.png",TypeGuide=0 },
                    new GuideScreenModel {Id = 1,ImageGuide="guide_ezstoploss_2.png",TypeGuide=0 },
                    new GuideScreenModel {Id = 2,ImageGuide="guide_ezstoploss_3.png",TypeGuide=0 },
                    new GuideScreenModel {Id = 3,ImageGuide="guide_ezstoploss_4.png",TypeGuide=0 },
                    new GuideScreenModel {Id = 4,ImageGuide="guide_ezstoploss_5.png",TypeGuide=0 },
                    new GuideScreenModel {Id = 5,ImageGuide="guide_ezstoploss_6.png",TypeGuide=0 },};

                Name = AppResources._1111219;
            }

            // IsvisibleOpen is set only when the title equals this resource string, as it does for
            // the default set, and nothing in this class sets it back to false.
            if (Name == AppResources._1111219)
            {
                IsvisibleOpen = true;
            }
            // Every opening starts at Id 0, whichever slide was last shown.
            CurrentItem = GuideData.FirstOrDefault(x => x.Id == 0);

            var app = (App)Application.Current;
            // The flag lives on the App object, so clearing it hides the prompt on later openings
            // for as long as that instance lives.
            if (app.IsFirstOpenGuide)
            {
                IsvisibleOpenGuide = app.IsFirstOpenGuide;
                app.IsFirstOpenGuide = false;
            }
            IsLoading = false;
        }

        /// <summary>
        /// "0" moves back one Id and "1" moves forward one. Any other string leaves id at 0 and
        /// jumps to the first slide. Example: on Id 2, "1" selects Id 3.
        /// </summary>
        void NextView(string obj)
        {
            var id = 0;
            if (obj == "0")
            {
                id = CurrentItem.Id - 1;
            }
            else if (obj == "1")
            {
                id = CurrentItem.Id + 1;
            }
            CurrentItem = GuideData.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// This assumes Ids run from 0 to Count-1. With six slides, Id 0 hides the left arrow, Id 5
        /// hides the right arrow, and Ids 1 to 4 show both.
        /// </summary>
        private void CheckCurrentItem()
        {
            if (CurrentItem.Id == 0)
            {
                IsArrowLeft = false;
                IsArrowRight = true;
            }
            else if (CurrentItem.Id == GuideData.Count - 1)
            {
                IsArrowLeft = true;
                IsArrowRight = false;
            }
            else
            {
                IsArrowLeft = true;
                IsArrowRight = true;
            }
        }
    }
}
