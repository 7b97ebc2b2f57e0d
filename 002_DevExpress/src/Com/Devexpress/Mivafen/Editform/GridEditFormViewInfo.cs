/*
 * Wraps a Java object that pairs a grid column model with a field caption and a read-only flag,
 * the item type the edit-form view takes as a list. The constructor hands all three values to Java
 * once. The FieldCaption, GridColumnModel and IsReadonly getters each read them back with a JNI
 * call rather than from a managed field. The static n_ methods answer Java calls when a managed
 * subclass overrides a getter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Editform {

	/// <java-name>com/devexpress/mivafen/editform/GridEditFormViewInfo</java-name>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/editform/GridEditFormViewInfo", DoNotGenerateAcw=true)]
	public class GridEditFormViewInfo : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/editform/GridEditFormViewInfo", typeof (GridEditFormViewInfo));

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

		protected GridEditFormViewInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.editform']/class[@name='GridEditFormViewInfo']/constructor[@name='GridEditFormViewInfo' and count(parameter)=3 and parameter[1][@type='com.devexpress.mivafen.models.columns.GridColumnModel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Lcom/devexpress/mivafen/models/columns/GridColumnModel;Ljava/lang/String;Z)V", "")]
		public unsafe GridEditFormViewInfo (global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel? columnModel, string? fieldCaption, bool isReadonly) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Non-zero when Java created the object first and only its managed peer is being
			// attached.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Copies the .NET string into a new Java string held as a local reference; a null
			// caption becomes a Java null.
			IntPtr native_fieldCaption = JNIEnv.NewString (fieldCaption);
			const string __id = "(Lcom/devexpress/mivafen/models/columns/GridColumnModel;Ljava/lang/String;Z)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (columnModel == null ? IntPtr.Zero : ((global::Java.Lang.Object) columnModel).Handle);
				__args [1] = new JniArgumentValue (native_fieldCaption);
				__args [2] = new JniArgumentValue (isReadonly);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is recorded between starting and finishing creation, as in the
				// edit-form view's constructor.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The Java string is deleted here even on failure. Only columnModel needs
				// KeepAlive, because the caption was already copied into that Java string.
				JNIEnv.DeleteLocalRef (native_fieldCaption);
				GC.KeepAlive (columnModel);
			}
		}

		/// <summary>
		/// Cached delegate, found through the Register attribute on the FieldCaption getter.
		/// </summary>
		static Delegate? cb_getFieldCaption;
#pragma warning disable 0169
		static Delegate GetGetFieldCaptionHandler ()
		{
			if (cb_getFieldCaption == null)
				cb_getFieldCaption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldCaption);
			return cb_getFieldCaption;
		}

		static IntPtr n_GetFieldCaption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local string reference, which JNI frees when this native method
			// returns.
			return JNIEnv.NewString (__this.FieldCaption);
		}
#pragma warning restore 0169

		public virtual unsafe string? FieldCaption {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.editform']/class[@name='GridEditFormViewInfo']/method[@name='getFieldCaption' and count(parameter)=0]"
			[Register ("getFieldCaption", "()Ljava/lang/String;", "GetGetFieldCaptionHandler")]
			get {
				const string __id = "getFieldCaption.()Ljava/lang/String;";
				// Each read is a JNI call to getFieldCaption, so the value reflects whatever the
				// Java object holds at that moment.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java string and deletes its local reference; a Java null
				// gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getGridColumnModel;
#pragma warning disable 0169
		static Delegate GetGetGridColumnModelHandler ()
		{
			if (cb_getGridColumnModel == null)
				cb_getGridColumnModel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGridColumnModel);
			return cb_getGridColumnModel;
		}

		static IntPtr n_GetGridColumnModel (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the column model's Java object, or IntPtr.Zero when
			// the property is null.
			return JNIEnv.ToLocalJniHandle (__this.GridColumnModel);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel? GridColumnModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.editform']/class[@name='GridEditFormViewInfo']/method[@name='getGridColumnModel' and count(parameter)=0]"
			[Register ("getGridColumnModel", "()Lcom/devexpress/mivafen/models/columns/GridColumnModel;", "GetGetGridColumnModelHandler")]
			get {
				const string __id = "getGridColumnModel.()Lcom/devexpress/mivafen/models/columns/GridColumnModel;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Looks up or creates the managed wrapper for the returned Java object and takes
				// over its local reference; null when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_isReadonly;
#pragma warning disable 0169
		static Delegate GetIsReadonlyHandler ()
		{
			if (cb_isReadonly == null)
				cb_isReadonly = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsReadonly);
			return cb_isReadonly;
		}

		static bool n_IsReadonly (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The bool is returned directly as the JNI boolean, with no reference to manage.
			return __this.IsReadonly;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsReadonly {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.editform']/class[@name='GridEditFormViewInfo']/method[@name='isReadonly' and count(parameter)=0]"
			[Register ("isReadonly", "()Z", "GetIsReadonlyHandler")]
			get {
				const string __id = "isReadonly.()Z";
				// The result is primitive, so unlike the two object getters no reference needs
				// converting or freeing.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

	}
}
