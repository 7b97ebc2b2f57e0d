using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Appearance
{

	/// <summary>
	/// <para>Provides information about the appearance of a data grid's text.</para>
	/// </summary>
	/// <remarks>
	/// <para>Provides information about the appearance of a data grid's text.</para>
	/// <para><para>Use the <c> com.devexpress.mivafen.appearance.GridAppearance#getCell </c>, <c> com.devexpress.mivafen.appearance.GridAppearance#getDefault </c> or <c>getFooterCell</c> methods to obtain the <format type="text/html"><a href="org.devexpress.xamarin/Compilation/T_Com_Devexpress_Mivafen_Appearance_GridTextAppearance.html" title="Provides information about the appearance of a data grid&apos;s text.">GridTextAppearance</see></format>, <c> </c> <format type="text/html"><a href="org.devexpress.xamarin/Compilation/T_Com_Devexpress_Mivafen_Appearance_GridCellContainerAppearance.html" title="Provides information about the appearance of a data grid&apos;s cells.">GridCellContainerAppearance</see></format> or <format type="text/html"><a href="org.devexpress.xamarin/Compilation/T_Com_Devexpress_Mivafen_Appearance_GridTextAppearance.html" title="Provides information about the appearance of a data grid&apos;s text.">GridTextAppearance</see></format> object that determines the data grid&apos;s text.</para> <para> </para></para>
	/// </remarks>
	/// <java-name>
	/// com/devexpress/mivafen/appearance/GridTextAppearance
	/// </java-name>
	[global::Android.Runtime.Register("com/devexpress/mivafen/appearance/GridTextAppearance", DoNotGenerateAcw = true)]
	public partial interface IGridTextAppearance : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Gets the color of the affix text within the cell.</para>
		/// </summary>
		/// <returns>
		/// <para>The <see cref="T:int" /> value specifying the color of the affix text within a cell. </para>
		/// </returns>
		/// <java-name>
		/// getAffixColor
		/// </java-name>
		[global::Android.Runtime.Register ("getAffixColor", "()I", "GetGetAffixColorHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int AffixColor {
			get;
		}

		/// <summary>
		/// AffixIndent is marked obsolete because the Java method is deprecated. The binding still
		/// exists so existing callers keep compiling, with a warning.
		/// </summary>
		[global::System.Obsolete ("Deprecated in Java.")]
		[global::Android.Runtime.Register ("getAffixIndent", "()I", "GetGetAffixIndentHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int AffixIndent {
			get;
		}

		/// <summary>
		/// <para>Specifies whether affix text is drawn with strikeout characters.</para>
		/// </summary>
		/// <returns>
		/// <para><see langword="true" /> if the data grid's affix text has strikethroughs; otherwise, <see langword="false" />. </para>
		/// </returns>
		/// <java-name>
		/// getAffixIsStrikethrough
		/// </java-name>
		[global::Android.Runtime.Register ("getAffixIsStrikethrough", "()Z", "GetGetAffixIsStrikethroughHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		bool AffixIsStrikethrough {
			get;
		}

		/// <summary>
		/// <para>Specifies whether affix text is underlined.</para>
		/// </summary>
		/// <returns>
		/// <para><see langword="true" /> if text has been underlined; otherwise, <see langword="false" />.</para>
		/// </returns>
		/// <java-name>
		/// getAffixIsUnderlined
		/// </java-name>
		[global::Android.Runtime.Register ("getAffixIsUnderlined", "()Z", "GetGetAffixIsUnderlinedHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		bool AffixIsUnderlined {
			get;
		}

		/// <summary>
		/// <para>Gets the <see cref="T:float" /> value specifying the text size of the cell's affix.</para>
		/// </summary>
		/// <returns>
		/// <para>The text size of the cell's affix.</para>
		/// </returns>
		/// <java-name>
		/// getAffixTextSize
		/// </java-name>
		[global::Android.Runtime.Register ("getAffixTextSize", "()F", "GetGetAffixTextSizeHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		float AffixTextSize {
			get;
		}

		/// <summary>
		/// <para>Gets the typeface of affix text within the cell.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="T:global::Android.Graphics.Typeface" /> object that represents the typeface of the affix text.</para>
		/// </returns>
		/// <java-name>
		/// getAffixTypeface
		/// </java-name>
		[global::Android.Runtime.Register ("getAffixTypeface", "()Landroid/graphics/Typeface;", "GetGetAffixTypefaceHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		global::Android.Graphics.Typeface AffixTypeface {
			get;
		}

		/// <summary>
		/// <para>Gets a string that defines the cell text's mask.</para>
		/// </summary>
		/// <returns>
		/// <para>A string that defines the cell text's mask.</para>
		/// </returns>
		/// <java-name>
		/// getMask
		/// </java-name>
		[global::Android.Runtime.Register ("getMask", "()Ljava/lang/String;", "GetGetMaskHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		string Mask {
			get;
		}

		/// <summary>
		/// <para>Gets the placeholder character used for text input. This property is in effect only when the grid focused and text can be edited.</para>
		/// </summary>
		/// <returns>
		/// <para>The placeholder character used for text input.</para>
		/// </returns>
		/// <java-name>
		/// getMaskPlaceholderChar
		/// </java-name>
		[global::Android.Runtime.Register ("getMaskPlaceholderChar", "()C", "GetGetMaskPlaceholderCharHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		char MaskPlaceholderChar {
			get;
		}

		/// <summary>
		/// <para>Gets the prefix text to be displayed in each cell of the specified column.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="T:string" /> that specifies the prefix text to be displayed in the cell.</para>
		/// </returns>
		/// <java-name>
		/// getPrefixText
		/// </java-name>
		[global::Android.Runtime.Register ("getPrefixText", "()Ljava/lang/String;", "GetGetPrefixTextHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		string PrefixText {
			get;
		}

		/// <summary>
		/// <para>Gets the color of affix text within a selected cell.</para>
		/// </summary>
		/// <returns>
		/// <para>The <see cref="T:int" /> value specifying the color of text within a selected cell.</para>
		/// </returns>
		/// <java-name>
		/// getSelectionTextColor
		/// </java-name>
		[global::Android.Runtime.Register ("getSelectionTextColor", "()I", "GetGetSelectionTextColorHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int SelectionTextColor {
			get;
		}

		/// <summary>
		/// <para>Gets the suffix text to be displayed in each cell of the specified column.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="T:string" /> that specifies the suffix text to be displayed in the cell.</para>
		/// </returns>
		/// <java-name>
		/// getSuffixText
		/// </java-name>
		[global::Android.Runtime.Register ("getSuffixText", "()Ljava/lang/String;", "GetGetSuffixTextHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		string SuffixText {
			get;
		}

		/// <summary>
		/// <para>Gets the color of the text.</para>
		/// </summary>
		/// <returns>
		/// <para>The <see cref="T:int" /> value specifying the color of text within a cell. </para>
		/// </returns>
		/// <java-name>
		/// getTextColor
		/// </java-name>
		[global::Android.Runtime.Register ("getTextColor", "()I", "GetGetTextColorHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		int TextColor {
			get;
		}

		/// <summary>
		/// <para>Specifies whether text within a cell has a strikeout.</para>
		/// </summary>
		/// <returns>
		/// <para><see langword="true" /> if the data grid's text has strikethroughs; otherwise, <see langword="false" />. </para>
		/// </returns>
		/// <java-name>
		/// getTextIsStrikethrough
		/// </java-name>
		[global::Android.Runtime.Register ("getTextIsStrikethrough", "()Z", "GetGetTextIsStrikethroughHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		bool TextIsStrikethrough {
			get;
		}

		/// <summary>
		/// <para>Gets a value specifying whether text within a cell is underlined.</para>
		/// </summary>
		/// <returns>
		/// <para><see langword="true" /> when the text within a cell is underlined; otherwise, <see langword="false" />.</para>
		/// </returns>
		/// <java-name>
		/// getTextIsUnderlined
		/// </java-name>
		[global::Android.Runtime.Register ("getTextIsUnderlined", "()Z", "GetGetTextIsUnderlinedHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		bool TextIsUnderlined {
			get;
		}

		/// <summary>
		/// <para>Gets the text size of the cell.</para>
		/// </summary>
		/// <returns>
		/// <para>The text size of the cell.</para>
		/// </returns>
		/// <java-name>
		/// getTextSize
		/// </java-name>
		[global::Android.Runtime.Register ("getTextSize", "()F", "GetGetTextSizeHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		float TextSize {
			get;
		}

		/// <summary>
		/// <para>Gets the typeface of text within a cell.</para>
		/// </summary>
		/// <returns>
		/// <para>A <see cref="T:global::Android.Graphics.Typeface" /> that stores the typeface of text within a cell. </para>
		/// </returns>
		/// <java-name>
		/// getTypeface
		/// </java-name>
		[global::Android.Runtime.Register ("getTypeface", "()Landroid/graphics/Typeface;", "GetGetTypefaceHandler:Com.Devexpress.Mivafen.Appearance.IGridTextAppearanceInvoker, DevExpress.Xamarin.Android.Grid", AdditionalFlags=2)]
		global::Android.Graphics.Typeface Typeface {
			get;
		}
	}

	/// <summary>
	/// This wrapper is what managed code receives when Java hands over an object implementing the
	/// grid's text appearance type. It follows the same reference rules as the cell container
	/// wrapper: it validates the handle, keeps a global class reference and caches method IDs
	/// lazily.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/appearance/GridTextAppearance", DoNotGenerateAcw = true)]
	internal class IGridTextAppearanceInvoker : global::Java.Lang.Object, global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance
	{

		/// <summary>
		/// This is the static type reference used by Validate. It comes from _members and does not
		/// depend on any instance.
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

		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// This field hides the base member, so lookups in this class always go through this
		/// per-instance class reference.
		/// </summary>
		new IntPtr class_ref;

		public static new global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose Java type is not GridTextAppearance is rejected with
			// InvalidCastException before any wrapper state is created.
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle,    java_class_ref)) {
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),    "com.devexpress.mivafen.appearance.GridTextAppearance"));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted only if one is held, then zeroed. This makes
			// repeated Dispose calls harmless, and it happens before the base releases the
			// instance handle.
			if (class_ref != IntPtr.Zero) {
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);			
			}
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IGridTextAppearanceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The runtime class of the object is fetched as a local reference and promoted to a
			// global one because every getter later uses it for method lookups.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local reference is released once its global copy exists, so it does not take up
			// space in the JNI local reference table.
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getAffixColor;
#pragma warning disable 0169
		/// <summary>
		/// The handler name in the Register attribute must match this method. The delegate is built
		/// on first request and reused afterwards.
		/// </summary>
		static Delegate GetGetAffixColorHandler ()
		{
			if (cb_getAffixColor == null)
				cb_getAffixColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAffixColor);
			return cb_getAffixColor;
		}

		static int n_GetAffixColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.AffixColor;
		}
#pragma warning restore 0169

		IntPtr id_getAffixColor;
		public int AffixColor {
			get {
				// Each wrapper instance caches its own ID because the lookup uses that instance's
				// class reference.
				if (id_getAffixColor == IntPtr.Zero)
					id_getAffixColor = JNIEnv.GetMethodID (class_ref, "getAffixColor", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getAffixColor);
			}
		}

		static Delegate cb_getAffixIndent;
#pragma warning disable 0169
		/// <summary>
		/// The obsolete AffixIndent is still registered by name like the other getters, so removing
		/// or renaming this handler breaks the Java-side binding.
		/// </summary>
		static Delegate GetGetAffixIndentHandler ()
		{
			if (cb_getAffixIndent == null)
				cb_getAffixIndent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAffixIndent);
			return cb_getAffixIndent;
		}

		static int n_GetAffixIndent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.AffixIndent;
		}
#pragma warning restore 0169

		IntPtr id_getAffixIndent;
		public int AffixIndent {
			get {
				if (id_getAffixIndent == IntPtr.Zero)
					id_getAffixIndent = JNIEnv.GetMethodID (class_ref, "getAffixIndent", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getAffixIndent);
			}
		}

		static Delegate cb_getAffixIsStrikethrough;
#pragma warning disable 0169
		static Delegate GetGetAffixIsStrikethroughHandler ()
		{
			if (cb_getAffixIsStrikethrough == null)
				cb_getAffixIsStrikethrough = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAffixIsStrikethrough);
			return cb_getAffixIsStrikethrough;
		}

		/// <summary>
		/// native__this is borrowed from the Java caller. DoNotTransfer makes sure the temporary
		/// wrapper never deletes it.
		/// </summary>
		static bool n_GetAffixIsStrikethrough (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.AffixIsStrikethrough;
		}
#pragma warning restore 0169

		IntPtr id_getAffixIsStrikethrough;
		public bool AffixIsStrikethrough {
			get {
				if (id_getAffixIsStrikethrough == IntPtr.Zero)
					id_getAffixIsStrikethrough = JNIEnv.GetMethodID (class_ref, "getAffixIsStrikethrough", "()Z");
				// The signature "()Z" reads a Java boolean, which is marshalled to a C# bool.
				return JNIEnv.CallBooleanMethod (Handle, id_getAffixIsStrikethrough);
			}
		}

		static Delegate cb_getAffixIsUnderlined;
#pragma warning disable 0169
		static Delegate GetGetAffixIsUnderlinedHandler ()
		{
			if (cb_getAffixIsUnderlined == null)
				cb_getAffixIsUnderlined = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAffixIsUnderlined);
			return cb_getAffixIsUnderlined;
		}

		static bool n_GetAffixIsUnderlined (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.AffixIsUnderlined;
		}
#pragma warning restore 0169

		IntPtr id_getAffixIsUnderlined;
		public bool AffixIsUnderlined {
			get {
				if (id_getAffixIsUnderlined == IntPtr.Zero)
					id_getAffixIsUnderlined = JNIEnv.GetMethodID (class_ref, "getAffixIsUnderlined", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getAffixIsUnderlined);
			}
		}

		static Delegate cb_getAffixTextSize;
#pragma warning disable 0169
		static Delegate GetGetAffixTextSizeHandler ()
		{
			if (cb_getAffixTextSize == null)
				cb_getAffixTextSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetAffixTextSize);
			return cb_getAffixTextSize;
		}

		static float n_GetAffixTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.AffixTextSize;
		}
#pragma warning restore 0169

		IntPtr id_getAffixTextSize;
		public float AffixTextSize {
			get {
				if (id_getAffixTextSize == IntPtr.Zero)
					id_getAffixTextSize = JNIEnv.GetMethodID (class_ref, "getAffixTextSize", "()F");
				// The signature "()F" returns a Java float, which maps directly to a C# float. The
				// text size keeps the unit the Java side uses.
				return JNIEnv.CallFloatMethod (Handle, id_getAffixTextSize);
			}
		}

		static Delegate cb_getAffixTypeface;
#pragma warning disable 0169
		static Delegate GetGetAffixTypefaceHandler ()
		{
			if (cb_getAffixTypeface == null)
				cb_getAffixTypeface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAffixTypeface);
			return cb_getAffixTypeface;
		}

		static IntPtr n_GetAffixTypeface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed Typeface is returned to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.AffixTypeface);
		}
