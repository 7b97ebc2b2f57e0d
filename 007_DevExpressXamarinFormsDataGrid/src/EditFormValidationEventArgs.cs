/*
 * Event data for validating an edit form: the entered values keyed by field name, the edited item,
 * and an Errors map. The map starts empty for handlers to fill with a message per field.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XamarinForms.DataGrid {
	public class EditFormValidationEventArgs : EventArgs {
		public Dictionary<string, object> Values { get; private set; }
		public object Item { get; private set; }
		public Dictionary<string, string> Errors { get; private set; }
		public EditFormValidationEventArgs(Dictionary<string, object> values, object item) {
			Values = values;
			Item = item;
			Errors = new Dictionary<string, string>(); 
		}
	}
}
