using System;
using Prism.Navigation;
using SfDataGrid = Syncfusion.SfDataGrid.XForms.SfDataGrid;
using Xamarin.Essentials;
using QuateLor.Portable.Common;
using QuateLor.Portable.Enums;
using Syncfusion.XForms.Buttons;
using Syncfusion.SfDataGrid.XForms;
using QuateLor.Portable.ViewModels.Info.Indexes;
using QuateLor.Portable.Models.Info.Index;
using QuateLor.Portable.Models.Info.Industry;
using QuateLor.Portable.Models.Info.BondSectors;
using QuateLor.Portable.Models.Info.GICSSector;
using QuateLor.Portable.Models.Info.NSectors;
using QuateLor.Portable.Common.Helpers.Extensions;
using QuateLor.Portable.Views.CustomViews;
using QuateLor.Portable.Common.Behaviors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Indexes {
	[XamlFilePath("Views/Info/Index/IndexesPage.xaml")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class IndexesPage : ContentPage {

	}
}
