/*
 * Binds the Java ImageColumnModel class to a managed type. The public constructors create and bind
 * a new Java object, and the two provider factory methods call into Java. Each factory has a
 * static handler and a native callback that the runtime can register when a managed subclass
 * overrides it, so calls from Java reach the override. Objects that come from the Java side are
 * bound through the protected handle constructor instead. The constructors pass managed wrappers
 * to Java as raw handles and keep them alive until the Java call completes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Models.Columns {
	/// <summary>Defines the image column model</summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/columns/ImageColumnModel", DoNotGenerateAcw=true)]
	public class ImageColumnModel : global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel {
		/// <summary>
		/// Holds per-class JNI metadata (the Java class, method lookups and constructor lookups)
		/// that the members below use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/columns/ImageColumnModel", typeof (ImageColumnModel));

		/// <summary>
		/// This is the handle of the Java ImageColumnModel class itself, not of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this binding
		/// declares. The runtime compares them with an instance's actual type when it chooses
		/// between virtual and non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This activation constructor binds an existing Java reference without creating a new
		/// object, and transfer decides whether this instance owns that reference.
		/// </summary>
		protected ImageColumnModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>Creates a new instance of the <see cref="T:Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel" /> class with the specified values.</summary>
		/// <param name="fieldName">A <see cref="T:System.String" /> value specifying the name of the field used as the data source for this column.</param>
		/// <param name="caption">A <see cref="T:System.String" /> value specifying a column header caption.</param>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe ImageColumnModel (string fieldName, string caption) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java object exists first and this managed peer
			// is being bound to it. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// Both strings become JNI local references that must be freed, and the finally block
			// deletes them even if the Java constructor throws.
			IntPtr native_fieldName = global::Android.Runtime.JNIEnv.NewString (fieldName);
			IntPtr native_caption = global::Android.Runtime.JNIEnv.NewString (caption);
			try {
				// For example, ImageColumnModel("Photo", "Image") fills these two slots and
				// matches the Java constructor taking two strings.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// StartCreateInstance allocates the Java object for this.GetType(), so a managed
				// subclass gets its own Java counterpart instead of a plain ImageColumnModel.
				// SetHandle binds the object before FinishCreateInstance runs the Java
				// constructor, so callbacks made during that constructor can find this managed
				// peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fieldName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
			}
		}
		/// <summary>Creates a new instance of the <see cref="T:Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel" /> class with the specified values.</summary>
		/// <param name="fieldName">A <see cref="T:System.String" /> value specifying the name of the field used as the data source for this column.</param>
		/// <param name="caption">A <see cref="T:System.String" /> value specifying a column header caption.</param>
		/// <param name="gridColumnWidth">A <see cref="T:DevExpress.XamarinAndroid.Grid.GridLength" /> object specifying a grid column’s width.</param>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", "")]
		public unsafe ImageColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the same sequence as the two-argument constructor, with a third slot for the
			// column width.
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_fieldName = global::Android.Runtime.JNIEnv.NewString (fieldName);
			IntPtr native_caption = global::Android.Runtime.JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// A null gridColumnWidth is passed to Java as a null reference instead of being
				// dereferenced.
				__args [2] = new JniArgumentValue (gridColumnWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fieldName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				// KeepAlive keeps the managed width wrapper reachable until the Java constructor
				// has used its handle, so the wrapper cannot be collected and its reference
				// released mid-call.
				global::System.GC.KeepAlive (gridColumnWidth);
			}
		}
		/// <summary>Creates a new instance of the <see cref="T:Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel" /> class with the specified values.</summary>
		/// <param name="fieldName">A <see cref="T:System.String" /> value specifying the name of the field used as the data source for this column.</param>
		/// <param name="caption">A <see cref="T:System.String" /> value specifying a column header caption.</param>
		/// <param name="gridColumnWidth">A <see cref="T:DevExpress.XamarinAndroid.Grid.GridLength" /> object specifying a grid column’s width.</param>
		/// <param name="sortOrder">A <see cref="T:DevExpress.XamarinAndroid.Grid.ColumnSortOrder" /> enumeration value.</param>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", "")]
		public unsafe ImageColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder sortOrder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips object creation when a handle is already bound, as the other constructors do.
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_fieldName = global::Android.Runtime.JNIEnv.NewString (fieldName);
			IntPtr native_caption = global::Android.Runtime.JNIEnv.NewString (caption);
			try {
				// There are four slots: the strings at 0 and 1, the width at 2 and the sortOrder
				// at 3. Each object argument may be null, in which case it becomes a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue (gridColumnWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue (sortOrder == null ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fieldName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				global::System.GC.KeepAlive (gridColumnWidth);
				// Every wrapper whose handle went into the argument array is kept alive, not just
				// the first one.
				global::System.GC.KeepAlive (sortOrder);
			}
		}
		/// <summary>Creates a new instance of the <see cref="T:Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel" /> class with the specified values.</summary>
		/// <param name="fieldName">A <see cref="T:System.String" /> value specifying the name of the field used as the data source for this column.</param>
		/// <param name="caption">A <see cref="T:System.String" /> value specifying a column header caption.</param>
		/// <param name="gridColumnWidth">A <see cref="T:DevExpress.XamarinAndroid.Grid.GridLength" /> object specifying a grid column’s width.</param>
		/// <param name="sortOrder">A <see cref="T:DevExpress.XamarinAndroid.Grid.ColumnSortOrder" /> enumeration value.</param>
		/// <param name="fixedStyle">A <see cref="T:DevExpress.XamarinAndroid.Grid.FixedStyle" /> enumeration value.</param>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V", "")]
		public unsafe ImageColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder sortOrder, global::DevExpress.XamarinAndroid.Grid.FixedStyle fixedStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This five-argument form adds fixedStyle in slot 4.
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_fieldName = global::Android.Runtime.JNIEnv.NewString (fieldName);
			IntPtr native_caption = global::Android.Runtime.JNIEnv.NewString (caption);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue (gridColumnWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue (sortOrder == null ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				__args [4] = new JniArgumentValue (fixedStyle == null ? IntPtr.Zero : ((global::Java.Lang.Object) fixedStyle).Handle);
				// The signature string must match the Java constructor exactly, and be the same in
				// the Register attribute, in StartCreateInstance and in FinishCreateInstance, or
				// the constructor lookup fails.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fieldName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				global::System.GC.KeepAlive (gridColumnWidth);
				global::System.GC.KeepAlive (sortOrder);
				global::System.GC.KeepAlive (fixedStyle);
			}
		}
#pragma warning disable 0169

		/// <summary>
		/// The runtime calls this through the connector name in the Register attribute when a
		/// managed subclass overrides CreateEditViewProvider. The delegate is created on the first
		/// request and cached in cb_createEditViewProvider.
		/// </summary>
		static Delegate GetCreateEditViewProviderHandler ()
		{
			if (cb_createEditViewProvider == null)
				cb_createEditViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateEditViewProvider);
			return cb_createEditViewProvider;
		}

		static IntPtr n_CreateEditViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			// This entry point handles calls from Java. It finds the managed peer without taking
			// ownership of the caller's reference, calls the managed override, and returns the
			// result as a new local reference for Java.
			global::Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateEditViewProvider ());
		}
		static Delegate cb_createEditViewProvider;
#pragma warning restore 0169

		/// <summary>
		/// Because this is registered with a connector, a managed override replaces the Java method
		/// for calls that come from Java.
		/// </summary>
		[global::Android.Runtime.Register ("createEditViewProvider", "()Lcom/devexpress/mivafen/providers/EditViewProvider;", "GetCreateEditViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IEditViewProvider CreateEditViewProvider ()
		{
			const string __id = "createEditViewProvider.()Lcom/devexpress/mivafen/providers/EditViewProvider;";

			try {
				// With virtual invocation, an instance whose type is exactly ImageColumnModel
				// dispatches normally. For a managed subclass, the Java implementation is called
				// non-virtually, so an override that calls base does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes ownership of the returned local reference and returns the
				// managed edit provider for it.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IEditViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Uses the same lazy creation and caching as the edit-provider handler, here for
		/// CreateViewProvider.
		/// </summary>
		static Delegate GetCreateViewProviderHandler ()
		{
			if (cb_createViewProvider == null)
				cb_createViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateViewProvider);
			return cb_createViewProvider;
		}

		static IntPtr n_CreateViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the peer without taking ownership, because the reference belongs to the
			// calling JNI frame.
			global::Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.ImageColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateViewProvider ());
		}
		static Delegate cb_createViewProvider;
#pragma warning restore 0169

		[global::Android.Runtime.Register ("createViewProvider", "()Lcom/devexpress/mivafen/providers/ViewProvider;", "GetCreateViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IViewProvider CreateViewProvider ()
		{
			const string __id = "createViewProvider.()Lcom/devexpress/mivafen/providers/ViewProvider;";

			try {
				// Uses the same virtual-versus-non-virtual choice as CreateEditViewProvider, so a
				// managed override that calls base reaches the Java implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
