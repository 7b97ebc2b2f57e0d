// DO NOT MANUALLY EDIT THIS FILE.
// Generated from the Views/Info/Index/IndexesPage.xaml file.

#pragma warning disable CS1591
#pragma warning disable CS0169
#pragma warning disable CS0420  // a reference to a volatile field will not be treated as volatile
#pragma warning disable CS0162  // unreachable code, disabled warning for when code is switched between debug and release

namespace QuateLor.Portable.Views.Indexes
{
	[global::Xamarin.Forms.Xaml.XamlFilePath("Views/Info/Index/IndexesPage.xaml")]
	public partial class IndexesPage : global::Xamarin.Forms.ContentPage
	{
		private void __InitComponentRuntime()
		{
			global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::QuateLor.Portable.Views.Indexes.IndexesPage));
			HSXListView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>(this, "HSXListView");
			HNXListView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.ListView.XForms.SfListView>(this, "HNXListView");
		}

		[System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		global::Syncfusion.ListView.XForms.SfListView HSXListView;

		[System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
		global::Syncfusion.ListView.XForms.SfListView HNXListView;
	}
}
