using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Models.Columns {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/interface[@name='CustomAppearanceProvider']"
	[Register ("com/devexpress/mivafen/models/columns/CustomAppearanceProvider", "", "Com.Devexpress.Mivafen.Models.Columns.ICustomAppearanceProviderInvoker")]
	public interface ICustomAppearanceProvider : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/interface[@name='CustomAppearanceProvider']/method[@name='getCustomAppearance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getCustomAppearance", "(I)Lcom/devexpress/mivafen/models/appearance/AppearanceBase;", "GetGetCustomAppearance_IHandler:Com.Devexpress.Mivafen.Models.Columns.ICustomAppearanceProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase GetCustomAppearance (int rowIndex);
	}
}
