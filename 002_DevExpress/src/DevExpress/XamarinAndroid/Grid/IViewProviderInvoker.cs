/*
 * Lets managed code call a Java object that implements the Java ViewProvider interface but has no
 * managed class of its own. Each call is forwarded through JNI. The constructor checks the handle
 * and pins the object's runtime class as a global reference. Each of the four forwarding methods
 * (RequestView, StoreAsFree, UpdateAppearance, UpdateContent) looks up its Java method ID against
 * that class on first use, packs its arguments into a stack array and calls through. Each static
 * n_ method does the reverse: it turns raw JNI arguments into managed objects, calls the managed
 * IViewProvider and, for RequestView, hands the result back as a JNI reference. Dispose releases
 * the class reference.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace DevExpress.XamarinAndroid.Grid {
	[global::Android.Runtime.RegisterAttribute ("com/devexpress/mivafen/providers/ViewProvider", DoNotGenerateAcw=true)]
	internal class IViewProviderInvoker : Java.Lang.Object, DevExpress.XamarinAndroid.Grid.IViewProvider {
		/// <summary>
		/// Peer metadata keyed to the interface's Java name, not to the concrete Java class;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/ViewProvider", typeof (IViewProviderInvoker));

		/// <summary>
		/// Handle of the interface class itself, which Validate uses for its instance check; this
		/// differs from the instance field class_ref, which holds the object's concrete class.
		/// </summary>
		static global::System.IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class held in class_ref rather than the interface class, so it is
		/// zero once Dispose has run.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Resolves a raw handle to an IViewProvider wrapper; transfer states whether the caller's
		/// reference is taken over or left with the caller.
		/// </summary>
		public static new DevExpress.XamarinAndroid.Grid.IViewProvider GetObject (global::System.IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.IViewProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so the type check happens before the wrapper
		/// takes ownership of the handle. A Java object that does not implement the interface
		/// raises InvalidCastException naming its real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.providers.ViewProvider"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference only if one is held. Zeroing it afterwards makes a
		/// repeated Dispose skip the delete. The base call comes last so the object handle is still
		/// valid while the class reference is dropped.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// freed in Dispose; every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// GetObjectClass gives a local reference that is only good for the current JNI frame. It
		/// is promoted to a global one so later calls can still use it, and the local copy is
		/// deleted at once to keep the local reference table from filling.
		/// </summary>
		public IViewProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr lrefClass = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lrefClass);
			JNIEnv.DeleteLocalRef (lrefClass);
		}
		/// <summary>
		/// Delegate cached after the first request, so the wrapper is built once per process.
		/// </summary>
		static Delegate cb_requestView_Landroid_content_Context_I;

		/// <summary>
		/// Wraps n_RequestView with JNINativeWrapper.CreateDelegate, which handles managed
		/// exceptions at the JNI boundary, and stores it in the static field on first call.
		/// </summary>
		private static Delegate GetRequestView_Landroid_content_Context_IHandler ()
		{
			if (cb_requestView_Landroid_content_Context_I == null)
				cb_requestView_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_RequestView_Landroid_content_Context_I);
			return cb_requestView_Landroid_content_Context_I;
		}

		/// <summary>
		/// Java-to-managed path: the receiver and context references belong to the Java caller,
		/// hence DoNotTransfer. The returned View is turned into a new local reference that Java
		/// receives as the method's return value.
		/// </summary>
		static IntPtr n_RequestView_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.IViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.RequestView (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Zero means the ID has not been looked up yet; it is cached per instance because
		/// class_ref can differ between instances.
		/// </summary>
		IntPtr id_requestView_Landroid_content_Context_I;
		/// <summary>
		/// Builds two JValue slots in signature order: the context handle, or zero so Java sees
		/// null, then the int. CallObjectMethod returns a local reference, and TransferLocalRef
		/// lets the wrapper take it over so it is not left in the local table.
		/// </summary>
		public global::Android.Views.View RequestView (global::Android.Content.Context p0, int p1)
		{
			if (id_requestView_Landroid_content_Context_I == IntPtr.Zero)
				id_requestView_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "requestView", "(Landroid/content/Context;I)Landroid/view/View;");
			unsafe {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				global::Android.Views.View __ret = global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod  (Handle, id_requestView_Landroid_content_Context_I, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed storeAsFree callback.
		/// </summary>
		static Delegate cb_storeAsFree_Landroid_view_View_;

		private static Delegate GetStoreAsFree_Landroid_view_View_Handler ()
		{
			if (cb_storeAsFree_Landroid_view_View_ == null)
				cb_storeAsFree_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StoreAsFree_Landroid_view_View_);
			return cb_storeAsFree_Landroid_view_View_;
		}

		/// <summary>
		/// Borrows the receiver and view references from the Java caller and forwards to the
		/// managed StoreAsFree; nothing is returned to Java.
		/// </summary>
		static void n_StoreAsFree_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.IViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.StoreAsFree (p0);
		}

		IntPtr id_storeAsFree_Landroid_view_View_;
		/// <summary>
		/// Sends one argument slot, the view handle or zero for null, to the Java storeAsFree on
		/// the wrapped object.
		/// </summary>
		public void StoreAsFree (global::Android.Views.View p0)
		{
			if (id_storeAsFree_Landroid_view_View_ == IntPtr.Zero)
				id_storeAsFree_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "storeAsFree", "(Landroid/view/View;)V");
			unsafe {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod (Handle, id_storeAsFree_Landroid_view_View_, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the updateAppearance callback; the delegate type carries three
		/// object references and one int after the environment and receiver.
		/// </summary>
		static Delegate cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I;

		private static Delegate GetUpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_IHandler ()
		{
			if (cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I == null)
				cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLI_V) n_UpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I);
			return cb_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I;
		}

		/// <summary>
		/// Wraps each of the three borrowed references as its managed type and passes the int
		/// through unchanged.
		/// </summary>
		static void n_UpdateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.IViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel p1 = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase p2 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpdateAppearance (p0, p1, p2, p3);
		}

		IntPtr id_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I;
		/// <summary>
		/// The four slots must follow the Java signature order: view, column model, appearance,
		/// int. Each null object argument is sent as a zero handle.
		/// </summary>
		public void UpdateAppearance (global::Android.Views.View p0, global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel p1, global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase p2, int p3)
		{
			if (id_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I == IntPtr.Zero)
				id_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I = JNIEnv.GetMethodID (class_ref, "updateAppearance", "(Landroid/view/View;Lcom/devexpress/mivafen/models/columns/GridColumnModel;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;I)V");
			unsafe {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (Handle, id_updateAppearance_Landroid_view_View_Lcom_devexpress_mivafen_models_columns_GridColumnModel_Lcom_devexpress_mivafen_models_appearance_AppearanceBase_I, __args);
			}
		}

		/// <summary>
		/// Cached delegate for updateContent; it shares its delegate type with updateAppearance
		/// because both take three references and an int.
		/// </summary>
		static Delegate cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I;

		private static Delegate GetUpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_IHandler ()
		{
			if (cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I == null)
				cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLI_V) n_UpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I);
			return cb_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I;
		}

		/// <summary>
		/// The third argument arrives as a Java string reference and is copied into a managed
		/// string without taking ownership of the reference.
		/// </summary>
		static void n_UpdateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			var __this = global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.IViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.XamarinAndroid.Grid.IDataProvider p1 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IDataProvider> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.UpdateContent (p0, p1, p2, p3);
		}

		IntPtr id_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I;
		public void UpdateContent (global::Android.Views.View p0, global::DevExpress.XamarinAndroid.Grid.IDataProvider p1, string p2, int p3)
		{
			if (id_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I == IntPtr.Zero)
				id_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "updateContent", "(Landroid/view/View;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/lang/String;I)V");
			// Creates a Java string from p2 as a local reference, owned by this method.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			unsafe {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod (Handle, id_updateContent_Landroid_view_View_Lcom_devexpress_mivafen_providers_DataProvider_Ljava_lang_String_I, __args);
			}
			// Drops the string's local reference once Java has returned, since the callee does not
			// take it over.
			JNIEnv.DeleteLocalRef (native_p2);
		}

	}
}
