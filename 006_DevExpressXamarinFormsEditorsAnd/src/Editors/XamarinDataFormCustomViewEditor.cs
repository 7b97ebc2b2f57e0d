/*
 * Lets the native data form host an arbitrary Xamarin.Forms view that comes from custom item
 * settings. Configure replaces the view only when the settings carry a different one. The old view
 * is detached and unsubscribed. ResetNativeView then wraps the new view's renderer in a
 * RendererContainer, parents the view to the form and applies the read-only flag. The editor value
 * lives only in savedValue and is never read from the view. Focus events from the view reach
 * EditorListener only when they contradict Active.
 */
using Android.Content;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
	class XamarinDataFormCustomViewEditor : Com.Devexpress.Editors.DataForm.Protocols.DXDataFormEditorItem {
		readonly Context context;
		readonly DevExpress.XamarinForms.DataForm.DataFormView dataForm;

		bool isReadonly;
		global::Xamarin.Forms.View customView;
		global::Android.Views.View nativeView;
		Object savedValue;

		public override bool ReadOnly {
			get => isReadonly;
			set {
				isReadonly = value;
				SetReadOnly();
			}
		}

		public override global::Android.Views.View View {
			get {
				// The RendererContainer built by ResetNativeView is returned whole; only other
				// view groups are unwrapped to their first child.
				if(nativeView is RendererContainer) {
					return nativeView;
				}
				if(nativeView is global::Android.Views.ViewGroup viewGroup && viewGroup.ChildCount > 0) {
					return viewGroup.GetChildAt(0);
				}
				return nativeView;
			}
		}
		public override global::Android.Views.View ContainerView { get => nativeView; }
		public override Object Value {
			get => savedValue;
			set {
				// Stores and reports only a real change, so assigning the same value again raises
				// nothing. Before a view exists, the value is stored but not reported.
				if(savedValue == null && value != null || savedValue != null && !savedValue.Equals(value)) {
					savedValue = value;
					if(nativeView != null) {
						EditorListener?.OnValueChanged(nativeView, value);
					}
				}
			}
		}

		public override bool Active { get; set; }

		public XamarinDataFormCustomViewEditor(Context context, DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base((global::Android.Views.View)null) {
			this.context = context;
			this.dataForm = dataForm;
		}

		void ResetNativeView() {
			nativeView = null;
			if(customView != null) {
				// A renderer already registered for the view is reused, so a new one is created
				// with this context only when none exists.
				var renderer = Platform.GetRenderer(customView) ?? Platform.CreateRendererWithContext(customView, context);
				nativeView = new RendererContainer(context, renderer);
				customView.Focused += XFEditorOnFocused;
				customView.Unfocused += XFEditorOnFocused;
				// A binding context the caller set is kept; only an unbound view is bound to the
				// form's data object.
				if(customView.BindingContext == null) {
					customView.BindingContext = dataForm.DataObject;
				}
				customView.Parent = dataForm;
				SetReadOnly();
			}
		}
		void SetReadOnly() {
			if(customView != null) {
				customView.IsEnabled = !isReadonly;
			}
		}

		public override void Configure(Object settings) {
			if(settings is IDataFormCustomItemSettings customSettings) {
				// This compares references, so passing the same view again keeps its renderer and
				// avoids subscribing the focus handlers twice.
				if(customView != customSettings.EditorView) {
					ReleaseCurrentEditor();
					customView = customSettings.EditorView;
					ResetNativeView();
				}
				// An existing non-empty description is never overwritten.
				if(nativeView != null && string.IsNullOrEmpty(nativeView.ContentDescription)) {
					nativeView.ContentDescription = customSettings.AutomationId;
				}
			}
		}
		void XFEditorOnFocused(object sender, FocusEventArgs e) {
			// Reports only transitions that disagree with Active: focus lost while Active, or
			// focus gained while inactive.
			if(Active && !e.IsFocused || !Active && e.IsFocused) {
				EditorListener?.OnFocusChanged(View, e.IsFocused);
			}
		}
		void ReleaseCurrentEditor() {
			if(customView != null) {
				customView.Parent = null;
				customView.Focused -= XFEditorOnFocused;
				customView.Unfocused -= XFEditorOnFocused;
				customView = null;
				nativeView = null;
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				ReleaseCurrentEditor();
			}
			base.Dispose(disposing);
		}
	}
}
