/*
 * Wraps a Java swipe appearance object, giving C# access to a content alignment object and an
 * integer width through Java getters and setters. Managed accessors call Java through the shared
 * _members table. Static n_ callbacks, built lazily from cached delegates, let Java read and write
 * the same properties through any managed override. Object values cross as JNI handles, while the
 * width crosses as a plain int.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid.Appearance {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.models.appearance']/class[@name='SwipeAppearance']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/appearance/SwipeAppearance", DoNotGenerateAcw=true)]
	public partial class SwipeAppearance : global::DevExpress.XamarinAndroid.Grid.Appearance.AppearanceBase {
		/// <summary>
		/// Returns this Java class's handle, hiding the one from the parent appearance class.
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
		/// Wraps an existing Java reference, with ownership governed by transfer.
		/// </summary>
		protected SwipeAppearance (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared per type; the property accessors and the constructor resolve their Java members
		/// through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/appearance/SwipeAppearance", typeof (SwipeAppearance));

		/// <summary>
		/// The alignment is a Java object, so it crosses as a handle and not as a number.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.ContentAlignment ContentAlignment {
			[global::Android.Runtime.Register ("getContentAlignment", "()Lcom/devexpress/mivafen/models/ContentAlignment;", "GetGetContentAlignmentHandler")]
			get {
				const string __id = "getContentAlignment.()Lcom/devexpress/mivafen/models/ContentAlignment;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the local reference that the Java getter returned and takes ownership of
				// it.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setContentAlignment", "(Lcom/devexpress/mivafen/models/ContentAlignment;)V", "GetSetContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_Handler")]
			set {
				const string __id = "setContentAlignment.(Lcom/devexpress/mivafen/models/ContentAlignment;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null maps to a zero handle, so Java receives null for the alignment.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the alignment wrapper alive until the Java setter has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached on the first request; later requests reuse the same delegate.
		/// </summary>
		static Delegate cb_getContentAlignment;
#pragma warning disable 0169
		static Delegate GetGetContentAlignmentHandler ()
		{
			if (cb_getContentAlignment == null)
				cb_getContentAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContentAlignment);
			return cb_getContentAlignment;
		}

		static IntPtr n_GetContentAlignment (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the managed property and returns the alignment to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ContentAlignment);
		}
#pragma warning restore 0169

		static Delegate cb_setContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_;
#pragma warning disable 0169
		static Delegate GetSetContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_Handler ()
		{
			if (cb_setContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ == null)
				cb_setContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_);
			return cb_setContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_;
		}

		static void n_SetContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentAlignment)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps Java's alignment argument without taking its reference, which stays owned by
			// Java for the call.
			global::DevExpress.XamarinAndroid.Grid.ContentAlignment contentAlignment = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (native_contentAlignment, JniHandleOwnership.DoNotTransfer);
			__this.ContentAlignment = contentAlignment;
		}
#pragma warning restore 0169

		/// <summary>
		/// Width crosses JNI as an int in both directions, so no wrapping or reference release is
		/// needed.
		/// </summary>
		public virtual unsafe int Width {
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()I";
				// The Java getter's int comes back unchanged; for example, 48 returns as 48.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
			set {
				const string __id = "setWidth.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is placed in one stack slot and sent unchanged to the Java setter.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getWidth.
		/// </summary>
		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Java's entry for getWidth; only native__this needs a lookup before the managed property
		/// is read.
		/// </summary>
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Any managed override of Width decides what Java receives.
			return __this.Width;
		}
#pragma warning restore 0169

		static Delegate cb_setWidth_I;
#pragma warning disable 0169
		static Delegate GetSetWidth_IHandler ()
		{
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWidth_I);
			return cb_setWidth_I;
		}

		/// <summary>
		/// Java's entry for setWidth; the int arrives as is.
		/// </summary>
		static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int width)
		{
			global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed setter, which by default calls straight back to Java's setWidth.
			__this.Width = width;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.appearance']/class[@name='SwipeAppearance']/constructor[@name='SwipeAppearance' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SwipeAppearance () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when a Java peer is already attached, so no duplicate Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The runtime type decides which Java class is instantiated, which matters when the
			// managed type is a subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

	}
}
