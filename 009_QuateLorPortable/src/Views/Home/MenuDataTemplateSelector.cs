using QuateLor.Portable.ViewModels.Home;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Home
{
    /// <summary>
    /// Picks the menu row template by the kind of entry: a group heading (no icon), an entry with
    /// sub-entries, or a plain entry; favourite templates while the menu is being arranged.
    /// </summary>
    public class MenuDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate FolderBasic { get; set; }
        public DataTemplate FolderFavorite { get; set; }
        public DataTemplate ItemBasic { get; set; }
        public DataTemplate ItemSubItem { get; set; }
        public DataTemplate ItemsFavorite { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var menuItem = item as MainPageViewModel.MenuItem;
            if (menuItem == null || !menuItem.IsShow)
            {
                return menuItem?.NumberTab == MainPageViewModel.TabNumber.Favorite ? FolderFavorite : FolderBasic;
            }
            if (menuItem.IsSetMenu)
            {
                return ItemsFavorite;
            }
            return menuItem.SubMenu_1 != null ? ItemSubItem : ItemBasic;
        }
    }
}
