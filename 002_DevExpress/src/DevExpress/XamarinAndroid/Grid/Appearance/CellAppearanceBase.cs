/*
 * Wraps a Java base class for cell appearances and exposes two integer setters, one for
 * fixed-column separator width and one for vertical line thickness. Each managed call packs a
 * single int into a stack argument and invokes the Java method. Each has a cached static n_
 * callback so Java can reach managed overrides. Subclasses such as CellAppearance build on this
 * through the protected handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid.Appearance {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.models.appearance']/class[@name='CellAppearanceBase']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/appearance/CellAppearanceBase", DoNotGenerateAcw=true)]
	public partial class CellAppearanceBase : global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase {
		/// <summary>
		/// Returns the handle of this Java class, hiding the parent appearance class's class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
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
		/// Wraps an existing Java reference; subclasses call it from their own handle constructors.
		/// </summary>
		protected CellAppearanceBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared per type; both setters and the constructor look up their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/appearance/CellAppearanceBase", typeof (CellAppearanceBase));

		/// <summary>
		/// Java overrides reach this method through GetSetFixedColumnSeparatorWidth_IHandler.
		/// </summary>
		[global::Android.Runtime.Register ("setFixedColumnSeparatorWidth", "(I)V", "GetSetFixedColumnSeparatorWidth_IHandler")]
		public virtual unsafe void SetFixedColumnSeparatorWidth (int fixedColumnSeparatorWidth)
		{
			const string __id = "setFixedColumnSeparatorWidth.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// An int goes straight into the JNI argument, so a width of 4 arrives in Java as 4
			// with no conversion and no reference to manage.
			__args [0] = new JniArgumentValue (fixedColumnSeparatorWidth);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Stored callback, set on the first handler request.
		/// </summary>
		static Delegate cb_setFixedColumnSeparatorWidth_I;
#pragma warning disable 0169
		static Delegate GetSetFixedColumnSeparatorWidth_IHandler ()
		{
			if (cb_setFixedColumnSeparatorWidth_I == null)
				cb_setFixedColumnSeparatorWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFixedColumnSeparatorWidth_I);
			return cb_setFixedColumnSeparatorWidth_I;
		}

		/// <summary>
		/// Java passes the width as a plain int, so only native__this needs wrapping.
		/// </summary>
		static void n_SetFixedColumnSeparatorWidth_I (IntPtr jnienv, IntPtr native__this, int fixedColumnSeparatorWidth)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed virtual, so a subclass override receives the value Java
			// sent.
			__this.SetFixedColumnSeparatorWidth (fixedColumnSeparatorWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (I)V: one int argument and no result.
		/// </summary>
		[Register ("setVerticalLineThickness", "(I)V", "GetSetVerticalLineThickness_IHandler")]
		public virtual unsafe void SetVerticalLineThickness (int verticalLineThickness)
		{
			const string __id = "setVerticalLineThickness.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (verticalLineThickness);
			// No try or finally here, because a primitive argument creates no reference that needs
			// releasing.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setVerticalLineThickness_I;
#pragma warning disable 0169
		static Delegate GetSetVerticalLineThickness_IHandler ()
		{
			if (cb_setVerticalLineThickness_I == null)
				cb_setVerticalLineThickness_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerticalLineThickness_I);
			return cb_setVerticalLineThickness_I;
		}

		/// <summary>
		/// Java's entry for setVerticalLineThickness; it forwards the int unchanged to the managed
		/// method.
		/// </summary>
		static void n_SetVerticalLineThickness_I (IntPtr jnienv, IntPtr native__this, int verticalLineThickness)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVerticalLineThickness (verticalLineThickness);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.appearance']/class[@name='CellAppearanceBase']/constructor[@name='CellAppearanceBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CellAppearanceBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already bound to this instance.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Creates the Java object, which the next line binds to this wrapper.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
