/*
 * Binds the concrete Java TextCellViewProvider so managed code can create one and call its three
 * cell-view methods. The parameterless constructor creates the Java object unless a handle is
 * already attached. Each override forwards its arguments over JNI to the Java implementation,
 * turning the field name into a temporary Java string and keeping reference arguments reachable
 * until the call returns. The class is sealed, and its overrides are registered with an empty
 * handler name, so no managed callback handler is named for them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='TextCellViewProvider']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/providers/TextCellViewProvider", DoNotGenerateAcw=true)]
	public sealed class TextCellViewProvider : global::DevExpress.XamarinAndroid.Grid.NativeViewProviderBase {

		/// <summary>
		/// Member table for this class, separate from the base class's, so method lookups resolve
		/// against the concrete Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/TextCellViewProvider", typeof (TextCellViewProvider));
		/// <summary>
		/// Handle of the Java class, read from the member table; 'new' hides the base member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this concrete class and its managed type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; internal, so outside code can only create instances
		/// through the public constructor.
		/// </summary>
		internal TextCellViewProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='TextCellViewProvider']/constructor[@name='TextCellViewProvider' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TextCellViewProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached after the base constructor has run, no new Java
			// object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object, binds it to this wrapper, and only then runs the
				// no-argument Java constructor, so the wrapper owns its handle while that
				// constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='TextCellViewProvider']/method[@name='requestView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("requestView", "(Landroid/content/Context;I)Landroid/view/View;", "")]
		public override unsafe global::Android.Views.View RequestView (global::Android.Content.Context context, int rowIndex)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (rowIndex);
				// Forwards to the Java requestView for the given context and row index; a null
				// context reaches Java as null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("requestView.(Landroid/content/Context;I)Landroid/view/View;", this, __args);
				// Takes over the returned local reference and wraps it as a managed View, or gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context reachable until Java has finished with its handle.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='TextCellViewProvider']/method[@name='updateAppearance' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.devexpress.mivafen.models.columns.GridColumnModel'] and parameter[3][@type='com.devexpress.mivafen.models.appearance.AppearanceBase'] and parameter[4][@type='int']]"
		[Register ("updateAppearance", "(Landroid/view/View;Lcom/devexpress/mivafen/models/columns/GridColumnModel;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;I)V", "")]
		public override unsafe void UpdateAppearance (global::Android.Views.View view, global::Com.Devexpress.Mivafen.Models.Columns.GridColumnModel columnModel, global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase customAppearance, int rowIndex)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((columnModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) columnModel).Handle);
				__args [2] = new JniArgumentValue ((customAppearance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) customAppearance).Handle);
				__args [3] = new JniArgumentValue (rowIndex);
				// Forwards the view, column model, custom appearance and row index unchanged;
				// nothing is returned.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("updateAppearance.(Landroid/view/View;Lcom/devexpress/mivafen/models/columns/GridColumnModel;Lcom/devexpress/mivafen/models/appearance/AppearanceBase;I)V", this, __args);
			} finally {
				GC.KeepAlive (view);
				GC.KeepAlive (columnModel);
				// The int rowIndex has no handle, so only the three reference arguments are kept
				// alive.
				GC.KeepAlive (customAppearance);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/class[@name='TextCellViewProvider']/method[@name='updateContent' and count(parameter)=4 and parameter[1][@type='android.view.View'] and parameter[2][@type='com.devexpress.mivafen.providers.DataProvider'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int']]"
		[Register ("updateContent", "(Landroid/view/View;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/lang/String;I)V", "")]
		public override unsafe void UpdateContent (global::Android.Views.View view, global::DevExpress.XamarinAndroid.Grid.IDataProvider dataProvider, string fieldName, int rowIndex)
		{
			// Made before the try so the finally can always delete the temporary Java string.
			var native_fieldName = JNIEnv.NewString (fieldName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((dataProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataProvider).Handle);
				__args [2] = new JniArgumentValue (native_fieldName);
				__args [3] = new JniArgumentValue (rowIndex);
				// Hands the view, the data provider, the field name and the row index to the Java
				// updateContent.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("updateContent.(Landroid/view/View;Lcom/devexpress/mivafen/providers/DataProvider;Ljava/lang/String;I)V", this, __args);
			} finally {
				// Frees the field-name string first, then keeps the view and data provider
				// reachable until this point.
				JNIEnv.DeleteLocalRef (native_fieldName);
				GC.KeepAlive (view);
				GC.KeepAlive (dataProvider);
			}
		}

	}
}
