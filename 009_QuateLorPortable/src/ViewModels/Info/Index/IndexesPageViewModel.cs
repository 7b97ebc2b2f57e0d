/*
 * Drives the market indexes screen with two lists, HSX and HNX index rows, rebuilt from the shared
 * IndexPriceHelper whenever the page is shown or the reload command runs. Each row takes its
 * column-visibility flags from page-level toggles. It gets a blue or gray star depending on
 * whether its upper-cased code appears in a comma-delimited list saved under the "IndexesName"
 * property. Tapping a star adds the code to that list or removes it, then stores the result.
 * Leaving the page asks the home and watchlist screens to reload their index lists when the list
 * differs from the one read at construction. Tapping a row for one of six codes opens
 * IndexDetailPage.
 */
using FFImageLoading.Svg.Forms;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.Core;
using QuateLor.Portable.Helpers.WatchLists;
using QuateLor.Portable.Models;
using QuateLor.Portable.Services.Index;
using QuateLor.Portable.Services.PushQuoteService;
using Xamarin.Forms;
using static QuateLor.Portable.Configurations.AppConstants;

namespace QuateLor.Portable.ViewModels.Info.Index
{
    public class IndexesPageViewModel : ViewModelBase
    {
        #region Private Members

        /// <summary>
        /// True while InstanceIndex is running. It blocks a second load from starting and is reset
        /// in its finally block.
        /// </summary>
        private bool _isSuccessLoadIndex;
        private INavigationService navigation;
        private readonly IInfoService _infoService;
        private readonly IInfoServiceHO _infoServiceHo;
        private readonly IPropertyService _propertyService;
        private IMarketStatusService _marketStatusService;
        private IIndexService _indexService;
        private bool _changeHNXIsVisible;
        private bool _changeHSXIsVisible;
        private bool _quantityHNXIsVisible;
        private bool _quantityHSXIsVisible;
        /// <summary>
        /// Snapshot of the saved list taken once in the constructor, used only by
        /// IsRequestUpdateIndexList.
        /// </summary>
        private readonly string _templateCodeListOld;
        /// <summary>
        /// Starred codes, comma-delimited with leading and trailing commas (for example
        /// ",VNI,HNX30,"), so that membership can be tested with ",CODE,".
        /// </summary>
        private string _indexNameList;
        private bool _isActive;
        private int _selectPage;
        private int _language;

        #endregion

        #region Events

        public event EventHandler IsActiveChanged;

        #endregion

        #region Command

        public ICommand ReloadDataCommand { get; private set; }

        #endregion

        #region Public Properties

        /// <summary>
        /// True only when both strings are non-empty and differ. If nothing was saved at
        /// construction, the snapshot is "" and this stays false even after stars are added.
        /// Removing every star leaves "," rather than "", so the comparison still applies.
        /// </summary>
        public bool IsRequestUpdateIndexList => !string.IsNullOrEmpty(_templateCodeListOld) && !string.IsNullOrEmpty(_indexNameList) && _templateCodeListOld != _indexNameList;

        public DelegateCommand ChangeHNXTabCommand { get; set; }
        public DelegateCommand ChangeHSXTabCommand { get; set; }
        public DelegateCommand QuantityHNXTabCommand { get; set; }
        public DelegateCommand QuantityHSXTabCommand { get; set; }
        public DelegateCommand<object> IndexItemCommand { get; set; }
        public DelegateCommand<object> ItemHnxIndexStarCommand { get; set; }
        public DelegateCommand<object> ItemHsxIndexStarCommand { get; set; }

        /// <summary>
        /// Each of these four setters also raises the paired inverse property below, which has no
        /// backing field and would otherwise never notify the view.
        /// </summary>
        public bool QuantityHNXIsVisible
        {
            get => _quantityHNXIsVisible;
            set
            {
                SetProperty(ref _quantityHNXIsVisible, value);
                RaisePropertyChanged(nameof(ValueHNXIsVisible));
            }
        }

        public bool QuantityHSXIsVisible
        {
            get => _quantityHSXIsVisible;
            set
            {
                SetProperty(ref _quantityHSXIsVisible, value);
                RaisePropertyChanged(nameof(ValueHSXIsVisible));
            }
        }

        public bool ChangeHNXIsVisible
        {
            get => _changeHNXIsVisible;
            set
            {
                SetProperty(ref _changeHNXIsVisible, value);
                RaisePropertyChanged(nameof(ChangePctHNXIsVisible));
            }
        }

