using System;
using Android.Runtime;
using Java.Interop;

namespace DevExpress.XamarinAndroid.Grid {
	
	/// <summary>
	/// <para>Specifies the alignment of a cell&apos;s content.</para>
	/// </summary>
	/// <remarks>
	/// <para>To align content within cells of a <see cref="T:GridColumn">data column</see>, handle the <a href="npath:DevExpress.XamarinAndroid.Grid.GridView.ViewRepeatingContext">GridView.ViewRepeatingContext</a> event. Check the context type (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.ContextType">GridViewRepeatingContext.ContextType</a>) and the context key (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.getKey?text=Key">GridViewRepeatingContext.Key</a>). If the column being processed is the column you need, use the context value (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.Value">GridViewRepeatingContext.Value</a>) to specify the alignment.</para>
	///<para>To align the summary within summary item cells, handle the <a href="npath:DevExpress.XamarinAndroid.Grid.GridView.ViewRepeatingContext">GridView.ViewRepeatingContext</a> event. If the context type (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.ContextType">GridViewRepeatingContext.ContextType</a>) is set to SummaryRow, the current summary is displayed within the group summary row. If it is set to TotalSummaryRow, the summary is displayed within the total summary row. Use the context value (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.Value">GridViewRepeatingContext.Value</a>) to specify the alignment.</para>
	///<para>To align the title of the expand button within group rows, handle the <a href="npath:DevExpress.XamarinAndroid.Grid.GridView.ViewRepeatingContext">GridView.ViewRepeatingContext</a> event. Check if the context type (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.ContextType">GridViewRepeatingContext.ContextType</a>) is set to GroupRow. If the context key (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.getKey?text=Key">GridViewRepeatingContext.Key</a>) is set to CENTER, the expand button is displayed at the center, otherwise - at the left. Use the context value (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.Value">GridViewRepeatingContext.Value</a>) to specify the alignment within the button.</para>
	///<para>To align the group value within a group row, handle the <a href="npath:DevExpress.XamarinAndroid.Grid.GridView.ViewRepeatingContext">GridView.ViewRepeatingContext</a> event. Check if the context type (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.ContextType">GridViewRepeatingContext.ContextType</a>) to GroupRow. If the context key (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.getKey?text=Key">GridViewRepeatingContext.Key</a>) is set to CENTER, the group value is displayed at the center, otherwise - at the left. Use the context value (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewRepeatingContext.Value">GridViewRepeatingContext.Value</a>) to specify the alignment within the group row.</para>
	///<para>To align content within a fixed column, handle the <a href="npath:DevExpress.XamarinAndroid.Grid.GridView.FixedContentRepeatingContext">GridView.FixedContentRepeatingContext</a> event. Check the context type (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewFixedContentRepeatingContext.ContextType">GridViewFixedContentRepeatingContext.ContextType</a>) and the context key (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewFixedContentRepeatingContext.getKey?text=Key">GridViewFixedContentRepeatingContext.Key</a>). If the column being processed is the column you need, use the context value (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewFixedContentRepeatingContext.Value">GridViewFixedContentRepeatingContext.Value</a>) to specify the alignment.</para>
	///<para>To align a summary within a fixed column&apos;s summary item cell, handle the <a href="npath:DevExpress.XamarinAndroid.Grid.GridView.FixedContentRepeatingContext">GridView.FixedContentRepeatingContext</a> event. If the context type (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewFixedContentRepeatingContext.ContextType">GridViewFixedContentRepeatingContext.ContextType</a>) is set to SummaryRow, the current summary is displayed within the group summary row. If it is set to TotalSummaryRow, the summary is displayed within the total summary row. Use the context value (<a href="npath:DevExpress.XamarinAndroid.Grid.GridViewFixedContentRepeatingContext.Value">GridViewFixedContentRepeatingContext.Value</a>) to specify the alignment.</para></remarks>
	///<altmember cref="GridView.ViewRepeatingContext"/>
	///<altmember cref="GridView.FixedContentRepeatingContext"/>
	///<altmember cref="GridViewRepeatingContext"/>
	///<altmember cref="GridViewRepeatingContext.Key"/>
	///<altmember cref="GridViewRepeatingContext.ContextType"/>
	///<altmember cref="GridViewRepeatingContext.Value"/>
	///<altmember cref="GridViewFixedContentRepeatingContext"/>
	///<altmember cref="GridViewFixedContentRepeatingContext.Key"/>
	///<altmember cref="GridViewFixedContentRepeatingContext.ContextType"/>
	///<altmember cref="GridViewFixedContentRepeatingContext.Value"/>
	[global::Android.Runtime.Register ("com/devexpress/mivafen/models/ContentAlignment", DoNotGenerateAcw=true)]
	public sealed class ContentAlignment : global::Java.Lang.Enum {
		/// <summary>
		/// Handle of the Java enum class; hides the base Enum class_ref so this type reports its
		/// own class.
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
		/// Peer-members table for this type; the JNI class name must match the Java class exactly,
		/// since every static field and method lookup below depends on it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/devexpress/mivafen/models/ContentAlignment", typeof (ContentAlignment));

