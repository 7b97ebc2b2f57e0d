using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']"
	[Register ("com/devexpress/mivafen/providers/DataProvider", "", "DevExpress.XamarinAndroid.Grid.IDataProviderInvoker")]
	public interface IDataProvider : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Each getter crosses JNI on every call, so callers reading it in a loop pay for repeated
		/// calls.
		/// </summary>
		int RowCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='getRowCount' and count(parameter)=0]"
			[Register ("getRowCount", "()I", "GetGetRowCountHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='getCellErrorText' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getCellErrorText", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetCellErrorText_Ljava_lang_String_IHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string GetCellErrorText (string fieldName, int dataIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='getDisplayText' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("getDisplayText", "(Ljava/lang/Object;Ljava/lang/String;I)Ljava/lang/String;", "GetGetDisplayText_Ljava_lang_Object_Ljava_lang_String_IHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string GetDisplayText (global::Java.Lang.Object value, string fieldName, int dataIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='getDisplayText' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getDisplayText", "(Ljava/lang/String;I)Ljava/lang/String;", "GetGetDisplayText_Ljava_lang_String_IHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string GetDisplayText (string fieldName, int dataIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='getGroupInfo' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getGroupInfo", "(I)Lcom/devexpress/mivafen/models/GroupInfo;", "GetGetGroupInfo_IHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		global::DevExpress.XamarinAndroid.Grid.GroupInfo GetGroupInfo (int dataIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='getTotalSummary' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getTotalSummary", "(I)Ljava/lang/String;", "GetGetTotalSummary_IHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string GetTotalSummary (int index);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='getValue' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("getValue", "(Ljava/lang/String;I)Ljava/lang/Object;", "GetGetValue_Ljava_lang_String_IHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Java.Lang.Object GetValue (string fieldName, int dataIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='isGroupRow' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isGroupRow", "(I)Z", "GetIsGroupRow_IHandler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		bool IsGroupRow (int dataIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='DataProvider']/method[@name='setCellValue' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Object']]"
		[Register ("setCellValue", "(Ljava/lang/String;ILjava/lang/Object;)Ljava/lang/String;", "GetSetCellValue_Ljava_lang_String_ILjava_lang_Object_Handler:DevExpress.XamarinAndroid.Grid.IDataProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string SetCellValue (string fieldName, int dataIndex, global::Java.Lang.Object value);
	}
}