        public bool ChangeHSXIsVisible
        {
            get => _changeHSXIsVisible;
            set
            {
                SetProperty(ref _changeHSXIsVisible, value);
                RaisePropertyChanged(nameof(ChangePctHSXIsVisible));
            }
        }

        /// <summary>
        /// Each pair shows exactly one of two columns: when ChangeHNXIsVisible is true, the percent
        /// column is hidden, and the same holds for the value and quantity columns.
        /// </summary>
        public bool ChangePctHNXIsVisible => !ChangeHNXIsVisible;
        public bool ChangePctHSXIsVisible => !ChangeHSXIsVisible;
        public bool ValueHNXIsVisible => !QuantityHNXIsVisible;
        public bool ValueHSXIsVisible => !QuantityHSXIsVisible;
        
        /// <summary>
        /// Mirrors the helper's flag and has no change notification of its own. It is re-raised
        /// after each load and on resume.
        /// </summary>
        public bool IsLossDataStock
        {
            get
            {
                if (IndexPriceHelper.Instance().IsLossDataIndex)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Replaced wholesale by GetDataHNX. SetProperty notifies only when the reference changes.
        /// </summary>
        List<IndexModel> _hnxData;
        public List<IndexModel> HnxData
        {
            get => _hnxData;
            set => SetProperty(ref _hnxData, value);
        }

        List<IndexModel> _hsxData;
        public List<IndexModel> HsxData
        {
            get => _hsxData;
            set => SetProperty(ref _hsxData, value);
        }
        #endregion

        #region Constructor

        /// <summary>
        /// All four toggles start true, so the first load shows the change and quantity columns.
        /// They are set through the properties so the inverse properties are raised too.
        /// </summary>
        public IndexesPageViewModel(INavigationService _navigation, IInfoService infoService, IInfoServiceHO infoServiceHo, IPropertyService propertyService, IIndexService indexService, IMarketStatusService marketStatusService) : base(_navigation)
        {
            _marketStatusService = marketStatusService;
            _indexService = indexService;

            navigation = _navigation;
            _infoService = infoService;
            _infoServiceHo = infoServiceHo;
            _propertyService = propertyService;
            ChangeHNXIsVisible = true;
            ChangeHSXIsVisible = true;
            QuantityHNXIsVisible = true;
            QuantityHSXIsVisible = true;
            ChangeHNXTabCommand = new DelegateCommand(ChangeHNXTabClick);
            ChangeHSXTabCommand = new DelegateCommand(ChangeHSXTabClick);
            QuantityHNXTabCommand = new DelegateCommand(QuantityHNXTabClick);
            QuantityHSXTabCommand = new DelegateCommand(QuantityHSXTabClick);
            IndexItemCommand = new DelegateCommand<object>(ItemIndexClick);
            ItemHnxIndexStarCommand = new DelegateCommand<object>(ItemHnxIndexStarClick);
            ItemHsxIndexStarCommand = new DelegateCommand<object>(ItemHsxIndexStarClick);
            _language = _propertyService.Exists("Language") ? _propertyService.GetValueAsync<int>("Language") : AppSettings.LanguageVI.Id;
            // Empty when nothing is stored, so no row matches and every star starts gray.
            _indexNameList = _propertyService.Exists("IndexesName") ? _propertyService.GetValueAsync<string>("IndexesName") : "";
            // Taken after _indexNameList is read, so the two are equal until a star is toggled.
            _templateCodeListOld = _indexNameList;

            // Shares InstanceIndex's guard with navigation, so a reload while a load is running
            // does nothing.
            ReloadDataCommand = new DelegateCommand(async () =>
            {
                await InstanceIndex();
            });
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reloads on every arrival at the page, not only the first.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            await InstanceIndex().ConfigureAwait(false);
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            base.OnNavigatedFrom(parameters);
            // The App instance is the MessagingCenter sender, so subscribers registered for App
            // with these keys receive the reload request.
            if (IsRequestUpdateIndexList)
            {
                MessagingCenter.Send<App>((App)Xamarin.Forms.Application.Current, ParameterConstants.RequestHomeReloadIndexList);
                MessagingCenter.Send<App>((App)Xamarin.Forms.Application.Current, ParameterConstants.RequestWatchlistReloadIndexList);
            }
        }

        /// <summary>
        /// Fetches fresh index data into the helper, rebuilds both lists from it, then refreshes
        /// the loss flag.
        /// </summary>
        private async Task InstanceIndex()
        {
            // A call made during a running load returns at once without waiting for that load to
            // finish.
            if (_isSuccessLoadIndex)
            {
                return;
            }

            _isSuccessLoadIndex = true;
            
            try
            {
                await IndexPriceHelper.Instance().GetDataIndex();

                // Both builders read the helper after the awaited fetch, so they see the same
                // data.
                GetDataHSX();
                GetDataHNX();

                RaisePropertyChanged(nameof(IsLossDataStock));
            }
            finally
            {
                // The guard is reset even if the fetch throws, so later reloads can run again.
                _isSuccessLoadIndex = false;
            }
        }

        /// <summary>
        /// The helper fills a new list through ref. Each row copies the current toggle state, so a
        /// reload keeps the columns the user chose. A row is starred when ",CODE," occurs in the
        /// list: code "vni" with list ",VNI," matches ",VNI," and gets the blue star.
        /// </summary>
        private void GetDataHNX()
        {
            var items = new List<IndexModel>();
            IndexPriceHelper.Instance().InstanceIndexObjectHnx(ref items);

            foreach (var i in items)
            {
                i.IsVisibleQuantity = QuantityHNXIsVisible;
                i.IsVisibleChange = ChangeHNXIsVisible;
                if (this._indexNameList.Contains("," + i.IndexCode.ToUpper() + ","))
                {
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_blue.svg");
                    i.IsSaveModelIndex = true;
                }
                else
                {
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_gray.svg");
                    i.IsSaveModelIndex = false;
                }
            }

            // A new list reference, so SetProperty raises the change and the view rebinds.
            HnxData = items;
        }

        /// <summary>
        /// Same build as GetDataHNX, using the HSX rows and HSX toggles.
        /// </summary>
        private void GetDataHSX()
        {
            var items = new List<IndexModel>();
           IndexPriceHelper.Instance().InstanceIndexObjectHsx(ref items);

            foreach (var i in items)
            {
                i.IsVisibleQuantity = QuantityHSXIsVisible;
                i.IsVisibleChange = ChangeHSXIsVisible;
                if (this._indexNameList.Contains("," + i.IndexCode.ToUpper() + ","))
                {
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_blue.svg");
                    i.IsSaveModelIndex = true;
                }
                else
                {
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_gray.svg");
                    i.IsSaveModelIndex = false;
                }
            }

            HsxData = items;
        }
        #endregion



        #region Private Methods

        /// <summary>
        /// Rows are flipped one by one rather than set from the page flag. They stay in step
        /// because each row was given the flag's value when it was built.
        /// </summary>
        private void ChangeHNXTabClick()
        {
            // Does nothing if the toggle is tapped before the first load, while the list is still
            // null.
            if (HnxData == null || !HnxData.Any())
            {
                return;
            }

            foreach (var i in HnxData)
            {
                i.IsVisibleChange = !i.IsVisibleChange;
            }

            ChangeHNXIsVisible = !_changeHNXIsVisible;
        }

        private void ChangeHSXTabClick()
        {
            if (HsxData == null || !HsxData.Any())
            {
                return;
            }

            // This holds the same reference as HsxData, so the reassignment below raises nothing:
            // Prism's SetProperty skips equal values.
            var itemQuantitys = HsxData;

            foreach (var i in itemQuantitys)
            {
                i.IsVisibleChange = !i.IsVisibleChange;
            }
            HsxData = itemQuantitys;
            ChangeHSXIsVisible = !_changeHSXIsVisible;
        }

        /// <summary>
        /// Like the change toggle, this flips each row's quantity flag, then the page flag together
        /// with its inverse.
        /// </summary>
        private void QuantityHNXTabClick()
        {
            if (HnxData == null || !HnxData.Any())
            {
                return;
            }

            foreach (var i in HnxData)
            {
                i.IsVisibleQuantity = !i.IsVisibleQuantity;
            }

            QuantityHNXIsVisible = !_quantityHNXIsVisible;
        }

        private void QuantityHSXTabClick()
        {
            if (HsxData == null || !HsxData.Any())
            {
                return;
            }

            foreach (var i in HsxData)
            {
                i.IsVisibleQuantity = !i.IsVisibleQuantity;
            }

            QuantityHSXIsVisible = !_quantityHSXIsVisible;
        }

        /// <summary>
        /// A null obj casts to null and returns. Any non-IndexModel object makes the cast throw
        /// before the null check.
        /// </summary>
        private void ItemIndexClick(object obj)
        {
            var item = (IndexModel)obj;

            if (obj == null || item == null) return;

            if (item != null)
            {
                var templateId = item.IndexCode.ToUpper();
                // Codes are compared upper-cased. A row outside these six is ignored, and the
                // upper-cased code is what IndexDetailPage receives.
                if (templateId.Equals("VNI") || templateId.Equals("HNXINDEX") || templateId.Equals("HNX") || templateId.Equals("UPCOM") || templateId.Equals("VN30") || templateId.Equals("HNX30"))
                {
                    var parameters = new NavigationParameters();
                    parameters.Add("IndexCode", item.IndexCode.ToUpper());
                    navigation.NavigateAsync("IndexDetailPage", parameters);
                }
            }
        }

        /// <summary>
        /// Toggles the star of the first HNX row whose code matches the tapped item's code,
        /// ignoring case, and persists the updated list. The loop stops after that row.
        /// </summary>
        private void ItemHnxIndexStarClick(object obj)
        {
            var item = (IndexModel)obj;

            if (obj == null || item == null) return;

            if (!HnxData.Any())
            {
                return;
            }

            foreach (var i in HnxData)
            {
                if (!item.IndexCode.ToUpper().Equals(i.IndexCode.ToUpper()))
                {
                    continue;
                }

                // A code counts as starred when the list contains it followed by a comma. Removal
                // replaces ",CODE," with a single comma: ",VNI,HNX30," becomes ",VNI,".
                if (this._indexNameList.Contains(item.IndexCode.ToUpper() + ","))
                {
                    i.IsSaveModelIndex = false;
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_gray.svg");
                    _indexNameList = _indexNameList.Replace("," + i.IndexCode.ToUpper() + ",", ",");
                    _propertyService.SetValue("IndexesName", _indexNameList);
                    _propertyService.SavePropertiesAsync();
                }
                else
                {
                    i.IsSaveModelIndex = true;
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_blue.svg");
                    // Appending may leave a double comma, which is collapsed. Starting from
                    // ",VNI,", adding HNX30 gives ",VNI,,HNX30," and then ",VNI,HNX30,". Starting
                    // from "", adding VNI gives ",VNI,".
                    _indexNameList = (_indexNameList + "," + i.IndexCode.ToUpper() + ",").Replace(",,", ",");
                    _propertyService.SetValue("IndexesName", _indexNameList);
                    _propertyService.SavePropertiesAsync();
                }

                break;
            }
        }

        /// <summary>
        /// Same star toggle as ItemHnxIndexStarClick, but it searches HsxData and updates the same
        /// shared list and property.
        /// </summary>
        private void ItemHsxIndexStarClick(object obj)
        {
            var item = (IndexModel)obj;

            if (obj == null || item == null) return;

            if (!HsxData.Any())
            {
                return;
            }

            foreach (var i in HsxData)
            {
                if (!item.IndexCode.ToUpper().Equals(i.IndexCode.ToUpper()))
                {
                    continue;
                }

                if (this._indexNameList.Contains(item.IndexCode.ToUpper() + ","))
                {
                    i.IsSaveModelIndex = false;
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_gray.svg");
                    _indexNameList = _indexNameList.Replace("," + i.IndexCode.ToUpper() + ",", ",");
                    _propertyService.SetValue("IndexesName", _indexNameList);
                    _propertyService.SavePropertiesAsync();
                }
                else
                {
                    i.IsSaveModelIndex = true;
                    i.ImageStarSource = SvgImageSource.FromResource("QuateLor.Portable.Resources.Svg.icon_star_blue.svg");
                    _indexNameList = (_indexNameList + "," + i.IndexCode.ToUpper() + ",").Replace(",,", ",");
                    _propertyService.SetValue("IndexesName", _indexNameList);
                    _propertyService.SavePropertiesAsync();
                }

                break;
            }
        }
        #endregion

        #region Lifecycle

        /// <summary>
        /// Only re-reads the helper's loss flag on resume; the lists are not reloaded here.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            RaisePropertyChanged(nameof(IsLossDataStock));
        }

        #endregion
    }
}
