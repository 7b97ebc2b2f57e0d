/*
 * Lets managed code call a Java object that implements the grid action interface through JNI, and
 * lets Java call managed implementations of that interface. Outbound, each public method resolves
 * its Java method ID once against class_ref, packs its arguments into a stack-allocated JValue
 * array and invokes the method on the wrapped handle. Inbound, each static GetXHandler builds and
 * caches a delegate over its n_X method, which finds the managed peer for the Java receiver and
 * forwards the arguments to it. The constructor validates the handle and creates class_ref, which
 * every method ID lookup here needs, and Dispose releases it.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid
{
	/// <summary>
	/// Maps this type to the Java interface name; DoNotGenerateAcw stops the build from emitting a
	/// Java callable wrapper for it, as this class only wraps Java instances that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/GridAction", DoNotGenerateAcw=true)]
	internal class IGridActionInvoker : global::Java.Lang.Object, IGridAction
	{
		/// <summary>
		/// Static per-type JNI member cache built from the Java interface name; one instance is
		/// shared by every wrapper and supplies both java_class_ref and the JniPeerMembers
		/// override.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/GridAction", typeof (IGridActionInvoker));

		/// <summary>
		/// The Java interface class itself, used only by Validate for the instance-of check; unlike
		/// class_ref it is not created or released by this instance.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the concrete Java class captured in the constructor rather than the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, created in the constructor
		/// and deleted in Dispose; method IDs resolved against it are those of the implementing
		/// class, and it stays zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for a Java handle through the runtime's object mapping;
		/// transfer says whether the caller's reference is handed over or stays with the caller.
		/// </summary>
		public static IGridAction GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IGridAction> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so a Java object that does not
		/// implement the interface is rejected with an InvalidCastException naming its real class
		/// instead of producing a wrapper whose calls would fail inside JNI.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.providers.GridAction"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base releases the object handle; zeroing it
		/// means a repeated Dispose skips the delete instead of freeing the same global reference
		/// twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference valid only in the current JNI frame, so it is
		/// promoted to a global one for the wrapper's lifetime, and the local is deleted at once so
		/// it does not occupy the local reference table.
		/// </summary>
		public IGridActionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for Java-to-managed canDragRow calls; it is static, so one delegate serves
		/// every wrapper, and it stays null until the handler getter first runs.
		/// </summary>
		private static Delegate cb_canDragRow_I;

#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and reuses it afterwards; the cast to
		/// _JniMarshal_PPI_Z fixes the native shape as environment pointer, receiver pointer and
		/// one int, returning bool.
		/// </summary>
		private static Delegate GetCanDragRow_IHandler ()
		{
			if (cb_canDragRow_I == null)
				cb_canDragRow_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_CanDragRow_I);
			return cb_canDragRow_I;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static bool n_CanDragRow_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer because the receiver reference belongs to the JNI caller; the resolved
			// managed object computes the answer, so a managed implementation of the interface
			// decides what Java gets back.
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanDragRow (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for this instance, zero until the first CanDragRow call resolves it;
		/// later calls skip the lookup.
		/// </summary>
		IntPtr id_canDragRow_I;
		public unsafe bool CanDragRow (int p0)
		{
			if (id_canDragRow_I == IntPtr.Zero)
				id_canDragRow_I = JNIEnv.GetMethodID (class_ref, "canDragRow", "(I)Z");
			// Stack storage sized to the argument count; it lives only for this call, so there is
			// no heap allocation and nothing to free.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// JNI dispatches this call virtually on the wrapped object, so the implementing Java
			// class's method runs, and its boolean is returned unchanged.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canDragRow_I, __args);
			return __ret;
		}

		private static Delegate cb_canDropRow_II;

#pragma warning disable 0169
		private static Delegate GetCanDropRow_IIHandler ()
		{
			if (cb_canDropRow_II == null)
				cb_canDropRow_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_CanDropRow_II);
			return cb_canDropRow_II;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static bool n_CanDropRow_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanDropRow (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_canDropRow_II;
		public unsafe bool CanDropRow (int p0, int p1)
		{
			if (id_canDropRow_II == IntPtr.Zero)
				id_canDropRow_II = JNIEnv.GetMethodID (class_ref, "canDropRow", "(II)Z");
			// Array slots follow the Java parameter order: CanDropRow(2, 7) puts 2 in slot 0 and 7
			// in slot 1, and Java receives canDropRow(2, 7).
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canDropRow_II, __args);
			return __ret;
		}

		private static Delegate cb_canLoadMore;

#pragma warning disable 0169
		private static Delegate GetCanLoadMoreHandler ()
		{
			if (cb_canLoadMore == null)
				cb_canLoadMore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanLoadMore);
			return cb_canLoadMore;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static bool n_CanLoadMore (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanLoadMore ();
		}
#pragma warning restore 0169

		IntPtr id_canLoadMore;
		public unsafe bool CanLoadMore ()
		{
			if (id_canLoadMore == IntPtr.Zero)
				id_canLoadMore = JNIEnv.GetMethodID (class_ref, "canLoadMore", "()Z");
			// With no parameters, the overload without an argument array is used and nothing is
			// allocated.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canLoadMore);
			return __ret;
		}

		private static Delegate cb_canPullToRefresh;

#pragma warning disable 0169
		private static Delegate GetCanPullToRefreshHandler ()
		{
			if (cb_canPullToRefresh == null)
				cb_canPullToRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanPullToRefresh);
			return cb_canPullToRefresh;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static bool n_CanPullToRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CanPullToRefresh ();
		}
#pragma warning restore 0169

		IntPtr id_canPullToRefresh;
		public unsafe bool CanPullToRefresh ()
		{
			if (id_canPullToRefresh == IntPtr.Zero)
				id_canPullToRefresh = JNIEnv.GetMethodID (class_ref, "canPullToRefresh", "()Z");
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_canPullToRefresh);
			return __ret;
		}

		private static Delegate cb_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II;

#pragma warning disable 0169
		private static Delegate GetCellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_IIHandler ()
		{
			// _JniMarshal_PPLII_V is the shape shared by the cell tap, double tap, long press,
			// confirmed tap and selection callbacks: one object reference and two ints, no result.
			if (cb_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II == null)
				cb_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_CellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II);
			return cb_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_CellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The element arrives as a raw JNI reference and is mapped to a managed GridElement
			// without taking ownership of that reference.
			global::DevExpress.XamarinAndroid.Grid.GridElement p0 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CellDoubleTap (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II;
		public unsafe void CellDoubleTap (global::DevExpress.XamarinAndroid.Grid.GridElement p0, int p1, int p2)
		{
			if (id_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II == IntPtr.Zero)
				id_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II = JNIEnv.GetMethodID (class_ref, "cellDoubleTap", "(Lcom/devexpress/mivafen/models/GridElement;II)V");
			JValue* __args = stackalloc JValue [3];
			// A null element is sent as a zero handle, which Java receives as null; otherwise the
			// element's existing Java handle is passed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_cellDoubleTap_Lcom_devexpress_mivafen_models_GridElement_II, __args);
		}

		private static Delegate cb_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II;

#pragma warning disable 0169
		private static Delegate GetCellLongPress_Lcom_devexpress_mivafen_models_GridElement_IIHandler ()
		{
			if (cb_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II == null)
				cb_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_CellLongPress_Lcom_devexpress_mivafen_models_GridElement_II);
			return cb_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_CellLongPress_Lcom_devexpress_mivafen_models_GridElement_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.XamarinAndroid.Grid.GridElement p0 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CellLongPress (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II;
		public unsafe void CellLongPress (global::DevExpress.XamarinAndroid.Grid.GridElement p0, int p1, int p2)
		{
			if (id_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II == IntPtr.Zero)
				id_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II = JNIEnv.GetMethodID (class_ref, "cellLongPress", "(Lcom/devexpress/mivafen/models/GridElement;II)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_cellLongPress_Lcom_devexpress_mivafen_models_GridElement_II, __args);
		}

		private static Delegate cb_cellTap_Lcom_devexpress_mivafen_models_GridElement_II;

#pragma warning disable 0169
		private static Delegate GetCellTap_Lcom_devexpress_mivafen_models_GridElement_IIHandler ()
		{
			if (cb_cellTap_Lcom_devexpress_mivafen_models_GridElement_II == null)
				cb_cellTap_Lcom_devexpress_mivafen_models_GridElement_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_CellTap_Lcom_devexpress_mivafen_models_GridElement_II);
			return cb_cellTap_Lcom_devexpress_mivafen_models_GridElement_II;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_CellTap_Lcom_devexpress_mivafen_models_GridElement_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.XamarinAndroid.Grid.GridElement p0 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CellTap (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_cellTap_Lcom_devexpress_mivafen_models_GridElement_II;
		public unsafe void CellTap (global::DevExpress.XamarinAndroid.Grid.GridElement p0, int p1, int p2)
		{
			if (id_cellTap_Lcom_devexpress_mivafen_models_GridElement_II == IntPtr.Zero)
				id_cellTap_Lcom_devexpress_mivafen_models_GridElement_II = JNIEnv.GetMethodID (class_ref, "cellTap", "(Lcom/devexpress/mivafen/models/GridElement;II)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_cellTap_Lcom_devexpress_mivafen_models_GridElement_II, __args);
		}

		private static Delegate cb_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II;

#pragma warning disable 0169
		private static Delegate GetCellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_IIHandler ()
		{
			if (cb_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II == null)
				cb_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_CellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II);
			return cb_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_CellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::DevExpress.XamarinAndroid.Grid.GridElement p0 = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CellTapConfirmed (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II;
		public unsafe void CellTapConfirmed (global::DevExpress.XamarinAndroid.Grid.GridElement p0, int p1, int p2)
		{
			if (id_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II == IntPtr.Zero)
				id_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II = JNIEnv.GetMethodID (class_ref, "cellTapConfirmed", "(Lcom/devexpress/mivafen/models/GridElement;II)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_cellTapConfirmed_Lcom_devexpress_mivafen_models_GridElement_II, __args);
		}

		private static Delegate cb_closeEditor_Z;

#pragma warning disable 0169
		private static Delegate GetCloseEditor_ZHandler ()
		{
			if (cb_closeEditor_Z == null)
				cb_closeEditor_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_CloseEditor_Z);
			return cb_closeEditor_Z;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static bool n_CloseEditor_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java boolean arrives as a C# bool, and the managed result goes back to Java as
			// the method's boolean return value.
			return __this.CloseEditor (p0);
		}
#pragma warning restore 0169

		IntPtr id_closeEditor_Z;
		public unsafe bool CloseEditor (bool p0)
		{
			if (id_closeEditor_Z == IntPtr.Zero)
				id_closeEditor_Z = JNIEnv.GetMethodID (class_ref, "closeEditor", "(Z)Z");
			JValue* __args = stackalloc JValue [1];
			// The bool goes through the JValue boolean constructor, so Java receives a jboolean
			// rather than an int.
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_closeEditor_Z, __args);
			return __ret;
		}

		private static Delegate cb_dropRow_II;

#pragma warning disable 0169
		private static Delegate GetDropRow_IIHandler ()
		{
			if (cb_dropRow_II == null)
				cb_dropRow_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_DropRow_II);
			return cb_dropRow_II;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_DropRow_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DropRow (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_dropRow_II;
		public unsafe void DropRow (int p0, int p1)
		{
			if (id_dropRow_II == IntPtr.Zero)
				id_dropRow_II = JNIEnv.GetMethodID (class_ref, "dropRow", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For example, DropRow(0, 4) passes 0 and then 4 to Java dropRow in that order;
			// nothing is read back.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_dropRow_II, __args);
		}

		private static Delegate cb_loadMore;

#pragma warning disable 0169
		private static Delegate GetLoadMoreHandler ()
		{
			if (cb_loadMore == null)
				cb_loadMore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LoadMore);
			return cb_loadMore;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_LoadMore (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadMore ();
		}
#pragma warning restore 0169

		IntPtr id_loadMore;
		public unsafe void LoadMore ()
		{
			if (id_loadMore == IntPtr.Zero)
				id_loadMore = JNIEnv.GetMethodID (class_ref, "loadMore", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_loadMore);
		}

		private static Delegate cb_pullTeRefresh;

#pragma warning disable 0169
		private static Delegate GetPullTeRefreshHandler ()
		{
			if (cb_pullTeRefresh == null)
				cb_pullTeRefresh = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PullTeRefresh);
			return cb_pullTeRefresh;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_PullTeRefresh (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PullTeRefresh ();
		}
#pragma warning restore 0169

		IntPtr id_pullTeRefresh;
		public unsafe void PullTeRefresh ()
		{
			if (id_pullTeRefresh == IntPtr.Zero)
				id_pullTeRefresh = JNIEnv.GetMethodID (class_ref, "pullTeRefresh", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_pullTeRefresh);
		}

		private static Delegate cb_selectionChanged_Landroid_view_View_II;

#pragma warning disable 0169
		private static Delegate GetSelectionChanged_Landroid_view_View_IIHandler ()
		{
			if (cb_selectionChanged_Landroid_view_View_II == null)
				cb_selectionChanged_Landroid_view_View_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_V) n_SelectionChanged_Landroid_view_View_II);
			return cb_selectionChanged_Landroid_view_View_II;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private static void n_SelectionChanged_Landroid_view_View_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::DevExpress.XamarinAndroid.Grid.IGridAction __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The view arrives as a JNI reference and is mapped to a managed Android View without
			// taking ownership.
			Android.Views.View p0 = global::Java.Lang.Object.GetObject<Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SelectionChanged (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_selectionChanged_Landroid_view_View_II;
		public unsafe void SelectionChanged (Android.Views.View p0, int p1, int p2)
		{
			if (id_selectionChanged_Landroid_view_View_II == IntPtr.Zero)
				id_selectionChanged_Landroid_view_View_II = JNIEnv.GetMethodID (class_ref, "selectionChanged", "(Landroid/view/View;II)V");
			JValue* __args = stackalloc JValue [3];
			// A null view is sent as a zero handle, so Java sees null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_selectionChanged_Landroid_view_View_II, __args);
		}

	}
}
