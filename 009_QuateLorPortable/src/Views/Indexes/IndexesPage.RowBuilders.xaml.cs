using System.ComponentModel;
using System.Linq;
using QuateLor.Portable.Helpers;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Indexes
{
    public partial class IndexesPage : ContentPage
    {
        /// <summary>
        /// Header rows of both exchange lists: the index header template.
        /// </summary>
        private sealed class HsxHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal IndexesPage root;

            internal object LoadDataTemplate()
            {
                return new IndexHeaderTemplate().LoadDataTemplate();
            }
        }

        private sealed class HnxHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal IndexesPage root;

            internal object LoadDataTemplate()
            {
                return new IndexHeaderTemplate().LoadDataTemplate();
            }
        }

        /// <summary>
        /// An HNX row: the index item template as built.
        /// </summary>
        private sealed class HnxItemTemplateLoader
        {
            internal object[] parentValues;
            internal IndexesPage root;

            internal object LoadDataTemplate()
            {
                return root.LoadIndexItemTemplate();
            }
        }

        /// <summary>
        /// An HSX row: the index item template with its taps bound through the HSX list, the star
        /// running the HSX star command.
        /// </summary>
        private sealed class HsxItemTemplateLoader
        {
            internal object[] parentValues;
            internal IndexesPage root;

            internal object LoadDataTemplate()
            {
                var row = (Grid)root.LoadIndexItemTemplate();
                var indexTap = row.Children.OfType<Grid>().SelectMany(g => g.GestureRecognizers).OfType<TapGestureRecognizer>().First();
                indexTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.IndexItemCommand", source: root.HSXListView));
                var starTap = row.Children.OfType<StackLayout>().SelectMany(s => s.GestureRecognizers).OfType<TapGestureRecognizer>().First();
                starTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.ItemHsxIndexStarCommand", source: root.HSXListView));
                return row;
            }
        }

        /// <summary>
        /// Flashes a value label when its text changes.
        /// </summary>
        private void Index_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Text")
            {
                BackgroundColorChangerHelper.ChangeBackGroundColorIndex(sender, "C9C9C9", 1d);
            }
        }
    }
}