#pragma warning restore 0169

		IntPtr id_getAffixTypeface;
		public global::Android.Graphics.Typeface AffixTypeface {
			get {
				if (id_getAffixTypeface == IntPtr.Zero)
					id_getAffixTypeface = JNIEnv.GetMethodID (class_ref, "getAffixTypeface", "()Landroid/graphics/Typeface;");
				// The local reference from CallObjectMethod is handed to the Typeface wrapper
				// through TransferLocalRef. Deleting it here as well would free the reference
				// twice.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallObjectMethod  (Handle, id_getAffixTypeface), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMask;
#pragma warning disable 0169
		static Delegate GetGetMaskHandler ()
		{
			if (cb_getMask == null)
				cb_getMask = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMask);
			return cb_getMask;
		}

		static IntPtr n_GetMask (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString builds a new Java string from the managed Mask value, and that string is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.Mask);
		}
#pragma warning restore 0169

		IntPtr id_getMask;
		public string Mask {
			get {
				if (id_getMask == IntPtr.Zero)
					id_getMask = JNIEnv.GetMethodID (class_ref, "getMask", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string. With TransferLocalRef it
				// also takes over the local reference, so no separate delete is needed.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMask), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMaskPlaceholderChar;
#pragma warning disable 0169
		static Delegate GetGetMaskPlaceholderCharHandler ()
		{
			if (cb_getMaskPlaceholderChar == null)
				cb_getMaskPlaceholderChar = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_GetMaskPlaceholderChar);
			return cb_getMaskPlaceholderChar;
		}

		static char n_GetMaskPlaceholderChar (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MaskPlaceholderChar;
		}
#pragma warning restore 0169

		IntPtr id_getMaskPlaceholderChar;
		public char MaskPlaceholderChar {
			get {
				if (id_getMaskPlaceholderChar == IntPtr.Zero)
					id_getMaskPlaceholderChar = JNIEnv.GetMethodID (class_ref, "getMaskPlaceholderChar", "()C");
				// The signature "()C" returns a 16-bit Java char, which maps directly to a C# char
				// with no conversion.
				return JNIEnv.CallCharMethod (Handle, id_getMaskPlaceholderChar);
			}
		}

		static Delegate cb_getPrefixText;
#pragma warning disable 0169
		static Delegate GetGetPrefixTextHandler ()
		{
			if (cb_getPrefixText == null)
				cb_getPrefixText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrefixText);
			return cb_getPrefixText;
		}

		static IntPtr n_GetPrefixText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The prefix text is returned to Java as a new Java string, created the same way as
			// for Mask.
			return JNIEnv.NewString (__this.PrefixText);
		}
