using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {

	/// <summary>
	/// <para>Lists the available order directions (<see cref="ColumnSortOrder.Ascending"/> and <see cref="ColumnSortOrder.Descending"/>.</para>
	/// </summary>
	/// <remarks>Refer to the <a href="npath:DevExpress.XamarinAndroid.Grid.GridColumn.SortOrder">GridColumn.SortOrder</a> topic for information on how to set the sort order of a column.</remarks>
	///<altmember cref="GridColumn.SortOrder"/>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/ColumnSortOrder", DoNotGenerateAcw=true)]
	public sealed class ColumnSortOrder : global::Java.Lang.Enum {
		/// <summary>
		/// Handle of the Java class this binding maps to; "new" hides the base Java.Lang.Enum
		/// class_ref so callers of this type get the grid enum class instead of java.lang.Enum.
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
		/// One peer-members table per type, keyed by the JNI class name; every field and method
		/// lookup below resolves through it, so the name must match the Java class exactly or each
		/// lookup fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/devexpress/mivafen/models/ColumnSortOrder", typeof (ColumnSortOrder));

		/// <summary>
		/// <para>Specifies the ascending sort order: sorts using the A to Z or smallest to largest value order.</para>
		/// </summary>
		///<altmember cref="GridColumn.SortOrder"/>
		[global::Android.Runtime.Register ("Ascending")]
		public static ColumnSortOrder Ascending {
			get {
				// JNI field id in "Name.Ltype;" form: the static field name, then the descriptor
				// of its type; a typo is only found when the property is first read.
				const string __id = "Ascending.Lcom/devexpress/mivafen/models/ColumnSortOrder;";
				// Each read fetches a fresh local reference and hands ownership to GetObject,
				// which releases it, so repeated reads leak no JNI references.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Specifies the descending sort order: sorts using the Z to A or largest to smallest value order.</para>
		/// </summary>
		///<altmember cref="GridColumn.SortOrder"/>
		[global::Android.Runtime.Register ("Descending")]
		public static ColumnSortOrder Descending {
			get {
				const string __id = "Descending.Lcom/devexpress/mivafen/models/ColumnSortOrder;";
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Specifies that the column is not sorted.</para>
		/// </summary>
		[global::Android.Runtime.Register ("None")]
		public static ColumnSortOrder None {
			get {
				const string __id = "None.Lcom/devexpress/mivafen/models/ColumnSortOrder;";
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Maps to Java's static valueOf(String); the name must equal a constant name exactly, case
		/// included.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/mivafen/models/ColumnSortOrder;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/devexpress/mivafen/models/ColumnSortOrder;";
			// The managed string is copied into a new Java string whose local reference this
			// method owns and must free.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws for an unknown name, so the Java string reference
				// is always released.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/devexpress/mivafen/models/ColumnSortOrder;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder[] Values ()
		{
			const string __id = "values.()[Lcom/devexpress/mivafen/models/ColumnSortOrder;";
			// Java's values() returns the constants in declaration order as a new array; GetArray
			// takes over the local reference and builds a managed array.
			return (global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder));
		}

		/// <summary>
		/// Called by the runtime when wrapping an existing Java instance; it stays internal so
		/// instances come only from the static properties, ValueOf or Values.
		/// </summary>
		internal ColumnSortOrder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
