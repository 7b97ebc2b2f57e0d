/*
 * Abstract managed base for view providers backed by the Java NativeViewProviderBase class. A
 * managed subclass supplies RequestView, UpdateAppearance and UpdateContent. Java reaches those
 * overrides through static n_ callbacks, whose cached delegates are named in each method's
 * Register attribute. StoreAsFree alone has a body here, which forwards to the Java
 * implementation. The public constructor creates the Java peer unless the object was built around
 * an existing handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Java.Interop;


namespace DevExpress.XamarinAndroid.Grid {
	/// <summary>
	/// Binds this abstract class to the Java provider base class; the [Register] attributes below
	/// tie each virtual or abstract member to its Java method and handler getter.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/devexpress/mivafen/providers/NativeViewProviderBase", DoNotGenerateAcw=true)]
	public abstract class NativeViewProviderBase : global::Java.Lang.Object, global::DevExpress.XamarinAndroid.Grid.IViewProvider {
		/// <summary>
		/// Handle of the Java base class, shared by all instances through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Taken from the declared Java base class, not from the instance's runtime class as the
		/// interface invoker does.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; it only adopts the handle and does not
		/// create a new Java instance.
		/// </summary>
		protected NativeViewProviderBase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

		/// <summary>
		/// Peer metadata for the Java base class; method IDs for the calls in this class are looked
		/// up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/NativeViewProviderBase", typeof (NativeViewProviderBase));

		/// <summary>
		/// Creates the Java object for a managed subclass instance built from managed code.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe NativeViewProviderBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the object already has a Java peer, so no second one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a managed subclass get its own Java peer class. The
			// start/finish split binds the handle to this object before the Java constructor runs.
			var __rm = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the instance bound just above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to storeAsFree; the Register attribute on StoreAsFree
		/// names the getter that fills it.
		/// </summary>
		static Delegate cb_storeAsFree_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapper around n_StoreAsFree once and returns the cached copy afterwards.
		/// </summary>
		static Delegate GetStoreAsFree_Landroid_view_View_Handler ()
		{
			if (cb_storeAsFree_Landroid_view_View_ == null)
				cb_storeAsFree_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StoreAsFree_Landroid_view_View_);
			return cb_storeAsFree_Landroid_view_View_;
		}

		/// <summary>
		/// Java-to-managed entry for storeAsFree: borrows both references and calls the virtual
		/// StoreAsFree, so a managed override runs if one exists.
		/// </summary>
		static void n_StoreAsFree_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.NativeViewProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.StoreAsFree (view);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']/method[@name='storeAsFree' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("storeAsFree", "(Landroid/view/View;)V", "GetStoreAsFree_Landroid_view_View_Handler")]
		public virtual unsafe void StoreAsFree (global::Android.Views.View view)
		{
			// Lookup key made of the Java method name and JNI signature.
			const string __id = "storeAsFree.(Landroid/view/View;)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((object) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// InvokeVirtualVoidMethod routes the call to the Java implementation, so a managed
				// override that calls base.StoreAsFree does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view wrapper reachable until the Java call returns, so its handle
				// cannot be released while Java is still using it.
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Cached delegate for requestView; the abstract RequestView's Register attribute names the
		/// getter below.
		/// </summary>
		static Delegate cb_requestView_Landroid_content_Context_I;
#pragma warning disable 0169
		static Delegate GetRequestView_Landroid_content_Context_IHandler ()
		{
			if (cb_requestView_Landroid_content_Context_I == null)
				cb_requestView_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_RequestView_Landroid_content_Context_I);
			return cb_requestView_Landroid_content_Context_I;
		}

		/// <summary>
		/// Borrows the receiver and context references, calls the subclass's RequestView, and
		/// returns the view to Java as a new local reference.
		/// </summary>
		static IntPtr n_RequestView_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.NativeViewProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RequestView (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for updateAppearance; built once by the getter below.
		/// </summary>
		static Delegate cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I;
#pragma warning disable 0169
		static Delegate GetUpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_IHandler ()
		{
			if (cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I == null)
				cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLI_V) n_UpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I);
			return cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I;
		}

		/// <summary>
		/// Wraps the three borrowed references as their managed types and calls the subclass's
		/// UpdateAppearance with the int passed through unchanged.
		/// </summary>
		static void n_UpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.NativeViewProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAppearance (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for updateContent; built once by the getter below.
		/// </summary>
		static Delegate cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetUpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_IHandler ()
		{
			if (cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I == null)
				cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLI_V) n_UpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I);
			return cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the Java string argument to a managed string, wraps the other references, and
		/// calls the subclass's UpdateContent.
		/// </summary>
		static void n_UpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.NativeViewProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IDataProvider> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpdateContent (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']/method[@name='requestView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("requestView", "(Landroid/content/Context;I)Landroid/view/View;", "GetRequestView_Landroid_content_Context_IHandler")]
		public abstract global::Android.Views.View RequestView (global::Android.Content.Context p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']/method[@name='updateAppearance' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.devexpress.mivafen.models.columns.GridColumnModel'] and parameter[3][@type='com.devexpress.mivafen.models.appearance.AppearanceBase'] and parameter[4][@type='int']]"
		[Register ("updateAppearance", "(Landroid/view/View;Lcom/devexpress/mivafen/models/columns/GridColumnModel;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;I)V", "GetUpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_IHandler")]
		public abstract void UpdateAppearance (global::Android.Views.View p0, global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel p1, global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase p2, int p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='NativeViewProviderBase']/method[@name='updateContent' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.devexpress.mivafen.providers.DataProvider'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("updateContent", "(Landroid/view/View;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/lang/String;I)V", "GetUpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_IHandler")]
		public abstract void UpdateContent (global::Android.Views.View p0, global::DevExpress.XamarinAndroid.Grid.IDataProvider p1, string p2, int p3);

	}
}
