/*
 * Attribute choosing a date editor with a display format and a date range given as strings, which
 * are parsed into the DateTime bounds the settings interface exposes.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.DataForm {
	public class DataFormDateEditorAttribute : DataFormTextEditorAttributeBase, Internal.IDataFormDateItemSettings {
		/// <summary>
		/// Until set, both bounds use DataFormDateItem's default MinDate and MaxDate.
		/// </summary>
		DateTime minDate = (DateTime)DataFormDateItem.MinDateProperty.DefaultValue;
		DateTime maxDate = (DateTime)DataFormDateItem.MaxDateProperty.DefaultValue;
		public DataFormDateEditorAttribute() : base(EditorType.Date) { }

		public string DisplayFormat { get; set; }

		public string MinDate {
			get => minDate.ToString(CultureInfo.InvariantCulture);
			// Parsing and the getter both use the invariant culture,
			// so a round trip reads the same on every culture.
			set {
				DateTime result;
				// A string that doesn't parse is ignored and the previous bound stays; MaxDate
				// follows the same rule.
				if(DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
					minDate = result;
			}
		}
		public string MaxDate {
			get => maxDate.ToString(CultureInfo.InvariantCulture);
			set {
				DateTime result;
				if(DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
					maxDate = result;
			}
		}

		DateTime Internal.IDataFormDateItemSettings.MinDate => minDate;
		DateTime Internal.IDataFormDateItemSettings.MaxDate => maxDate;

		public override object Accept(Internal.IDataFormItemVisitor visitor) {
			return visitor.Visit((Internal.IDataFormDateItemSettings)this);
		}
	}
}
