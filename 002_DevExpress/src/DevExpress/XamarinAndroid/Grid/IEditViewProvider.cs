/*
 * The contract, backed by Java, for a grid cell editor. It reports whether padding belongs inside
 * the editor, builds the editable view for a row, opens it with or without the keyboard, submits
 * the edited value and refreshes the editor's appearance and content. Each member is bound by
 * Register to a Java method on EditViewProvider whose JNI signature matches the marshalled types;
 * for example, "(ZI)V" on Open takes a boolean and an int and returns nothing. UpdateAppearance is
 * overloaded, taking either an AppearanceBase or a row index, and its two forms are told apart by
 * distinct signatures and connectors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']"
	[Register ("com/devexpress/mivafen/providers/EditViewProvider", "", "DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker")]
	public interface IEditViewProvider : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// The only property, a "()Z" getter read from isPaddingInEditor. Every other member is a
		/// method. Most take a rowIndex; GetEditableView also takes an Android Context and returns
		/// an Android View, and SubmitEditValue takes the editor View plus the row and returns a
		/// Java String marshalled to a .NET string. SetRequestUpdateRunnable passes the
		/// implementation a Java Runnable.
		/// </summary>
		bool IsPaddingInEditor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='isPaddingInEditor' and count(parameter)=0]"
			[Register ("isPaddingInEditor", "()Z", "GetIsPaddingInEditorHandler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='getEditableView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getEditableView", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetEditableView_Landroid_content_Context_IHandler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		global::Android.Views.View GetEditableView (global::Android.Content.Context context, int rowIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='open' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("open", "(ZI)V", "GetOpen_ZIHandler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void Open (bool showKeyboard, int rowIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='setRequestUpdateRunnable' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setRequestUpdateRunnable", "(Ljava/lang/Runnable;)V", "GetSetRequestUpdateRunnable_Ljava_lang_Runnable_Handler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void SetRequestUpdateRunnable (global::Java.Lang.IRunnable runnable);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='submitEditValue' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='int']]"
		[Register ("submitEditValue", "(Landroid/view/View;I)Ljava/lang/String;", "GetSubmitEditValue_Landroid_view_View_IHandler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		string SubmitEditValue (global::Android.Views.View view, int rowIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='updateAppearance' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.appearance.AppearanceBase']]"
		[Register ("updateAppearance", "(Lcom/devexpress/mivafen/models/appearance/AppearanceBase;)V", "GetUpdateAppearance_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_Handler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void UpdateAppearance (global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase appearance);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='updateAppearance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateAppearance", "(I)V", "GetUpdateAppearance_IHandler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void UpdateAppearance (int rowIndex);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='EditViewProvider']/method[@name='updateContent' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateContent", "(I)V", "GetUpdateContent_IHandler:DevExpress.XamarinAndroid.Grid.IEditViewProviderInvoker, DevExpress.Xamarin.Android.Grid")]
		void UpdateContent (int rowIndex);
	}
}
