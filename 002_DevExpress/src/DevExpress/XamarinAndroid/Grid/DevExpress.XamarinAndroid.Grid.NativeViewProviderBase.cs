/*
 * Lets managed code call the three abstract methods of a Java NativeViewProviderBase object by
 * wrapping an existing Java handle. Each call packs its arguments into a stack-allocated JNI
 * argument array, sending a null reference as a zero handle. It then invokes the Java method by
 * name and signature through the shared _members table. Reference arguments stay reachable until
 * the call returns, and the string argument of UpdateContent becomes a temporary Java local
 * reference that is deleted afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/NativeViewProviderBase", DoNotGenerateAcw=true)]
	internal class NativeViewProviderBaseInvoker : global::DevExpress.XamarinAndroid.Grid.NativeViewProviderBase {

		/// <summary>
		/// Attaches this wrapper to a Java object that already exists; transfer says whether the
		/// wrapper takes over the given reference or only borrows it.
		/// </summary>
		public NativeViewProviderBaseInvoker (System.IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// One member table for the class, keyed by its JNI class name; every method below resolves
		/// its Java method through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/NativeViewProviderBase", typeof (NativeViewProviderBaseInvoker));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Hands the managed type recorded in _members to the Java.Lang.Object base, which uses it
		/// together with the member table when dispatching calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']/method[@name='requestView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("requestView", "(Landroid/content/Context;I)Landroid/view/View;", "GetRequestView_Landroid_content_Context_IHandler")]
		public override unsafe global::Android.Views.View RequestView (global::Android.Content.Context p0, int p1)
		{
			try {
				// Two slots, one per Java parameter in signature order; the array lives on the
				// stack only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The call dispatches to the Java object's own requestView; GetObject takes over
				// the returned local reference and yields a managed View, or null when Java
				// returned null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("requestView.(Landroid/content/Context;I)Landroid/view/View;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0 reachable until after the JNI call, so its handle is not released while
				// Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']/method[@name='updateAppearance' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.devexpress.mivafen.models.columns.GridColumnModel'] and parameter[3][@type='com.devexpress.mivafen.models.appearance.AppearanceBase'] and parameter[4][@type='int']]"
		[Register ("updateAppearance", "(Landroid/view/View;Lcom/devexpress/mivafen/models/columns/GridColumnModel;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;I)V", "GetUpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_IHandler")]
		public override unsafe void UpdateAppearance (global::Android.Views.View p0, global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel p1, global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase p2, int p3)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				// A void call, so nothing comes back and only the argument references need
				// cleanup.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("updateAppearance.(Landroid/view/View;Lcom/devexpress/mivafen/models/columns/GridColumnModel;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;I)V", this, __args);
			} finally {
				// Only the reference arguments are kept alive; p3 is an int and has no handle.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']/method[@name='updateContent' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.devexpress.mivafen.providers.DataProvider'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("updateContent", "(Landroid/view/View;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/lang/String;I)V", "GetUpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_IHandler")]
		public override unsafe void UpdateContent (global::Android.Views.View p0, global::DevExpress.XamarinAndroid.Grid.IDataProvider p1, string p2, int p3)
		{
			// Made before the try so the finally always deletes it; an undeleted local reference
			// would stay until the native frame returns.
			var native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("updateContent.(Landroid/view/View;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/lang/String;I)V", this, __args);
			} finally {
				// Frees the temporary Java string whether the call returned normally or threw.
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}
}
