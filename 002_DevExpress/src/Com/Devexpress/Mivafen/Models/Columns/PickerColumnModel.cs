/*
 * Binds the sealed Java PickerColumnModel class. Its single public constructor creates and binds a
 * Java object from seven column settings, and its two provider factories call into Java. Because
 * the class is sealed, both factories are registered with an empty connector and have no handler
 * or native callback. There is therefore no managed override for Java to reach.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Models.Columns {
	/// <summary>Defines the selection (picker) column model.</summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/columns/PickerColumnModel", DoNotGenerateAcw=true)]
	public sealed class PickerColumnModel : global::Com.Devexpress.Mivafen.Models.Columns.TextColumnModelBase {
		/// <summary>
		/// This per-class JNI metadata belongs to PickerColumnModel and is kept separate from that
		/// of TextColumnModelBase.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/columns/PickerColumnModel", typeof (PickerColumnModel));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// This internal constructor binds an existing Java reference without creating a new
		/// object, and transfer decides ownership of that reference.
		/// </summary>
		internal PickerColumnModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>Creates a new instance of the <see cref="T:Com.Devexpress.Mivafen.Models.Columns.PickerColumnModel" /> class with the specified values.</summary>
		/// <param name="fieldName">A <see cref="T:System.String" /> value specifying the name of the field used as the data source for this column.</param>
		/// <param name="caption">A <see cref="T:System.String" /> value specifying a column header caption.</param>
		/// <param name="gridColumnWidth">A <see cref="T:DevExpress.XamarinAndroid.Grid.GridLength" /> object specifying a grid column’s width.</param>
		/// <param name="sortOrder">A <see cref="T:DevExpress.XamarinAndroid.Grid.ColumnSortOrder" /> enumeration value.</param>
		/// <param name="fixedStyle">A value of the <see cref="T:DevExpress.XamarinAndroid.Grid.FixedStyle" /> enumeration.</param>
		/// <param name="pickerDataProvider">A <see cref="T:DevExpress.XamarinAndroid.Grid.IPickerDataProvider" /> object used to obtain and modify picker data.</param>
		/// <param name="lineBreakMode">A <see cref="T:DevExpress.XamarinAndroid.Grid.LineBreakMode" /> enumeration value specifying whether a picker column’s text wraps if its height or width is limited.</param>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/providers/PickerDataProvider;Lcom/devexpress/mivafen/models/LineBreakMode;)V", "")]
		public unsafe PickerColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder sortOrder, global::DevExpress.XamarinAndroid.Grid.FixedStyle fixedStyle, global::DevExpress.XamarinAndroid.Grid.IPickerDataProvider pickerDataProvider, global::DevExpress.XamarinAndroid.Grid.LineBreakMode lineBreakMode) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already bound to this peer, no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			// The two strings are local references, and the finally block releases them whether or
			// not construction succeeds.
			IntPtr native_fieldName = global::Android.Runtime.JNIEnv.NewString (fieldName);
			IntPtr native_caption = global::Android.Runtime.JNIEnv.NewString (caption);
			try {
				// The seven slots follow constructor order: fieldName, caption, gridColumnWidth,
				// sortOrder, fixedStyle, pickerDataProvider, lineBreakMode. Any null object
				// argument becomes a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue (gridColumnWidth == null ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue (sortOrder == null ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				__args [4] = new JniArgumentValue (fixedStyle == null ? IntPtr.Zero : ((global::Java.Lang.Object) fixedStyle).Handle);
				// pickerDataProvider has an interface type, so it is cast to Java.Lang.Object to
				// reach its handle. A non-null implementation must derive from Java.Lang.Object
				// for the cast to succeed.
				__args [5] = new JniArgumentValue (pickerDataProvider == null ? IntPtr.Zero : ((global::Java.Lang.Object) pickerDataProvider).Handle);
				__args [6] = new JniArgumentValue (lineBreakMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) lineBreakMode).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/providers/PickerDataProvider;Lcom/devexpress/mivafen/models/LineBreakMode;)V", this.GetType (), __args);
				// Binding the handle before FinishCreateInstance runs the Java constructor lets
				// callbacks from that constructor find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/providers/PickerDataProvider;Lcom/devexpress/mivafen/models/LineBreakMode;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fieldName);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_caption);
				// Each managed wrapper passed as a handle stays reachable until the Java
				// constructor has returned.
				global::System.GC.KeepAlive (gridColumnWidth);
				global::System.GC.KeepAlive (sortOrder);
				global::System.GC.KeepAlive (fixedStyle);
				global::System.GC.KeepAlive (pickerDataProvider);
				global::System.GC.KeepAlive (lineBreakMode);
			}
		}
		[global::Android.Runtime.Register ("createEditViewProvider", "()Lcom/devexpress/mivafen/providers/EditViewProvider;", "")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IEditViewProvider CreateEditViewProvider ()
		{
			const string __id = "createEditViewProvider.()Lcom/devexpress/mivafen/providers/EditViewProvider;";

			try {
				// Abstract dispatch invokes whatever implementation the Java object's class
				// supplies, and GetObject takes over the returned local reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IEditViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("createViewProvider", "()Lcom/devexpress/mivafen/providers/ViewProvider;", "")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IViewProvider CreateViewProvider ()
		{
			const string __id = "createViewProvider.()Lcom/devexpress/mivafen/providers/ViewProvider;";

			try {
				// Uses the same dispatch and reference handling as CreateEditViewProvider, here
				// for the view provider.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
