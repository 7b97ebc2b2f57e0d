using System;
using Prism.Navigation;
using SfDataGrid = Syncfusion.SfDataGrid.XForms.SfDataGrid;
using Xamarin.Essentials;
using Syncfusion.XForms.Buttons;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Indexes {
	[XamlFilePath("Views/Info/Index/IndexesPage.xaml")]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class IndexesPage : ContentPage {

	}
}
