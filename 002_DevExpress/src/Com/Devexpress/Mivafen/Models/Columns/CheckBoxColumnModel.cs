/*
 * Exposes a Java grid column class to C# as a managed peer, and every call crosses the JNI
 * boundary through the shared _members table. Managed code builds the Java object through one of
 * four constructors and reaches its two view-provider factories through CreateViewProvider and
 * CreateEditViewProvider. Java code reaches those same factories, including any managed override,
 * through the static n_ entry points. The runtime obtains those entry points from the
 * Get...Handler methods named in each Register attribute. Every crossing turns arguments into JNI
 * handles and wraps each returned handle as a managed object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using DevExpress.XamarinAndroid.Grid;

namespace Com.Devexpress.Mivafen.Models.Columns {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='CheckBoxColumnModel']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/columns/CheckBoxColumnModel", DoNotGenerateAcw=true)]
	public partial class CheckBoxColumnModel : global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel {
		/// <summary>
		/// Hides the base class_ref, so code here gets the JNI class handle of this Java class and
		/// not that of the parent column class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base peer machinery resolves members through this table, so returning the static
		/// _members ties every call on this instance to this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type that this
		/// wrapper binds, for use by the base Java.Lang.Object machinery.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a wrapper is made for a Java object that already exists; transfer tells the
		/// base whether this wrapper takes over the given reference or leaves it with its owner.
		/// </summary>
		protected CheckBoxColumnModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type and shared by all instances; each method and constructor lookup is
		/// resolved against this Java class path, so the path must name the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/columns/CheckBoxColumnModel", typeof (CheckBoxColumnModel));

		/// <summary>
		/// The Register attribute lets Java reach this member: the runtime asks
		/// GetCreateEditViewProviderHandler for the native callback behind createEditViewProvider.
		/// </summary>
		[global::Android.Runtime.Register ("createEditViewProvider", "()Lcom/devexpress/mivafen/providers/EditViewProvider;", "GetCreateEditViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IEditViewProvider CreateEditViewProvider ()
		{
			// The id is the Java method name, a dot, then the JNI signature: an empty argument
			// list and an EditViewProvider return type.
			const string __id = "createEditViewProvider.()Lcom/devexpress/mivafen/providers/EditViewProvider;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the local reference to the returned wrapper, which then owns
			// it and releases it.
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IEditViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached callback delegate, created on the first request and reused after that.
		/// </summary>
		static Delegate cb_createEditViewProvider;
#pragma warning disable 0169
		static Delegate GetCreateEditViewProviderHandler ()
		{
			// Built lazily on the first request; later requests return the stored delegate.
			if (cb_createEditViewProvider == null)
				cb_createEditViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateEditViewProvider);
			return cb_createEditViewProvider;
		}

		/// <summary>
		/// Entry point for Java: native__this is the Java object being called, and the result must
		/// be a JNI reference that Java can read.
		/// </summary>
		static IntPtr n_CreateEditViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this; the lookup only finds or makes
			// the managed wrapper for it.
			global::Com.Devexpress.Mivafen.Models.Columns.CheckBoxColumnModel __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.CheckBoxColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed virtual, so a subclass override answers Java;
			// ToLocalJniHandle turns the result into a new local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (__this.CreateEditViewProvider ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern as the edit provider above, here for the provider returned by
		/// createViewProvider.
		/// </summary>
		[global::Android.Runtime.Register ("createViewProvider", "()Lcom/devexpress/mivafen/providers/ViewProvider;", "GetCreateViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IViewProvider CreateViewProvider ()
		{
			const string __id = "createViewProvider.()Lcom/devexpress/mivafen/providers/ViewProvider;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_createViewProvider;
#pragma warning disable 0169
		static Delegate GetCreateViewProviderHandler ()
		{
			if (cb_createViewProvider == null)
				cb_createViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateViewProvider);
			return cb_createViewProvider;
		}

		/// <summary>
		/// Called from Java for createViewProvider; the managed result comes back to Java as a
		/// fresh local reference.
		/// </summary>
		static IntPtr n_CreateViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Models.Columns.CheckBoxColumnModel __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.CheckBoxColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateViewProvider ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='CheckBoxColumnModel']/constructor[@name='CheckBoxColumnModel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe CheckBoxColumnModel (string fieldName, string caption) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound to this instance, stop here so a second Java object
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Both Java strings are made before the try, so the finally releases their local
			// references whether construction succeeds or throws.
			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
				// Two stack slots in JNI signature order: field name at index 0, caption at index
				// 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// Passing the runtime type lets a managed subclass be built as its own Java class
				// and not as this one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The handle is bound between the start and finish steps, so this wrapper already
				// owns the new Java reference when FinishCreateInstance completes construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Frees only these local string references; any reference the Java object kept to
				// the strings is unaffected.
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='CheckBoxColumnModel']/constructor[@name='CheckBoxColumnModel' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='GridLength']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", "")]
		public unsafe CheckBoxColumnModel (string filedName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same steps as the two-string constructor with a width added; filedName is passed
			// first, in the field name slot.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_filedName = JNIEnv.NewString (filedName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_filedName);
				__args [1] = new JniArgumentValue (native_caption);
				// A null width becomes a zero handle, so Java receives null; otherwise the
				// wrapper's existing handle is passed and no new reference is made.
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_filedName);
				JNIEnv.DeleteLocalRef (native_caption);
				// Keeps the width wrapper reachable until the Java call returns, so garbage
				// collection cannot release its handle while Java is still using it.
				GC.KeepAlive (gridColumnWidth);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='CheckBoxColumnModel']/constructor[@name='CheckBoxColumnModel' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='GridLength'] and parameter[4][@type='ColumnSortOrder']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", "")]
		public unsafe CheckBoxColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder sortOrder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V";
				// Four slots, indices 0 to 3, one for each entry in the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				// Sort order follows the same null-to-zero rule as the width.
				__args [3] = new JniArgumentValue ((sortOrder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (gridColumnWidth);
				GC.KeepAlive (sortOrder);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='CheckBoxColumnModel']/constructor[@name='CheckBoxColumnModel' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='GridLength'] and parameter[4][@type='ColumnSortOrder'] and parameter[5][@type='FixedStyle']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V", "")]
		public unsafe CheckBoxColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder sortOrder, global::DevExpress.XamarinAndroid.Grid.FixedStyle fixedStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V";
				// Five slots: for example, a null fixedStyle still fills index 4 with a zero
				// handle, so the argument count matches the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue ((sortOrder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				__args [4] = new JniArgumentValue ((fixedStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fixedStyle).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The strings are deleted here, but the three object arguments are only kept
				// alive, because this constructor created no references for them.
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (gridColumnWidth);
				GC.KeepAlive (sortOrder);
				GC.KeepAlive (fixedStyle);
			}
		}

	}
}
