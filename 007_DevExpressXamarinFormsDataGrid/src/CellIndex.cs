/*
 * Value type that identifies a cell by row handle and field name. Equality and hashing use only
 * those two fields, so ColumnIndex, which the constructor sets to -1, never affects comparisons.
 */
namespace DevExpress.XamarinForms.DataGrid {
	public struct CellIndex {
		readonly int rowHandle;
		readonly string fieldName;
		/// <summary>
		/// A new marker is built on each read, with row int.MinValue. IsValid compares against it,
		/// so default(CellIndex), with row 0 and a null name, still counts as valid.
		/// </summary>
		public static CellIndex InvalidIndex { get { return new CellIndex(int.MinValue, string.Empty); } }
		public static bool operator ==(CellIndex a, CellIndex b) {
			return a.rowHandle == b.rowHandle && a.fieldName == b.fieldName;
		}
		public static bool operator !=(CellIndex a, CellIndex b) {
			return !(a == b);
		}
		
		public int RowHandle { get { return rowHandle; } }
		public string FieldName { get { return fieldName; } }
		public bool IsValid { get { return this != InvalidIndex; } }
		internal int ColumnIndex { get; set; }
		
		public CellIndex(int rowHandle, string fieldName) {
			this.fieldName = fieldName;
			this.rowHandle = rowHandle;
			ColumnIndex = -1;
		}
		public override bool Equals(object obj) {
			// An exact type check, so only a boxed CellIndex can compare equal.
			if(obj != null && obj.GetType() == GetType()) {
				CellIndex ci = (CellIndex)obj;
				return ci.rowHandle == rowHandle && ci.fieldName == fieldName;
			}
			return false;
		}
		public override int GetHashCode() {
			// XOR of the row handle and the field name's hash; a null name contributes 0.
			return rowHandle ^ (fieldName == null ? 0 : fieldName.GetHashCode());
		}
	}
}
