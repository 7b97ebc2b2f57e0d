using Xamarin.Forms;

namespace QuateLor.Portable.Views.Assets
{
    /// <summary>
    /// A title label of the asset tables; ItemStockView styles it through its resources.
    /// </summary>
    public class TitleView : Label
    {
    }
}
