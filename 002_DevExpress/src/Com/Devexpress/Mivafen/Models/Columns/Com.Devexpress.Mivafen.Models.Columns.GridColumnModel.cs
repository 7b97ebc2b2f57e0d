/*
 * Wraps a Java grid column model so managed code can read and set its properties, and so managed
 * subclasses can supply the column's view providers. Managed-to-Java calls go through the shared
 * static _members, which finds each Java method by a "name.signature" key and invokes it on this
 * object's handle. Java-to-managed calls go the other way: each registered member names a static
 * Get…Handler connector that lazily builds a delegate to an n_… callback, and that callback finds
 * the managed peer and forwards to the managed member. A constructor must create the Java object
 * before any property is used, because every accessor works on that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Models.Columns {
	/// <summary>
	/// <para>Base class for grid column models. </para>
	/// </summary>
	/// <remarks>
	///  <para>Base class for grid column models. </para>
	/// </remarks>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/columns/GridColumnModel", DoNotGenerateAcw=true)]
	public abstract class GridColumnModel : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object held by _members, for code in this assembly that needs
		/// the class itself rather than an instance; it reads the shared static field, so it is the
		/// same for every instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the shared member cache, so the base class and every
		/// Invoke… call in this file resolve method IDs against the same Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper binds. The runtime compares an instance's real type against them when it chooses
		/// between virtual dispatch and a non-virtual call. This is what lets a managed override
		/// that calls the base member reach Java's implementation instead of calling itself again.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is GridColumnModel itself; a subclass
		/// instance therefore never matches it exactly, and that mismatch is what the dispatch
		/// decision above looks at.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object: the handle is adopted as given, and
		/// transfer says whether this wrapper takes over the reference (TransferLocalRef) or leaves
		/// it with the caller (DoNotTransfer). No Java constructor runs on this path.
		/// </summary>
		protected GridColumnModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/constructor[@name='GridColumnModel' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		protected unsafe GridColumnModel (string fieldName, string caption)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed a zero handle, so Handle is normally still zero here. It is
			// non-zero when the Java side has already created this peer, and returning early then
			// keeps a second Java object from being made for the same managed instance.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references owned by this constructor; the finally
			// block releases them whether the Java constructor succeeds or throws.
			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				// One stack slot per Java constructor parameter, in signature order; the array is
				// only read during the two create calls below, so its stack lifetime is long
				// enough.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// Creates the Java object for this instance's runtime type rather than for
				// GridColumnModel. The class is abstract, so that type is always a managed
				// subclass, and each subclass gets its own Java counterpart.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// SetHandle takes ownership of the returned local reference and pairs it with this
				// wrapper. This must happen before FinishCreateInstance, so the wrapper already
				// owns a valid handle when the Java constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction by running the Java constructor that matches the same
				// signature and argument array. The signature string here must be identical to the
				// one passed to StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the local string references here keeps repeated constructions from
				// filling the current JNI frame; Java has finished with these references once the
				// constructor has returned.
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/constructor[@name='GridColumnModel' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", "")]
		protected unsafe GridColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the two-argument constructor: a peer that already has a Java
			// handle must not create another Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Fresh local references for the two strings; like the other constructors, this one
			// releases them in its finally block.
			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				// Three slots, matching the three parameters of the GridLength constructor
				// signature used below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// A null width is passed as a zero handle, which JNI reads as Java null. Otherwise
				// the wrapper's existing handle is passed without adding a reference, so the
				// wrapper must stay reachable until the call ends.
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				// Keeps the width wrapper reachable until this point, so the garbage collector
				// cannot finalize it and release the handle in __args[2] while the Java
				// constructor may still be using it.
				global::System.GC.KeepAlive (gridColumnWidth);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/constructor[@name='GridColumnModel' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength'] and parameter[4][@type='com.devexpress.mivafen.models.ColumnSortOrder']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", "")]
		protected unsafe GridColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder sortOrder)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Early exit for a peer that Java has already created, as in the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				// Four slots: field name, caption, width and sort order, in the order the
				// signature string lists them; JNI matches arguments by position, not by type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				// The sort order follows the same rule as the width: null becomes Java null, and
				// otherwise the borrowed handle of the wrapper is passed.
				__args [3] = new JniArgumentValue ((sortOrder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				// Both object arguments whose borrowed handles sit in __args are kept alive here.
				// The strings need no KeepAlive, because they were copied into local references
				// that this method owns.
				global::System.GC.KeepAlive (gridColumnWidth);
				global::System.GC.KeepAlive (sortOrder);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/constructor[@name='GridColumnModel' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength'] and parameter[4][@type='com.devexpress.mivafen.models.ColumnSortOrder'] and parameter[5][@type='com.devexpress.mivafen.models.FixedStyle']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V", "")]
		protected unsafe GridColumnModel (string fieldName, string caption, global::DevExpress.XamarinAndroid.Grid.GridLength gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder sortOrder, global::DevExpress.XamarinAndroid.Grid.FixedStyle fixedStyle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Early exit when the peer already has a handle, as in the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				// Five slots, one for each parameter of the longest constructor signature: field
				// name, caption, width, sort order and fixed style.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue ((sortOrder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sortOrder).Handle);
				// The fixed style is passed as null or as a borrowed handle, like the other object
				// arguments; any of the three object arguments may be null on its own.
				__args [4] = new JniArgumentValue ((fixedStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fixedStyle).Handle);
				// The signature string selects which Java constructor runs; it must list the five
				// parameter types in the same order as the values in __args.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				global::System.GC.KeepAlive (gridColumnWidth);
				global::System.GC.KeepAlive (sortOrder);
				// Each of the three borrowed handles needs its own KeepAlive, because any of those
				// wrappers could otherwise become unreachable once its handle has been copied into
				// __args.
				global::System.GC.KeepAlive (fixedStyle);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to isAllowAutoFilter; it stays null until the connector
		/// below is first asked for it.
		/// </summary>
		static Delegate cb_isAllowAutoFilter;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on the AllowAutoFilter getter. The runtime
		/// finds it by that name when it binds the Java method to managed code, which is why
		/// nothing in this file calls it directly.
		/// </summary>
		static Delegate GetIsAllowAutoFilterHandler ()
		{
			// Keeping the delegate in a static field builds it only once and keeps it reachable
			// for as long as native code may hold a pointer to it.
			if (cb_isAllowAutoFilter == null)
				cb_isAllowAutoFilter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsAllowAutoFilter);
			return cb_isAllowAutoFilter;
		}

		/// <summary>
		/// Java calls this with the JNI environment and the Java object. GetObject finds or creates
		/// the managed peer, using DoNotTransfer because the reference belongs to the JNI call.
		/// Forwarding to the property means a managed override of AllowAutoFilter answers Java's
		/// isAllowAutoFilter.
		/// </summary>
		static bool n_IsAllowAutoFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AllowAutoFilter;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setAllowAutoFilter; it is filled on first request,
		/// like the getter's delegate.
		/// </summary>
		static Delegate cb_setAllowAutoFilter_Z;
#pragma warning disable 0169
		static Delegate GetSetAllowAutoFilter_ZHandler ()
		{
			if (cb_setAllowAutoFilter_Z == null)
				cb_setAllowAutoFilter_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowAutoFilter_Z);
			return cb_setAllowAutoFilter_Z;
		}

		/// <summary>
		/// The delegate type declares the third argument as bool, so the Java boolean arrives
		/// already converted; the value is assigned through the virtual setter, so a managed
		/// override sees it.
		/// </summary>
		static void n_SetAllowAutoFilter_Z (IntPtr jnienv, IntPtr native__this, bool allowAutoFilter)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AllowAutoFilter = allowAutoFilter;
		}
#pragma warning restore 0169

		static Delegate cb_getCaption;
#pragma warning disable 0169
		static Delegate GetGetCaptionHandler ()
		{
			if (cb_getCaption == null)
				cb_getCaption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCaption);
			return cb_getCaption;
		}

		/// <summary>
		/// The managed Caption is returned to Java as a new local string reference, which the
		/// caller takes over when the native method returns.
		/// </summary>
		static IntPtr n_GetCaption (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Caption);
		}
#pragma warning restore 0169

		static Delegate cb_getCellAppearance;
#pragma warning disable 0169
		static Delegate GetGetCellAppearanceHandler ()
		{
			if (cb_getCellAppearance == null)
				cb_getCellAppearance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCellAppearance);
			return cb_getCellAppearance;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java its own local reference to the appearance's Java object; the
		/// managed wrapper keeps its own handle and is not affected.
		/// </summary>
		static IntPtr n_GetCellAppearance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CellAppearance);
		}
#pragma warning restore 0169

		static Delegate cb_setCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_;
#pragma warning disable 0169
		static Delegate GetSetCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_Handler ()
		{
			if (cb_setCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_ == null)
				cb_setCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_);
			return cb_setCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_;
		}

		/// <summary>
		/// The incoming appearance handle is wrapped without taking ownership, since JNI releases
		/// it when the call returns; a zero handle gives a null managed value.
		/// </summary>
		static void n_SetCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cellAppearance)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cellAppearance = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance> (native_cellAppearance, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a managed override of the CellAppearance
			// setter runs when Java sets the appearance.
			__this.CellAppearance = cellAppearance;
		}
#pragma warning restore 0169

		/// <summary>
		/// Every get and set crosses into Java; nothing is cached on the managed side, so a value
		/// set from Java is seen on the next managed read.
		/// </summary>
		public virtual unsafe bool AllowAutoFilter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='isAllowAutoFilter' and count(parameter)=0]"
			[Register ("isAllowAutoFilter", "()Z", "GetIsAllowAutoFilterHandler")]
			get {
				// _members looks up and caches the Java method ID under this "name.signature" key;
				// it must match the Java method name and descriptor exactly, or the lookup fails
				// on first use.
				const string __id = "isAllowAutoFilter.()Z";
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setAllowAutoFilter' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowAutoFilter", "(Z)V", "GetSetAllowAutoFilter_ZHandler")]
			set {
				const string __id = "setAllowAutoFilter.(Z)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A single JNI boolean argument; the call returns nothing, so errors can only
					// surface as exceptions from the Java method.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only and not virtual: the getter always runs the bound Java class's
		/// getBaseHorizontalContentAlignment, even when the Java object overrides it, and no
		/// managed callback is registered for it.
		/// </summary>
		public unsafe global::DevExpress.XamarinAndroid.Grid.ContentAlignment BaseHorizontalContentAlignment {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getBaseHorizontalContentAlignment' and count(parameter)=0]"
			[Register ("getBaseHorizontalContentAlignment", "()Lcom/devexpress/mivafen/models/ContentAlignment;", "")]
			get {
				// TransferLocalRef makes the returned wrapper the owner of the local reference
				// Java returned, so it is released with the wrapper; a null Java result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBaseHorizontalContentAlignment.()Lcom/devexpress/mivafen/models/ContentAlignment;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Only a getter is bound here; from managed code the caption is supplied through a
		/// constructor's caption argument.
		/// </summary>
		public virtual unsafe string Caption {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getCaption' and count(parameter)=0]"
			[Register ("getCaption", "()Ljava/lang/String;", "GetGetCaptionHandler")]
			get {
				const string __id = "getCaption.()Ljava/lang/String;";
					// GetString copies the Java string into a managed string and, because of
					// TransferLocalRef, deletes the local reference afterwards.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance CellAppearance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getCellAppearance' and count(parameter)=0]"
			[Register ("getCellAppearance", "()Lcom/devexpress/mivafen/models/appearance/CellAppearance;", "GetGetCellAppearanceHandler")]
			get {
				const string __id = "getCellAppearance.()Lcom/devexpress/mivafen/models/appearance/CellAppearance;";
					// The appearance wrapper owns the local reference it is given; reading the
					// property twice crosses into Java twice and may give two different wrapper
					// lookups for the same Java object.
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.Appearance.CellAppearance> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setCellAppearance' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.appearance.CellAppearance']]"
			[Register ("setCellAppearance", "(Lcom/devexpress/mivafen/models/appearance/CellAppearance;)V", "GetSetCellAppearance_Lcom_devexpress_mivafen_models_appearance_CellAppearance_Handler")]
			set {
				const string __id = "setCellAppearance.(Lcom/devexpress/mivafen/models/appearance/CellAppearance;)V";
				// The try/finally exists only for KeepAlive. The setter passes the wrapper's
				// handle without adding a reference, so the wrapper must stay reachable until Java
				// returns; setting null passes Java null.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getColumnIndex, created on first use by the connector
		/// below.
		/// </summary>
		static Delegate cb_getColumnIndex;
#pragma warning disable 0169
		static Delegate GetGetColumnIndexHandler ()
		{
			if (cb_getColumnIndex == null)
				cb_getColumnIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetColumnIndex);
			return cb_getColumnIndex;
		}

		static int n_GetColumnIndex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed property, so a subclass override of ColumnIndex decides what
			// Java sees.
			return __this.ColumnIndex;
		}
#pragma warning restore 0169

		static Delegate cb_setColumnIndex_I;
#pragma warning disable 0169
		static Delegate GetSetColumnIndex_IHandler ()
		{
			if (cb_setColumnIndex_I == null)
				cb_setColumnIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetColumnIndex_I);
			return cb_setColumnIndex_I;
		}

		/// <summary>
		/// The int arrives from Java unchanged and goes through the virtual setter.
		/// </summary>
		static void n_SetColumnIndex_I (IntPtr jnienv, IntPtr native__this, int columnIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ColumnIndex = columnIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// No range check on the managed side: any int, including negative values, is passed
		/// unchanged to setColumnIndex, and the result depends only on the Java method.
		/// </summary>
		public virtual unsafe int ColumnIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getColumnIndex' and count(parameter)=0]"
			[Register ("getColumnIndex", "()I", "GetGetColumnIndexHandler")]
			get {
				const string __id = "getColumnIndex.()I";
					// InvokeVirtualInt32Method returns the Java int directly; no reference is
					// created, so nothing needs releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setColumnIndex' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setColumnIndex", "(I)V", "GetSetColumnIndex_IHandler")]
			set {
				const string __id = "setColumnIndex.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getColumnSpan;
#pragma warning disable 0169
		static Delegate GetGetColumnSpanHandler ()
		{
			if (cb_getColumnSpan == null)
				cb_getColumnSpan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetColumnSpan);
			return cb_getColumnSpan;
		}

		static int n_GetColumnSpan (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ColumnSpan;
		}
#pragma warning restore 0169

		static Delegate cb_setColumnSpan_I;
#pragma warning disable 0169
		static Delegate GetSetColumnSpan_IHandler ()
		{
			if (cb_setColumnSpan_I == null)
				cb_setColumnSpan_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetColumnSpan_I);
			return cb_setColumnSpan_I;
		}

		static void n_SetColumnSpan_I (IntPtr jnienv, IntPtr native__this, int columnSpan)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ColumnSpan = columnSpan;
		}
#pragma warning restore 0169

		/// <summary>
		/// ColumnSpan works like ColumnIndex: the value is read and written in Java on every
		/// access, with no managed check. For example, setting 2 passes 2 straight to
		/// setColumnSpan.
		/// </summary>
		public virtual unsafe int ColumnSpan {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getColumnSpan' and count(parameter)=0]"
			[Register ("getColumnSpan", "()I", "GetGetColumnSpanHandler")]
			get {
				const string __id = "getColumnSpan.()I";
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setColumnSpan' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setColumnSpan", "(I)V", "GetSetColumnSpan_IHandler")]
			set {
				const string __id = "setColumnSpan.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getCustomAppearanceProvider.
		/// </summary>
		static Delegate cb_getCustomAppearanceProvider;
#pragma warning disable 0169
		static Delegate GetGetCustomAppearanceProviderHandler ()
		{
			if (cb_getCustomAppearanceProvider == null)
				cb_getCustomAppearanceProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomAppearanceProvider);
			return cb_getCustomAppearanceProvider;
		}

		static IntPtr n_GetCustomAppearanceProvider (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the provider's Java object, so a provider
			// assigned in managed code can be used from Java.
			return JNIEnv.ToLocalJniHandle (__this.CustomAppearanceProvider);
		}
#pragma warning restore 0169

		static Delegate cb_setCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_;
#pragma warning disable 0169
		static Delegate GetSetCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_Handler ()
		{
			if (cb_setCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_ == null)
				cb_setCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_);
			return cb_setCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_;
		}

		static void n_SetCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customAppearanceProvider)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The handle is wrapped as the ICustomAppearanceProvider interface type, so a provider
			// written in Java and one implemented in managed code both arrive through the same
			// interface.
			var customAppearanceProvider = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.ICustomAppearanceProvider> (native_customAppearanceProvider, JniHandleOwnership.DoNotTransfer);
			__this.CustomAppearanceProvider = customAppearanceProvider;
		}
#pragma warning restore 0169

		/// <summary>
		/// Interface-typed property: GetObject returns a managed object that implements
		/// ICustomAppearanceProvider for whatever Java object getCustomAppearanceProvider returns,
		/// or null.
		/// </summary>
		public virtual unsafe global::Com.Devexpress.Mivafen.Models.Columns.ICustomAppearanceProvider CustomAppearanceProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getCustomAppearanceProvider' and count(parameter)=0]"
			[Register ("getCustomAppearanceProvider", "()Lcom/devexpress/mivafen/models/columns/CustomAppearanceProvider;", "GetGetCustomAppearanceProviderHandler")]
			get {
				const string __id = "getCustomAppearanceProvider.()Lcom/devexpress/mivafen/models/columns/CustomAppearanceProvider;";
					return global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.ICustomAppearanceProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setCustomAppearanceProvider' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.columns.CustomAppearanceProvider']]"
			[Register ("setCustomAppearanceProvider", "(Lcom/devexpress/mivafen/models/columns/CustomAppearanceProvider;)V", "GetSetCustomAppearanceProvider_Lcom_devexpress_mivafen_models_columns_CustomAppearanceProvider_Handler")]
			set {
				const string __id = "setCustomAppearanceProvider.(Lcom/devexpress/mivafen/models/columns/CustomAppearanceProvider;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// ICustomAppearanceProvider is cast to Java.Lang.Object to get its handle, so
					// any non-null value assigned here must be a Java-backed object.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The getter and setter dispatch differently: the getter calls the bound Java class's
		/// getEditViewProvider non-virtually, while the setter goes through the virtual path like
		/// the other setters.
		/// </summary>
		public unsafe global::DevExpress.XamarinAndroid.Grid.IEditViewProvider EditViewProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getEditViewProvider' and count(parameter)=0]"
			[Register ("getEditViewProvider", "()Lcom/devexpress/mivafen/providers/EditViewProvider;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IEditViewProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEditViewProvider.()Lcom/devexpress/mivafen/providers/EditViewProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setEditViewProvider' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.providers.EditViewProvider']]"
			[Register ("setEditViewProvider", "(Lcom/devexpress/mivafen/providers/EditViewProvider;)V", "GetSetEditViewProvider_Lcom_devexpress_mivafen_providers_EditViewProvider_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null provider passes Java null; otherwise the borrowed handle is passed
					// and kept valid by the KeepAlive in the finally block.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEditViewProvider.(Lcom/devexpress/mivafen/providers/EditViewProvider;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getFieldName;
#pragma warning disable 0169
		static Delegate GetGetFieldNameHandler ()
		{
			if (cb_getFieldName == null)
				cb_getFieldName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFieldName);
			return cb_getFieldName;
		}

		/// <summary>
		/// Exposes the managed FieldName to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetFieldName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FieldName);
		}
#pragma warning restore 0169

		/// <summary>
		/// This file binds no setter, so from managed code the field name is given through a
		/// constructor's fieldName argument.
		/// </summary>
		public virtual unsafe string FieldName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getFieldName' and count(parameter)=0]"
			[Register ("getFieldName", "()Ljava/lang/String;", "GetGetFieldNameHandler")]
			get {
				const string __id = "getFieldName.()Ljava/lang/String;";
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFixedStyle;
#pragma warning disable 0169
		static Delegate GetGetFixedStyleHandler ()
		{
			if (cb_getFixedStyle == null)
				cb_getFixedStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFixedStyle);
			return cb_getFixedStyle;
		}

		static IntPtr n_GetFixedStyle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the fixed style's Java object, so a managed
			// override of FixedStyle can answer Java's getFixedStyle.
			return JNIEnv.ToLocalJniHandle (__this.FixedStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here; the five-argument constructor is the managed way to pass a fixed style
		/// in.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.FixedStyle FixedStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getFixedStyle' and count(parameter)=0]"
			[Register ("getFixedStyle", "()Lcom/devexpress/mivafen/models/FixedStyle;", "GetGetFixedStyleHandler")]
			get {
				const string __id = "getFixedStyle.()Lcom/devexpress/mivafen/models/FixedStyle;";
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.FixedStyle> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getGravity;
#pragma warning disable 0169
		static Delegate GetGetGravityHandler ()
		{
			if (cb_getGravity == null)
				cb_getGravity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGravity);
			return cb_getGravity;
		}

		static int n_GetGravity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gravity is forwarded as a plain int, with no conversion in either direction.
			return __this.Gravity;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returned as the raw Java int; this file does not map it to a managed enum, so callers
		/// get the number exactly as Java returns it.
		/// </summary>
		public virtual unsafe int Gravity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getGravity' and count(parameter)=0]"
			[Register ("getGravity", "()I", "GetGetGravityHandler")]
			get {
				const string __id = "getGravity.()I";
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
			}
		}

		static Delegate cb_getGridColumnWidth;
#pragma warning disable 0169
		static Delegate GetGetGridColumnWidthHandler ()
		{
			if (cb_getGridColumnWidth == null)
				cb_getGridColumnWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGridColumnWidth);
			return cb_getGridColumnWidth;
		}

		static IntPtr n_GetGridColumnWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the width's Java object, so a managed override of
			// GridColumnWidth can answer Java.
			return JNIEnv.ToLocalJniHandle (__this.GridColumnWidth);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here; a width is supplied through the three-, four- or five-argument
		/// constructors. A null width passed there reaches Java as null.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.GridLength GridColumnWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getGridColumnWidth' and count(parameter)=0]"
			[Register ("getGridColumnWidth", "()Lcom/devexpress/mivafen/models/GridLength;", "GetGetGridColumnWidthHandler")]
			get {
				const string __id = "getGridColumnWidth.()Lcom/devexpress/mivafen/models/GridLength;";
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridLength> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHeaderCaptionLineBreakMode;
#pragma warning disable 0169
		static Delegate GetGetHeaderCaptionLineBreakModeHandler ()
		{
			if (cb_getHeaderCaptionLineBreakMode == null)
				cb_getHeaderCaptionLineBreakMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHeaderCaptionLineBreakMode);
			return cb_getHeaderCaptionLineBreakMode;
		}

		static IntPtr n_GetHeaderCaptionLineBreakMode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The line-break mode wrapper's Java object goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.HeaderCaptionLineBreakMode);
		}
#pragma warning restore 0169

		static Delegate cb_setHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_;
#pragma warning disable 0169
		static Delegate GetSetHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_Handler ()
		{
			if (cb_setHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_ == null)
				cb_setHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_);
			return cb_setHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_;
		}

		static void n_SetHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_headerCaptionLineBreakMode)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The line-break mode is wrapped as its managed type without taking ownership of the
			// JNI reference; a zero handle becomes null.
			var headerCaptionLineBreakMode = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.LineBreakMode> (native_headerCaptionLineBreakMode, JniHandleOwnership.DoNotTransfer);
			__this.HeaderCaptionLineBreakMode = headerCaptionLineBreakMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Header caption line-break mode, with the same read-from-Java, write-to-Java pattern and
		/// null handling as CellAppearance.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.LineBreakMode HeaderCaptionLineBreakMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getHeaderCaptionLineBreakMode' and count(parameter)=0]"
			[Register ("getHeaderCaptionLineBreakMode", "()Lcom/devexpress/mivafen/models/LineBreakMode;", "GetGetHeaderCaptionLineBreakModeHandler")]
			get {
				const string __id = "getHeaderCaptionLineBreakMode.()Lcom/devexpress/mivafen/models/LineBreakMode;";
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.LineBreakMode> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setHeaderCaptionLineBreakMode' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.LineBreakMode']]"
			[Register ("setHeaderCaptionLineBreakMode", "(Lcom/devexpress/mivafen/models/LineBreakMode;)V", "GetSetHeaderCaptionLineBreakMode_Lcom_devexpress_mivafen_models_LineBreakMode_Handler")]
			set {
				const string __id = "setHeaderCaptionLineBreakMode.(Lcom/devexpress/mivafen/models/LineBreakMode;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getHorizontalContentAlignment;
#pragma warning disable 0169
		static Delegate GetGetHorizontalContentAlignmentHandler ()
		{
			if (cb_getHorizontalContentAlignment == null)
				cb_getHorizontalContentAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHorizontalContentAlignment);
			return cb_getHorizontalContentAlignment;
		}

		static IntPtr n_GetHorizontalContentAlignment (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference for the virtual property, so a managed override can change
			// what Java's getHorizontalContentAlignment returns.
			return JNIEnv.ToLocalJniHandle (__this.HorizontalContentAlignment);
		}
#pragma warning restore 0169

		static Delegate cb_setHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_;
#pragma warning disable 0169
		static Delegate GetSetHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_Handler ()
		{
			if (cb_setHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ == null)
				cb_setHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_);
			return cb_setHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_;
		}

		static void n_SetHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_horizontalContentAlignment)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var horizontalContentAlignment = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (native_horizontalContentAlignment, JniHandleOwnership.DoNotTransfer);
			__this.HorizontalContentAlignment = horizontalContentAlignment;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual counterpart of BaseHorizontalContentAlignment: it can be overridden in managed
		/// code and is reached from Java through the callbacks above, while the Base… property is
		/// read-only and always calls Java non-virtually.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.ContentAlignment HorizontalContentAlignment {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getHorizontalContentAlignment' and count(parameter)=0]"
			[Register ("getHorizontalContentAlignment", "()Lcom/devexpress/mivafen/models/ContentAlignment;", "GetGetHorizontalContentAlignmentHandler")]
			get {
				const string __id = "getHorizontalContentAlignment.()Lcom/devexpress/mivafen/models/ContentAlignment;";
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setHorizontalContentAlignment' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.ContentAlignment']]"
			[Register ("setHorizontalContentAlignment", "(Lcom/devexpress/mivafen/models/ContentAlignment;)V", "GetSetHorizontalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_Handler")]
			set {
				const string __id = "setHorizontalContentAlignment.(Lcom/devexpress/mivafen/models/ContentAlignment;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The alignment's borrowed handle, or Java null, is the single argument;
					// KeepAlive below keeps it valid during the call.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getRowIndex;
#pragma warning disable 0169
		static Delegate GetGetRowIndexHandler ()
		{
			if (cb_getRowIndex == null)
				cb_getRowIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRowIndex);
			return cb_getRowIndex;
		}

		static int n_GetRowIndex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a managed override of RowIndex answer Java's getRowIndex.
			return __this.RowIndex;
		}
#pragma warning restore 0169

		static Delegate cb_setRowIndex_I;
#pragma warning disable 0169
		static Delegate GetSetRowIndex_IHandler ()
		{
			if (cb_setRowIndex_I == null)
				cb_setRowIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRowIndex_I);
			return cb_setRowIndex_I;
		}

		static void n_SetRowIndex_I (IntPtr jnienv, IntPtr native__this, int rowIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RowIndex = rowIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like ColumnIndex, the value is not checked or stored on the managed side; each read
		/// calls getRowIndex in Java.
		/// </summary>
		public virtual unsafe int RowIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getRowIndex' and count(parameter)=0]"
			[Register ("getRowIndex", "()I", "GetGetRowIndexHandler")]
			get {
				const string __id = "getRowIndex.()I";
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setRowIndex' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRowIndex", "(I)V", "GetSetRowIndex_IHandler")]
			set {
				const string __id = "setRowIndex.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getRowSpan;
#pragma warning disable 0169
		static Delegate GetGetRowSpanHandler ()
		{
			if (cb_getRowSpan == null)
				cb_getRowSpan = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRowSpan);
			return cb_getRowSpan;
		}

		static int n_GetRowSpan (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RowSpan;
		}
#pragma warning restore 0169

		static Delegate cb_setRowSpan_I;
#pragma warning disable 0169
		static Delegate GetSetRowSpan_IHandler ()
		{
			if (cb_setRowSpan_I == null)
				cb_setRowSpan_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRowSpan_I);
			return cb_setRowSpan_I;
		}

		static void n_SetRowSpan_I (IntPtr jnienv, IntPtr native__this, int rowSpan)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RowSpan = rowSpan;
		}
#pragma warning restore 0169

		/// <summary>
		/// RowSpan follows the same pattern: an int passed straight through in both directions,
		/// with overrides honoured when Java calls in.
		/// </summary>
		public virtual unsafe int RowSpan {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getRowSpan' and count(parameter)=0]"
			[Register ("getRowSpan", "()I", "GetGetRowSpanHandler")]
			get {
				const string __id = "getRowSpan.()I";
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setRowSpan' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setRowSpan", "(I)V", "GetSetRowSpan_IHandler")]
			set {
				const string __id = "setRowSpan.(I)V";
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getSortOrder;
#pragma warning disable 0169
		static Delegate GetGetSortOrderHandler ()
		{
			if (cb_getSortOrder == null)
				cb_getSortOrder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSortOrder);
			return cb_getSortOrder;
		}

		static IntPtr n_GetSortOrder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the sort order's Java object, or a zero handle when
			// the managed value is null.
			return JNIEnv.ToLocalJniHandle (__this.SortOrder);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here; the four- and five-argument constructors are the managed way to give a
		/// sort order.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder SortOrder {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getSortOrder' and count(parameter)=0]"
			[Register ("getSortOrder", "()Lcom/devexpress/mivafen/models/ColumnSortOrder;", "GetGetSortOrderHandler")]
			get {
				const string __id = "getSortOrder.()Lcom/devexpress/mivafen/models/ColumnSortOrder;";
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getVerticalContentAlignment;
#pragma warning disable 0169
		static Delegate GetGetVerticalContentAlignmentHandler ()
		{
			if (cb_getVerticalContentAlignment == null)
				cb_getVerticalContentAlignment = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVerticalContentAlignment);
			return cb_getVerticalContentAlignment;
		}

		static IntPtr n_GetVerticalContentAlignment (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VerticalContentAlignment);
		}
#pragma warning restore 0169

		static Delegate cb_setVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_;
#pragma warning disable 0169
		static Delegate GetSetVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_Handler ()
		{
			if (cb_setVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ == null)
				cb_setVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_);
			return cb_setVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_;
		}

		static void n_SetVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_verticalContentAlignment)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The vertical alignment uses the same ContentAlignment type as the horizontal one; it
			// is wrapped without taking ownership and assigned through the virtual setter.
			var verticalContentAlignment = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (native_verticalContentAlignment, JniHandleOwnership.DoNotTransfer);
			__this.VerticalContentAlignment = verticalContentAlignment;
		}
#pragma warning restore 0169

		/// <summary>
		/// Vertical alignment, read and written in Java on each access, with the same null handling
		/// as HorizontalContentAlignment.
		/// </summary>
		public virtual unsafe global::DevExpress.XamarinAndroid.Grid.ContentAlignment VerticalContentAlignment {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getVerticalContentAlignment' and count(parameter)=0]"
			[Register ("getVerticalContentAlignment", "()Lcom/devexpress/mivafen/models/ContentAlignment;", "GetGetVerticalContentAlignmentHandler")]
			get {
				const string __id = "getVerticalContentAlignment.()Lcom/devexpress/mivafen/models/ContentAlignment;";
					return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setVerticalContentAlignment' and count(parameter)=1 and parameter[1][@type='com.devexpress.mivafen.models.ContentAlignment']]"
			[Register ("setVerticalContentAlignment", "(Lcom/devexpress/mivafen/models/ContentAlignment;)V", "GetSetVerticalContentAlignment_Lcom_devexpress_mivafen_models_ContentAlignment_Handler")]
			set {
				const string __id = "setVerticalContentAlignment.(Lcom/devexpress/mivafen/models/ContentAlignment;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Read-only and non-virtual: the getter always calls the bound Java class's
		/// getViewProvider, and no managed callback is registered for it.
		/// </summary>
		public unsafe global::DevExpress.XamarinAndroid.Grid.IViewProvider ViewProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='getViewProvider' and count(parameter)=0]"
			[Register ("getViewProvider", "()Lcom/devexpress/mivafen/providers/ViewProvider;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IViewProvider> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getViewProvider.()Lcom/devexpress/mivafen/providers/ViewProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='createEditViewProvider' and count(parameter)=0]"
		static Delegate cb_createEditViewProvider;
#pragma warning disable 0169
		static Delegate GetCreateEditViewProviderHandler ()
		{
			if (cb_createEditViewProvider == null)
				cb_createEditViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateEditViewProvider);
			return cb_createEditViewProvider;
		}

		/// <summary>
		/// Java asks the managed subclass to build the edit view provider: the abstract method is
		/// called and its result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_CreateEditViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateEditViewProvider ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so every managed subclass must implement it; Java reaches it only through
		/// n_CreateEditViewProvider, and nothing in this file calls it from managed code.
		/// </summary>
		[Register ("createEditViewProvider", "()Lcom/devexpress/mivafen/providers/EditViewProvider;", "GetCreateEditViewProviderHandler")]
		protected abstract global::DevExpress.XamarinAndroid.Grid.IEditViewProvider CreateEditViewProvider ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='createViewProvider' and count(parameter)=0]"
		static Delegate cb_createViewProvider;
#pragma warning disable 0169
		static Delegate GetCreateViewProviderHandler ()
		{
			if (cb_createViewProvider == null)
				cb_createViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateViewProvider);
			return cb_createViewProvider;
		}

		static IntPtr n_CreateViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as the edit provider: Java's createViewProvider runs the managed
			// subclass's implementation and receives its result as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateViewProvider ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Every concrete subclass must implement this one too; it is the only view-provider
		/// factory that Java can call back into here.
		/// </summary>
		[Register ("createViewProvider", "()Lcom/devexpress/mivafen/providers/ViewProvider;", "GetCreateViewProviderHandler")]
		protected abstract global::DevExpress.XamarinAndroid.Grid.IViewProvider CreateViewProvider ();

		static Delegate cb_isShowFilterIcon;
#pragma warning disable 0169
		static Delegate GetIsShowFilterIconHandler ()
		{
			if (cb_isShowFilterIcon == null)
				cb_isShowFilterIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IsShowFilterIcon);
			return cb_isShowFilterIcon;
		}

		/// <summary>
		/// The delegate type returns an object handle because the Java method returns
		/// java.lang.Boolean, not a primitive boolean.
		/// </summary>
		static IntPtr n_IsShowFilterIcon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Boolean wrapper is handed back as a new local reference, so Java
			// receives the same object the managed override returned.
			return JNIEnv.ToLocalJniHandle (__this.IsShowFilterIcon ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='isShowFilterIcon' and count(parameter)=0]"
		[Register ("isShowFilterIcon", "()Ljava/lang/Boolean;", "GetIsShowFilterIconHandler")]
		public virtual unsafe global::Java.Lang.Boolean IsShowFilterIcon ()
		{
			const string __id = "isShowFilterIcon.()Ljava/lang/Boolean;";
			// Returned as java.lang.Boolean rather than bool, so a null Java result arrives as
			// null, and callers must check for it before reading the value.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_setShowFilterIcon_Ljava_lang_Boolean_;
#pragma warning disable 0169
		static Delegate GetSetShowFilterIcon_Ljava_lang_Boolean_Handler ()
		{
			if (cb_setShowFilterIcon_Ljava_lang_Boolean_ == null)
				cb_setShowFilterIcon_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShowFilterIcon_Ljava_lang_Boolean_);
			return cb_setShowFilterIcon_Ljava_lang_Boolean_;
		}

		static void n_SetShowFilterIcon_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_showFilterIcon)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Devexpress.Mivafen.Models.Columns.GridColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Boolean argument is wrapped without taking ownership; a null from Java stays
			// null rather than becoming false.
			var showFilterIcon = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_showFilterIcon, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method, so a managed override of SetShowFilterIcon sees
			// calls made from Java.
			__this.SetShowFilterIcon (showFilterIcon);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='GridColumnModel']/method[@name='setShowFilterIcon' and count(parameter)=1 and parameter[1][@type='java.lang.Boolean']]"
		[Register ("setShowFilterIcon", "(Ljava/lang/Boolean;)V", "GetSetShowFilterIcon_Ljava_lang_Boolean_Handler")]
		public virtual unsafe void SetShowFilterIcon (global::Java.Lang.Boolean showFilterIcon)
		{
			const string __id = "setShowFilterIcon.(Ljava/lang/Boolean;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is a valid argument and reaches Java as null, which is distinct from
				// Boolean false.
				__args [0] = new JniArgumentValue ((showFilterIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) showFilterIcon).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (showFilterIcon);
			}
		}

		/// <summary>
		/// Created once per type and shared by every instance. The class name must match the Java
		/// class in the Register attribute, because every "name.signature" lookup in this file is
		/// resolved against that class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/devexpress/mivafen/models/columns/GridColumnModel", typeof (GridColumnModel));
	}
}
