/*
 * Bridges the group-row view provider base interface across JNI in both directions for its two
 * methods, getView and updateView. Calls from .NET resolve a cached method ID against the wrapped
 * object's runtime class, held as a global reference from construction until Dispose. Calls from
 * Java enter through static n_ methods that look up the managed implementation behind the Java
 * reference and forward to it.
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
    [Register("com/devexpress/mivafen/providers/GroupRowViewProviderBase", DoNotGenerateAcw = true)]
    internal class IGroupRowViewProviderBaseInvoker : Java.Lang.Object, IGroupRowViewProviderBase
	{

		/// <summary>
		/// Binds the registered Java interface name to this invoker type; the interface class
		/// handle and ThresholdType come from here.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/GroupRowViewProviderBase", typeof (IGroupRowViewProviderBaseInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Global class reference of the concrete Java object, not of the interface; GetMethodID
		/// calls use it so lookups resolve against the actual implementation.
		/// </summary>
		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Base-class hooks get the per-instance class_ref and the managed peer type.
		/// </summary>
		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Returns a managed wrapper for the handle; transfer states whether ownership of the
		/// caller's reference passes to it.
		/// </summary>
		public static IGroupRowViewProviderBase GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IGroupRowViewProviderBase> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before construction finishes if the Java object does not
		/// implement the interface, reporting both class names.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.providers.GroupRowViewProviderBase"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Reset so that a second Dispose does not delete an already freed global reference.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Keeps the class as a global reference because the local one from GetObjectClass dies
		/// with the current JNI frame; the local reference is deleted right after copying.
		/// </summary>
		public IGroupRowViewProviderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getView_Landroid_content_Context_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate for n_GetView_Landroid_content_Context_I once and hands
		/// back the cached instance on later calls.
		/// </summary>
		static Delegate GetGetView_Landroid_content_Context_IHandler ()
		{
			if (cb_getView_Landroid_content_Context_I == null)
				cb_getView_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetView_Landroid_content_Context_I);
			return cb_getView_Landroid_content_Context_I;
		}

		static IntPtr n_GetView_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IGroupRowViewProviderBase __this = Java.Lang.Object.GetObject<IGroupRowViewProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed View into a local JNI reference that the Java
			// caller receives.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetView (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means not yet looked up; the first GetView call fills it and later calls reuse it.
		/// </summary>
		IntPtr id_getView_Landroid_content_Context_I;
		public unsafe Android.Views.View GetView (Android.Content.Context p0, int p1)
		{
			if (id_getView_Landroid_content_Context_I == IntPtr.Zero)
				id_getView_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "getView", "(Landroid/content/Context;I)Landroid/view/View;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			// Ownership of the returned local reference moves to the View wrapper via
			// TransferLocalRef.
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

		static void n_UpdateView_Landroid_content_Context_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			// DoNotTransfer leaves the Java side owning this, the context and the view while the
			// managed UpdateView runs.
			IGroupRowViewProviderBase __this = Java.Lang.Object.GetObject<IGroupRowViewProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			Android.Views.View p1 = Java.Lang.Object.GetObject<Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.UpdateView (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_updateView_Landroid_content_Context_Landroid_view_View_I;
		public unsafe void UpdateView (Android.Content.Context p0, Android.Views.View p1, int p2)
		{
			// Signature (Landroid/content/Context;Landroid/view/View;I)V: context, view and int
			// in, void out.
			if (id_updateView_Landroid_content_Context_Landroid_view_View_I == IntPtr.Zero)
				id_updateView_Landroid_content_Context_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "updateView", "(Landroid/content/Context;Landroid/view/View;I)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((Java.Lang.Object) p0).Handle);
			// Null context or view is sent as IntPtr.Zero instead of being dereferenced.
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_updateView_Landroid_content_Context_Landroid_view_View_I, __args);
		}
	}
}