#pragma warning restore 0169

		IntPtr id_getPrefixText;
		public string PrefixText {
			get {
				if (id_getPrefixText == IntPtr.Zero)
					id_getPrefixText = JNIEnv.GetMethodID (class_ref, "getPrefixText", "()Ljava/lang/String;");
				// The prefix text is copied into a managed string, and the local reference is
				// released through the transfer flag.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPrefixText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSelectionTextColor;
#pragma warning disable 0169
		static Delegate GetGetSelectionTextColorHandler ()
		{
			if (cb_getSelectionTextColor == null)
				cb_getSelectionTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSelectionTextColor);
			return cb_getSelectionTextColor;
		}

		static int n_GetSelectionTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.SelectionTextColor;
		}
#pragma warning restore 0169

		IntPtr id_getSelectionTextColor;
		public int SelectionTextColor {
			get {
				if (id_getSelectionTextColor == IntPtr.Zero)
					id_getSelectionTextColor = JNIEnv.GetMethodID (class_ref, "getSelectionTextColor", "()I");
				// The selected-cell text color comes back as a packed color int through the "()I"
				// signature.
				return JNIEnv.CallIntMethod (Handle, id_getSelectionTextColor);
			}
		}

		static Delegate cb_getSuffixText;
#pragma warning disable 0169
		static Delegate GetGetSuffixTextHandler ()
		{
			if (cb_getSuffixText == null)
				cb_getSuffixText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSuffixText);
			return cb_getSuffixText;
		}

		static IntPtr n_GetSuffixText (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SuffixText);
		}
