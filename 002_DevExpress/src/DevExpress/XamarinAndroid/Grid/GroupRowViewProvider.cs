/*
 * Binds two Java interfaces for building and refreshing grid group-row views. Member for member
 * they match the group-row value providers, but their Register attributes name different Java
 * types, so implementing one interface does not satisfy the other. IGroupRowViewProvider extends
 * IGroupRowViewProviderBase with CanUpdate, so implementers supply all three methods.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GroupRowViewProvider']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/GroupRowViewProvider", "", "DevExpress.XamarinAndroid.Grid.IGroupRowViewProviderInvoker")]
	public interface IGroupRowViewProvider : IGroupRowViewProviderBase, IJavaObject {

		/// <summary>
		/// The connector string names the static handler on the invoker class that routes Java's
		/// canUpdate call to this managed method.
		/// </summary>
		[global::Android.Runtime.Register ("canUpdate", "(I)Z", "GetCanUpdate_IHandler:DevExpress.XamarinAndroid.Grid.IGroupRowViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CanUpdate (int p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GroupRowViewProviderBase']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/GroupRowViewProviderBase", "", "DevExpress.XamarinAndroid.Grid.IGroupRowViewProviderBaseInvoker")]
	public interface IGroupRowViewProviderBase : IJavaObject {

		/// <summary>
		/// The signature takes an android.content.Context and a Java int and returns an
		/// android.view.View.
		/// </summary>
		[global::Android.Runtime.Register ("getView", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetView_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.IGroupRowViewProviderBaseInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View GetView (global::Android.Content.Context p0, int p1);

		[global::Android.Runtime.Register ("updateView", "(Landroid/content/Context;Landroid/view/View;I)V", "GetUpdateView_Landroid_content_Context_Landroid_view_View_IHandler:DevExpress.XamarinAndroid.Grid.IGroupRowViewProviderBaseInvoker, DevExpress.Xamarin.Android.Grid")]
		void UpdateView (global::Android.Content.Context p0, global::Android.Views.View p1, int p2);
	}
}
