using QuateLor.Portable.Helpers;
using Syncfusion.SfGridConverter.XForms;
using QuateLor.Portable.Services.Cache;
using Syncfusion.ListView.XForms;
using QuateLor.Portable.ViewModels.Margin;
using Xamarin.Forms;
using Syncfusion.XlsIO;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;

using Newtonsoft.Json.Serialization;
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
