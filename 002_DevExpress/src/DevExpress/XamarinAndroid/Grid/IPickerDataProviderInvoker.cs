/*
 * Bridges the picker data provider interface across JNI for four int-keyed methods: item count and
 * current item index (each taking an int), text for a pair of ints, and setItemIndex, which takes
 * two ints and returns a string. Outgoing calls look up each method ID once on the wrapped
 * object's runtime class, cache it and pass ints in a stack-allocated JValue array. Incoming calls
 * from Java use static n_ methods that find the managed provider and forward to it; string results
 * become new Java strings. Dispose releases the class reference.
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
    [Register("com/devexpress/mivafen/providers/PickerDataProvider", DoNotGenerateAcw = true)]
    internal class IPickerDataProviderInvoker : Java.Lang.Object, IPickerDataProvider
	{

		/// <summary>
		/// Peer member table keyed by the registered interface name and this invoker;
		/// java_class_ref and ThresholdType come from it.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/PickerDataProvider", typeof (IPickerDataProviderInvoker));

		static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object; method lookups use
		/// it, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => _members.ManagedPeerType;

		public static IPickerDataProvider GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IPickerDataProvider> (handle, transfer);
		}

		/// <summary>
		/// Called as the base-constructor argument, so a wrong handle fails with
		/// InvalidCastException, naming its actual Java class, before the wrapper is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.providers.PickerDataProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded and zeroed so a second Dispose does not free the same global reference
			// again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPickerDataProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the local class reference to a global one for lookups after this JNI frame
			// ends, then frees the local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getItemCount_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_GetItemCount_I lazily and reuses it on later calls.
		/// </summary>
		static Delegate GetGetItemCount_IHandler ()
		{
			if (cb_getItemCount_I == null)
				cb_getItemCount_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetItemCount_I);
			return cb_getItemCount_I;
		}

		/// <summary>
		/// Finds the managed provider behind native__this without taking ownership and returns its
		/// int unchanged to Java.
		/// </summary>
		static int n_GetItemCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IPickerDataProvider __this = Java.Lang.Object.GetObject<IPickerDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetItemCount (p0);
		}
#pragma warning restore 0169

		IntPtr id_getItemCount_I;
		public unsafe int GetItemCount (int p0)
		{
			// Signature (I)I: one int in, one int out; GetItemCount(0) sends 0 and returns
			// whatever the Java method returns.
			if (id_getItemCount_I == IntPtr.Zero)
				id_getItemCount_I = JNIEnv.GetMethodID (class_ref, "getItemCount", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __rm = JNIEnv.CallIntMethod  (Handle, id_getItemCount_I, __args);
			return __rm;
		}

		static Delegate cb_getItemIndex_I;
#pragma warning disable 0169
		static Delegate GetGetItemIndex_IHandler ()
		{
			if (cb_getItemIndex_I == null)
				cb_getItemIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetItemIndex_I);
			return cb_getItemIndex_I;
		}

		static int n_GetItemIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IPickerDataProvider __this = Java.Lang.Object.GetObject<IPickerDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetItemIndex (p0);
		}
#pragma warning restore 0169

		IntPtr id_getItemIndex_I;
		/// <summary>
		/// Same shape as GetItemCount: the ID is looked up once, then one int goes in and one int
		/// comes back.
		/// </summary>
		public unsafe int GetItemIndex (int p0)
		{
			if (id_getItemIndex_I == IntPtr.Zero)
				id_getItemIndex_I = JNIEnv.GetMethodID (class_ref, "getItemIndex", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			int __rm = JNIEnv.CallIntMethod  (Handle, id_getItemIndex_I, __args);
			return __rm;
		}

		static Delegate cb_getText_II;
#pragma warning disable 0169
		static Delegate GetGetText_IIHandler ()
		{
			if (cb_getText_II == null)
				cb_getText_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetText_II);
			return cb_getText_II;
		}

		static IntPtr n_GetText_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			IPickerDataProvider __this = Java.Lang.Object.GetObject<IPickerDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a new Java string reference returned to the
			// caller.
			return JNIEnv.NewString (__this.GetText (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_getText_II;
		public unsafe string GetText (int p0, int p1)
		{
			if (id_getText_II == IntPtr.Zero)
				id_getText_II = JNIEnv.GetMethodID (class_ref, "getText", "(II)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// GetString converts the returned Java string to a .NET string and, via
			// TransferLocalRef, takes over and releases the local reference.
			var __rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getText_II, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static Delegate cb_setItemIndex_II;
#pragma warning disable 0169
		static Delegate GetSetItemIndex_IIHandler ()
		{
			// Uses the same two-int, object-returning delegate type as getText because
			// setItemIndex has the same JNI shape.
			if (cb_setItemIndex_II == null)
				cb_setItemIndex_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_SetItemIndex_II);
			return cb_setItemIndex_II;
		}

		static IntPtr n_SetItemIndex_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			IPickerDataProvider __this = Java.Lang.Object.GetObject<IPickerDataProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed SetItemIndex result is sent back to Java as a newly created Java string.
			return JNIEnv.NewString (__this.SetItemIndex (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_setItemIndex_II;
		public unsafe string SetItemIndex (int p0, int p1)
		{
			if (id_setItemIndex_II == IntPtr.Zero)
				id_setItemIndex_II = JNIEnv.GetMethodID (class_ref, "setItemIndex", "(II)Ljava/lang/String;");
			// Both ints go in signature order: SetItemIndex(1, 4) sends 1 in slot 0 and 4 in slot
			// 1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			var __rm = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_setItemIndex_II, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}
	}
}
