using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	
	/// <summary>
	/// <para>Lists the available types of fixed columns.</para>
	/// </summary>
	/// <remarks>Refer to the <a href="npath:DevExpress.XamarinAndroid.Grid.GridColumn.FixedStyle">GridColumn.FixedStyle</a> topic for information on how to specify the fixed column type.</remarks>
	///<altmember cref="GridColumn.FixedStyle"/>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/FixedStyle", DoNotGenerateAcw=true)]
	public sealed class FixedStyle : global::Java.Lang.Enum {
		/// <summary>
		/// Hides the base Java.Lang.Enum class_ref with the handle of the fixed-style Java class.
		/// </summary>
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
		/// Peer-members table keyed by the JNI class name; it must match the Java class, or each
		/// field and method lookup fails when first used.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/devexpress/mivafen/models/FixedStyle", typeof (FixedStyle));

		/// <summary>
		/// <para>Specifies that a fixed column is added at the right side of the grid.</para>
		/// </summary>
		/// <remarks>Regardless of the current swipe offset, the end fixed column is always visible.</remarks>
		[global::Android.Runtime.Register ("End")]
		public static FixedStyle End {
			get {
				// Field id as "Name.Ltype;"; the text after the dot is the JNI type descriptor of
				// the static field.
				const string __id = "End.Lcom/devexpress/mivafen/models/FixedStyle;";
				// Ownership of the new local reference passes to GetObject, which releases it, so
				// repeated reads do not grow the JNI reference table.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.FixedStyle> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Specifies that a column is not fixed.</para>
		/// </summary>
		[global::Android.Runtime.Register ("None")]
		public static FixedStyle None {
			get {
				const string __id = "None.Lcom/devexpress/mivafen/models/FixedStyle;";
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.FixedStyle> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Specifies that the column is fixed at the left side of the grid.</para>
		/// </summary>
		/// <remarks>The start fixed column is always visible.</remarks>
		[global::Android.Runtime.Register ("Start")]
		public static FixedStyle Start {
			get {
				const string __id = "Start.Lcom/devexpress/mivafen/models/FixedStyle;";
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.FixedStyle> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds Java's static valueOf(String); names must match exactly, such as "Start", and an
		/// unknown name raises the Java exception.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/mivafen/models/FixedStyle;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.FixedStyle ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/devexpress/mivafen/models/FixedStyle;";
			// Local reference to the Java copy of the name, owned here and freed in the finally
			// block.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.FixedStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the argument string on both success and failure.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/devexpress/mivafen/models/FixedStyle;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.FixedStyle[] Values ()
		{
			const string __id = "values.()[Lcom/devexpress/mivafen/models/FixedStyle;";
			// Builds a managed array of all constants in Java declaration order from a fresh Java
			// array, whose local reference GetArray releases.
			return (global::DevExpress.XamarinAndroid.Grid.FixedStyle[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DevExpress.XamarinAndroid.Grid.FixedStyle));
		}

		/// <summary>
		/// Runtime wrapping constructor; internal so values come only from the static members,
		/// ValueOf or Values.
		/// </summary>
		internal FixedStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
