/*
 * Exposes four Java grid-model types to C# through JNI: an enum of grid parts, a column-width
 * object, a read-only group description, and a wrapper that lets C# call a Java column-header view
 * provider. Each class keeps one static JniPeerMembers field, and every field read, constructor
 * and method call goes through it. Each call is looked up by a "name.signature" string in JNI
 * descriptor form. Arguments are packed into a stack array, the Java member is invoked, and the
 * returned local reference is wrapped or converted into a managed value that takes ownership of
 * it. Results are never cached on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	/// <summary>
	/// Sealed managed peer for a Java enum. C# code gets instances only from the four static
	/// properties, ValueOf, Values, or the internal handle constructor, and never by constructing
	/// one itself.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/GridElement", DoNotGenerateAcw=true)]
	public sealed class GridElement : global::Java.Lang.Enum {

		/// <summary>
		/// Every read makes a JNI round trip to fetch the Java static field and wraps the result.
		/// Callers that need the constant often should keep it rather than read the property again.
		/// </summary>
		[Register ("ColumnHeader")]
		public static global::DevExpress.XamarinAndroid.Grid.GridElement ColumnHeader {
			get {
				// The id is the field name, a dot, then the field's JNI type descriptor. If either
				// part does not match the Java class, the lookup fails at run time and not at
				// compile time.
				const string __id = "ColumnHeader.Lcom/devexpress/mivafen/models/GridElement;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference returned by the field read to the
				// wrapper. The trailing ! only silences the nullable warning and adds no runtime
				// check.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Follows the same field-read pattern as ColumnHeader. Only the field name in the id
		/// differs.
		/// </summary>
		[Register ("GroupRow")]
		public static global::DevExpress.XamarinAndroid.Grid.GridElement GroupRow {
			get {
				const string __id = "GroupRow.Lcom/devexpress/mivafen/models/GridElement;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Follows the same field-read pattern as ColumnHeader, reading the Row field.
		/// </summary>
		[Register ("Row")]
		public static global::DevExpress.XamarinAndroid.Grid.GridElement Row {
			get {
				const string __id = "Row.Lcom/devexpress/mivafen/models/GridElement;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Follows the same field-read pattern as ColumnHeader, reading the TotalSummary field.
		/// </summary>
		[Register ("TotalSummary")]
		public static global::DevExpress.XamarinAndroid.Grid.GridElement TotalSummary {
			get {
				const string __id = "TotalSummary.Lcom/devexpress/mivafen/models/GridElement;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GridElement> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// JNI class handle for this enum, resolved through the shared _members. It is internal, so
		/// other bindings in the assembly can pass it to raw JNI calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the member table that every lookup in this class uses.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class to the base class, together with ThresholdType
		/// below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer tells the wrapper whether it now owns that
		/// reference or must leave it alone.
		/// </summary>
		internal GridElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridElement']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/mivafen/models/GridElement;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.GridElement ValueOf (string name)
		{
			// Converts the name into a Java string local reference. It is deleted in the finally
			// block even if the Java valueOf throws, for example for a name that matches no
			// constant.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// One argument slot on the stack, valid only until this method returns. It holds
				// the Java string handle, not the managed string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/devexpress/mivafen/models/GridElement;", __args);
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.GridElement> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridElement']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/devexpress/mivafen/models/GridElement;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.GridElement[] Values ()
		{
			// Calls the Java values() method. JNIEnv.GetArray copies the returned Java array into
			// a managed GridElement array, and TransferLocalRef frees the Java array reference
			// afterwards.
			const string __id = "values.()[Lcom/devexpress/mivafen/models/GridElement;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::DevExpress.XamarinAndroid.Grid.GridElement[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DevExpress.XamarinAndroid.Grid.GridElement))!;
			} finally {
			}
		}

		/// <summary>
		/// Built once for the type from the JNI class name and managed type. Every id string in
		/// this class is resolved against it, so they must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/devexpress/mivafen/models/GridElement", typeof (GridElement));
	}

	/// <summary>
	/// Managed peer for a Java width object holding a double value, minimum and maximum ints, and
	/// star and auto flags. From C#, MinWidth and MaxWidth can only be set through the
	/// constructors.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/GridLength", DoNotGenerateAcw=true)]
	public sealed class GridLength : global::Java.Lang.Object {
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java GridLength reference. It is internal, so only this assembly can
		/// build a peer from a raw handle.
		/// </summary>
		internal GridLength (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/constructor[@name='GridLength' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GridLength () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero. A non-zero Handle here means a Java
			// object is already attached, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance and FinishCreateInstance bracket SetHandle so the wrapper is
				// bound to the new Java object during construction. Both calls must use the same
				// descriptor, here "()V" for no arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/constructor[@name='GridLength' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register (".ctor", "(D)V", "")]
		public unsafe GridLength (double value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The double is passed as a JNI double slot. The descriptor "(D)V" reads as one double
			// parameter and a void return.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("(D)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(D)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/constructor[@name='GridLength' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='int']]"
		[Register (".ctor", "(DI)V", "")]
		public unsafe GridLength (double value, int minWidth) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Slot order must follow the Java parameter order. "(DI)V" means slot 0 is the double
			// value and slot 1 is the int minWidth.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (value);
			__args [1] = new JniArgumentValue (minWidth);
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("(DI)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DI)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/constructor[@name='GridLength' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register (".ctor", "(DII)V", "")]
		public unsafe GridLength (double value, int minWidth, int maxWidth) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// For "(DII)V", slots 0 to 2 carry value, minWidth and maxWidth in that order.
			// Swapping them would silently exchange the two limits.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (value);
			__args [1] = new JniArgumentValue (minWidth);
			__args [2] = new JniArgumentValue (maxWidth);
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("(DII)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DII)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/constructor[@name='GridLength' and count(parameter)=4 and parameter[1][@type='double'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(DIIZ)V", "")]
		public unsafe GridLength (double value, int minWidth, int maxWidth, bool star) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Z in "(DIIZ)V" marks the boolean star flag, which is passed in slot 3.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (value);
			__args [1] = new JniArgumentValue (minWidth);
			__args [2] = new JniArgumentValue (maxWidth);
			__args [3] = new JniArgumentValue (star);
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("(DIIZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DIIZ)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/constructor[@name='GridLength' and count(parameter)=5 and parameter[1][@type='double'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register (".ctor", "(DIIZZ)V", "")]
		public unsafe GridLength (double value, int minWidth, int maxWidth, bool star, bool auto) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// "(DIIZZ)V" is double, int, int, boolean, boolean, returning void. That gives five
			// slots, with star in slot 3 and auto in slot 4.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (value);
			__args [1] = new JniArgumentValue (minWidth);
			__args [2] = new JniArgumentValue (maxWidth);
			__args [3] = new JniArgumentValue (star);
			__args [4] = new JniArgumentValue (auto);
			try {
				var __r = _members.InstanceMethods.StartCreateInstance ("(DIIZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DIIZZ)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The getter and setter call getAuto and setAuto non-virtually, which fits a sealed class
		/// with no managed overrides. Each access is a separate JNI call.
		/// </summary>
		public unsafe bool Auto {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='getAuto' and count(parameter)=0]"
			[Register ("getAuto", "()Z", "")]
			get {
				const string __id = "getAuto.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='setAuto' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAuto", "(Z)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setAuto.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Read-only from C#, because only the Java getter is bound. To choose a value, use one of
		/// the constructors taking maxWidth.
		/// </summary>
		public unsafe int MaxWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='getMaxWidth' and count(parameter)=0]"
			[Register ("getMaxWidth", "()I", "")]
			get {
				const string __id = "getMaxWidth.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only from C# like MaxWidth. The only way to set it from managed code is the
		/// minWidth constructor argument.
		/// </summary>
		public unsafe int MinWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='getMinWidth' and count(parameter)=0]"
			[Register ("getMinWidth", "()I", "")]
			get {
				const string __id = "getMinWidth.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads and writes the Java star flag through getStar and setStar. No value is kept on the
		/// managed side.
		/// </summary>
		public unsafe bool Star {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='getStar' and count(parameter)=0]"
			[Register ("getStar", "()Z", "")]
			get {
				const string __id = "getStar.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='setStar' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStar", "(Z)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setStar.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Reads and writes the Java double value. "()D" returns a double and "(D)V" takes one.
		/// </summary>
		public unsafe double Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()D", "")]
			get {
				const string __id = "getValue.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GridLength']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setValue", "(D)V", "")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setValue.(D)V", this, __args);
			}
		}

		/// <summary>
		/// Member table for GridLength, used by all its constructors and properties.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/devexpress/mivafen/models/GridLength", typeof (GridLength));
	}

	/// <summary>
	/// Non-sealed peer for a Java group description with a value string, a summary string and a
	/// collapsed flag. The getters are virtual and have callback handlers, so a managed subclass
	/// can answer calls that Java makes.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/GroupInfo", DoNotGenerateAcw=true)]
	public class GroupInfo : global::Java.Lang.Object {
		internal static IntPtr class_ref {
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
		/// Protected so that subclasses can also be activated from an existing Java reference.
		/// </summary>
		protected GroupInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GroupInfo']/constructor[@name='GroupInfo' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Z)V", "")]
		public unsafe GroupInfo (string value, string summary, bool isCollapsed) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings are converted to Java local references before the try block. Their
			// handles are the first two argument slots.
			IntPtr native_value = JNIEnv.NewString (value);
			IntPtr native_summary = JNIEnv.NewString (summary);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_value);
				__args [1] = new JniArgumentValue (native_summary);
				__args [2] = new JniArgumentValue (isCollapsed);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				// Both temporary string references are released once construction has finished,
				// whether it succeeded or threw.
				JNIEnv.DeleteLocalRef (native_value);
				JNIEnv.DeleteLocalRef (native_summary);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getIsCollapsed callback. It is created on first
		/// request and reused after that.
		/// </summary>
		static Delegate? cb_getIsCollapsed;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through the third argument of the getter's Register attribute, not by
		/// direct calls. That is why warning 0169 is suppressed around it.
		/// </summary>
		static Delegate GetGetIsCollapsedHandler ()
		{
			if (cb_getIsCollapsed == null)
				cb_getIsCollapsed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetIsCollapsed);
			return cb_getIsCollapsed;
		}

		/// <summary>
		/// Entry point when Java calls getIsCollapsed on a managed subclass. It looks up the
		/// managed peer without taking ownership of the caller's reference, then returns the
		/// possibly overridden property.
		/// </summary>
		static bool n_GetIsCollapsed (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.GroupInfo __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GroupInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsCollapsed;
		}
#pragma warning restore 0169

		static Delegate? cb_getSummary;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the getSummary callback delegate in the same way as
		/// GetGetIsCollapsedHandler.
		/// </summary>
		static Delegate GetGetSummaryHandler ()
		{
			if (cb_getSummary == null)
				cb_getSummary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSummary);
			return cb_getSummary;
		}

		/// <summary>
		/// Returns the managed Summary as a new Java string local reference, which JNI releases
		/// when the native call returns to Java.
		/// </summary>
		static IntPtr n_GetSummary (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.GroupInfo __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GroupInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Summary);
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes the Java getter virtually, so an override in a Java subclass of the wrapped
		/// object runs.
		/// </summary>
		public virtual unsafe bool IsCollapsed {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GroupInfo']/method[@name='getIsCollapsed' and count(parameter)=0]"
			[Register ("getIsCollapsed", "()Z", "GetGetIsCollapsedHandler")]
			get {
				const string __id = "getIsCollapsed.()Z";
				try {
					// No arguments are passed, so the args pointer is null.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls getSummary virtually and converts the returned Java string, freeing its local
		/// reference. A null Java string arrives as null, which is why the type is string?.
		/// </summary>
		public virtual unsafe string? Summary {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GroupInfo']/method[@name='getSummary' and count(parameter)=0]"
			[Register ("getSummary", "()Ljava/lang/String;", "GetGetSummaryHandler")]
			get {
				const string __id = "getSummary.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getValue, created on first use.
		/// </summary>
		static Delegate? cb_getValue;
#pragma warning disable 0169
		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValue);
			return cb_getValue;
		}

		/// <summary>
		/// Java-to-managed entry for getValue. It returns the managed Value as a new Java string
		/// local reference.
		/// </summary>
		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::DevExpress.XamarinAndroid.Grid.GroupInfo __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.GroupInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the group value string through a virtual Java call and converts it to a managed
		/// string.
		/// </summary>
		public virtual unsafe string? Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='GroupInfo']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()Ljava/lang/String;", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Member table for GroupInfo, shared by the constructor and the three getters.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/devexpress/mivafen/models/GroupInfo", typeof (GroupInfo));
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='ColumnHeaderViewProvider']"
	[Register ("com/devexpress/mivafen/providers/ColumnHeaderViewProvider", DoNotGenerateAcw=true)]
	internal class IColumnHeaderViewProviderInvoker : global::Java.Lang.Object, IColumnHeaderViewProvider {
		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, which may be any
		/// class implementing the interface. Method IDs are looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// JNI handle of the interface itself. Validate uses it to check the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete class of the wrapped object instead of the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base GetObject so callers get the interface type. It returns null when no
		/// object can be produced for the handle.
		/// </summary>
		public static new IColumnHeaderViewProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IColumnHeaderViewProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor because it is evaluated as a constructor argument. It
		/// throws InvalidCastException, naming the actual Java class, when the object does not
		/// implement the interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.devexpress.mivafen.providers.ColumnHeaderViewProvider"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once. Zeroing it keeps a second Dispose from
		/// deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's class reference to a global reference that outlives this call,
		/// then frees the local reference right away.
		/// </summary>
		public IColumnHeaderViewProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Cached delegate for Java calls into a managed implementation of getColumnHeaderView. It
		/// is created lazily by the handler method below.
		/// </summary>
		static Delegate? cb_getColumnHeaderView_Landroid_content_Context_I;
#pragma warning disable 0169
		static Delegate GetGetColumnHeaderView_Landroid_content_Context_IHandler ()
		{
			if (cb_getColumnHeaderView_Landroid_content_Context_I == null)
				cb_getColumnHeaderView_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetColumnHeaderView_Landroid_content_Context_I);
			return cb_getColumnHeaderView_Landroid_content_Context_I;
		}

		/// <summary>
		/// Resolves the managed implementation and the Context without owning either reference. It
		/// converts the returned View to a new local handle for Java.
		/// </summary>
		static IntPtr n_GetColumnHeaderView_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_context, int columnIndex)
		{
			global::DevExpress.XamarinAndroid.Grid.IColumnHeaderViewProvider __this = global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IColumnHeaderViewProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetColumnHeaderView (context!, columnIndex));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance after the first call. It stays valid while class_ref is
		/// held.
		/// </summary>
		IntPtr id_getColumnHeaderView_Landroid_content_Context_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.providers']/interface[@name='ColumnHeaderViewProvider']/method[@name='getColumnHeaderView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register ("getColumnHeaderView", "(Landroid/content/Context;I)Landroid/view/View;", "GetGetColumnHeaderView_Landroid_content_Context_IHandler")]
		public unsafe global::Android.Views.View GetColumnHeaderView (global::Android.Content.Context context, int columnIndex)
		{
			// The method ID is looked up on the concrete class, not the interface, so it resolves
			// to the wrapped object's own implementation.
			if (id_getColumnHeaderView_Landroid_content_Context_I == IntPtr.Zero)
				id_getColumnHeaderView_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "getColumnHeaderView", "(Landroid/content/Context;I)Landroid/view/View;");
			// JValue slots carry the Context as its JNI handle and the index as a plain int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (columnIndex);
			// Calls the Java method directly and hands the returned local View reference to the
			// managed wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getColumnHeaderView_Landroid_content_Context_I, __args), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Member table for the invoker, keyed to the interface name. It is used for type checks,
		/// while method calls go through class_ref.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/providers/ColumnHeaderViewProvider", typeof (IColumnHeaderViewProviderInvoker));
	}
}
