/*
 * Exposes a Java swipe-button model to managed code. The constructor builds the Java object from a
 * location, text, image, action, appearance and view provider. Each property reads its value back
 * from Java on every access, so nothing is cached on the managed side. Each getter also has a
 * callback path: a lazily built, cached delegate wraps an n_ method that finds the managed peer
 * for a native handle and returns the managed property value as a new JNI reference, so a managed
 * override is what Java receives. The nested Location type mirrors a Java enum with the constants
 * Start and End.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace DevExpress.XamarinAndroid.Grid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/SwipeButtonModel", DoNotGenerateAcw=true)]
	public class SwipeButtonModel : global::Java.Lang.Object
	{
		/// <summary>
		/// Shared JNI member table for this class; the constructor and every getter look up their
		/// Java methods in it by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/SwipeButtonModel", typeof (SwipeButtonModel));

		/// <summary>
		/// Handle of the Java class itself, read from the member table; 'new' hides the base member
		/// of the same name.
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
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer decides
		/// whether the reference is taken over.
		/// </summary>
		protected SwipeButtonModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']/constructor[@name='SwipeButtonModel' and count(parameter)=6 and parameter[1][@type='com.devexpress.mivafen.models.SwipeButtonModel.Location'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.graphics.drawable.Drawable'] and parameter[4][@type='com.devexpress.mivafen.providers.SwipeButtonAction'] and parameter[5][@type='com.devexpress.mivafen.models.appearance.SwipeAppearance'] and parameter[6][@type='com.devexpress.mivafen.providers.SwipeButtonViewProvider']]"
		[Register (".ctor", "(Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;Ljava/lang/String;Landroid/graphics/drawable/Drawable;Lcom/devexpress/mivafen/providers/SwipeButtonAction;Lcom/devexpress/mivafen/models/appearance/SwipeAppearance;Lcom/devexpress/mivafen/providers/SwipeButtonViewProvider;)V", "")]
		public unsafe SwipeButtonModel (global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location location, string text, global::Android.Graphics.Drawables.Drawable image, global::DevExpress.XamarinAndroid.Grid.ISwipeButtonAction action, global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance appearance, global::DevExpress.XamarinAndroid.Grid.ISwipeButtonViewProvider viewProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be attached once the base constructor has run; in that case the
			// method returns so that no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Converted before the try so the finally always frees this local reference, even if
			// creation throws.
			var native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// A null managed argument becomes a zero handle, which Java receives as null; no
				// argument is checked on the managed side.
				__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				__args [1] = new JniArgumentValue (native_text);
				__args [2] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [3] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				__args [4] = new JniArgumentValue ((appearance == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appearance).Handle);
				__args [5] = new JniArgumentValue ((viewProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewProvider).Handle);
				// Two-step creation: StartCreateInstance allocates the Java object for the runtime
				// type of this instance, SetHandle binds it to this wrapper, and only then does
				// FinishCreateInstance run the six-argument Java constructor, so the wrapper
				// already owns its handle while that constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;Ljava/lang/String;Landroid/graphics/drawable/Drawable;Lcom/devexpress/mivafen/providers/SwipeButtonAction;Lcom/devexpress/mivafen/models/appearance/SwipeAppearance;Lcom/devexpress/mivafen/providers/SwipeButtonViewProvider;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;Ljava/lang/String;Landroid/graphics/drawable/Drawable;Lcom/devexpress/mivafen/providers/SwipeButtonAction;Lcom/devexpress/mivafen/models/appearance/SwipeAppearance;Lcom/devexpress/mivafen/providers/SwipeButtonViewProvider;)V", this, __args);
			} finally {
				// The text is the only local reference made here, so it is the only one deleted;
				// the other arguments are just kept reachable until both JNI calls have finished.
				JNIEnv.DeleteLocalRef (native_text);

				GC.KeepAlive (location);
				GC.KeepAlive (image);
				GC.KeepAlive (action);
				GC.KeepAlive (appearance);
				GC.KeepAlive (viewProvider);
			}
		}

		/// <summary>
		/// Cached delegate for the getAction callback; it stays null until GetGetActionHandler
		/// first builds it.
		/// </summary>
		static Delegate cb_getAction;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Action; returns the cached delegate and builds it
		/// only on the first request.
		/// </summary>
		static Delegate GetGetActionHandler ()
		{
			if (cb_getAction == null)
				cb_getAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAction);
			return cb_getAction;
		}

		/// <summary>
		/// Called from Java: resolves the managed peer without taking over the borrowed this
		/// reference, reads the virtual Action property so a managed override is used, and returns
		/// the result as a new local reference.
		/// </summary>
		static IntPtr n_GetAction (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Action);
		}
		#pragma warning restore 0169

		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.ISwipeButtonAction Action {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']/method[@name='getAction' and count(parameter)=0]"
			[Register ("getAction", "()Lcom/devexpress/mivafen/providers/SwipeButtonAction;", "GetGetActionHandler")]
			get {
				const string __id = "getAction.()Lcom/devexpress/mivafen/providers/SwipeButtonAction;";

				// Asks the Java object on every read; the argument pointer is null because
				// getAction takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject takes over the returned local reference and wraps it as the managed
				// action interface, or gives null for a null result.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ISwipeButtonAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getAppearance callback, built on first use just like
		/// cb_getAction.
		/// </summary>
		static Delegate cb_getAppearance;
		#pragma warning disable 0169
		static Delegate GetGetAppearanceHandler ()
		{
			if (cb_getAppearance == null)
				cb_getAppearance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppearance);
			return cb_getAppearance;
		}

		/// <summary>
		/// Same route as n_GetAction: borrow the peer, read the managed Appearance, and return it
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetAppearance (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Appearance);
		}
		#pragma warning restore 0169

		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance Appearance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']/method[@name='getAppearance' and count(parameter)=0]"
			[Register ("getAppearance", "()Lcom/devexpress/mivafen/models/appearance/SwipeAppearance;", "GetGetAppearanceHandler")]
			get {
				const string __id = "getAppearance.()Lcom/devexpress/mivafen/models/appearance/SwipeAppearance;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A null appearance from Java comes back as null here.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.SwipeAppearance> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getImage callback.
		/// </summary>
		static Delegate cb_getImage;
		#pragma warning disable 0169
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImage);
			return cb_getImage;
		}

		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Drawable is handed back to Java as a new local reference made from the managed
			// Image value.
			return JNIEnv.ToLocalJniHandle (__this.Image);
		}
		#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.Drawables.Drawable Image {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']/method[@name='getImage' and count(parameter)=0]"
			[Register ("getImage", "()Landroid/graphics/drawable/Drawable;", "GetGetImageHandler")]
			get {
				const string __id = "getImage.()Landroid/graphics/drawable/Drawable;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Drawable reference and releases the local reference
				// afterwards.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getText callback.
		/// </summary>
		static Delegate cb_getText;
		#pragma warning disable 0169
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText == null)
				cb_getText = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetText);
			return cb_getText;
		}

		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed string has no Java peer, so a new Java string is built from Text instead
			// of converting a peer handle.
			return JNIEnv.NewString (__this.Text);
		}
		#pragma warning restore 0169

		public virtual unsafe string Text {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']/method[@name='getText' and count(parameter)=0]"
			[Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler")]
			get {
				const string __id = "getText.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString converts the Java string into a managed string and frees the local
				// reference it was given.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getViewProvider callback.
		/// </summary>
		static Delegate cb_getViewProvider;
		#pragma warning disable 0169
		static Delegate GetGetViewProviderHandler ()
		{
			if (cb_getViewProvider == null)
				cb_getViewProvider = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetViewProvider);
			return cb_getViewProvider;
		}

		static IntPtr n_GetViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed ViewProvider value to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ViewProvider);
		}
		#pragma warning restore 0169

		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.ISwipeButtonViewProvider ViewProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']/method[@name='getViewProvider' and count(parameter)=0]"
			[Register ("getViewProvider", "()Lcom/devexpress/mivafen/providers/SwipeButtonViewProvider;", "GetGetViewProviderHandler")]
			get {
				const string __id = "getViewProvider.()Lcom/devexpress/mivafen/providers/SwipeButtonViewProvider;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ISwipeButtonViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getLocation callback.
		/// </summary>
		static Delegate cb_getLocation;
		#pragma warning disable 0169
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLocation);
			return cb_getLocation;
		}

		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Location is read through the GetLocation method rather than a property, but the
			// callback resolves the peer and converts the value in the same way.
			return JNIEnv.ToLocalJniHandle (__this.GetLocation ());
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel']/method[@name='getLocation' and count(parameter)=0]"
		[Register ("getLocation", "()Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;", "GetGetLocationHandler")]
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location GetLocation ()
		{
			const string __id = "getLocation.()Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Yields the managed Location wrapper for the Java enum constant, or null if Java
			// returned none.
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel.Location']"
		[global::Android.Runtime.Register ("com/devexpress/mivafen/models/SwipeButtonModel$Location", DoNotGenerateAcw=true)]
		public sealed class Location : global::Java.Lang.Enum {

			/// <summary>
			/// Separate member table for the nested enum; the $ in the JNI name marks a nested Java
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/SwipeButtonModel$Location", typeof (Location));

			// Metadata.xml XPath field reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel.Location']/field[@name='End']"
			[Register ("End")]
			public static global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location End {
				get {
					// Reads the static Java field anew on every access and wraps the enum constant
					// it holds.
					const string __id = "End.Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;";
			
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel.Location']/field[@name='Start']"
			[Register ("Start")]
			public static global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location Start {
				get {
					// Same lookup as End, by the field name Start.
					const string __id = "Start.Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;";
			
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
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
			/// Internal only: instances come from Java enum constants and are never built from
			/// managed code.
			/// </summary>
			internal Location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel.Location']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;", "")]
			public static unsafe global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location ValueOf (string name)
			{
				// Follows Java's Enum.valueOf: the name must match a constant exactly, so
				// ValueOf("Start") gives Start, and a name that matches none throws.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;", __args);
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the Java copy of the name whether the lookup succeeded or threw.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='SwipeButtonModel.Location']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;", "")]
			public static unsafe global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location[] Values ()
			{
				// Follows Java's values(): the constants in declaration order.
				const string __id = "values.()[Lcom/devexpress/mivafen/models/SwipeButtonModel$Location;";
				try {
				
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray converts the Java array into a managed Location[] and releases the
					// local reference.
					return (global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel.Location));
				} finally {
				}
			}

		}

	}
}
