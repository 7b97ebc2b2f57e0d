using QuateLor.Portable.Constant;
using QuateLor.Portable.Helpers;
using QuateLor.Portable.Services.Attributes;
using Syncfusion.SfGridConverter.XForms;
using QuateLor.Portable.Constant.Event;
using QuateLor.Portable.Services.Cache;
using Syncfusion.ListView.XForms;
using QuateLor.Portable.Constant.SharedPreferencesConstant;
using QuateLor.Portable.ViewModels.Margin;
using QuateLor.Portable.Services.Repository;
using QuateLor.Portable.Constant.AppApis;
using Xamarin.Forms;
using Syncfusion.XlsIO;
using QuateLor.Portable.ViewModels.Base;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;

using QuateLor.Portable.Resources.Strings;
using Newtonsoft.Json.Serialization;
using QuateLor.Portable.Helpers.ConvertToEnums;
using QuateLor.Portable.Models.SqlLites;
using QuateLor.Portable.Models.DataStores;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.MorSercurities
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MorSecuritiesView : ContentView
	{
		/// <summary>
		/// Markup-backed view; the layout comes from the paired XAML, compiled at build time
		/// because of XamlCompilation, so markup errors surface when building rather than on first
		/// display.
		/// </summary>
		public MorSecuritiesView()
		{
			// Must run before any named element is touched; the generated fields stay null until
			// this call builds the tree.
			InitializeComponent();
		}
	}
}
