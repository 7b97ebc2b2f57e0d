/*
 * Base for objects that feed suggestions to one AutoCompleteEdit at a time. Assigning Editor calls
 * OnEditorRemoved while the old editor is still stored and OnEditorSet once the new one is. By
 * default these hooks move the TextChanged and QuerySubmitted handlers from the old editor to the
 * new one, and derived classes supply both handlers.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors {
    /// <summary>
    /// Specifies a base class for items providers.
    /// </summary>
    [DesignTimeVisible(false)]
    public abstract class ItemsSourceProviderBase : BindableObject {
        AutoCompleteEdit editor;
        /// <summary>
        /// Gets or sets the <see cref="AutoCompleteEdit"/> to which the current <see cref="ItemsSourceProviderBase"/> instance is attached.
        /// </summary>
        protected internal AutoCompleteEdit Editor {
            get { return editor; }
            internal set {
                // Reassigning the same editor is a no-op, so neither hook runs.
                if (editor == value)
                    return;
                // Runs before the field changes because OnEditorRemoved reads Editor to
                // unsubscribe from the old instance.
                if (editor != null)
                    OnEditorRemoved();
                editor = value;
                // Assigning null only detaches; no hook runs for the null editor.
                if (editor != null)
                    OnEditorSet();
            }
        }
        protected abstract void OnEditorTextChanged(object sender, AutoCompleteEditTextChangedEventArgs e);
        protected abstract void OnEditorQuerySubmitted(object sender, EventArgs e);

        protected virtual void OnEditorSet() {
            Editor.TextChanged += OnEditorTextChanged;
            Editor.QuerySubmitted += OnEditorQuerySubmitted;
        }
        protected virtual void OnEditorRemoved() {
            Editor.TextChanged -= OnEditorTextChanged;
            Editor.QuerySubmitted -= OnEditorQuerySubmitted;
        }
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
        }
    }
}
