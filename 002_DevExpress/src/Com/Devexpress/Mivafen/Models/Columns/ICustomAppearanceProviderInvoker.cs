/*
 * Wraps a Java object that implements CustomAppearanceProvider, so managed code can call its
 * getCustomAppearance method. It also exposes a native callback so Java can reach a managed
 * implementation of the same method. Construction checks the object's type and pins a global
 * reference to its runtime class. Method lookups use that reference, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Models.Columns {
	[Register ("com/devexpress/mivafen/models/columns/CustomAppearanceProvider", DoNotGenerateAcw=true)]
	internal class ICustomAppearanceProviderInvoker : global::Java.Lang.Object, ICustomAppearanceProvider {
		/// <summary>
		/// java_class_ref comes from this metadata and is the interface class, while class_ref
		/// below is the runtime class of the wrapped object.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/columns/CustomAppearanceProvider", typeof (ICustomAppearanceProviderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		IntPtr class_ref;

		public static new ICustomAppearanceProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICustomAppearanceProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose Java object does not implement the interface, so a wrong
			// handle fails at construction instead of at the first method call.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.models.columns.CustomAppearanceProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field after deletion keeps a second Dispose from deleting the same
			// global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public ICustomAppearanceProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is promoted to a global one so it
			// stays valid beyond this call. The local copy is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getCustomAppearance_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable delegate on the first request and returns the cached instance
		/// on later requests.
		/// </summary>
		static Delegate GetGetCustomAppearance_IHandler ()
		{
			if (cb_getCustomAppearance_I == null)
				cb_getCustomAppearance_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetCustomAppearance_I);
			return cb_getCustomAppearance_I;
		}

		static IntPtr n_GetCustomAppearance_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The reference is looked up with DoNotTransfer because it belongs to the calling JNI
			// frame. The result goes back to Java as a fresh local reference.
			global::Com.Devexpress.Mivafen.Models.Columns.ICustomAppearanceProvider __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.ICustomAppearanceProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetCustomAppearance (p0));
		}
#pragma warning restore 0169

		IntPtr id_getCustomAppearance_I;
		public unsafe global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase GetCustomAppearance (int p0)
		{
			// The method ID is looked up once per wrapper, on the wrapped object's class, and then
			// reused.
			if (id_getCustomAppearance_I == IntPtr.Zero)
				id_getCustomAppearance_I = JNIEnv.GetMethodID (class_ref, "getCustomAppearance", "(I)Lcom/devexpress/mivafen/models/appearance/AppearanceBase;");
			// The single slot carries the int argument p0 for the (I) signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getCustomAppearance_I, __args);
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase> (__rm, JniHandleOwnership.TransferLocalRef);
		}

	}
}
