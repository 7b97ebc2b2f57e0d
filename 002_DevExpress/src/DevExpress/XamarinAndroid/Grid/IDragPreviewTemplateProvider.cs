using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DragPreviewTemplateProvider']"
	[Register ("com/devexpress/mivafen/providers/DragPreviewTemplateProvider", "", "DevExpress.XamarinAndroid.Grid.IDragPreviewTemplateProviderInvoker")]
	public interface IDragPreviewTemplateProvider : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DragPreviewTemplateProvider']/method[@name='getDragPreview' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getDragPreview", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetDragPreview_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.IDragPreviewTemplateProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View GetDragPreview (global::Android.Content.Context context, int rowIndex);
	}
}
