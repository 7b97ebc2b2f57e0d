/*
 * Lists the tutorials, each with its own slide set, and keeps per-item IsSeen flags and a
 * "countSeenGuide" counter in Xamarin.Essentials Preferences. Tapping an item updates those values
 * the first time. It then opens the GuidePoup popup with the TutorialModel as the "obj" parameter.
 * NavigationGuideCommand opens the help URL through the system launcher.
 */
using QuateLor.Portable.Models;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Resources;
using Prism.Commands;
using Prism.Navigation;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;

namespace QuateLor.Portable.ViewModels.Guide
{
    public class TutorialPageViewModel : ViewModelBase
    {
        private INavigationService _navigationService;
        public ICommand NavigationGuideCommand { get; set; }
        public ICommand ItemCommand { get; set; }

        /// <summary>
        /// Each item's IsSeen is read from Preferences under its own Id and defaults to true. The
        /// read happens once, when the view model is created.
        /// </summary>
        private List<TutorialModel> _listFunction = new List<TutorialModel>
        {
            new TutorialModel {Id = "1",IsSeen =Preferences.Get("1",true),Name = AppResources._1111219, GuideData = new List<GuideScreenModel> {
                new GuideScreenModel {Id = 0,ImageGuide="guide_ezstoploss_1.png",TypeGuide=0 },
                new GuideScreenModel {Id = 1,ImageGuide="guide_ezstoploss_2.png",TypeGuide=0 },
                new GuideScreenModel {Id = 2,ImageGuide="guide_ezstoploss_3.png",TypeGuide=0 },
                new GuideScreenModel {Id = 3,ImageGuide="guide_ezstoploss_4.png",TypeGuide=0 },
                new GuideScreenModel {Id = 4,ImageGuide="guide_ezstoploss_5.png",TypeGuide=0 },
                new GuideScreenModel {Id = 5,ImageGuide="guide_ezstoploss_6.png",TypeGuide=0 },}
            },
            new TutorialModel {Id = "0",IsSeen =Preferences.Get("0",true),Name = AppResources._1111192, GuideData = new List<GuideScreenModel> {
                new GuideScreenModel {Id = 0,ImageGuide="1.png",TypeGuide=0 },
                new GuideScreenModel {Id = 1,ImageGuide="2.png",TypeGuide=0 },
                new GuideScreenModel {Id = 2,ImageGuide="3.png",TypeGuide=0 },
                new GuideScreenModel {Id = 3,ImageGuide="4.png",TypeGuide=0 },
                new GuideScreenModel {Id = 4,ImageGuide="5.png",TypeGuide=0 },
                new GuideScreenModel {Id = 5,ImageGuide="6.jpg",TypeGuide=0 },
            }
            },
        };

        public TutorialPageViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            _navigationService = navigationService;
            NavigationGuideCommand = new DelegateCommand(NavigationGuide);
            ItemCommand = new DelegateCommand<object>(ItemClick);
            // The list gets 38 units of height per tutorial, so the two items here give 76.
            HeightRequest = 38 * ListFunction.Count();
            // The counter is stored as a string and defaults to "2", which equals the number of
            // items in the list.
            CountSeen = int.Parse(Preferences.Get("countSeenGuide", "2"));
        }

        public List<TutorialModel> ListFunction
        {
            get => _listFunction;
            set => SetProperty(ref _listFunction, value);
        }

        private int _heightRequest;
        public int HeightRequest
        {
            get => _heightRequest;
            set => SetProperty(ref _heightRequest, value);
        }

        private int _countSeen;
        public int CountSeen
        {
            get => _countSeen;
            set => SetProperty(ref _countSeen, value);
        }
        private async void ItemClick(object obj)
        {

            var item = (TutorialModel)obj;
            // Storage changes only while IsSeen is still true. The counter drops by one, for
            // example from 2 to 1, and is saved. The item's Id key is then set to false, so the
            // item loads as false on later launches.
            if (item.IsSeen)
            {
                Preferences.Set("countSeenGuide", (--CountSeen).ToString());
                Preferences.Set(item.Id, false);
                item.IsSeen = false;
            }
            var parameters = new NavigationParameters();
            parameters.Add("obj", item);
            // The relative route pushes the popup over this page, and GuidePoupViewModel reads the
            // item back under the "obj" key.
            await _navigationService.NavigateAsync("GuidePoup", parameters);
        }

        private async void NavigationGuide()
        {
            await Xamarin.Essentials.Launcher.OpenAsync(AppSettings.HelpUrl);
        }
    }
}
