/*
 * Base for data-form editors that host a Xamarin.Forms date or time editor inside an Android view.
 * It pushes display formatting, box mode, inplace label and placeholder from the item settings
 * onto the Forms editor. It reports changes of one property, named by the derived class, to the
 * native editor listener. Derived classes supply that property name, the current native value and
 * the way formatting is applied.
 */
using Android.Content;
using Android.Views;
using Com.Devexpress.Editors.DataForm.Protocols;
using DevExpress.XamarinForms.Editors;
using DevExpress.XamarinForms.Editors.Android.DataForm;
using Java.Util;
using System;
using System.ComponentModel;
using Xamarin.Forms;
using DataFormView = DevExpress.XamarinForms.DataForm.DataFormView;

namespace DevExpress.XamarinForms.Editors.Android.DataForm.Editors {
	abstract class XamarinDataFormDateTimeEditorBase<TXFEditor, TEdtiorType> : XamarinDataFormEditorBase<TXFEditor, TEdtiorType>
	where TXFEditor : EditBase where TEdtiorType : global::Android.Views.View {
		DXDataFormDisplayTextProvider displayTextProvider;

		/// <summary>
		/// The format is applied again only when the provider actually changes, is not null and an
		/// editor exists.
		/// </summary>
		public override DXDataFormDisplayTextProvider DisplayTextProvider {
			get => displayTextProvider;
			set {
				if(displayTextProvider != value) {
					displayTextProvider = value;
					if(displayTextProvider!=null && XFEditor!=null)
						ApplyFormatToEditor();
				}
			}
		}

		/// <summary>
		/// Does nothing without a Forms editor. Settings apply only when their runtime type
		/// implements the matching interface.
		/// </summary>
		protected override void ConfigureEditor(Java.Lang.Object settings) {
			if(XFEditor == null) return;
			if(this.DisplayTextProvider != null)
				ApplyFormatToEditor();

			if(settings is BaseSettingsItem baseSettings) 
				XFEditor.BoxMode = baseSettings.BoxMode;
			if(settings is DevExpress.XamarinForms.DataForm.Internal.IDataFormTextItemSettingsBase txTextSettings) {
				XFEditor.LabelText = txTextSettings.InplaceLabelText;
				XFEditor.PlaceholderText = txTextSettings.Placeholder;
			}
		}
		protected abstract void ApplyFormatToEditor();
		protected abstract string GetPropetyName();
		/// <summary>
		/// Turns a native value into a long. Null gives the current time from a new Date. A value
		/// whose text parses as a long gives that number. A Date gives its Time. Anything else
		/// gives 0.
		/// </summary>
		protected long ParseValue(Java.Lang.Object value) {
			if(value == null)
				return new Date().Time;
			if (long.TryParse(value.ToString(), out var intVal))
				return intVal;
			if(value is Date dateVal)
				return dateVal.Time;
			return 0;
		}

		protected XamarinDataFormDateTimeEditorBase(Context context, DataFormView dataForm) : base(context, dataForm) {
			// Subscribed here and removed in Dispose, so the handler lives exactly as long as the
			// wrapper.
			XFEditor.PropertyChanged += DateEditorOnPropertyChanged;
		}
		void DateEditorOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			// Other property changes on the Forms editor are ignored; only the derived class's
			// value property reaches the listener.
			if(e.PropertyName == GetPropetyName())
				EditorListener?.OnValueChanged(NativeView, GetCurrentValue());
		}

		protected abstract Java.Lang.Object GetCurrentValue();

		protected override void Dispose(bool disposing) {
			if(disposing) {
				XFEditor.PropertyChanged -= DateEditorOnPropertyChanged;
				displayTextProvider = null;
			}
			base.Dispose(disposing);
		}
	}
}
