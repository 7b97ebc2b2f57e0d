/*
 * Moves values between the .NET and Java sides of the data form. CollectionHelper wraps each
 * element of a .NET sequence in a CSObjectWrapper and unwraps such lists back. ValueConverter
 * turns a native editor value into the .NET type of the bound column.
 */
using Com.Devexpress.Editors.DataForm.Protocols;
using Java.Util;
using System;

namespace DevExpress.XamarinForms.Editors.Android.DataForm {
	static class CollectionHelper {
		public static System.Collections.Generic.IList<Java.Lang.Object> WrapElements(System.Collections.IEnumerable list) {
			var results = new System.Collections.Generic.List<Java.Lang.Object>();
			foreach(var item in list) {
				results.Add(new CSObjectWrapper(item));
			}
			return results;
		}
		public static System.Collections.Generic.IList<Java.Lang.Object> WrapElements(System.Collections.IList list) {
			// The capacity is preallocated from the source count; the element order is kept.
			var results = new System.Collections.Generic.List<Java.Lang.Object>(list.Count);
			foreach(var item in list) {
				results.Add(new CSObjectWrapper(item));
			}
			return results;
		}
		public static System.Collections.IList UnwrapElements(System.Collections.Generic.IList<Java.Lang.Object> list) {
			System.Collections.IList results = new System.Collections.Generic.List<object>(list.Count);
			foreach(var jObj in list) {
				var wrapper = jObj as CSObjectWrapper;
				// Elements that are not CSObjectWrapper are skipped, so the result can be shorter
				// than the input.
				if(wrapper != null) results.Add(wrapper.item);
			}
			return results;
		}
	}
	
	
	public class ValueConverter {
		private static readonly DateTime unixTimeStart = new DateTime(1970, 1, 1);
		
		/// <summary>
		/// Time spans are measured as the converted moment minus 1970-01-01, so a value at the
		/// epoch becomes TimeSpan.Zero.
		/// </summary>
		public static object ConvertFromNative(Type columnType, Java.Lang.Object value) {
			if(columnType == typeof(TimeSpan)) {
				if(value is Date date)
					return DateTimeUtils.FromJavaDate(date) - unixTimeStart;
				if(value is Java.Lang.Long javaNumber)
					return DateTimeUtils.FromAndroid(javaNumber.LongValue()) - unixTimeStart;
			}
			if(columnType == typeof(DateTime)) {
				if(value is Date date)
					return DateTimeUtils.FromJavaDate(date);
				if(value is Java.Lang.Long javaNumber)
					return DateTimeUtils.FromAndroid(javaNumber.LongValue());
			}
			if(columnType == typeof(Guid)) {
				if(Guid.TryParse(value?.ToString(), out var guidValue))
					return guidValue;
			}
			// A failed enum parse is not final; the value still goes through ChangeType below.
			if(columnType != null && columnType.IsEnum) {
				if(Enum.TryParse(columnType, value?.ToString(), out var enumValue))
					return enumValue;
			}
			var stringValue = value?.ToString();
			try {
				// Nullable targets are unwrapped, so "42" with int? becomes the int 42. Any
				// failure, including a null value for a value type or a null column type, returns
				// the raw string, which is null when the value was null.
				return Convert.ChangeType(stringValue, Nullable.GetUnderlyingType(columnType) ?? columnType);
			} catch {
				return stringValue;
			}
		}
	}
}
