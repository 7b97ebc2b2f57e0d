/*
 * Lets C# code create and use a Java grid column model that can hold a display template. C# can
 * construct it, read whether it has a display template, and supply view and edit-view providers
 * that Java calls back into. Each constructor packs its arguments into JNI values, creates the
 * Java object, binds it to this wrapper, runs the Java constructor, and then releases temporary
 * string references. The static _members table caches the Java class and method lookups for every
 * instance. Each overridable member pairs a C# method that calls into Java with a static delegate,
 * built on first use, that lets Java reach a C# override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Devexpress.Mivafen.Models.Columns {
	/// <summary>
	/// DoNotGenerateAcw=true tells the Xamarin.Android build not to produce a Java wrapper class
	/// for this type, because the named Java class already exists.
	/// </summary>
	[Register ("com/devexpress/mivafen/models/columns/TemplateColumnModel", DoNotGenerateAcw=true)]
	public class TemplateColumnModel : global::Com.Devexpress.Mivafen.Models.Columns.TextColumnModelBase {
		/// <summary>
		/// Keyed by the JNI class name. Every constructor and member below resolves and caches its
		/// Java method IDs through this one instance, so the name must match the Java class exactly
		/// or those lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/devexpress/mivafen/models/columns/TemplateColumnModel", typeof (TemplateColumnModel));

		/// <summary>
		/// Raw handle of the Java class, for code in this assembly that needs a jclass.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object machinery this level's Java
		/// class and C# type. It uses them to tell an instance of exactly this type from a C#
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected TemplateColumnModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TemplateColumnModel']/constructor[@name='TemplateColumnModel' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength'] and parameter[4][@type='com.devexpress.mivafen.models.ColumnSortOrder'] and parameter[5][@type='com.devexpress.mivafen.models.FixedStyle'] and parameter[6][@type='com.devexpress.mivafen.models.LineBreakMode'] and parameter[7][@type='com.devexpress.mivafen.providers.ViewProvider'] and parameter[8][@type='com.devexpress.mivafen.providers.EditViewProvider']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/models/LineBreakMode;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", "")]
		public unsafe TemplateColumnModel (string? fieldName, string? caption, global::DevExpress.XamarinAndroid.Grid.GridLength? gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.ColumnSortOrder? columnSortOrder, global::DevExpress.XamarinAndroid.Grid.FixedStyle? fixedStyle, global::DevExpress.XamarinAndroid.Grid.LineBreakMode? lineBreakMode, global::DevExpress.XamarinAndroid.Grid.IViewProvider? viewProvider, global::DevExpress.XamarinAndroid.Grid.IEditViewProvider? editViewProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached, for example when
			// construction began on the Java side. Returning here avoids creating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			// These local references are owned here and released in the finally block.
			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				// Eight slots in the Java constructor's parameter order. Stack memory is enough
				// because only the two create calls inside this try read the block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				// A null argument becomes a zero handle, which Java sees as null. A non-null
				// argument must be a Java.Lang.Object, otherwise this cast throws before any Java
				// object exists.
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue ((columnSortOrder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) columnSortOrder).Handle);
				__args [4] = new JniArgumentValue ((fixedStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fixedStyle).Handle);
				__args [5] = new JniArgumentValue ((lineBreakMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) lineBreakMode).Handle);
				// Provider interfaces go through the same cast, so an implementation passed here
				// must derive from Java.Lang.Object.
				__args [6] = new JniArgumentValue ((viewProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewProvider).Handle);
				__args [7] = new JniArgumentValue ((editViewProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editViewProvider).Handle);
				// Passing GetType() rather than this class lets a C# subclass get its own Java
				// class. Depending on the runtime, this call either builds the Java object fully
				// or only allocates it and leaves the constructor to FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/models/LineBreakMode;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", GetType (), __args);
				// The handle is bound before FinishCreateInstance. If the Java constructor calls
				// an overridable method, the callback then finds this wrapper instead of making a
				// new one. TransferLocalRef hands the returned local reference to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// When StartCreateInstance only allocated, this runs the Java constructor with the
				// same argument block, so both calls must use the same signature.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/models/ColumnSortOrder;Lcom/devexpress/mivafen/models/FixedStyle;Lcom/devexpress/mivafen/models/LineBreakMode;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", this, __args);
			} finally {
				// Deleting these local references does not free the Java strings if the new object
				// kept them; only this method's temporaries go.
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				// Each argument wrapper stays reachable until this point, so its Java handle
				// cannot be released while the JNI call that read it is running.
				GC.KeepAlive (gridColumnWidth);
				GC.KeepAlive (columnSortOrder);
				GC.KeepAlive (fixedStyle);
				GC.KeepAlive (lineBreakMode);
				GC.KeepAlive (viewProvider);
				GC.KeepAlive (editViewProvider);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TemplateColumnModel']/constructor[@name='TemplateColumnModel' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.models.GridLength'] and parameter[4][@type='com.devexpress.mivafen.providers.ViewProvider'] and parameter[5][@type='com.devexpress.mivafen.providers.EditViewProvider']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", "")]
		public unsafe TemplateColumnModel (string? fieldName, string? caption, global::DevExpress.XamarinAndroid.Grid.GridLength? gridColumnWidth, global::DevExpress.XamarinAndroid.Grid.IViewProvider? viewProvider, global::DevExpress.XamarinAndroid.Grid.IEditViewProvider? editViewProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				// Five slots. For example, new TemplateColumnModel("Name", "Name", width, view,
				// edit) puts the two string handles in slots 0 and 1, width's handle in 2 and the
				// providers in 3 and 4. Sort order, fixed style and line-break mode are not
				// passed, so the Java five-argument constructor decides them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue ((gridColumnWidth == null) ? IntPtr.Zero : ((global::Java.Lang.Object) gridColumnWidth).Handle);
				__args [3] = new JniArgumentValue ((viewProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewProvider).Handle);
				__args [4] = new JniArgumentValue ((editViewProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editViewProvider).Handle);
				// JNI reads the argument block without checking, so this signature must agree with
				// __args in count, order and type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/models/GridLength;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				// Only the three wrapped arguments are kept alive; the strings were released just
				// above.
				GC.KeepAlive (gridColumnWidth);
				GC.KeepAlive (viewProvider);
				GC.KeepAlive (editViewProvider);
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TemplateColumnModel']/constructor[@name='TemplateColumnModel' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.devexpress.mivafen.providers.ViewProvider'] and parameter[4][@type='com.devexpress.mivafen.providers.EditViewProvider']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", "")]
		public unsafe TemplateColumnModel (string? fieldName, string? caption, global::DevExpress.XamarinAndroid.Grid.IViewProvider? viewProvider, global::DevExpress.XamarinAndroid.Grid.IEditViewProvider? editViewProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_fieldName = JNIEnv.NewString (fieldName);
			IntPtr native_caption = JNIEnv.NewString (caption);
			try {
				// No GridLength slot here, so the width is left to the Java four-argument
				// constructor. Slots 2 and 3 hold the providers.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_fieldName);
				__args [1] = new JniArgumentValue (native_caption);
				__args [2] = new JniArgumentValue ((viewProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) viewProvider).Handle);
				__args [3] = new JniArgumentValue ((editViewProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editViewProvider).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Lcom/devexpress/mivafen/providers/ViewProvider;Lcom/devexpress/mivafen/providers/EditViewProvider;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_fieldName);
				JNIEnv.DeleteLocalRef (native_caption);
				GC.KeepAlive (viewProvider);
				GC.KeepAlive (editViewProvider);
			}
		}

		/// <summary>
		/// Cached callback delegate; it stays null until the runtime first asks for the handler.
		/// </summary>
		static Delegate cb_isHasDisplayTemplate;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the IsHasDisplayTemplate getter, so the runtime calls
		/// this when it binds the Java native method. The wrapped delegate is built once and then
		/// reused.
		/// </summary>
		static Delegate GetIsHasDisplayTemplateHandler ()
		{
			if (cb_isHasDisplayTemplate == null)
				cb_isHasDisplayTemplate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHasDisplayTemplate);
			return cb_isHasDisplayTemplate;
		}

		/// <summary>
		/// Java reaches this when a C# subclass overrides the property. It finds the existing
		/// wrapper for the Java object without taking the caller's reference (DoNotTransfer) and
		/// returns the virtual property, so the override's answer goes back to Java.
		/// </summary>
		static bool n_IsHasDisplayTemplate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Models.Columns.TemplateColumnModel __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.TemplateColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsHasDisplayTemplate;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter calls Java's isHasDisplayTemplate. For a C# subclass the call goes to this
		/// class's Java method directly, so an override that reads base.IsHasDisplayTemplate does
		/// not loop back into itself through the callback.
		/// </summary>
		public virtual unsafe bool IsHasDisplayTemplate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TemplateColumnModel']/method[@name='isHasDisplayTemplate' and count(parameter)=0]"
			[Register ("isHasDisplayTemplate", "()Z", "GetIsHasDisplayTemplateHandler")]
			get {
				const string __id = "isHasDisplayTemplate.()Z";
				// null means the Java method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Holds the callback for createEditViewProvider; like the other cb_ fields it is filled on
		/// first request.
		/// </summary>
		static Delegate cb_createEditViewProvider;
#pragma warning disable 0169
		static Delegate GetCreateEditViewProviderHandler ()
		{
			if (cb_createEditViewProvider == null)
				cb_createEditViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateEditViewProvider);
			return cb_createEditViewProvider;
		}

		/// <summary>
		/// Calls the virtual factory, so a C# override supplies the provider. ToLocalJniHandle
		/// hands Java a new local reference to the result.
		/// </summary>
		static IntPtr n_CreateEditViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Models.Columns.TemplateColumnModel __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.TemplateColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateEditViewProvider ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TemplateColumnModel']/method[@name='createEditViewProvider' and count(parameter)=0]"
		[Register ("createEditViewProvider", "()Lcom/devexpress/mivafen/providers/EditViewProvider;", "GetCreateEditViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IEditViewProvider CreateEditViewProvider ()
		{
			// Overrides the base factory by calling Java's createEditViewProvider, with the same
			// direct routing for C# subclasses as the property above.
			const string __id = "createEditViewProvider.()Lcom/devexpress/mivafen/providers/EditViewProvider;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef gives ownership of the returned reference to GetObject. If a
			// wrapper for that Java object already exists, it may be returned instead of a new
			// one.
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IEditViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate cb_createViewProvider;
#pragma warning disable 0169
		static Delegate GetCreateViewProviderHandler ()
		{
			if (cb_createViewProvider == null)
				cb_createViewProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateViewProvider);
			return cb_createViewProvider;
		}

		/// <summary>
		/// Same path as n_CreateEditViewProvider, but for the display provider.
		/// </summary>
		static IntPtr n_CreateViewProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Devexpress.Mivafen.Models.Columns.TemplateColumnModel __this = global::Java.Lang.Object.GetObject<global::Com.Devexpress.Mivafen.Models.Columns.TemplateColumnModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreateViewProvider ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.mivafen.models.columns']/class[@name='TemplateColumnModel']/method[@name='createViewProvider' and count(parameter)=0]"
		[Register ("createViewProvider", "()Lcom/devexpress/mivafen/providers/ViewProvider;", "GetCreateViewProviderHandler")]
		protected override unsafe global::DevExpress.XamarinAndroid.Grid.IViewProvider CreateViewProvider ()
		{
			const string __id = "createViewProvider.()Lcom/devexpress/mivafen/providers/ViewProvider;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is typed as the provider interface, so the Java object must implement the
			// matching Java interface.
			return global::Java.Lang.Object.GetObject<global::DevExpress.XamarinAndroid.Grid.IViewProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
