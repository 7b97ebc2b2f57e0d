using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using static QuateLor.Portable.Configurations.AppConstants;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Helpers.Appcenter;
using QuateLor.Portable.Models.StockGatewayModel;
using QuateLor.Portable.Resources;
using QuateLor.Portable.Services.MarketWatch;
using Syncfusion.ListView.XForms;

namespace QuateLor.Portable.ViewModels.Info
{
    /// <summary>
    /// The watchlist categories popup: the client's watchlist templates with the default one
    /// checked. Tapping one makes it the default and goes back to show it; a swipe deletes one;
    /// a new one is created by name.
    /// </summary>
    public class CategoryPopupViewModel : ViewModelBase
    {
        private readonly IPropertyService _propertyService;
        private readonly IPageDialogService _pageDialogService;
        private readonly ITranslateService _translateService;
        private readonly IMarketWatchService _marketWatchService;
        private ObservableCollection<MarketWatchTableTemplate> _marketWatchTableTemplateList = new ObservableCollection<MarketWatchTableTemplate>();
        private MarketWatchTableTemplate _templateName;
        private bool _loadingData;
        private bool _isVisibleCreateLabel = true;
        private bool _isVisibleCreateEntry;
        private string _newCategoryName;
        private bool _isChanged;
        private bool _isProcess;

        public CategoryPopupViewModel(INavigationService navigationService, IPropertyService propertyService, IPageDialogService pageDialogService,
            ITranslateService translateService, IMarketWatchService marketWatchService) : base(navigationService)
        {
            _propertyService = propertyService;
            _pageDialogService = pageDialogService;
            _translateService = translateService;
            _marketWatchService = marketWatchService;
            ImageCloseCommand = new DelegateCommand(async () => await Close());
            SelectedCategoryCommand = new DelegateCommand<object>(async e => await SelectCategory((e as ItemTappedEventArgs)?.ItemData as MarketWatchTableTemplate));
            DeleteCategoryCommand = new DelegateCommand<object>(async template => await DeleteCategory(template as MarketWatchTableTemplate));
            CreateCategoryButtonCommand = new DelegateCommand(() =>
            {
                IsVisibleCreateLabel = false;
                IsVisibleCreateEntry = true;
            });
            CreateCategoryCommand = new DelegateCommand(async () => await CreateCategory());
        }

        public ObservableCollection<MarketWatchTableTemplate> MarketWatchTableTemplateList
        {
            get => _marketWatchTableTemplateList;
            set => SetProperty(ref _marketWatchTableTemplateList, value);
        }

        /// <summary>
        /// The list's selected template (the view binds it under this name).
        /// </summary>
        public MarketWatchTableTemplate template_name
        {
            get => _templateName;
            set => SetProperty(ref _templateName, value);
        }

        public bool LoadingData
        {
            get => _loadingData;
            set => SetProperty(ref _loadingData, value);
        }

        public bool IsVisibleCreateLabel
        {
            get => _isVisibleCreateLabel;
            set => SetProperty(ref _isVisibleCreateLabel, value);
        }

        public bool IsVisibleCreateEntry
        {
            get => _isVisibleCreateEntry;
            set => SetProperty(ref _isVisibleCreateEntry, value);
        }

        public string NewCategoryName
        {
            get => _newCategoryName;
            set => SetProperty(ref _newCategoryName, value);
        }

        public DelegateCommand ImageCloseCommand { get; }
        public DelegateCommand<object> SelectedCategoryCommand { get; }
        public DelegateCommand<object> DeleteCategoryCommand { get; }
        public DelegateCommand CreateCategoryButtonCommand { get; }
        public DelegateCommand CreateCategoryCommand { get; }

        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            await LoadTemplates();
        }

        private string ClientCode => _propertyService.GetValueAsync<string>("ClientCode");

        private async Task LoadTemplates()
        {
            LoadingData = true;
            try
            {
                MarketWatchTableTemplateList = await _marketWatchService.GetMarketWatch("") ?? new ObservableCollection<MarketWatchTableTemplate>();
            }
            catch (Exception e)
            {
                CrashesHelper.TrackError(e);
            }
            LoadingData = false;
        }

        /// <summary>
        /// The tapped template becomes the default on the server and in the properties the
        /// overview reads, then the popup closes so the caller shows it.
        /// </summary>
        private async Task SelectCategory(MarketWatchTableTemplate template)
        {
            if (template == null || _isProcess)
            {
                return;
            }
            _isProcess = true;
            var result = await _marketWatchService.SetDefaultMarketWatch(template.ID, ClientCode, "");
            _isProcess = false;
            if (result != 0)
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, await ErrorCodeHelper.GetErrorMessage(result), "OK");
                return;
            }
            _propertyService.SetValue("TemplateInfoCodeList", template.CodeList?.ToUpper() ?? "");
            _propertyService.SetValue("TemplateInfoID", template.ID);
            _propertyService.SetValue("TemplateGetInfoName", template.TemplateName);
            await _propertyService.SavePropertiesAsync();
            _isChanged = true;
            await Close();
        }

        /// <summary>
        /// After confirmation the template is deleted; if it was the one shown, the stored copy is
        /// dropped so the caller asks the server for the new default.
        /// </summary>
        private async Task DeleteCategory(MarketWatchTableTemplate template)
        {
            if (template == null || _isProcess)
            {
                return;
            }
            if (!await _pageDialogService.DisplayAlertAsync(_translateService.Translate("Notification"), string.Format(_translateService.Translate("Delete"), template.TemplateName),
                "OK", _translateService.Translate("CANCEL")))
            {
                return;
            }
            _isProcess = true;
            var result = await _marketWatchService.DeleteMarketWatch(template.ID, ClientCode, "");
            _isProcess = false;
            if (result != 0)
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, await ErrorCodeHelper.GetErrorMessage(result), "OK");
                return;
            }
            if (_propertyService.Exists("TemplateInfoID") && _propertyService.GetValueAsync<string>("TemplateInfoID") == template.ID)
            {
                _propertyService.Remove("TemplateInfoID");
                _propertyService.Remove("TemplateGetInfoName");
                _propertyService.Remove("TemplateInfoCodeList");
                await _propertyService.SavePropertiesAsync();
            }
            _isChanged = true;
            await LoadTemplates();
        }

        /// <summary>
        /// A new, empty watchlist under the typed name.
        /// </summary>
        private async Task CreateCategory()
        {
            if (string.IsNullOrWhiteSpace(NewCategoryName))
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, _translateService.Translate("PLEASENAMETEMPLATE"), "OK");
                return;
            }
            if (_isProcess)
            {
                return;
            }
            _isProcess = true;
            var result = await _marketWatchService.AddMarketWatch(NewCategoryName.Trim(), "", ClientCode, "");
            _isProcess = false;
            if (result != 0)
            {
                await _pageDialogService.DisplayAlertAsync(AppResources.NOTIFICATION, await ErrorCodeHelper.GetErrorMessage(result), "OK");
                return;
            }
            NewCategoryName = string.Empty;
            IsVisibleCreateEntry = false;
            IsVisibleCreateLabel = true;
            _isChanged = true;
            await LoadTemplates();
        }

        /// <summary>
        /// The caller reloads its watchlist when the templates changed.
        /// </summary>
        private async Task Close()
        {
            await NavigationService.GoBackAsync(new NavigationParameters { { ParameterConstants.ChangeTemplateList, _isChanged } });
        }
    }
}
