/*
 * Binds a Java picker data provider interface with four methods, each taking one or two Java ints.
 * Java code uses it to read item counts, indexes and text from a managed implementation, and to
 * set an item index.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='PickerDataProvider']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/PickerDataProvider", "", "DevExpress.XamarinAndroid.Grid.IPickerDataProviderInvoker")]
	public interface IPickerDataProvider : IJavaObject {

		[global::Android.Runtime.Register ("getItemCount", "(I)I", "GetGetItemCount_IHandler:DevExpress.XamarinAndroid.Grid.IPickerDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		int GetItemCount (int p0);

		[global::Android.Runtime.Register ("getItemIndex", "(I)I", "GetGetItemIndex_IHandler:DevExpress.XamarinAndroid.Grid.IPickerDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		int GetItemIndex (int p0);

		/// <summary>
		/// Takes two int arguments and returns a java.lang.String, which is marshalled to a .NET
		/// string.
		/// </summary>
		[global::Android.Runtime.Register ("getText", "(II)Ljava/lang/String;", "GetGetText_IIHandler:DevExpress.XamarinAndroid.Grid.IPickerDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string GetText (int p0, int p1);

		/// <summary>
		/// The JNI signature (II)Ljava/lang/String; makes this setter return a string, which Java
		/// receives as java.lang.String.
		/// </summary>
		[global::Android.Runtime.Register ("setItemIndex", "(II)Ljava/lang/String;", "GetSetItemIndex_IIHandler:DevExpress.XamarinAndroid.Grid.IPickerDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string SetItemIndex (int p0, int p1);
	}
}
