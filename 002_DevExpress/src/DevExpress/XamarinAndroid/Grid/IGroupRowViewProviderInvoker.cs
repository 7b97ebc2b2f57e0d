/*
 * Bridges the group-row view provider interface across JNI: canUpdate plus the getView and
 * updateView pair that the managed side reaches through the base provider interface. Outgoing
 * calls resolve and cache a JNI method ID on the wrapped object's runtime class, then pass
 * arguments in a stack-allocated JValue array. Incoming calls from Java go through static n_
 * methods that find the managed object and forward to it; the getView and updateView callbacks
 * dispatch through IGroupRowViewProviderBase. The class reference lives from construction until
 * Dispose.
 */
using System;
using Android.Runtime;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Java.Lang;
using Java.Util;

namespace DevExpress.XamarinAndroid.Grid
{
    /// <summary>
    /// Implements an internal class for communication between Java and .NET.
    /// Not intended to use explicitly.
    /// </summary>
    [Register("com/devexpress/mivafen/providers/GroupRowViewProvider", DoNotGenerateAcw = true)]
    internal class IGroupRowViewProviderInvoker : Java.Lang.Object, IGroupRowViewProvider
	{

		/// <summary>
		/// Peer member table for the registered interface name and this invoker; java_class_ref and
		/// ThresholdType derive from it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/GroupRowViewProvider", typeof (IGroupRowViewProviderInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Global reference to the wrapped object's runtime class; all three method-ID lookups run
		/// against it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		public static IGroupRowViewProvider GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IGroupRowViewProvider> (handle, transfer);
		}

		/// <summary>
		/// Evaluated inside the base-constructor call, so a handle whose Java class does not
		/// implement the interface raises InvalidCastException before any state is set.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.providers.GroupRowViewProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero guard plus reset keeps repeated Dispose calls from deleting the global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGroupRowViewProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is copied to a global one so it
			// survives past this JNI frame, then the local slot is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_canUpdate_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_CanUpdate_I on first request and returns the same one
		/// afterwards.
		/// </summary>
		static Delegate GetCanUpdate_IHandler ()
		{
			if (cb_canUpdate_I == null)
				cb_canUpdate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_CanUpdate_I);
			return cb_canUpdate_I;
		}

		/// <summary>
		/// Java-to-.NET path for canUpdate: finds the managed provider behind native__this without
		/// taking ownership and returns its bool directly.
		/// </summary>
		static bool n_CanUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IGroupRowViewProvider __this = Java.Lang.Object.GetObject<IGroupRowViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanUpdate (p0);
		}
#pragma warning restore 0169

		IntPtr id_canUpdate_I;
		public unsafe bool CanUpdate (int p0)
		{
			// Signature (I)Z: one int in, a Java boolean out, read with CallBooleanMethod.
			if (id_canUpdate_I == IntPtr.Zero)
				id_canUpdate_I = JNIEnv.GetMethodID (class_ref, "canUpdate", "(I)Z");
			// One slot for the single int; CanUpdate(5) sends 5 in slot 0.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_canUpdate_I, __args);
			return __rm;
		}

		static Delegate cb_getView_Landroid_content_Context_I;
#pragma warning disable 0169
		static Delegate GetGetView_Landroid_content_Context_IHandler ()
		{
			if (cb_getView_Landroid_content_Context_I == null)
				cb_getView_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetView_Landroid_content_Context_I);
			return cb_getView_Landroid_content_Context_I;
		}

		static IntPtr n_GetView_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IGroupRowViewProvider __this = Java.Lang.Object.GetObject<IGroupRowViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The call goes through the IGroupRowViewProviderBase interface, so whatever
			// implements that interface's GetView answers; the cast throws InvalidCastException if
			// the object lacks it.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((IGroupRowViewProviderBase) __this).GetView (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance after the first lookup; zero until then.
		/// </summary>
		IntPtr id_getView_Landroid_content_Context_I;
		public unsafe Android.Views.View GetView (Android.Content.Context p0, int p1)
		{
			if (id_getView_Landroid_content_Context_I == IntPtr.Zero)
				id_getView_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "getView", "(Landroid/content/Context;I)Landroid/view/View;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			// TransferLocalRef gives the wrapper ownership of the local reference returned by the
			// Java call.
			var __rm = Android.Views.View.GetObject<Android.Views.View>(JNIEnv.CallObjectMethod  (Handle, id_getView_Landroid_content_Context_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static Delegate cb_updateView_Landroid_content_Context_Landroid_view_View_I;
#pragma warning disable 0169
		static Delegate GetUpdateView_Landroid_content_Context_Landroid_view_View_IHandler ()
		{
			if (cb_updateView_Landroid_content_Context_Landroid_view_View_I == null)
				cb_updateView_Landroid_content_Context_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_UpdateView_Landroid_content_Context_Landroid_view_View_I);
			return cb_updateView_Landroid_content_Context_Landroid_view_View_I;
		}

		/// <summary>
		/// Wraps context and view with DoNotTransfer and forwards them, with the int, to the base
		/// interface's UpdateView.
		/// </summary>
		static void n_UpdateView_Landroid_content_Context_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			IGroupRowViewProvider __this = Java.Lang.Object.GetObject<IGroupRowViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			Android.Views.View p1 = Java.Lang.Object.GetObject<Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			((IGroupRowViewProviderBase) __this).UpdateView (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_updateView_Landroid_content_Context_Landroid_view_View_I;
		public unsafe void UpdateView (Android.Content.Context p0, Android.Views.View p1, int p2)
		{
			// Signature (Landroid/content/Context;Landroid/view/View;I)V: context, view and int
			// in, nothing out.
			if (id_updateView_Landroid_content_Context_Landroid_view_View_I == IntPtr.Zero)
				id_updateView_Landroid_content_Context_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "updateView", "(Landroid/content/Context;Landroid/view/View;I)V");
			JValue* __args = stackalloc JValue [3];
			// Null managed arguments become IntPtr.Zero, a null Java reference, instead of being
			// dereferenced.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_updateView_Landroid_content_Context_Landroid_view_View_I, __args);
		}
	}
}
