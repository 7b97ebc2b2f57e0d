/*
 * Lets .NET code create a Java scroll-view class and call its commit and updateValidation methods
 * through JNI, and lets Java calls to those methods reach managed overrides. The constructor
 * converts every argument to a JNI value and creates the Java object bound to this peer. Outgoing
 * calls go through the shared _members table, and incoming ones arrive through the cached handler
 * delegates and the static n_ methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Editform {

	/// <java-name>com/devexpress/mivafen/editform/GridEditFormView</java-name>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/editform/GridEditFormView", DoNotGenerateAcw=true)]
	public class GridEditFormView : global::Android.Widget.ScrollView {

		/// <summary>
		/// Member table keyed by the Java class name. Each call below finds its Java method by the
		/// name and signature string it passes, so those strings must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/editform/GridEditFormView", typeof (GridEditFormView));

		new internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The invoke helpers compare the runtime type with ThresholdType. An instance of exactly
		/// this type is called virtually, while a managed subclass is called non-virtually on this
		/// class, so an override that calls base does not loop back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handed in by the runtime; no new Java object is made.
		/// </summary>
		protected GridEditFormView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.editform']/class[@name='GridEditFormView']/constructor[@name='GridEditFormView' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.devexpress.mivafen.providers.DataProvider'] and parameter[3][@type='java.util.List&lt;com.devexpress.mivafen.editform.GridEditFormViewInfo&gt;'] and parameter[4][@type='int'] and parameter[5][@type='com.devexpress.mivafen.models.appearance.AppearanceBase'] and parameter[6][@type='android.graphics.Rect']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/util/List;ILcom/devexpress/mivafen/models/appearance/AppearanceBase;Landroid/graphics/Rect;)V", "")]
		public unsafe GridEditFormView (global::Android.Content.Context? context, global::DevExpress.XamarinAndroid.Grid.IDataProvider? dataProvider, global::System.Collections.Generic.IList<global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo>? editFormViewInfos, int rowIndex, global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase? appearance, global::Android.Graphics.Rect? itemPadding) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the runtime is now
			// activating its managed peer, so a second Java object must not be made.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Copies the list into a Java list held as a local reference; the finally block
			// deletes it even if construction throws.
			IntPtr native_editFormViewInfos = global::Android.Runtime.JavaList<global::Com.Devexpress.Mivafen.Editform.GridEditFormViewInfo>.ToLocalJniHandle (editFormViewInfos);
			const string __id = "(Landroid/content/Context;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/util/List;ILcom/devexpress/mivafen/models/appearance/AppearanceBase;Landroid/graphics/Rect;)V";
			try {
				var __args = stackalloc JniArgumentValue [6];
				// A null argument is passed as IntPtr.Zero, which Java sees as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (dataProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) dataProvider).Handle);
				__args [2] = new JniArgumentValue (native_editFormViewInfos);
				__args [3] = new JniArgumentValue (rowIndex);
				__args [4] = new JniArgumentValue (appearance == null ? IntPtr.Zero : ((global::Java.Lang.Object) appearance).Handle);
				__args [5] = new JniArgumentValue (itemPadding == null ? IntPtr.Zero : ((global::Java.Lang.Object) itemPadding).Handle);
				// StartCreateInstance builds or allocates the Java object, SetHandle records this
				// peer and takes over the local reference, and FinishCreateInstance runs the
				// constructor if it was deferred. This lets callbacks from that constructor
				// already find a managed subclass's peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_editFormViewInfos);
				// Keeps each managed argument reachable until the JNI call has returned, so its
				// Java handle is not released mid-call.
				GC.KeepAlive (context);
				GC.KeepAlive (dataProvider);
				GC.KeepAlive (editFormViewInfos);
				GC.KeepAlive (appearance);
				GC.KeepAlive (itemPadding);
			}
		}

		/// <summary>
		/// Built once on first request and reused afterwards. Commit's Register attribute names
		/// GetCommitHandler, which is how the runtime finds this delegate for Java-to-managed
		/// calls.
		/// </summary>
		static Delegate? cb_commit;
#pragma warning disable 0169
		static Delegate GetCommitHandler ()
		{
			if (cb_commit == null)
				cb_commit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Commit);
			return cb_commit;
		}

		static void n_Commit (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the JNI caller still owns this reference; calling the
			// virtual Commit then runs any managed override.
			global::Com.Devexpress.Mivafen.Editform.GridEditFormView __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Editform.GridEditFormView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Commit ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.editform']/class[@name='GridEditFormView']/method[@name='commit' and count(parameter)=0]"
		[Register ("commit", "()V", "GetCommitHandler")]
		public virtual unsafe void Commit ()
		{
			const string __id = "commit.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_updateValidation;
#pragma warning disable 0169
		static Delegate GetUpdateValidationHandler ()
		{
			if (cb_updateValidation == null)
				cb_updateValidation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateValidation);
			return cb_updateValidation;
		}

		static void n_UpdateValidation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Editform.GridEditFormView __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Editform.GridEditFormView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateValidation ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.editform']/class[@name='GridEditFormView']/method[@name='updateValidation' and count(parameter)=0]"
		[Register ("updateValidation", "()V", "GetUpdateValidationHandler")]
		public virtual unsafe void UpdateValidation ()
		{
			const string __id = "updateValidation.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

	}
}
