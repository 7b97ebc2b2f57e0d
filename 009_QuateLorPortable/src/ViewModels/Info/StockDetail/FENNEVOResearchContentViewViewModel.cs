using System.Collections.ObjectModel;
using System.Threading.Tasks;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Models;
using Prism.Navigation;
using Prism.Services;

namespace QuateLor.Portable.ViewModels.Info.StockDetail
{
    /// <summary>
    /// FENNEVO-research tab of a stock: the broker's company reports on the stock (folder 421, or 545
    /// in English), opened or downloaded like the company news.
    /// </summary>
    public class FENNEVOResearchContentViewViewModel : NewsContentViewViewModel
    {
        public FENNEVOResearchContentViewViewModel(INavigationService navigationService, IInfoService infoService,
            IPropertyService propertyService, IPageDialogService dialogService, string stockCode)
            : base(navigationService, infoService, propertyService, dialogService, stockCode)
        {
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(NewsList))
                {
                    RaisePropertyChanged(nameof(ListFENNEVOResearch));
                }
            };
        }

        public ObservableCollection<NewsInfo> ListFENNEVOResearch => NewsList;

        protected override string Folder => LanguageId == AppSettings.LanguageVI.Id ? "421" : "545";
    }
}
