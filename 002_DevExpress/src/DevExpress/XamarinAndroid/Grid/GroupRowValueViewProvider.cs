/*
 * Binds two Java provider interfaces for grid group-row value views, so Java code can call C#
 * implementations and C# can call Java ones. IGroupRowValueViewProviderBase holds the view pair:
 * GetView builds a View, and UpdateView acts on an existing one. IGroupRowValueViewProvider adds
 * CanUpdate on top of that pair. Each member's Register attribute ties it to a Java method name
 * and JNI signature. If a Java method is renamed or its parameter types change, that attribute
 * must be edited to match, or the binding breaks.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GroupRowValueViewProvider']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/GroupRowValueViewProvider", "", "DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProviderInvoker")]
	public interface IGroupRowValueViewProvider : IGroupRowValueViewProviderBase, IJavaObject {

		/// <summary>
		/// JNI signature (I)Z: Java passes one int and gets a boolean back.
		/// </summary>
		[global::Android.Runtime.Register ("canUpdate", "(I)Z", "GetCanUpdate_IHandler:DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		bool CanUpdate (int p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='GroupRowValueViewProviderBase']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/GroupRowValueViewProviderBase", "", "DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProviderBaseInvoker")]
	public interface IGroupRowValueViewProviderBase : IJavaObject {

		[global::Android.Runtime.Register ("getView", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetView_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProviderBaseInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View GetView (global::Android.Content.Context p0, int p1);

		/// <summary>
		/// Returns void, so any change must be applied to the View passed in.
		/// </summary>
		[global::Android.Runtime.Register ("updateView", "(Landroid/content/Context;Landroid/view/View;I)V", "GetUpdateView_Landroid_content_Context_Landroid_view_View_IHandler:DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProviderBaseInvoker, DevExpress.Xamarin.Android.Grid")]
		void UpdateView (global::Android.Content.Context p0, global::Android.Views.View p1, int p2);
	}
}