		/// <summary>
		/// <para>Specifies that a cell&apos;s content is aligned to the center.</para>
		/// </summary>
		[global::Android.Runtime.Register ("Center")]
		public static ContentAlignment Center {
			get {
				// Field id in "Name.Ltype;" form; it is resolved when the property is read, so a
				// wrong name only fails at run time, not at build time.
				const string __id = "Center.Lcom/devexpress/mivafen/models/ContentAlignment;";
				// Every read makes a new local reference and passes ownership to GetObject with
				// TransferLocalRef, so the wrapper frees it and repeated reads in per-cell layout
				// code do not pile up references.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Specifies that a cell&apos;s content is aligned to the far side. This value is equivalent to Right in left-to-right (LTR) oriented cultures and is equivalent to Left in right-to-left (RTL) oriented cultures.</para>
		/// </summary>
		[global::Android.Runtime.Register ("End")]
		public static ContentAlignment End {
			get {
				// End and Start follow layout direction rather than fixed left or right sides, so
				// one value works in both LTR and RTL layouts.
				const string __id = "End.Lcom/devexpress/mivafen/models/ContentAlignment;";
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Specifies that a cell&apos;s content is aligned to the near side. This value is equivalent to Left in left-to-right (LTR) oriented cultures and is equivalent to Right in right-to-left (RTL) oriented cultures.</para>
		/// </summary>
		[global::Android.Runtime.Register ("Start")]
		public static ContentAlignment Start {
			get {
				const string __id = "Start.Lcom/devexpress/mivafen/models/ContentAlignment;";
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Specifies that a cell&apos;s content is stretched to the bounds. </para>
		/// </summary>
		/// <remarks>
		/// <para>This option is not relevant for the row preview, fixed column, and group row content. As for total summaries within the grid footer, the HorizontalScrollbarVisibility property should be set to ScrollbarVisibility.Never to stretch the total summary within the whole table&apos;s width.</para></remarks>
		[global::Android.Runtime.Register ("Stretch")]
		public static ContentAlignment Stretch {
			get {
				// Stretch has no effect on row preview, fixed column or group row content, so code
				// must not rely on it there.
				const string __id = "Stretch.Lcom/devexpress/mivafen/models/ContentAlignment;";
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds Java's static valueOf(String); the argument must match a constant name exactly,
		/// case included, such as "Center".
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/devexpress/mivafen/models/ContentAlignment;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.ContentAlignment ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/devexpress/mivafen/models/ContentAlignment;";
			// Creates a Java string whose local reference is owned here and freed in the finally
			// block.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				// One JNI argument is placed on the stack, so no heap allocation or pinning is
				// needed for the call.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes ownership of the returned local reference and releases it after
				// wrapping.
				return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.ContentAlignment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Always runs, including when valueOf throws for an unknown name, so the Java
				// string is never leaked.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/devexpress/mivafen/models/ContentAlignment;", "")]
		public static unsafe global::DevExpress.XamarinAndroid.Grid.ContentAlignment[] Values ()
		{
			const string __id = "values.()[Lcom/devexpress/mivafen/models/ContentAlignment;";
			// Returns a new managed array of all constants in Java declaration order; GetArray
			// takes over and releases the local reference to the Java array.
			return (global::DevExpress.XamarinAndroid.Grid.ContentAlignment[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DevExpress.XamarinAndroid.Grid.ContentAlignment));
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java constant; kept internal so code obtains
		/// values only through the static members.
		/// </summary>
		internal ContentAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
