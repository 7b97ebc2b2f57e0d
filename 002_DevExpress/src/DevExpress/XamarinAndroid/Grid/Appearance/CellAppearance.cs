/*
 * Wraps a Java cell appearance object so C# code can read and write two padding rectangles, one
 * for images and one for switches, through JNI calls on the shared _members table. Each property
 * accessor forwards to the matching Java getter or setter. Matching static n_ callbacks let Java
 * code reach these properties, including managed overrides, through delegates that are created
 * lazily and cached. The parameterless constructor creates the Java object unless a peer is
 * already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid.Appearance {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.models.appearance']/class[@name='CellAppearance']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/appearance/CellAppearance", DoNotGenerateAcw=true)]
	public partial class CellAppearance : global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearanceBase {
		/// <summary>
		/// Hides the base class_ref, so this assembly gets the handle of this Java class and not
		/// the parent appearance class.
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
		/// Wraps an existing Java reference; transfer decides whether this wrapper becomes the
		/// owner of that reference.
		/// </summary>
		protected CellAppearance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One shared lookup table per type; every getter, setter and constructor call below is
		/// resolved against this Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/appearance/CellAppearance", typeof (CellAppearance));

		public virtual unsafe global::Android.Graphics.Rect ImagePadding {
			// Java reaches this getter through the GetGetImagePaddingHandler callback named here.
			[global::Android.Runtime.Register ("getImagePadding", "()Landroid/graphics/Rect;", "GetGetImagePaddingHandler")]
			get {
				const string __id = "getImagePadding.()Landroid/graphics/Rect;";
				// Runs the Java getter and returns a local reference to an android.graphics.Rect.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of that local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setImagePadding", "(Landroid/graphics/Rect;)V", "GetSetImagePadding_Landroid_graphics_Rect_Handler")]
			set {
				const string __id = "setImagePadding.(Landroid/graphics/Rect;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Rect is sent as a zero handle, so the Java setter receives null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the Rect wrapper until the Java call returns, so its handle stays
					// valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getImagePadding;
#pragma warning disable 0169
		static Delegate GetGetImagePaddingHandler ()
		{
			// The delegate is made on the first request, then reused.
			if (cb_getImagePadding == null)
				cb_getImagePadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImagePadding);
			return cb_getImagePadding;
		}

		static IntPtr n_GetImagePadding (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of native__this, so the lookup does not take over the
			// reference.
			global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the managed property, so an override answers Java; the Rect goes back
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ImagePadding);
		}
#pragma warning restore 0169

		static Delegate cb_setImagePadding_Landroid_graphics_Rect_;
#pragma warning disable 0169
		static Delegate GetSetImagePadding_Landroid_graphics_Rect_Handler ()
		{
			if (cb_setImagePadding_Landroid_graphics_Rect_ == null)
				cb_setImagePadding_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetImagePadding_Landroid_graphics_Rect_);
			return cb_setImagePadding_Landroid_graphics_Rect_;
		}

		static void n_SetImagePadding_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imagePadding)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Rect is wrapped without taking ownership, because Java owns
			// native_imagePadding for the duration of the call.
			global::Android.Graphics.Rect imagePadding = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_imagePadding, JniHandleOwnership.DoNotTransfer);
			// Assigning the property runs the managed setter, which may itself call back into the
			// Java setter.
			__this.ImagePadding = imagePadding;
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.Rect SwitchPadding {
			[global::Android.Runtime.Register ("getSwitchPadding", "()Landroid/graphics/Rect;", "GetGetSwitchPaddingHandler")]
			get {
				const string __id = "getSwitchPadding.()Landroid/graphics/Rect;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same ownership rule as ImagePadding: the returned wrapper owns the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSwitchPadding", "(Landroid/graphics/Rect;)V", "GetSetSwitchPadding_Landroid_graphics_Rect_Handler")]
			set {
				const string __id = "setSwitchPadding.(Landroid/graphics/Rect;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null becomes a zero handle, which Java reads as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getSwitchPadding;
#pragma warning disable 0169
		static Delegate GetGetSwitchPaddingHandler ()
		{
			if (cb_getSwitchPadding == null)
				cb_getSwitchPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSwitchPadding);
			return cb_getSwitchPadding;
		}

		/// <summary>
		/// Java's entry for getSwitchPadding; it reads the managed property and returns a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetSwitchPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SwitchPadding);
		}
#pragma warning restore 0169

		static Delegate cb_setSwitchPadding_Landroid_graphics_Rect_;
#pragma warning disable 0169
		static Delegate GetSetSwitchPadding_Landroid_graphics_Rect_Handler ()
		{
			if (cb_setSwitchPadding_Landroid_graphics_Rect_ == null)
				cb_setSwitchPadding_Landroid_graphics_Rect_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSwitchPadding_Landroid_graphics_Rect_);
			return cb_setSwitchPadding_Landroid_graphics_Rect_;
		}

		static void n_SetSwitchPadding_Landroid_graphics_Rect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_switchPadding)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Rect sent by Java without taking its reference, then hands it to the
			// managed setter.
			global::Android.Graphics.Rect switchPadding = global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (native_switchPadding, JniHandleOwnership.DoNotTransfer);
			__this.SwitchPadding = switchPadding;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.appearance']/class[@name='CellAppearance']/constructor[@name='CellAppearance' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CellAppearance () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached Java peer means the object already exists, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// No arguments are needed for a ()V constructor; the runtime type picks the Java class
			// to instantiate.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