#pragma warning restore 0169

		IntPtr id_getSuffixText;
		public string SuffixText {
			get {
				if (id_getSuffixText == IntPtr.Zero)
					id_getSuffixText = JNIEnv.GetMethodID (class_ref, "getSuffixText", "()Ljava/lang/String;");
				// The suffix text is read the same way as the prefix. Its local reference is
				// consumed by GetString.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSuffixText), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTextColor;
#pragma warning disable 0169
		static Delegate GetGetTextColorHandler ()
		{
			if (cb_getTextColor == null)
				cb_getTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextColor);
			return cb_getTextColor;
		}

		static int n_GetTextColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TextColor;
		}
#pragma warning restore 0169

		IntPtr id_getTextColor;
		public int TextColor {
			get {
				if (id_getTextColor == IntPtr.Zero)
					id_getTextColor = JNIEnv.GetMethodID (class_ref, "getTextColor", "()I");
				// The plain text color uses the same int color format as AffixColor and
				// SelectionTextColor.
				return JNIEnv.CallIntMethod (Handle, id_getTextColor);
			}
		}

		static Delegate cb_getTextIsStrikethrough;
#pragma warning disable 0169
		static Delegate GetGetTextIsStrikethroughHandler ()
		{
			if (cb_getTextIsStrikethrough == null)
				cb_getTextIsStrikethrough = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetTextIsStrikethrough);
			return cb_getTextIsStrikethrough;
		}

		static bool n_GetTextIsStrikethrough (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TextIsStrikethrough;
		}
