/*
 * Lets managed code call canUpdate, getView and updateView on a Java provider object through JNI,
 * and lets Java route the same three calls to managed implementations. It follows the same pattern
 * as the grid action invoker: validate the handle, pin the runtime class as a global reference,
 * resolve method IDs lazily against it and marshal arguments through stack-allocated JValue
 * arrays. GetView is the one call that returns an object, so the ownership of the returned
 * reference is handled differently in each direction.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid
{
	/// <summary>
	/// Registered under the Java provider interface name and implements two managed interfaces, so
	/// a single wrapper serves callers of either.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/GroupRowValueViewProvider", DoNotGenerateAcw=true)]
	internal class IGroupRowValueViewProviderInvoker : global::Java.Lang.Object, IGroupRowValueViewProvider, IGroupRowValueViewProviderBase
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/GroupRowValueViewProvider", typeof (IGroupRowValueViewProviderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released and zeroed in Dispose; all three method ID lookups use it.
		/// </summary>
		IntPtr class_ref;

		public static IGroupRowValueViewProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGroupRowValueViewProvider> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose Java object does not implement the provider interface before the
		/// base constructor keeps them, naming the actual class in the exception.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.providers.GroupRowValueViewProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference is promoted from local to global so it outlives the constructor's
		/// JNI frame; the local one is freed right away.
		/// </summary>
		public IGroupRowValueViewProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		private static Delegate cb_canUpdate_I;

#pragma warning disable 0169
		private static Delegate GetCanUpdate_IHandler ()
		{
			if (cb_canUpdate_I == null)
				cb_canUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_CanUpdate_I);
			return cb_canUpdate_I;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static bool n_CanUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProvider __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanUpdate (p0);
		}
#pragma warning restore 0169

		IntPtr id_canUpdate_I;
		public unsafe bool CanUpdate (int p0)
		{
			if (id_canUpdate_I == IntPtr.Zero)
				id_canUpdate_I = JNIEnv.GetMethodID (class_ref, "canUpdate", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canUpdate_I, __args);
			return __ret;
		}

		private static Delegate cb_getView_Landroid_content_Context_I;

#pragma warning disable 0169
		private static Delegate GetGetView_Landroid_content_Context_IHandler ()
		{
			if (cb_getView_Landroid_content_Context_I == null)
				cb_getView_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetView_Landroid_content_Context_I);
			return cb_getView_Landroid_content_Context_I;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static IntPtr n_GetView_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProvider __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed view into a local JNI reference that is returned
			// to Java as the method's result.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetView (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getView_Landroid_content_Context_I;
		public unsafe Android.Views.View GetView (Android.Content.Context p0, int p1)
		{
			if (id_getView_Landroid_content_Context_I == IntPtr.Zero)
				id_getView_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "getView", "(Landroid/content/Context;I)Landroid/view/View;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			// TransferLocalRef hands the returned local reference to the managed wrapper, which
			// then owns it, so the call does not leave the reference for this method to delete.
			Android.Views.View __ret = global::Java.Lang.Object.GetObject<Android.Views.View> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getView_Landroid_content_Context_I, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		private static Delegate cb_updateView_Landroid_content_Context_Landroid_view_View_I;

#pragma warning disable 0169
		private static Delegate GetUpdateView_Landroid_content_Context_Landroid_view_View_IHandler ()
		{
			if (cb_updateView_Landroid_content_Context_Landroid_view_View_I == null)
				cb_updateView_Landroid_content_Context_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_UpdateView_Landroid_content_Context_Landroid_view_View_I);
			return cb_updateView_Landroid_content_Context_Landroid_view_View_I;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_UpdateView_Landroid_content_Context_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProvider __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGroupRowValueViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both object arguments are mapped without taking ownership, since their references
			// belong to the Java caller.
			Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			Android.Views.View p1 = global::Java.Lang.Object.GetObject<Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UpdateView (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_updateView_Landroid_content_Context_Landroid_view_View_I;
		public unsafe void UpdateView (Android.Content.Context p0, Android.Views.View p1, int p2)
		{
			if (id_updateView_Landroid_content_Context_Landroid_view_View_I == IntPtr.Zero)
				id_updateView_Landroid_content_Context_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "updateView", "(Landroid/content/Context;Landroid/view/View;I)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Each object argument is null-checked on its own; a null one goes to Java as a zero
			// handle.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_updateView_Landroid_content_Context_Landroid_view_View_I, __args);
		}

	}
}
