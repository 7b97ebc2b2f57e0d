/*
 * Compiled XAML page that, each time it appears on iOS, pads its content by the device's safe-area
 * insets.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace QuateLor.Portable.Views.Notification
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class OrderNotiPage:ContentPage
	{
		public OrderNotiPage()
		{
			InitializeComponent();
		}
		protected override void OnAppearing()
		{
			base.OnAppearing();
			if (Device.RuntimePlatform == "iOS") {
				Padding = global::Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets (this.On<global::Xamarin.Forms.PlatformConfiguration.iOS> ());
				// Keeps the left, top and right insets but sets the bottom to zero, so content
				// runs to the screen's lower edge.
				Padding = new Thickness (Padding.Left, Padding.Top, Padding.Right, 0);
			}
		}
	}
}
