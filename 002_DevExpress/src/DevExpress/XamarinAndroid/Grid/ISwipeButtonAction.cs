/*
 * Binds a one-method Java callback interface for swipe-button taps. Java calls OnTap with one int
 * and expects no return value, per JNI signature (I)V.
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
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='SwipeButtonAction']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/SwipeButtonAction", "", "DevExpress.XamarinAndroid.Grid.ISwipeButtonActionInvoker")]
	public interface ISwipeButtonAction : IJavaObject {

		/// <summary>
		/// Implementations derive from Java.Lang.Object to satisfy IJavaObject.
		/// </summary>
		[global::Android.Runtime.Register ("onTap", "(I)V", "GetOnTap_IHandler:DevExpress.XamarinAndroid.Grid.ISwipeButtonActionInvoker, DevExpress.Xamarin.Android.Grid")]
		void OnTap (int p0);
	}
}
