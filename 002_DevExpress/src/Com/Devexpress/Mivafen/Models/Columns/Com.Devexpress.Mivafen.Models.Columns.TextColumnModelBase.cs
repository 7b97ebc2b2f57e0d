/*
 * Wraps an abstract Java column-model class for text columns, so .NET subclasses can build one and
 * read or change its line-break mode through JNI. Construction takes a field name and caption,
 * plus optional width, sort order, fixed style and line-break mode. The four protected
 * constructors share one shape: convert each string to a temporary Java string, pass object
 * arguments by handle, and create the Java object bound to this peer. TextColumnModelBaseInvoker
 * is the concrete type used to wrap Java instances, and it forwards the two abstract factory
 * methods to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Models.Columns {

	/// <java-name>com/devexpress/mivafen/models/columns/TextColumnModelBase</java-name>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/columns/TextColumnModelBase", DoNotGenerateAcw=true)]
	public abstract class TextColumnModelBase : global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel {

		/// <summary>
		/// Member table for this Java class; the invoker keeps its own table under the same Java
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/columns/TextColumnModelBase", typeof (TextColumnModelBase));

		/// <summary>
		/// Hides the base class's class_ref, so code in this type gets the handle for this Java
		/// class rather than for the column-model base.
		/// </summary>
		new internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only attaches to an existing Java object, as when the invoker wraps one.
		/// </summary>
		protected TextColumnModelBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TextColumnModelBase']/constructor[@name='TextColumnModelBase' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected unsafe TextColumnModelBase (string? fieldName, string? caption) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when Java already built the object and this call only activates its
			// managed peer.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Both strings become Java local references before the try; a null string becomes a
			// Java null.
			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			// The JNI signature chooses which Java constructor overload runs, so it must list
			// exactly the argument kinds placed in __args.
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// stackalloc keeps the argument block on the stack, so it needs no freeing; its
				// length must equal the parameter count in the signature.
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// Passing GetType() lets creation target the concrete managed subclass; this class
				// is abstract, so it never names itself here.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// TransferLocalRef hands the returned reference to the peer, which then owns it,
				// so it must not be deleted here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deletes both temporary strings whether or not creation threw; the Java object
				// keeps its own references to them if it stores them.
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TextColumnModelBase']/constructor[@name='TextColumnModelBase' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", "")]
		protected unsafe TextColumnModelBase (string? fieldName, string? caption, global::DevExpress.XamarinAndroid.Grid.GridLength? gridColumnWidth) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same steps as the two-string constructor, with the column width added and passed by
			// handle.
			if (Handle != IntPtr.Zero) {
				return;
			}

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// A null width reaches the Java constructor as null; no default is filled in here.
				__args [2] = new JniArgumentValue (gridColumnWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				// The width wrapper is held alive until now because only its handle, not the
				// wrapper, was placed in __args.
				GC.KeepAlive (gridColumnWidth);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TextColumnModelBase']/constructor[@name='TextColumnModelBase' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength'] and parameter[4][@type='com.devexpress.mivafen.models.ColumnSortOrder']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", "")]
		protected unsafe TextColumnModelBase (string? fieldName, string? caption, global::DevExpress.XamarinAndroid.Grid.GridLength? gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder? sortOrder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Adds the sort order after the width; the order of values in __args must follow the
			// order in the signature.
			if (Handle != IntPtr.Zero) {
				return;
			}

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V";
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue (gridColumnWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue (sortOrder == null ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (gridColumnWidth);
				GC.KeepAlive (sortOrder);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TextColumnModelBase']/constructor[@name='TextColumnModelBase' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength'] and parameter[4][@type='com.devexpress.mivafen.models.ColumnSortOrder'] and parameter[5][@type='com.devexpress.mivafen.models.FixedStyle'] and parameter[6][@type='com.devexpress.mivafen.models.LineBreakMode']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/models/LineBreakMode;)V", "")]
		protected unsafe TextColumnModelBase (string? fieldName, string? caption, global::DevExpress.XamarinAndroid.Grid.GridLength? gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder? sortOrder, global::DevExpress.XamarinAndroid.Grid.FixedStyle? fixedStyle, global::DevExpress.XamarinAndroid.Grid.LineBreakMode? lineBreakMode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The fullest overload, passing all six values; each of the four object arguments may
			// be null and is then sent as Java null.
			if (Handle != IntPtr.Zero) {
				return;
			}

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/models/LineBreakMode;)V";
			try {
				// Six slots, matching the six parameters in the signature string.
				var __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue (gridColumnWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue (sortOrder == null ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				__args [4] = new JniArgumentValue (fixedStyle == null ? IntPtr.Zero : ((global::Java.Lang.Object) fixedStyle).Handle);
				__args [5] = new JniArgumentValue (lineBreakMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineBreakMode).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (gridColumnWidth);
				GC.KeepAlive (sortOrder);
				GC.KeepAlive (fixedStyle);
				// All four object wrappers stay reachable until the Java constructor has returned.
				GC.KeepAlive (lineBreakMode);
			}
		}

		/// <summary>
		/// Handler for Java calls to getLineBreakMode on a managed subclass, created on first use.
		/// </summary>
		static Delegate? cb_getLineBreakMode;
#pragma warning disable 0169
		static Delegate GetGetLineBreakModeHandler ()
		{
			if (cb_getLineBreakMode == null)
				cb_getLineBreakMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLineBreakMode);
			return cb_getLineBreakMode;
		}

		static IntPtr n_GetLineBreakMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Models.Columns.TextColumnModelBase __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.TextColumnModelBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed value to a new local reference for Java; a null property gives
			// IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.LineBreakMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field and method names embed the setter's parameter type, which keeps them apart
		/// from the getter's handler.
		/// </summary>
		static Delegate? cb_setLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_;
#pragma warning disable 0169
		static Delegate GetSetLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_Handler ()
		{
			if (cb_setLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_ == null)
				cb_setLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_);
			return cb_setLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_;
		}

		static void n_SetLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lineBreakMode)
		{
			global::Com.Devexpress.Mivafen.Models.Columns.TextColumnModelBase __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.TextColumnModelBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference belongs to the JNI caller, hence DoNotTransfer; a Java null
			// becomes a null value before the managed setter runs.
			global::DevExpress.XamarinAndroid.Grid.LineBreakMode? lineBreakMode = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.LineBreakMode> (native_lineBreakMode, JniHandleOwnership.DoNotTransfer);
			__this.LineBreakMode = lineBreakMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors call through to Java on each use, so no managed copy of the mode is kept.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.LineBreakMode? LineBreakMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TextColumnModelBase']/method[@name='getLineBreakMode' and count(parameter)=0]"
			[Register ("getLineBreakMode", "()Lcom/devexpress/mivafen/models/LineBreakMode;", "GetGetLineBreakModeHandler")]
			get {
				const string __id = "getLineBreakMode.()Lcom/devexpress/mivafen/models/LineBreakMode;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Repeated reads may return the same wrapper, since GetObject reuses the peer
				// already registered for a Java object.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.LineBreakMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter has its own Register entry and handler, so Java calls to setLineBreakMode
			// can reach a managed override separately from the getter.
			[Register ("setLineBreakMode", "(Lcom/devexpress/mivafen/models/LineBreakMode;)V", "GetSetLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_Handler")]
			set {
				const string __id = "setLineBreakMode.(Lcom/devexpress/mivafen/models/LineBreakMode;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Only the handle is passed, so value itself is kept alive in the finally
					// block until Java has returned.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}
	}

	/// <summary>
	/// Registered under the same Java class name as TextColumnModelBase; it wraps a Java object
	/// whose declared type is this abstract class when no more specific managed type is available.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/columns/TextColumnModelBase", DoNotGenerateAcw=true)]
	internal class TextColumnModelBaseInvoker : TextColumnModelBase {

		/// <summary>
		/// Public handle constructor, so the runtime can create the invoker around an existing Java
		/// object.
		/// </summary>
		public TextColumnModelBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate table under the same Java class name but tied to the invoker type;
		/// JniPeerMembers and ThresholdType below both report it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/columns/TextColumnModelBase", typeof (TextColumnModelBaseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TextColumnModelBase']/method[@name='createEditViewProvider' and count(parameter)=0]"
		[Register ("createEditViewProvider", "()Lcom/devexpress/mivafen/providers/EditViewProvider;", "GetCreateEditViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IEditViewProvider CreateEditViewProvider ()
		{
			const string __id = "createEditViewProvider.()Lcom/devexpress/mivafen/providers/EditViewProvider;";
			// Calls the Java method with ordinary virtual dispatch, so the implementation of the
			// Java object's concrete class runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Takes over the returned local reference and wraps it as the edit-view provider
			// interface type.
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IEditViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TextColumnModelBase']/method[@name='createViewProvider' and count(parameter)=0]"
		[Register ("createViewProvider", "()Lcom/devexpress/mivafen/providers/ViewProvider;", "GetCreateViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IViewProvider CreateViewProvider ()
		{
			const string __id = "createViewProvider.()Lcom/devexpress/mivafen/providers/ViewProvider;";
			// Same pattern for the view provider: a virtual Java call, then wrapping the returned
			// reference as IViewProvider.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
