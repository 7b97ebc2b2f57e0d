/*
 * A ListView that, as each cell is set up, keeps references to the Grid and StackLayout inside
 * every ViewCell whose view is an AbsoluteLayout, and exposes them in two public lists for other
 * code.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    public class ListViewCustom : ListView
    {
        public List<StackLayout> HeaderRowItems { get; set; } = new List<StackLayout>();
        public List<Grid> ItemRows { get; set; } = new List<Grid>();

        public ListViewCustom()
            : base()
        {
        }

        public ListViewCustom(ListViewCachingStrategy strategy)
            : base(strategy)
        {
        }

        /// <summary>
        /// Each call appends rows not already held, so a recycled row is held once; nothing is
        /// ever removed.
        /// </summary>
        protected override void SetupContent(Cell content, int index)
        {
            if (content is ViewCell)
            {
                var cellView = (ViewCell)content;
                var absoluteLayout = cellView.View as AbsoluteLayout;

                // Takes child 1 as the header StackLayout and child 0 as the item Grid; an
                // AbsoluteLayout with fewer than two children makes the indexer throw.
                var stackLayout = absoluteLayout?.Children[1] as StackLayout;
                if (stackLayout != null && !HeaderRowItems.Contains(stackLayout))
                    HeaderRowItems.Add(stackLayout);


                var grid = absoluteLayout?.Children[0] as Grid;
                if (grid != null && !ItemRows.Contains(grid))
                    ItemRows.Add(grid);
            }

            // Every cell, whether a ViewCell or not, still goes through the base setup.
            base.SetupContent(content, index);
        }
    }
}
