/*
 * Exposes a Java grid-cell appearance object to C# as a read-only interface of colors, line sizes,
 * separator width and padding, plus an invoker class that wraps a Java handle implementing it.
 * Constructing the invoker first checks the handle against the Java type, then keeps a global
 * reference to the object's runtime class. Each property getter looks up its Java method ID once
 * against that class and then calls it through JNI. The static handler and callback pairs run the
 * other way: Java calls a callback, which finds the managed object for the handle and reads the
 * matching property. Dispose releases the class reference before the base object is torn down.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Appearance
{

	/// <summary>
	/// <para>Provides information about the appearance of a data grid's cells.</para>
	/// </summary>
	/// <remarks>
	/// <para>Provides information about the appearance of a data grid's cells.</para>
	/// <para><para>Use the <c> com.devexpress.mivafen.appearance.GridAppearance#getCell </c> method to obtain the <format type="text/html"><a href="org.devexpress.xamarin/Compilation/T_Com_Devexpress_Mivafen_Appearance_GridCellContainerAppearance.html" title="Provides information about the appearance of a data grid's cells.">GridCellContainerAppearance</see></format> object that determines the appearance of the grid's cells.</para></para>
	/// </remarks>
	/// <java-name>
	/// com/devexpress/mivafen/appearance/GridCellContainerAppearance
	/// </java-name>
	[global::Android.Runtime.Register("com/devexpress/mivafen/appearance/GridCellContainerAppearance", DoNotGenerateAcw = true)]
	public partial interface IGridCellContainerAppearance : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Gets the background color of the cells.</para>
		/// </summary>
		/// <java-name>
		/// getBackgroundColor
		/// </java-name>
		[global::Android.Runtime.Register ("getBackgroundColor", "()I", "GetGetBackgroundColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int BackgroundColor {
			// Maps to the Java getter with signature ()I, so the value crosses JNI as a plain
			// 32-bit int with no conversion.
			get;
		}

		/// <summary>
		/// <para>Gets the border color of the cells.</para>
		/// </summary>
		/// <java-name>
		/// getBorderColor
		/// </java-name>
		[global::Android.Runtime.Register ("getBorderColor", "()I", "GetGetBorderColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int BorderColor {
			get;
		}

		/// <summary>
		/// <para>Gets the bottom border color of the cells.</para>
		/// </summary>
		/// <java-name>
		/// getBottomBorderColor
		/// </java-name>
		[global::Android.Runtime.Register ("getBottomBorderColor", "()I", "GetGetBottomBorderColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int BottomBorderColor {
			// Only the bottom edge has its own color here; the other edges expose no separate
			// getter in this interface.
			get;
		}

		/// <summary>
		/// <para>Gets the width of the fixed column separator.</para>
		/// </summary>
		/// <java-name>
		/// getFixedColumnSeparatorWidth
		/// </java-name>
		[global::Android.Runtime.Register ("getFixedColumnSeparatorWidth", "()I", "GetGetFixedColumnSeparatorWidthHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int FixedColumnSeparatorWidth {
			get;
		}

		/// <summary>
		/// <para>Gets the thickness of horizontal grid lines.</para>
		/// </summary>
		/// <java-name>
		/// getHorizontalLineThickness
		/// </java-name>
		[global::Android.Runtime.Register ("getHorizontalLineThickness", "()I", "GetGetHorizontalLineThicknessHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int HorizontalLineThickness {
			get;
		}

		/// <summary>
		/// <para>Gets the padding of the cells.</para>
		/// </summary>
		/// <java-name>
		/// getPadding
		/// </java-name>
		[global::Android.Runtime.Register ("getPadding", "()Landroid/graphics/Rect;", "GetGetPaddingHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		global::Android.Graphics.Rect Padding {
			// Unlike the int getters, this returns a wrapped Java Rect object rather than a value,
			// so it can be null if the Java side returns null.
			get;
		}

		/// <summary>
		/// <para>Gets the color of selected cells.</para>
		/// </summary>
		/// <java-name>
		/// getSelectionColor
		/// </java-name>
		[global::Android.Runtime.Register ("getSelectionColor", "()I", "GetGetSelectionColorHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int SelectionColor {
			get;
		}

		/// <summary>
		/// <para>Gets the thickness of vertical grid lines.</para>
		/// </summary>
		/// <java-name>
		/// getVerticalLineThickness
		/// </java-name>
		[global::Android.Runtime.Register ("getVerticalLineThickness", "()I", "GetGetVerticalLineThicknessHandler:Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int VerticalLineThickness {
			// Every member of the interface is get-only, so C# code reading appearance through it
			// cannot change the Java object.
			get;
		}
	}

	/// <summary>
	/// Wraps a Java object known only by its interface type, routing each interface member to the
	/// same-named Java method on the wrapped handle.
	/// </summary>
	[global::Android.Runtime.Register("com/devexpress/mivafen/appearance/GridCellContainerAppearance", DoNotGenerateAcw = true)]
	internal class IGridCellContainerAppearanceInvoker : global::Java.Lang.Object, global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance
	{

		/// <summary>
		/// Handle of the Java interface type itself, taken from _members; Validate uses it to test
		/// handles before any instance exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Returns the per-instance class_ref, the handle's concrete runtime class, not the static
		/// interface type from java_class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Reports the invoker type recorded in _members as the managed peer type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Global JNI reference owned by this instance; it is set in the constructor, read by every
		/// getter's method ID lookup and deleted in Dispose. It hides the base member of the same
		/// name.
		/// </summary>
		new IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers get the result typed as the interface; transfer
		/// decides who owns the handle afterwards.
		/// </summary>
		public static new global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before the base class takes the handle. The message names the
		/// handle's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle,    java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),    "com.devexpress.mivafen.appearance.GridCellContainerAppearance"));
			}
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only when it is set and then zeroes it, so a second
		/// Dispose call skips the delete. The base Dispose runs last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero) {
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);			
			}
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Order matters here: Validate, then the base constructor binds Handle, then
		/// GetObjectClass returns a local reference. That reference is promoted to a global one,
		/// because a local reference is not valid once the current native call returns, and the
		/// local copy is then freed.
		/// </summary>
		public IGridCellContainerAppearanceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate serves every instance; it starts null and is built on first
		/// request.
		/// </summary>
		static Delegate cb_getBackgroundColor;
#pragma warning disable 0169
		/// <summary>
		/// Named in the interface's Register attribute as the handler for getBackgroundColor; the
		/// runtime calls it to get the delegate it binds to the Java method.
		/// </summary>
		static Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor == null)
				cb_getBackgroundColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBackgroundColor);
			return cb_getBackgroundColor;
		}

		/// <summary>
		/// Entry point for calls coming from Java: native__this is resolved to its managed object
		/// with DoNotTransfer, so this call does not take ownership of the handle, and the object's
		/// BackgroundColor is returned.
		/// </summary>
		static int n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for this instance; IntPtr.Zero means it has not been looked up yet, so
		/// only the first read pays for GetMethodID.
		/// </summary>
		IntPtr id_getBackgroundColor;
		public int BackgroundColor {
			get {
				if (id_getBackgroundColor == IntPtr.Zero)
					id_getBackgroundColor = JNIEnv.GetMethodID (class_ref, "getBackgroundColor", "()I");
				// Calls the Java method on the wrapped object through its cached ID; any Java-side
				// failure surfaces from this call.
				return JNIEnv.CallIntMethod (Handle, id_getBackgroundColor);
			}
		}

		static Delegate cb_getBorderColor;
#pragma warning disable 0169
		static Delegate GetGetBorderColorHandler ()
		{
			if (cb_getBorderColor == null)
				cb_getBorderColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBorderColor);
			return cb_getBorderColor;
		}

		/// <summary>
		/// Same pattern as the other callbacks: resolve the managed peer without taking ownership,
		/// then read its property.
		/// </summary>
		static int n_GetBorderColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.BorderColor;
		}
#pragma warning restore 0169

		IntPtr id_getBorderColor;
		public int BorderColor {
			get {
				if (id_getBorderColor == IntPtr.Zero)
					id_getBorderColor = JNIEnv.GetMethodID (class_ref, "getBorderColor", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getBorderColor);
			}
		}

		static Delegate cb_getBottomBorderColor;
#pragma warning disable 0169
		static Delegate GetGetBottomBorderColorHandler ()
		{
			if (cb_getBottomBorderColor == null)
				cb_getBottomBorderColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBottomBorderColor);
			return cb_getBottomBorderColor;
		}

		static int n_GetBottomBorderColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.BottomBorderColor;
		}
#pragma warning restore 0169

		IntPtr id_getBottomBorderColor;
		public int BottomBorderColor {
			get {
				if (id_getBottomBorderColor == IntPtr.Zero)
					id_getBottomBorderColor = JNIEnv.GetMethodID (class_ref, "getBottomBorderColor", "()I");
				// Once the ID is cached, later reads go straight to the JNI call with no lookup.
				return JNIEnv.CallIntMethod (Handle, id_getBottomBorderColor);
			}
		}

		static Delegate cb_getFixedColumnSeparatorWidth;
#pragma warning disable 0169
		static Delegate GetGetFixedColumnSeparatorWidthHandler ()
		{
			if (cb_getFixedColumnSeparatorWidth == null)
				cb_getFixedColumnSeparatorWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFixedColumnSeparatorWidth);
			return cb_getFixedColumnSeparatorWidth;
		}

		/// <summary>
		/// Returns Java int unchanged; any units for the width are whatever the Java getter uses.
		/// </summary>
		static int n_GetFixedColumnSeparatorWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.FixedColumnSeparatorWidth;
		}
#pragma warning restore 0169

		IntPtr id_getFixedColumnSeparatorWidth;
		public int FixedColumnSeparatorWidth {
			get {
				if (id_getFixedColumnSeparatorWidth == IntPtr.Zero)
					id_getFixedColumnSeparatorWidth = JNIEnv.GetMethodID (class_ref, "getFixedColumnSeparatorWidth", "()I");
				// Looked up against class_ref, so the ID is that of the concrete class's
				// getFixedColumnSeparatorWidth method.
				return JNIEnv.CallIntMethod (Handle, id_getFixedColumnSeparatorWidth);
			}
		}

		static Delegate cb_getHorizontalLineThickness;
#pragma warning disable 0169
		static Delegate GetGetHorizontalLineThicknessHandler ()
		{
			if (cb_getHorizontalLineThickness == null)
				cb_getHorizontalLineThickness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHorizontalLineThickness);
			return cb_getHorizontalLineThickness;
		}

		static int n_GetHorizontalLineThickness (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HorizontalLineThickness;
		}
#pragma warning restore 0169

		IntPtr id_getHorizontalLineThickness;
		public int HorizontalLineThickness {
			get {
				if (id_getHorizontalLineThickness == IntPtr.Zero)
					id_getHorizontalLineThickness = JNIEnv.GetMethodID (class_ref, "getHorizontalLineThickness", "()I");
				// Each read calls into Java again; nothing is cached except the method ID, so a
				// changed Java value is seen at once.
				return JNIEnv.CallIntMethod (Handle, id_getHorizontalLineThickness);
			}
		}

		static Delegate cb_getPadding;
#pragma warning disable 0169
		/// <summary>
		/// Uses the object-returning delegate shape (_PP_L) because getPadding returns a reference,
		/// unlike the int-returning handlers.
		/// </summary>
		static Delegate GetGetPaddingHandler ()
		{
			if (cb_getPadding == null)
				cb_getPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPadding);
			return cb_getPadding;
		}

		static IntPtr n_GetPadding (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed Rect must become a JNI handle before it goes back to Java;
			// ToLocalJniHandle gives a local reference for the caller's frame.
			return JNIEnv.ToLocalJniHandle (__this.Padding);
		}
#pragma warning restore 0169

		IntPtr id_getPadding;
		public global::Android.Graphics.Rect Padding {
			get {
				if (id_getPadding == IntPtr.Zero)
					id_getPadding = JNIEnv.GetMethodID (class_ref, "getPadding", "()Landroid/graphics/Rect;");
				// TransferLocalRef hands the local reference from CallObjectMethod to the returned
				// wrapper, so this getter does not free it separately.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod  (Handle, id_getPadding), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSelectionColor;
#pragma warning disable 0169
		static Delegate GetGetSelectionColorHandler ()
		{
			if (cb_getSelectionColor == null)
				cb_getSelectionColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSelectionColor);
			return cb_getSelectionColor;
		}

		static int n_GetSelectionColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.SelectionColor;
		}
#pragma warning restore 0169

		IntPtr id_getSelectionColor;
		public int SelectionColor {
			get {
				if (id_getSelectionColor == IntPtr.Zero)
					id_getSelectionColor = JNIEnv.GetMethodID (class_ref, "getSelectionColor", "()I");
				// Selection color is read the same way as the other int getters: a cached ID, then
				// CallIntMethod on Handle.
				return JNIEnv.CallIntMethod (Handle, id_getSelectionColor);
			}
		}

		static Delegate cb_getVerticalLineThickness;
#pragma warning disable 0169
		static Delegate GetGetVerticalLineThicknessHandler ()
		{
			if (cb_getVerticalLineThickness == null)
				cb_getVerticalLineThickness = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerticalLineThickness);
			return cb_getVerticalLineThickness;
		}

		static int n_GetVerticalLineThickness (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridCellContainerAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reads VerticalLineThickness from the managed peer; Java receives it as its int
			// return value.
			return __this.VerticalLineThickness;
		}
#pragma warning restore 0169

		IntPtr id_getVerticalLineThickness;
		public int VerticalLineThickness {
			get {
				if (id_getVerticalLineThickness == IntPtr.Zero)
					id_getVerticalLineThickness = JNIEnv.GetMethodID (class_ref, "getVerticalLineThickness", "()I");
				// Calls the Java getVerticalLineThickness method on the wrapped object, using the
				// method ID cached on the first read.
				return JNIEnv.CallIntMethod (Handle, id_getVerticalLineThickness);
			}
		}

		/// <summary>
		/// Binds the Java type name to this invoker type; java_class_ref, JniPeerMembers and
		/// ThresholdType all read from this single static instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/appearance/GridCellContainerAppearance", typeof (IGridCellContainerAppearanceInvoker));
	}

}
