/*
 * Exposes a Java view class to C# as an Android ViewGroup, so managed code can create it, call its
 * grid operations and override them. Each managed call packs its arguments into a stack array of
 * JniArgumentValue and passes it to the shared _members table, which finds the Java method by name
 * and JNI signature. Calls from Java come back through pairs of members: a lazily cached delegate
 * and a static n_ method. The n_ method finds the managed peer for the incoming handle and calls
 * the matching virtual member, so a subclass override runs. Reference arguments are kept alive
 * until Java has used their handles, and array arguments are copied in both directions around each
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']"
	[global::Android.Runtime.Register ("com/devexpress/mivafen/GridControl", DoNotGenerateAcw=true)]
	public class GridControl : global::Android.Views.ViewGroup {
		/// <summary>
		/// Binds the Java class name to this managed type and caches the JNI class and method IDs.
		/// Every constructor, property and method below reaches Java only through this table. The
		/// class string must match the Java class exactly, or the first lookup fails at run time
		/// instead of at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/GridControl", typeof (GridControl));

		/// <summary>
		/// Raw JNI class handle for the bound Java class, read from the same peer type that
		/// _members holds, for internal code that needs a jclass value rather than the member
		/// table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared table, so base Java.Lang.Object code finds members against this Java
		/// class rather than the ViewGroup binding.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The threshold class and type mark where this binding sits in the hierarchy. Handle-based
		/// invocation compares the instance type against them to choose between a virtual and a
		/// non-virtual Java call for derived managed types.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Same managed type that _members was created with, so both threshold values always
		/// describe one class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime when a Java object already exists and only needs a managed wrapper.
		/// No Java object is created here. transfer says whether the wrapper takes over the passed
		/// reference or only copies it.
		/// </summary>
		protected GridControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/constructor[@name='GridControl' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe GridControl (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and is bound to this peer,
			// for example when construction began on the Java side. Creating a second object would
			// leave it orphaned, so the constructor returns at once.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The try block exists so that the finally can keep the argument wrapper alive even if
			// Java creation throws.
			try {
				// One slot for the single constructor argument. It lives on this stack frame and
				// is only valid until the constructor returns, which is why the constructor is
				// unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java receives as null. The
				// wrapper adds no null check, so whether null is accepted is up to the Java
				// constructor.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// For an exact GridControl this creates the Java object in one step. For a managed
				// subclass, this.GetType() selects the subclass's Java class, and the object is
				// only allocated here; its constructor runs later in FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", this.GetType (), __args);
				// TransferLocalRef lets this wrapper take over the local reference returned by
				// creation. The handle is set before FinishCreateInstance so that any callback the
				// Java constructor makes into an overridden member already finds this managed
				// peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments when creation
				// was split into two steps. For an exact GridControl there is nothing left to do.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context wrapper reachable until JNI has finished with its handle.
				// Without this, the GC could collect the wrapper after its handle was read and
				// before the Java constructor used it.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/constructor[@name='GridControl' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe GridControl (global::Android.Content.Context context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the one-argument constructor: if a Java object is already
			// bound, no second one is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Two slots in Java parameter order: context first, then the attribute set.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// attrs is nullable in the signature. A null value becomes a zero handle, so Java
				// sees a view created without XML attributes.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// The JNI signature string must match the Register attribute above exactly. Start
				// and Finish must use the same string, or the split creation for subclasses would
				// look up different constructors.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both reference arguments are kept alive past the Java call, because only their
				// handles were placed in the argument slots.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/constructor[@name='GridControl' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe GridControl (global::Android.Content.Context context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the other public constructors, an existing handle means the Java side already
			// built the object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// defStyleAttr is copied by value into the slot, so unlike context and attrs it
				// needs no KeepAlive in the finally block.
				__args [2] = new JniArgumentValue (defStyleAttr);
				// Creation follows the same Start, SetHandle, Finish order as the shorter
				// constructors, only with the three-argument signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Cached callback delegate for getFocusedRowIndex. It stays null until the handler method
		/// below is first called, and the same delegate is then reused.
		/// </summary>
		static Delegate? cb_getFocusedRowIndex;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the name in the getter's Register attribute when
		/// it registers native methods for a managed subclass. The delegate it returns routes Java
		/// calls to n_GetFocusedRowIndex.
		/// </summary>
		static Delegate GetGetFocusedRowIndexHandler ()
		{
			// Builds the wrapper delegate on first use only. JNINativeWrapper wraps the target so
			// that a managed exception is dealt with at the JNI boundary rather than unwinding
			// through Java frames.
			if (cb_getFocusedRowIndex == null)
				cb_getFocusedRowIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFocusedRowIndex);
			return cb_getFocusedRowIndex;
		}

		/// <summary>
		/// Entry point from Java. native__this is the Java object the call was made on.
		/// DoNotTransfer means the lookup only borrows that handle, which stays owned by the JNI
		/// call.
		/// </summary>
		static int n_GetFocusedRowIndex (IntPtr jnienv, IntPtr native__this)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so a subclass override supplies the value Java receives.
			// This method never calls Java itself.
			return __this.FocusedRowIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for setFocusedRowIndex. It is separate from the getter's
		/// because Java sees two independent methods.
		/// </summary>
		static Delegate? cb_setFocusedRowIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Named by the setter's Register attribute. It is used only when a managed subclass must
		/// receive Java calls to setFocusedRowIndex.
		/// </summary>
		static Delegate GetSetFocusedRowIndex_IHandler ()
		{
			if (cb_setFocusedRowIndex_I == null)
				cb_setFocusedRowIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFocusedRowIndex_I);
			return cb_setFocusedRowIndex_I;
		}

		/// <summary>
		/// The Java int arrives unchanged and is written through the virtual setter, so a subclass
		/// override of FocusedRowIndex sees writes made from Java.
		/// </summary>
		static void n_SetFocusedRowIndex_I (IntPtr jnienv, IntPtr native__this, int focusedRowIndex)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FocusedRowIndex = focusedRowIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// One property over the Java pair getFocusedRowIndex and setFocusedRowIndex. Each accessor
		/// carries its own Register attribute so that each Java method maps to one accessor.
		/// </summary>
		public virtual unsafe int FocusedRowIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='getFocusedRowIndex' and count(parameter)=0]"
			[Register ("getFocusedRowIndex", "()I", "GetGetFocusedRowIndexHandler")]
			get {
				// Calls Java virtually when this object is exactly a GridControl and non-virtually
				// otherwise. A subclass override that calls base therefore reaches the Java code
				// instead of looping back through n_GetFocusedRowIndex. null means no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getFocusedRowIndex.()I", this, null);
				return __rm;
			}
			[Register ("setFocusedRowIndex", "(I)V", "GetSetFocusedRowIndex_IHandler")]
			set {
				// The new value is copied into the only slot. No range check is done in C#, so a
				// value such as -1 reaches Java unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The setter returns nothing from Java. Reading FocusedRowIndex afterwards makes a
				// new Java call and returns whatever Java now reports.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFocusedRowIndex.(I)V", this, __args);
			}
		}


		/// <summary>
		/// Cached delegate for isInplace. There is no matching setter field because only the Java
		/// getter is bound.
		/// </summary>
		static Delegate? cb_isInplace;
#pragma warning disable 0169
		static Delegate GetIsInplaceHandler ()
		{
			if (cb_isInplace == null)
				cb_isInplace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInplace);
			return cb_isInplace;
		}

		/// <summary>
		/// Java's boolean result comes back through the virtual IsInplace getter, so an override
		/// decides the answer when Java asks.
		/// </summary>
		static bool n_IsInplace (IntPtr jnienv, IntPtr native__this)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInplace;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only property. Only isInplace()Z is bound, so assigning it is a compile error
		/// rather than a Java call.
		/// </summary>
		public virtual unsafe bool IsInplace {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='isInplace' and count(parameter)=0]"
			[Register ("isInplace", "()Z", "GetIsInplaceHandler")]
			get {
				// Boolean counterpart of the int call used for FocusedRowIndex, with the same rule
				// for choosing a virtual or non-virtual call.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isInplace.()Z", this, null);
				return __rm;
			}
		}


		/// <summary>
		/// Cached delegate for closeInplaceEditor(boolean). The suffix encodes the Z parameter, so
		/// an overload with another signature would need its own field.
		/// </summary>
		static Delegate? cb_closeInplaceEditor_Z;
#pragma warning disable 0169
		static Delegate GetCloseInplaceEditor_ZHandler ()
		{
			if (cb_closeInplaceEditor_Z == null)
				cb_closeInplaceEditor_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_Z) n_CloseInplaceEditor_Z);
			return cb_closeInplaceEditor_Z;
		}

		/// <summary>
		/// applyChanges arrives as a JNI boolean and is passed straight to the virtual method,
		/// whose result goes back to Java as the method's return value.
		/// </summary>
		static bool n_CloseInplaceEditor_Z (IntPtr jnienv, IntPtr native__this, bool applyChanges)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CloseInplaceEditor (applyChanges);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='closeInplaceEditor' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("closeInplaceEditor", "(Z)Z", "GetCloseInplaceEditor_ZHandler")]
		public virtual unsafe bool CloseInplaceEditor (bool applyChanges)
		{
			// One slot holding applyChanges; the JniArgumentValue bool constructor stores it as a
			// JNI boolean.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (applyChanges);
			// The result is Java's own return value, passed back without change. This wrapper
			// gives no meaning of its own to true or false.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("closeInplaceEditor.(Z)Z", this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for notifyItemMoved(int, int, Runnable). The field name spells out the
		/// full parameter list because the callback is bound to that exact signature.
		/// </summary>
		static Delegate? cb_notifyItemMoved_IILjava_lang_Runnable_;
#pragma warning disable 0169
		static Delegate GetNotifyItemMoved_IILjava_lang_Runnable_Handler ()
		{
			if (cb_notifyItemMoved_IILjava_lang_Runnable_ == null)
				cb_notifyItemMoved_IILjava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_NotifyItemMoved_IILjava_lang_Runnable_);
			return cb_notifyItemMoved_IILjava_lang_Runnable_;
		}

		/// <summary>
		/// Both indexes arrive unchanged. The runnable handle is turned into a managed IRunnable,
		/// which is null when Java passed null, before the virtual method is called.
		/// </summary>
		static void n_NotifyItemMoved_IILjava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, int fromVisibleIndex, int toVisibleIndex, IntPtr native_onAnimationFinished)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable? onAnimationFinished = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_onAnimationFinished, JniHandleOwnership.DoNotTransfer);
			__this.NotifyItemMoved (fromVisibleIndex, toVisibleIndex, onAnimationFinished);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='notifyItemMoved' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Runnable']]"
		[Register ("notifyItemMoved", "(IILjava/lang/Runnable;)V", "GetNotifyItemMoved_IILjava_lang_Runnable_Handler")]
		public virtual unsafe void NotifyItemMoved (int fromVisibleIndex, int toVisibleIndex, global::Java.Lang.IRunnable? onAnimationFinished)
		{
			// The finally block keeps the runnable wrapper alive until Java has taken its handle,
			// even if the call throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Indexes go to Java in parameter order with no checks. Moving the row at visible
				// index 5 to index 2 sends exactly 5 and 2, and any range rule is enforced only on
				// the Java side.
				__args [0] = new JniArgumentValue (fromVisibleIndex);
				__args [1] = new JniArgumentValue (toVisibleIndex);
				// The runnable must be a Java.Lang.Object at run time, because the cast that reads
				// its handle throws InvalidCastException otherwise. Null is sent as a zero handle.
				__args [2] = new JniArgumentValue ((onAnimationFinished == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onAnimationFinished).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("notifyItemMoved.(IILjava/lang/Runnable;)V", this, __args);
			} finally {
				GC.KeepAlive (onAnimationFinished);
			}
		}

		/// <summary>
		/// Cached delegate for onLayout(boolean, int, int, int, int), which Java calls during the
		/// view system's layout pass.
		/// </summary>
		static Delegate? cb_onLayout_ZIIII;
#pragma warning disable 0169
		static Delegate GetOnLayout_ZIIIIHandler ()
		{
			if (cb_onLayout_ZIIII == null)
				cb_onLayout_ZIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZIIII_V) n_OnLayout_ZIIII);
			return cb_onLayout_ZIIII;
		}

		/// <summary>
		/// Layout is started by the Android view system rather than by managed code. This callback
		/// is how a managed override of OnLayout receives the call and its four edge coordinates.
		/// </summary>
		static void n_OnLayout_ZIIII (IntPtr jnienv, IntPtr native__this, bool changed, int l, int t, int r, int b)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLayout (changed, l, t, r, b);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='onLayout' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onLayout", "(ZIIII)V", "GetOnLayout_ZIIIIHandler")]
		protected override unsafe void OnLayout (bool changed, int l, int t, int r, int b)
		{
			// Five slots in Java parameter order: changed, then left, top, right and bottom. For
			// example, a view 1080 wide and 600 high placed at its parent's origin receives 0, 0,
			// 1080 and 600.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (changed);
			__args [1] = new JniArgumentValue (l);
			__args [2] = new JniArgumentValue (t);
			__args [3] = new JniArgumentValue (r);
			__args [4] = new JniArgumentValue (b);
			// Overrides ViewGroup.OnLayout by calling the Java class's onLayout. A managed
			// subclass that overrides OnLayout and calls base therefore runs the Java layout code.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onLayout.(ZIIII)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for openInplaceEditor(int, int), which returns a boolean.
		/// </summary>
		static Delegate? cb_openInplaceEditor_II;
#pragma warning disable 0169
		static Delegate GetOpenInplaceEditor_IIHandler ()
		{
			if (cb_openInplaceEditor_II == null)
				cb_openInplaceEditor_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_OpenInplaceEditor_II);
			return cb_openInplaceEditor_II;
		}

		/// <summary>
		/// The row visible index comes first and the column index second, matching the (II)Z
		/// signature. The virtual method's bool goes back to Java as the result.
		/// </summary>
		static bool n_OpenInplaceEditor_II (IntPtr jnienv, IntPtr native__this, int rowVisibleIndex, int columnIndex)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OpenInplaceEditor (rowVisibleIndex, columnIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='openInplaceEditor' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("openInplaceEditor", "(II)Z", "GetOpenInplaceEditor_IIHandler")]
		public virtual unsafe bool OpenInplaceEditor (int rowVisibleIndex, int columnIndex)
		{
			// Both arguments are plain ints in the same order as Java's parameters. Swapping them
			// would still compile and silently address another cell.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (rowVisibleIndex);
			__args [1] = new JniArgumentValue (columnIndex);
			// Returns Java's boolean unchanged. No managed state is updated here; IsInplace asks
			// Java again when read.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("openInplaceEditor.(II)Z", this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for populateTotalSummary(), a no-argument void method.
		/// </summary>
		static Delegate? cb_populateTotalSummary;
#pragma warning disable 0169
		static Delegate GetPopulateTotalSummaryHandler ()
		{
			if (cb_populateTotalSummary == null)
				cb_populateTotalSummary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_PopulateTotalSummary);
			return cb_populateTotalSummary;
		}

		/// <summary>
		/// With no arguments to convert, the callback only resolves the peer and calls the virtual
		/// method.
		/// </summary>
		static void n_PopulateTotalSummary (IntPtr jnienv, IntPtr native__this)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PopulateTotalSummary ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='populateTotalSummary' and count(parameter)=0]"
		[Register ("populateTotalSummary", "()V", "GetPopulateTotalSummaryHandler")]
		public virtual unsafe void PopulateTotalSummary ()
		{
			// null stands for an empty argument list, so no stack slots are allocated for this
			// call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("populateTotalSummary.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for scrollToColumn(int).
		/// </summary>
		static Delegate? cb_scrollToColumn_I;
#pragma warning disable 0169
		static Delegate GetScrollToColumn_IHandler ()
		{
			if (cb_scrollToColumn_I == null)
				cb_scrollToColumn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ScrollToColumn_I);
			return cb_scrollToColumn_I;
		}

		/// <summary>
		/// columnIndex is passed to the virtual method exactly as Java sent it.
		/// </summary>
		static void n_ScrollToColumn_I (IntPtr jnienv, IntPtr native__this, int columnIndex)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScrollToColumn (columnIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='scrollToColumn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("scrollToColumn", "(I)V", "GetScrollToColumn_IHandler")]
		public virtual unsafe void ScrollToColumn (int columnIndex)
		{
			// A single int slot. The index is not checked here, so an out-of-range value is
			// handled by Java, which decides whether it is ignored or throws.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (columnIndex);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("scrollToColumn.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for scrollToRow(int), separate from the column callback even though both
		/// use the same int-to-void delegate shape.
		/// </summary>
		static Delegate? cb_scrollToRow_I;
#pragma warning disable 0169
		static Delegate GetScrollToRow_IHandler ()
		{
			if (cb_scrollToRow_I == null)
				cb_scrollToRow_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_ScrollToRow_I);
			return cb_scrollToRow_I;
		}

		/// <summary>
		/// rowIndex goes straight to the virtual ScrollToRow, so an override receives
		/// Java-initiated scrolls as well.
		/// </summary>
		static void n_ScrollToRow_I (IntPtr jnienv, IntPtr native__this, int rowIndex)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScrollToRow (rowIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='scrollToRow' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("scrollToRow", "(I)V", "GetScrollToRow_IHandler")]
		public virtual unsafe void ScrollToRow (int rowIndex)
		{
			// Same one-int marshaling as ScrollToColumn; only the Java method name and signature
			// string differ.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rowIndex);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("scrollToRow.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setCascadeTreeCreationEnabled(boolean).
		/// </summary>
		static Delegate? cb_setCascadeTreeCreationEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetCascadeTreeCreationEnabled_ZHandler ()
		{
			if (cb_setCascadeTreeCreationEnabled_Z == null)
				cb_setCascadeTreeCreationEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCascadeTreeCreationEnabled_Z);
			return cb_setCascadeTreeCreationEnabled_Z;
		}

		/// <summary>
		/// The JNI boolean is passed to the virtual setter as a C# bool.
		/// </summary>
		static void n_SetCascadeTreeCreationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCascadeTreeCreationEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setCascadeTreeCreationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCascadeTreeCreationEnabled", "(Z)V", "GetSetCascadeTreeCreationEnabled_ZHandler")]
		public virtual unsafe void SetCascadeTreeCreationEnabled (bool enabled)
		{
			// The flag is sent to Java and not stored in C#, so this wrapper keeps no managed copy
			// of the setting.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCascadeTreeCreationEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setCascadeUpdateEnabled(boolean).
		/// </summary>
		static Delegate? cb_setCascadeUpdateEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetCascadeUpdateEnabled_ZHandler ()
		{
			if (cb_setCascadeUpdateEnabled_Z == null)
				cb_setCascadeUpdateEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCascadeUpdateEnabled_Z);
			return cb_setCascadeUpdateEnabled_Z;
		}

		/// <summary>
		/// Forwards the Java flag to the virtual method so that an override can intercept it.
		/// </summary>
		static void n_SetCascadeUpdateEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCascadeUpdateEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setCascadeUpdateEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setCascadeUpdateEnabled", "(Z)V", "GetSetCascadeUpdateEnabled_ZHandler")]
		public virtual unsafe void SetCascadeUpdateEnabled (bool enabled)
		{
			// Writes the flag into one slot and calls Java, with the same virtual or non-virtual
			// rule as every other call here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCascadeUpdateEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setFilterIconColor(int).
		/// </summary>
		static Delegate? cb_setFilterIconColor_I;
#pragma warning disable 0169
		static Delegate GetSetFilterIconColor_IHandler ()
		{
			if (cb_setFilterIconColor_I == null)
				cb_setFilterIconColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFilterIconColor_I);
			return cb_setFilterIconColor_I;
		}

		/// <summary>
		/// The colour arrives as a signed 32-bit int and is passed on unchanged.
		/// </summary>
		static void n_SetFilterIconColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFilterIconColor (color);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setFilterIconColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFilterIconColor", "(I)V", "GetSetFilterIconColor_IHandler")]
		public virtual unsafe void SetFilterIconColor (int color)
		{
			// The value is sent as a signed int. A 32-bit pattern with the high bit set, such as
			// 0xFF000000, must be passed as unchecked((int)0xFF000000), which is -16777216.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFilterIconColor.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setFilterRowHeight(int).
		/// </summary>
		static Delegate? cb_setFilterRowHeight_I;
#pragma warning disable 0169
		static Delegate GetSetFilterRowHeight_IHandler ()
		{
			if (cb_setFilterRowHeight_I == null)
				cb_setFilterRowHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFilterRowHeight_I);
			return cb_setFilterRowHeight_I;
		}

		/// <summary>
		/// height is forwarded as received, with no unit conversion in managed code.
		/// </summary>
		static void n_SetFilterRowHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFilterRowHeight (height);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setFilterRowHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setFilterRowHeight", "(I)V", "GetSetFilterRowHeight_IHandler")]
		public virtual unsafe void SetFilterRowHeight (int height)
		{
			// The int reaches Java unchanged. Any conversion between units, such as from
			// density-independent values to pixels, must be done by the caller before this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (height);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFilterRowHeight.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setFilterRowVisible(boolean).
		/// </summary>
		static Delegate? cb_setFilterRowVisible_Z;
#pragma warning disable 0169
		static Delegate GetSetFilterRowVisible_ZHandler ()
		{
			if (cb_setFilterRowVisible_Z == null)
				cb_setFilterRowVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFilterRowVisible_Z);
			return cb_setFilterRowVisible_Z;
		}

		/// <summary>
		/// Forwards visibility changes that start in Java to the virtual managed method.
		/// </summary>
		static void n_SetFilterRowVisible_Z (IntPtr jnienv, IntPtr native__this, bool visible)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFilterRowVisible (visible);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setFilterRowVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFilterRowVisible", "(Z)V", "GetSetFilterRowVisible_ZHandler")]
		public virtual unsafe void SetFilterRowVisible (bool visible)
		{
			// Only the bool is sent; nothing in C# records whether the filter row is visible.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (visible);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setFilterRowVisible.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setGridAction, whose parameter is a Java interface type.
		/// </summary>
		static Delegate? cb_setGridAction_Lcom_devexpress_mivafen_providers_GridAction_;
#pragma warning disable 0169
		static Delegate GetSetGridAction_Lcom_devexpress_mivafen_providers_GridAction_Handler ()
		{
			if (cb_setGridAction_Lcom_devexpress_mivafen_providers_GridAction_ == null)
				cb_setGridAction_Lcom_devexpress_mivafen_providers_GridAction_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGridAction_Lcom_devexpress_mivafen_providers_GridAction_);
			return cb_setGridAction_Lcom_devexpress_mivafen_providers_GridAction_;
		}

		/// <summary>
		/// The callback receives a raw handle for the action object, which is converted before use.
		/// </summary>
		static void n_SetGridAction_Lcom_devexpress_mivafen_providers_GridAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gridAction)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java handle to the IGridAction interface, giving null for a zero
			// handle, before the virtual method is called.
			global::DevExpress.XamarinAndroid.Grid.IGridAction? gridAction = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IGridAction> (native_gridAction, JniHandleOwnership.DoNotTransfer);
			__this.SetGridAction (gridAction);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setGridAction' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.providers.GridAction']]"
		[Register ("setGridAction", "(Lcom/devexpress/mivafen/providers/GridAction;)V", "GetSetGridAction_Lcom_devexpress_mivafen_providers_GridAction_Handler")]
		public virtual unsafe void SetGridAction (global::DevExpress.XamarinAndroid.Grid.IGridAction? gridAction)
		{
			// try and finally keep the action object reachable until Java has taken its handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The action must derive from Java.Lang.Object, because the cast that reads its
				// handle throws InvalidCastException for any other implementation. Null becomes a
				// zero handle.
				__args [0] = new JniArgumentValue ((gridAction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridAction).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGridAction.(Lcom/devexpress/mivafen/providers/GridAction;)V", this, __args);
			} finally {
				GC.KeepAlive (gridAction);
			}
		}

		/// <summary>
		/// Cached delegate for setGridControlModel. The same model type is also the parameter of
		/// updateColumnsLayout further down.
		/// </summary>
		static Delegate? cb_setGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_;
#pragma warning disable 0169
		static Delegate GetSetGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_Handler ()
		{
			if (cb_setGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_ == null)
				cb_setGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_);
			return cb_setGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_;
		}

		/// <summary>
		/// Converts the incoming model handle to the managed GridControlModel wrapper before the
		/// virtual setter runs.
		/// </summary>
		static void n_SetGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gridControlModel)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer borrows the handle, so the local reference stays with the JNI call and
			// the wrapper does not take it over.
			global::DevExpress.XamarinAndroid.Grid.GridControlModel? gridControlModel = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridControlModel> (native_gridControlModel, JniHandleOwnership.DoNotTransfer);
			__this.SetGridControlModel (gridControlModel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setGridControlModel' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.GridControlModel']]"
		[Register ("setGridControlModel", "(Lcom/devexpress/mivafen/models/GridControlModel;)V", "GetSetGridControlModel_Lcom_devexpress_mivafen_models_GridControlModel_Handler")]
		public virtual unsafe void SetGridControlModel (global::DevExpress.XamarinAndroid.Grid.GridControlModel? gridControlModel)
		{
			// Only the model's handle is passed. The managed wrapper is kept alive in the finally
			// block so that the handle stays valid during the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null model is sent as Java null; any handling of null is left to the Java
				// method.
				__args [0] = new JniArgumentValue ((gridControlModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridControlModel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGridControlModel.(Lcom/devexpress/mivafen/models/GridControlModel;)V", this, __args);
			} finally {
				GC.KeepAlive (gridControlModel);
			}
		}

		/// <summary>
		/// Cached delegate for setHorizontalVirtualizationEnabled(boolean).
		/// </summary>
		static Delegate? cb_setHorizontalVirtualizationEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetHorizontalVirtualizationEnabled_ZHandler ()
		{
			if (cb_setHorizontalVirtualizationEnabled_Z == null)
				cb_setHorizontalVirtualizationEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHorizontalVirtualizationEnabled_Z);
			return cb_setHorizontalVirtualizationEnabled_Z;
		}

		/// <summary>
		/// Forwards the flag from Java to the virtual managed method.
		/// </summary>
		static void n_SetHorizontalVirtualizationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetHorizontalVirtualizationEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setHorizontalVirtualizationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setHorizontalVirtualizationEnabled", "(Z)V", "GetSetHorizontalVirtualizationEnabled_ZHandler")]
		public virtual unsafe void SetHorizontalVirtualizationEnabled (bool enabled)
		{
			// A single bool slot, with no state kept in C#.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setHorizontalVirtualizationEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setLoadMoreEnabled(boolean).
		/// </summary>
		static Delegate? cb_setLoadMoreEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetLoadMoreEnabled_ZHandler ()
		{
			if (cb_setLoadMoreEnabled_Z == null)
				cb_setLoadMoreEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLoadMoreEnabled_Z);
			return cb_setLoadMoreEnabled_Z;
		}

		/// <summary>
		/// Passes Java's flag to the virtual method so that a subclass sees it.
		/// </summary>
		static void n_SetLoadMoreEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLoadMoreEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setLoadMoreEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLoadMoreEnabled", "(Z)V", "GetSetLoadMoreEnabled_ZHandler")]
		public virtual unsafe void SetLoadMoreEnabled (bool enabled)
		{
			// Sends the flag to Java; calling it twice with the same value makes two identical
			// Java calls, because nothing is cached in C#.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLoadMoreEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setPullToRefreshEnabled(boolean).
		/// </summary>
		static Delegate? cb_setPullToRefreshEnabled_Z;
#pragma warning disable 0169
		static Delegate GetSetPullToRefreshEnabled_ZHandler ()
		{
			if (cb_setPullToRefreshEnabled_Z == null)
				cb_setPullToRefreshEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPullToRefreshEnabled_Z);
			return cb_setPullToRefreshEnabled_Z;
		}

		/// <summary>
		/// The parameter is named enable rather than enabled, but it is forwarded the same way as
		/// the other flags.
		/// </summary>
		static void n_SetPullToRefreshEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetPullToRefreshEnabled (enable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setPullToRefreshEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setPullToRefreshEnabled", "(Z)V", "GetSetPullToRefreshEnabled_ZHandler")]
		public virtual unsafe void SetPullToRefreshEnabled (bool enable)
		{
			// Single bool argument passed straight through to Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enable);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setPullToRefreshEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setRefreshing(boolean).
		/// </summary>
		static Delegate? cb_setRefreshing_Z;
#pragma warning disable 0169
		static Delegate GetSetRefreshing_ZHandler ()
		{
			if (cb_setRefreshing_Z == null)
				cb_setRefreshing_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetRefreshing_Z);
			return cb_setRefreshing_Z;
		}

		/// <summary>
		/// A refreshing flag set from Java reaches the virtual SetRefreshing, so an override
		/// observes it.
		/// </summary>
		static void n_SetRefreshing_Z (IntPtr jnienv, IntPtr native__this, bool refreshing)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRefreshing (refreshing);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setRefreshing' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setRefreshing", "(Z)V", "GetSetRefreshing_ZHandler")]
		public virtual unsafe void SetRefreshing (bool refreshing)
		{
			// Only the flag is sent. The wrapper keeps no local refreshing state, so
			// SetRefreshing(false) makes a real Java call even if refreshing was never turned on.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (refreshing);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setRefreshing.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the one-argument setShowFilterIcon(boolean). The two-argument
		/// overload has its own field and signature.
		/// </summary>
		static Delegate? cb_setShowFilterIcon_Z;
#pragma warning disable 0169
		static Delegate GetSetShowFilterIcon_ZHandler ()
		{
			if (cb_setShowFilterIcon_Z == null)
				cb_setShowFilterIcon_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowFilterIcon_Z);
			return cb_setShowFilterIcon_Z;
		}

		/// <summary>
		/// Forwards the grid-wide flag from Java to the one-argument virtual method.
		/// </summary>
		static void n_SetShowFilterIcon_Z (IntPtr jnienv, IntPtr native__this, bool show)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetShowFilterIcon (show);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setShowFilterIcon' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowFilterIcon", "(Z)V", "GetSetShowFilterIcon_ZHandler")]
		public virtual unsafe void SetShowFilterIcon (bool show)
		{
			// Calls the (Z)V overload. Overload resolution between the two Java methods is done
			// entirely by the signature string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (show);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setShowFilterIcon.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setShowFilterIcon(Boolean, int), whose signature differs from the
		/// bool overload only in the boxed Boolean and the added column index.
		/// </summary>
		static Delegate? cb_setShowFilterIcon_Ljava_lang_Boolean_I;
#pragma warning disable 0169
		static Delegate GetSetShowFilterIcon_Ljava_lang_Boolean_IHandler ()
		{
			if (cb_setShowFilterIcon_Ljava_lang_Boolean_I == null)
				cb_setShowFilterIcon_Ljava_lang_Boolean_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetShowFilterIcon_Ljava_lang_Boolean_I);
			return cb_setShowFilterIcon_Ljava_lang_Boolean_I;
		}

		/// <summary>
		/// The boxed Boolean arrives as a handle and may be a zero handle. The column index arrives
		/// unchanged.
		/// </summary>
		static void n_SetShowFilterIcon_Ljava_lang_Boolean_I (IntPtr jnienv, IntPtr native__this, IntPtr native_show, int columnIndex)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives a null Java.Lang.Boolean, so the override can tell a null value
			// apart from true and false.
			global::Java.Lang.Boolean? show = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_show, JniHandleOwnership.DoNotTransfer);
			__this.SetShowFilterIcon (show, columnIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setShowFilterIcon' and count(parameter)=2 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='int']]"
		[Register ("setShowFilterIcon", "(Ljava/lang/Boolean;I)V", "GetSetShowFilterIcon_Ljava_lang_Boolean_IHandler")]
		public virtual unsafe void SetShowFilterIcon (global::Java.Lang.Boolean? show, int columnIndex)
		{
			// try and finally keep the boxed Boolean reachable until Java has used its handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Java.Lang.Boolean rather than bool lets null be sent. null becomes a zero
				// handle, which is Java null, a third value beside true and false.
				__args [0] = new JniArgumentValue ((show == null) ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
				// The column index follows the flag, matching the (Ljava/lang/Boolean;I)V order.
				__args [1] = new JniArgumentValue (columnIndex);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setShowFilterIcon.(Ljava/lang/Boolean;I)V", this, __args);
			} finally {
				GC.KeepAlive (show);
			}
		}

		/// <summary>
		/// Cached delegate for setSwipeButtons, the only callback here that receives a Java array.
		/// </summary>
		static Delegate? cb_setSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_;
#pragma warning disable 0169
		static Delegate GetSetSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_Handler ()
		{
			if (cb_setSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_ == null)
				cb_setSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_);
			return cb_setSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_;
		}

		/// <summary>
		/// Converts the Java array to a new managed array. The virtual method may change its
		/// elements, and those changes are copied back afterwards.
		/// </summary>
		static void n_SetSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_swipeButtons)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray builds a managed SwipeButtonModel array from the Java array's elements and
			// gives null for a zero handle. The array is a separate managed array, not a view of
			// the Java one.
			global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel[]? swipeButtons = (global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel[]?) global::Android.Runtime.JNIEnv.GetArray (native_swipeButtons, JniHandleOwnership.DoNotTransfer, typeof (global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel));
			__this.SetSwipeButtons (swipeButtons);
			// Writes the managed elements back into the Java array, so element replacements made
			// by an override are visible to the Java caller. This is skipped when no array was
			// passed.
			if (swipeButtons != null)
				global::Android.Runtime.JNIEnv.CopyArray (swipeButtons, native_swipeButtons);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setSwipeButtons' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.SwipeButtonModel[]']]"
		[Register ("setSwipeButtons", "([Lcom/devexpress/mivafen/models/SwipeButtonModel;)V", "GetSetSwipeButtons_arrayLcom_devexpress_mivafen_models_SwipeButtonModel_Handler")]
		public virtual unsafe void SetSwipeButtons (global::DevExpress.XamarinAndroid.Grid.SwipeButtonModel[]? swipeButtons)
		{
			// Creates a Java array holding the managed elements' handles. It is passed in place of
			// the managed array, which Java cannot use directly.
			IntPtr native_swipeButtons = global::Android.Runtime.JNIEnv.NewArray (swipeButtons);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_swipeButtons);
				// Java receives the new array's handle. Whatever it stores into that array during
				// the call is copied back in the finally block.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSwipeButtons.([Lcom/devexpress/mivafen/models/SwipeButtonModel;)V", this, __args);
			} finally {
				// Copying back and freeing happen only for a non-null array, since that is the
				// case in which a Java array was built.
				if (swipeButtons != null) {
					// Copies the Java array's elements back into the caller's managed array, so
					// changes Java made during the call replace the caller's elements.
					global::Android.Runtime.JNIEnv.CopyArray (native_swipeButtons, swipeButtons);
					// Releases the local reference now rather than when the native frame returns,
					// because the number of local reference slots available is limited.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_swipeButtons);
				}
				// Keeps the managed array and its element wrappers reachable until the copy back
				// is complete.
				GC.KeepAlive (swipeButtons);
			}
		}

		/// <summary>
		/// Cached delegate for setUpdateShouldRequestCustomCellStyle(boolean).
		/// </summary>
		static Delegate? cb_setUpdateShouldRequestCustomCellStyle_Z;
#pragma warning disable 0169
		static Delegate GetSetUpdateShouldRequestCustomCellStyle_ZHandler ()
		{
			if (cb_setUpdateShouldRequestCustomCellStyle_Z == null)
				cb_setUpdateShouldRequestCustomCellStyle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUpdateShouldRequestCustomCellStyle_Z);
			return cb_setUpdateShouldRequestCustomCellStyle_Z;
		}

		/// <summary>
		/// Forwards the Java flag to the virtual method under the same long name.
		/// </summary>
		static void n_SetUpdateShouldRequestCustomCellStyle_Z (IntPtr jnienv, IntPtr native__this, bool updateShouldRequestCustomCellStyle)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetUpdateShouldRequestCustomCellStyle (updateShouldRequestCustomCellStyle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='setUpdateShouldRequestCustomCellStyle' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setUpdateShouldRequestCustomCellStyle", "(Z)V", "GetSetUpdateShouldRequestCustomCellStyle_ZHandler")]
		public virtual unsafe void SetUpdateShouldRequestCustomCellStyle (bool updateShouldRequestCustomCellStyle)
		{
			// One bool slot; the value is sent to Java and not stored in managed code.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (updateShouldRequestCustomCellStyle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setUpdateShouldRequestCustomCellStyle.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for updateColumnsLayout, which takes the same model type as
		/// setGridControlModel.
		/// </summary>
		static Delegate? cb_updateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_;
#pragma warning disable 0169
		static Delegate GetUpdateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_Handler ()
		{
			if (cb_updateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_ == null)
				cb_updateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_);
			return cb_updateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_;
		}

		/// <summary>
		/// Marshals the model handle the same way as the setGridControlModel callback, then calls
		/// the virtual method.
		/// </summary>
		static void n_UpdateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_gridControlModel)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle gives a null model, so the override must accept null.
			global::DevExpress.XamarinAndroid.Grid.GridControlModel? gridControlModel = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridControlModel> (native_gridControlModel, JniHandleOwnership.DoNotTransfer);
			__this.UpdateColumnsLayout (gridControlModel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='updateColumnsLayout' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.GridControlModel']]"
		[Register ("updateColumnsLayout", "(Lcom/devexpress/mivafen/models/GridControlModel;)V", "GetUpdateColumnsLayout_Lcom_devexpress_mivafen_models_GridControlModel_Handler")]
		public virtual unsafe void UpdateColumnsLayout (global::DevExpress.XamarinAndroid.Grid.GridControlModel? gridControlModel)
		{
			// try and finally keep the model wrapper alive until Java has used its handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes only the model's handle, or a zero handle for null. Nothing here requires
				// it to be the same object given to SetGridControlModel.
				__args [0] = new JniArgumentValue ((gridControlModel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridControlModel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("updateColumnsLayout.(Lcom/devexpress/mivafen/models/GridControlModel;)V", this, __args);
			} finally {
				GC.KeepAlive (gridControlModel);
			}
		}

		/// <summary>
		/// Cached delegate for updateRow(int).
		/// </summary>
		static Delegate? cb_updateRow_I;
#pragma warning disable 0169
		static Delegate GetUpdateRow_IHandler ()
		{
			if (cb_updateRow_I == null)
				cb_updateRow_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateRow_I);
			return cb_updateRow_I;
		}

		/// <summary>
		/// The visible index from Java is passed unchanged to the virtual UpdateRow.
		/// </summary>
		static void n_UpdateRow_I (IntPtr jnienv, IntPtr native__this, int visibleIndex)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateRow (visibleIndex);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='updateRow' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("updateRow", "(I)V", "GetUpdateRow_IHandler")]
		public virtual unsafe void UpdateRow (int visibleIndex)
		{
			// A single int slot with no range check in C#, so an index past the last visible row
			// is handled entirely by Java.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (visibleIndex);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateRow.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for updateRows(), the no-argument counterpart of updateRow.
		/// </summary>
		static Delegate? cb_updateRows;
#pragma warning disable 0169
		static Delegate GetUpdateRowsHandler ()
		{
			if (cb_updateRows == null)
				cb_updateRows = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateRows);
			return cb_updateRows;
		}

		/// <summary>
		/// With no parameters, the callback only resolves the peer and calls UpdateRows.
		/// </summary>
		static void n_UpdateRows (IntPtr jnienv, IntPtr native__this)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateRows ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='updateRows' and count(parameter)=0]"
		[Register ("updateRows", "()V", "GetUpdateRowsHandler")]
		public virtual unsafe void UpdateRows ()
		{
			// null argument pointer because updateRows takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateRows.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for updateTotalSummary().
		/// </summary>
		static Delegate? cb_updateTotalSummary;
#pragma warning disable 0169
		static Delegate GetUpdateTotalSummaryHandler ()
		{
			if (cb_updateTotalSummary == null)
				cb_updateTotalSummary = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateTotalSummary);
			return cb_updateTotalSummary;
		}

		/// <summary>
		/// Forwards the Java call to the virtual UpdateTotalSummary, so an override can react to
		/// summary updates that start in Java.
		/// </summary>
		static void n_UpdateTotalSummary (IntPtr jnienv, IntPtr native__this)
		{
			GridControl __this = global::Java.Lang.Object.GetObject<GridControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateTotalSummary ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen']/class[@name='GridControl']/method[@name='updateTotalSummary' and count(parameter)=0]"
		[Register ("updateTotalSummary", "()V", "GetUpdateTotalSummaryHandler")]
		public virtual unsafe void UpdateTotalSummary ()
		{
			// Last no-argument call in the class. Like PopulateTotalSummary, it passes null for
			// the arguments and relies on Java for all behaviour.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateTotalSummary.()V", this, null);
		}
	}
}
