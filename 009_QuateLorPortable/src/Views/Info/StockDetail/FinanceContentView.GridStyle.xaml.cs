#region Using Directives

using Syncfusion.ListView.XForms;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuateLor.Portable.ViewModels.Info.StockDetail;

#endregion

namespace QuateLor.Portable.Views.Info.StockDetail
{
	public partial class FinanceContentView : ContentView
	{

		/// <summary>
		/// The grid calls these overrides to draw itself, so each return value applies to every row
		/// and header of any grid using this style.
		/// </summary>
		public class GridStyle : DataGridStyle
		{
			/// <summary>
			/// To customize the border color
			/// </summary>
			/// <returns>Border color</returns>
			public override Color GetBorderColor()
			{
				return Color.Gray;
			}

			/// <summary>
			/// To customize the header border width
			/// </summary>
			/// <returns>Header border width</returns>
			public override float GetHeaderBorderWidth()
			{
				// Kept equal to the row border width so header and row lines look the same.
				return 0.5f;
			}

			/// <summary>
			/// To customize the border width
			/// </summary>
			/// <returns>Border width</returns>
			public override float GetBorderWidth()
			{
				return 0.5f;
			}

			public override Color GetRecordBackgroundColor()
			{
				return Color.White;
			}

			public override Color GetHeaderBackgroundColor()
			{
				return Color.White;
			}

			public override GridLinesVisibility GetGridLinesVisibility()
			{
				// Only horizontal lines are drawn, so the border width applies to row separators
				// only.
				return GridLinesVisibility.Horizontal;
			}

			public override FontAttributes GetCaptionSummaryFontAttribute()
			{
				return FontAttributes.None;
			}
		}
	}
}
