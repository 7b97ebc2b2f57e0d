/*
 * Binds a one-method Java interface that builds the view for a swipe button from an Android
 * Context and an int.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='SwipeButtonViewProvider']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/SwipeButtonViewProvider", "", "DevExpress.XamarinAndroid.Grid.ISwipeButtonViewProviderInvoker")]
	public interface ISwipeButtonViewProvider : IJavaObject {

		/// <summary>
		/// The connector string names the invoker's static handler, which routes Java's getView
		/// call to this method.
		/// </summary>
		[global::Android.Runtime.Register ("getView", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetView_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.ISwipeButtonViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View GetView (global::Android.Content.Context p0, int p1);
	}
}
