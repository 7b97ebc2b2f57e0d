/*
 * Bridges the Java GroupHeaderAppearanceProvider and managed code in both directions. When Java
 * supplies the object, the constructor checks its handle and keeps a global reference to its
 * class, and each property getter looks up a method ID on that class once, caches it, then calls
 * into Java. When Java calls a managed implementation, the static handler methods named by the
 * interface's connectors lazily build delegates around the n_ methods. These find the managed
 * object and return the property as a local JNI handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Appearance.Providers {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.appearance.providers']/interface[@name='GroupHeaderAppearanceProvider']"
	[Register ("com/devexpress/mivafen/appearance/providers/GroupHeaderAppearanceProvider", DoNotGenerateAcw=true)]
	internal class IGroupHeaderAppearanceProviderInvoker : Java.Lang.Object, IGroupHeaderAppearanceProvider {

		/// <summary>
		/// Handle of the interface's Java class, taken from _members. Validate tests incoming
		/// handles against it.
		/// </summary>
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
		/// Global reference to the runtime class of the wrapped object. It is set in the
		/// constructor, used for method-ID lookups, and zeroed in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so the result is typed as the interface; transfer states who
		/// owns the handle.
		/// </summary>
		public static new IGroupHeaderAppearanceProvider GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGroupHeaderAppearanceProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapping happens.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.appearance.providers.GroupHeaderAppearanceProvider"));
			return handle;
		}

		/// <summary>
		/// The zero check and the reset below stop a second Dispose from deleting the global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGroupHeaderAppearanceProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference, and the local one is deleted so it does
			// not stay in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for calls from Java to getGroupHeaderAppearance, built on the first request and
		/// then reused.
		/// </summary>
		static Delegate cb_getGroupHeaderAppearance;
#pragma warning restore 0169

		/// <summary>
		/// Named in the interface's Register connector. It wraps n_GetGroupHeaderAppearance in a
		/// _JniMarshal_PP_L delegate, which takes two pointers and returns one.
		/// </summary>
		static Delegate GetGetGroupHeaderAppearanceHandler ()
		{
			if (cb_getGroupHeaderAppearance == null)
				cb_getGroupHeaderAppearance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupHeaderAppearance);
			return cb_getGroupHeaderAppearance;
		}

		static IntPtr n_GetGroupHeaderAppearance (IntPtr jnienv, IntPtr native__this)
		{
			// With DoNotTransfer, the reference still belongs to the Java caller, so the wrapper
			// does not release it.
			IGroupHeaderAppearanceProvider __this = global::Java.Lang.Object.GetObject<IGroupHeaderAppearanceProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the property value to a local JNI handle so that Java receives it as the
			// method result.
			return JNIEnv.ToLocalJniHandle (__this.GroupHeaderAppearance);
		}

#pragma warning disable 0169
		static Delegate cb_getGroupHeaderTextAppearance;
#pragma warning restore 0169

		static Delegate GetGetGroupHeaderTextAppearanceHandler ()
		{
			if (cb_getGroupHeaderTextAppearance == null)
				cb_getGroupHeaderTextAppearance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupHeaderTextAppearance);
			return cb_getGroupHeaderTextAppearance;
		}

		static IntPtr n_GetGroupHeaderTextAppearance (IntPtr jnienv, IntPtr native__this)
		{
			IGroupHeaderAppearanceProvider __this = global::Java.Lang.Object.GetObject<IGroupHeaderAppearanceProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GroupHeaderTextAppearance);
		}

		/// <summary>
		/// Method-ID cache for this instance, resolved against its class_ref on first access.
		/// </summary>
		IntPtr id_getGroupHeaderAppearance;
		public global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance GroupHeaderAppearance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance.providers']/interface[@name='GroupHeaderAppearanceProvider']/method[@name='getGroupHeaderAppearance' and count(parameter)=0]"
			[Register ("getGroupHeaderAppearance", "()Lcom/devexpress/mivafen/appearance/GridCellContainerAppearance;", "GetGetGroupHeaderAppearanceHandler")]
			get {
				if (id_getGroupHeaderAppearance == IntPtr.Zero)
					id_getGroupHeaderAppearance = JNIEnv.GetMethodID (class_ref, "getGroupHeaderAppearance", "()Lcom/devexpress/mivafen/appearance/GridCellContainerAppearance;");
				// CallObjectMethod returns a local reference, and TransferLocalRef passes
				// ownership of it to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (JNIEnv.CallObjectMethod (Handle, id_getGroupHeaderAppearance), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_getGroupHeaderTextAppearance;
		public global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance GroupHeaderTextAppearance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.appearance.providers']/interface[@name='GroupHeaderAppearanceProvider']/method[@name='getGroupHeaderTextAppearance' and count(parameter)=0]"
			[Register ("getGroupHeaderTextAppearance", "()Lcom/devexpress/mivafen/appearance/GridTextAppearance;", "GetGetGroupHeaderTextAppearanceHandler")]
			get {
				if (id_getGroupHeaderTextAppearance == IntPtr.Zero)
					id_getGroupHeaderTextAppearance = JNIEnv.GetMethodID (class_ref, "getGroupHeaderTextAppearance", "()Lcom/devexpress/mivafen/appearance/GridTextAppearance;");
				return global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (JNIEnv.CallObjectMethod (Handle, id_getGroupHeaderTextAppearance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static peer metadata keyed by the Java interface name, which java_class_ref,
		/// JniPeerMembers and ThresholdType all read.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/appearance/providers/GroupHeaderAppearanceProvider", typeof (IGroupHeaderAppearanceProviderInvoker));
	}
}