#pragma warning restore 0169

		IntPtr id_getTextIsStrikethrough;
		public bool TextIsStrikethrough {
			get {
				if (id_getTextIsStrikethrough == IntPtr.Zero)
					id_getTextIsStrikethrough = JNIEnv.GetMethodID (class_ref, "getTextIsStrikethrough", "()Z");
				// The strikethrough flag for cell text is kept separate from AffixIsStrikethrough.
				// Each has its own Java getter and its own cached ID.
				return JNIEnv.CallBooleanMethod (Handle, id_getTextIsStrikethrough);
			}
		}

		static Delegate cb_getTextIsUnderlined;
#pragma warning disable 0169
		static Delegate GetGetTextIsUnderlinedHandler ()
		{
			if (cb_getTextIsUnderlined == null)
				cb_getTextIsUnderlined = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetTextIsUnderlined);
			return cb_getTextIsUnderlined;
		}

		static bool n_GetTextIsUnderlined (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TextIsUnderlined;
		}
#pragma warning restore 0169

		IntPtr id_getTextIsUnderlined;
		public bool TextIsUnderlined {
			get {
				if (id_getTextIsUnderlined == IntPtr.Zero)
					id_getTextIsUnderlined = JNIEnv.GetMethodID (class_ref, "getTextIsUnderlined", "()Z");
				// The underline flag for cell text is read independently of AffixIsUnderlined.
				return JNIEnv.CallBooleanMethod (Handle, id_getTextIsUnderlined);
			}
		}

		static Delegate cb_getTextSize;
