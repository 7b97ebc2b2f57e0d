/*
 * Binds two Java interfaces for the grid's total-summary views. ITotalSummaryViewProviderBase
 * supplies GetTotalSummaryView, which builds a View from a Context and an int.
 * ITotalSummaryViewProvider adds CanGet, which returns a boolean for an int. Both extend
 * IJavaObject, so implementations carry a Java peer.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='TotalSummaryViewProvider']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/TotalSummaryViewProvider", "", "DevExpress.XamarinAndroid.Grid.ITotalSummaryViewProviderInvoker")]
	public interface ITotalSummaryViewProvider : ITotalSummaryViewProviderBase, IJavaObject {

		/// <summary>
		/// JNI signature (I)Z: Java passes an int and gets a boolean back.
		/// </summary>
		[global::Android.Runtime.Register ("canGet", "(I)Z", "GetCanGet_IHandler:DevExpress.XamarinAndroid.Grid.ITotalSummaryViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CanGet (int p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='TotalSummaryViewProviderBase']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/TotalSummaryViewProviderBase", "", "DevExpress.XamarinAndroid.Grid.ITotalSummaryViewProviderBaseInvoker")]
	public interface ITotalSummaryViewProviderBase : IJavaObject {

		/// <summary>
		/// Java calls getTotalSummaryView. The managed name follows that Java name, not the shorter
		/// GetView used by the other providers.
		/// </summary>
		[global::Android.Runtime.Register ("getTotalSummaryView", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetTotalSummaryView_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.ITotalSummaryViewProviderBaseInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View GetTotalSummaryView (global::Android.Content.Context p0, int p1);
	}
}
