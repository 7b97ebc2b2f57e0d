using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='ColumnHeaderViewProvider']"
	[Register ("com/devexpress/mivafen/providers/ColumnHeaderViewProvider", "", "DevExpress.XamarinAndroid.Grid.IColumnHeaderViewProviderInvoker")]
	public interface IColumnHeaderViewProvider : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='ColumnHeaderViewProvider']/method[@name='getColumnHeaderView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getColumnHeaderView", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetColumnHeaderView_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.IColumnHeaderViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View GetColumnHeaderView (global::Android.Content.Context context, int columnIndex);
	}
}
