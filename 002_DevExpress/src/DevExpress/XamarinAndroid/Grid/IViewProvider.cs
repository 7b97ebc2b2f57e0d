/*
 * Binds a Java interface through which the grid gets, hands back and fills cell views. RequestView
 * produces a View from a Context and an int. StoreAsFree takes a View back. UpdateAppearance and
 * UpdateContent each receive an existing View plus other inputs and return nothing, so they work
 * on that View in place. The order of these calls is set by the Java caller.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='ViewProvider']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/ViewProvider", "", "DevExpress.XamarinAndroid.Grid.IViewProviderInvoker")]
	public interface IViewProvider : IJavaObject {

		[global::Android.Runtime.Register ("requestView", "(Landroid/content/Context;I)Landroid/view/View;", "GetRequestView_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.IViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View RequestView (global::Android.Content.Context p0, int p1);

		/// <summary>
		/// The signature (Landroid/view/View;)V takes only the View and returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("storeAsFree", "(Landroid/view/View;)V", "GetStoreAsFree_Landroid_view_View_Handler:DevExpress.XamarinAndroid.Grid.IViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void StoreAsFree (global::Android.Views.View p0);

		/// <summary>
		/// The Java parameter types GridColumnModel and AppearanceBase map to managed classes in
		/// different namespaces. So the JNI signature, not the C# type names, decides which Java
		/// method this binds to.
		/// </summary>
		[global::Android.Runtime.Register ("updateAppearance", "(Landroid/view/View;Lcom/devexpress/mivafen/models/columns/GridColumnModel;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;I)V", "GetUpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_IHandler:DevExpress.XamarinAndroid.Grid.IViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void UpdateAppearance (global::Android.Views.View p0, global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel p1, global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase p2, int p3);

		/// <summary>
		/// The Java DataProvider parameter is exposed as IDataProvider, and java.lang.String as
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("updateContent", "(Landroid/view/View;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/lang/String;I)V", "GetUpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_IHandler:DevExpress.XamarinAndroid.Grid.IViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void UpdateContent (global::Android.Views.View p0, global::DevExpress.XamarinAndroid.Grid.IDataProvider p1, string p2, int p3);
	}
}
