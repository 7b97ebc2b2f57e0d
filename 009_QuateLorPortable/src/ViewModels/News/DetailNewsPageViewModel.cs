using Prism.Navigation;
using QuateLor.Portable.Models;

namespace QuateLor.Portable.ViewModels.News
{
    /// <summary>
    /// View model of the news detail page: the item the lists pass under "NewsDetail".
    /// </summary>
    public class DetailNewsPageViewModel : ViewModelBase
    {
        private NewsInfo _news;

        public DetailNewsPageViewModel(INavigationService navigationService) : base(navigationService)
        {
        }

        public NewsInfo News
        {
            get => _news;
            set
            {
                SetProperty(ref _news, value);
                RaisePropertyChanged(nameof(HasUrl));
            }
        }

        /// <summary>
        /// The page of the item shows only when it has one.
        /// </summary>
        public bool HasUrl => !string.IsNullOrWhiteSpace(News?.URL);

        public override void Initialize(INavigationParameters parameters)
        {
            News = parameters.GetValue<NewsInfo>("NewsDetail");
        }
    }
}
