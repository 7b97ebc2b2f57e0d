/*
 * Exposes the Java LineBreakMode enum to managed code as a reference type with six text-truncation
 * constants. Each constant is read from the Java static field every time it is accessed. ValueOf
 * and Values call the enum's static Java methods and wrap the results.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	/// <summary>
	/// <para>Specifies possible text truncation modes.</para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/devexpress/mivafen/models/LineBreakMode", DoNotGenerateAcw=true)]
	public sealed class LineBreakMode : global::Java.Lang.Enum {

		/// <summary>
		/// Reads the Java static field by a name-plus-signature key; TransferLocalRef hands the
		/// returned local reference to the wrapper, so repeated reads do not pile up local
		/// references.
		/// </summary>
		[Register ("CharacterWrap")]
		public static DevExpress.XamarinAndroid.Grid.LineBreakMode CharacterWrap {
			get {
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.LineBreakMode> (_members.StaticFields.GetObjectValue ("CharacterWrap.Lcom/devexpress/mivafen/models/LineBreakMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("HeadTruncation")]
		public static DevExpress.XamarinAndroid.Grid.LineBreakMode HeadTruncation {
			get {
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.LineBreakMode> (_members.StaticFields.GetObjectValue ("HeadTruncation.Lcom/devexpress/mivafen/models/LineBreakMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("MiddleTruncation")]
		public static DevExpress.XamarinAndroid.Grid.LineBreakMode MiddleTruncation {
			get {
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.LineBreakMode> (_members.StaticFields.GetObjectValue ("MiddleTruncation.Lcom/devexpress/mivafen/models/LineBreakMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NoWrap")]
		public static DevExpress.XamarinAndroid.Grid.LineBreakMode NoWrap {
			get {
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.LineBreakMode> (_members.StaticFields.GetObjectValue ("NoWrap.Lcom/devexpress/mivafen/models/LineBreakMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TailTruncation")]
		public static DevExpress.XamarinAndroid.Grid.LineBreakMode TailTruncation {
			get {
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.LineBreakMode> (_members.StaticFields.GetObjectValue ("TailTruncation.Lcom/devexpress/mivafen/models/LineBreakMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("WordWrap")]
		public static DevExpress.XamarinAndroid.Grid.LineBreakMode WordWrap {
			get {
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.LineBreakMode> (_members.StaticFields.GetObjectValue ("WordWrap.Lcom/devexpress/mivafen/models/LineBreakMode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Handle of the Java enum class, taken from the shared peer metadata in _members.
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

		internal LineBreakMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

		/// <summary>
		/// Peer metadata for the Java enum class; the field reads and static calls in this class
		/// all go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/LineBreakMode", typeof (LineBreakMode));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='LineBreakMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/mivafen/models/LineBreakMode;", "")]
		public static unsafe DevExpress.XamarinAndroid.Grid.LineBreakMode ValueOf (string name)
		{
			// The name is copied into a Java string whose local reference is deleted in the
			// finally block, even when the Java call throws. A name matching no constant makes the
			// Java valueOf throw, and that surfaces as an exception here.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/devexpress/mivafen/models/LineBreakMode;", __args);
				return global::Java.Lang.Object.GetObject<DevExpress.XamarinAndroid.Grid.LineBreakMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models']/class[@name='LineBreakMode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/devexpress/mivafen/models/LineBreakMode;", "")]
		public static unsafe DevExpress.XamarinAndroid.Grid.LineBreakMode[] Values ()
		{
			// Calls the static values method, then copies the returned Java array into a managed
			// LineBreakMode array, taking over the array's local reference.
			const string __id = "values.()[Lcom/devexpress/mivafen/models/LineBreakMode;";
			return (DevExpress.XamarinAndroid.Grid.LineBreakMode[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (DevExpress.XamarinAndroid.Grid.LineBreakMode));
		}

	}
}
