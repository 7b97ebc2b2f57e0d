/*
 * Lets the Android binding runtime wrap a Java-side LayoutContainer reference in a managed object,
 * giving it member lookup tied to that Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Editors.Layout {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.devexpress.editors.layout']/class[@name='LayoutContainer']"
	[global::Android.Runtime.Register ("com/devexpress/editors/layout/LayoutContainer", DoNotGenerateAcw=true)]
	internal class LayoutContainerInvoker : global::Com.Devexpress.Editors.Layout.LayoutContainer {
		/// <summary>
		/// Wraps an existing JNI handle; transfer says how its reference is owned.
		/// </summary>
		public LayoutContainerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		
		/// <summary>
		/// Shared by all instances, keyed to the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/editors/layout/LayoutContainer", typeof (LayoutContainerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this invoker type as the binding threshold type.
		/// </summary>
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
