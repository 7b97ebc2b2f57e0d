/*
 * Init does nothing. The class is marked Preserve with AllMembers so the linker keeps its members.
 */
using Xamarin.Forms.Internals;

namespace DevExpress.XamarinForms.DataGrid {
	[Preserve(AllMembers = true)]
	public static class Initializer {
		public static void Init() {
		}
	}
}
