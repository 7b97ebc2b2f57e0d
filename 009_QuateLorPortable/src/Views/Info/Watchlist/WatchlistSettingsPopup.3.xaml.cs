using DryIoc;
using IntelliAbb.Xamarin.Controls;
using Prism.Navigation;
using Rg.Plugins.Popup.Pages;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfListView.XForms;
using Syncfusion.SfProgressBar.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info.Watchlist
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class WatchlistSettingsPopup : PopupPage
	{
	}
}