#pragma warning disable 0169
		static Delegate GetGetTextSizeHandler ()
		{
			if (cb_getTextSize == null)
				cb_getTextSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetTextSize);
			return cb_getTextSize;
		}

		static float n_GetTextSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TextSize;
		}
#pragma warning restore 0169

		IntPtr id_getTextSize;
		public float TextSize {
			get {
				if (id_getTextSize == IntPtr.Zero)
					id_getTextSize = JNIEnv.GetMethodID (class_ref, "getTextSize", "()F");
				// The cell text size is read as a float, the same way as AffixTextSize, but
				// through its own method ID.
				return JNIEnv.CallFloatMethod (Handle, id_getTextSize);
			}
		}

		static Delegate cb_getTypeface;
#pragma warning disable 0169
		static Delegate GetGetTypefaceHandler ()
		{
			if (cb_getTypeface == null)
				cb_getTypeface = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTypeface);
			return cb_getTypeface;
		}

		static IntPtr n_GetTypeface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Appearance.IGridTextAppearance> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Typeface);
		}
#pragma warning restore 0169

		IntPtr id_getTypeface;
		public global::Android.Graphics.Typeface Typeface {
			get {
				if (id_getTypeface == IntPtr.Zero)
					id_getTypeface = JNIEnv.GetMethodID (class_ref, "getTypeface", "()Landroid/graphics/Typeface;");
				// The local reference for the cell Typeface is transferred to its wrapper, the
				// same way as for AffixTypeface.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (JNIEnv.CallObjectMethod  (Handle, id_getTypeface), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java type name here must stay identical to the Register attributes for this pair of
		/// types.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/appearance/GridTextAppearance", typeof (IGridTextAppearanceInvoker));
	}

}
