using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Indexes
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class IndexesPage : ContentPage
	{
	}
}
