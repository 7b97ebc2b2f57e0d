using Prism.Navigation;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Custody
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RightsExerciseHistoryPage : ContentPage
	{
		/// <summary>
		/// Code-behind holds no logic; the grid and its bindings come from XAML.
		/// </summary>
		public RightsExerciseHistoryPage()
		{
			// Must run before any access to XAML-named elements, which are null until then.
			InitializeComponent();
		}
	}
}
