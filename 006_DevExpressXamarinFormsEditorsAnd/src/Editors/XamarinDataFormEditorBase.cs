/*
 * Generic base that hosts a Xamarin.Forms editor of type TXFEditor inside the native data form
 * through an Android renderer. The constructor asks the subclass for the editor, parents it to the
 * form, creates and registers its renderer and subscribes to focus events; Dispose undoes the
 * handlers and the parenting. The renderer serves as ContainerView and its first child as View.
 * NativeView resolves the typed native control lazily and caches it. Value goes through the
 * abstract GetValue and SetValue. Configure copies the automation id before passing the settings
 * to ConfigureEditor.
 */
using System;
using Android.Content;
using DevExpress.XamarinForms.DataForm;
using DevExpress.XamarinForms.DataForm.Internal;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
    abstract class XamarinDataFormEditorBase<TXFEditor, TEditor>: Com.Devexpress.Editors.DataForm.Protocols.DXDataFormEditorItem where TEditor: global::Android.Views.View where TXFEditor: global::Xamarin.Forms.VisualElement {
        protected readonly DevExpress.XamarinForms.DataForm.DataFormView xfDataForm;
        protected readonly global::Xamarin.Forms.Platform.Android.IVisualElementRenderer renderer;
        TEditor nativeView;
        
        protected abstract TXFEditor CreateEditor();

        public override bool ReadOnly {
            // Read-only maps onto IsEnabled. With no Forms editor, the getter yields false and the
            // setter does nothing.
            get => this.XFEditor?.IsEnabled == false;
            set {
                if (this.XFEditor != null) {
                    this.XFEditor.IsEnabled = !value;
                }
            }
        }

        /// <summary>
        /// The setter ignores assignments, so the container is always the renderer, or null when
        /// the renderer is not an Android view.
        /// </summary>
        public override global::Android.Views.View ContainerView { get => this.renderer as global::Android.Views.View; set {} }
        public override global::Android.Views.View View {
            get {
                if (this.ContainerView is global::Android.Views.ViewGroup group && group.ChildCount > 0) {
                    return group.GetChildAt(0);
                }
                return this.ContainerView;
            }
            set { }
        }
        public override Java.Lang.Object Value {get=>this.GetValue();set=> this.SetValue(value);}
        protected TEditor NativeView {
            get {
                // Resolved on first use and cached. A null result leaves the field null, so lookup
                // is tried again on the next access.
                if (this.nativeView == null) {
                    this.nativeView = this.GetNativeView();
                }
                return this.nativeView;
            }
        }
        protected abstract Java.Lang.Object GetValue();
        protected abstract void SetValue(Java.Lang.Object value);
        public TXFEditor XFEditor {
            get;
        }

        public XamarinDataFormEditorBase(Context context,DevExpress.XamarinForms.DataForm.DataFormView dataForm) : base((global::Android.Views.View)null) {
            this.xfDataForm = dataForm;
            // CreateEditor is called from this constructor, so an override runs before the derived
            // constructor body and cannot rely on state that body sets.
            this.XFEditor = this.CreateEditor();
            if (this.XFEditor != null) {
                this.XFEditor.Parent = this.xfDataForm;
                this.renderer = Platform.CreateRendererWithContext(this.XFEditor, context);
                // Registering the renderer on its element lets Platform.GetRenderer find it later.
                Platform.SetRenderer(this.renderer.Element, this.renderer);
                this.XFEditor.Focused += this.XFEditorOnFocused;
                this.XFEditor.Unfocused += this.XFEditorOnFocused;
            }
        }
        protected virtual void XFEditorOnFocused(object sender ,FocusEventArgs e) {
            // Forwards only focus changes that disagree with Active: focus lost while Active, or
            // gained while inactive. Redundant events are dropped.
            if((this.Active && !e.IsFocused) || (!this.Active && e.IsFocused)) {
                this.EditorListener?.OnFocusChanged(this.NativeView,e.IsFocused);
            }
        }
        protected virtual TEditor GetNativeView() {
            // The unwrapped View is tried before the renderer's own view; the result is null when
            // neither is a TEditor.
            if(View is TEditor) {
                return (TEditor)View;
            }
            if(renderer.View is TEditor) {
                return (TEditor)renderer.View;
            }
            return null;
        }
        protected virtual string GetFormattedText(Java.Lang.Object value) {
            // A DisplayTextProvider takes precedence. Otherwise null becomes an empty string and
            // any other value its ToString text, so 42 gives "42".
            if(this.DisplayTextProvider != null) {
                return this.DisplayTextProvider.GetEditorDisplayTextFor(value);
            }
            if(value == null) {
                return "";
            }
            return string.Format("{0}", value);
        }

        public override void Configure(Java.Lang.Object settings) {
            if(settings is DevExpress.XamarinForms.DataForm.Internal.IDataFormItemSettingsBase baseSettings && XFEditor != null) {
                // An automation id set explicitly on the Forms editor wins. Only when none is set
                // do the Forms id and the native ContentDescription both come from the settings.
                if(!XFEditor.IsSet(VisualElement.AutomationIdProperty)) {
                    this.XFEditor.AutomationId = baseSettings.AutomationId;
                    if(NativeView != null) {
                        NativeView.ContentDescription = baseSettings.AutomationId;
                    }
                }
            }
            // ConfigureEditor is reached for every settings object, including non-item settings
            // and a missing Forms editor.
            ConfigureEditor(settings);
        }

        protected abstract void ConfigureEditor(Java.Lang.Object settings);
        protected override void Dispose(bool disposing) {
            if(disposing) {
                if(this.XFEditor != null) {
                    this.XFEditor.Focused -= XFEditorOnFocused;
                    this.XFEditor.Unfocused -= XFEditorOnFocused;
                    this.XFEditor.Parent = null;
                }
                // Clearing the provider and listener stops the null-conditional callbacks from
                // reaching anyone after disposal.
                this.nativeView = default(TEditor);
                this.DisplayTextProvider = null;
                EditorListener = null;
            }
            base.Dispose(disposing);
        }
    }
}
