// Part of the device stand-in: what the Android renderer of a CollectionView does, making one view per item from the
// item template (or template selector) and keeping it while the item stays in the list.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace AndroidDevice
{
    internal sealed class ItemViews
    {
        private readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> _views = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();

        /// <summary>The views of the items now in the list; items without a template get none.</summary>
        public View Get(ItemsView owner, object item, DataTemplate template)
        {
            if (template == null || item == null)
            {
                return null;
            }
            var views = _views.GetOrCreateValue(owner);
            if (!views.TryGetValue(item, out var view))
            {
                var chosen = template is DataTemplateSelector selector ? selector.SelectTemplate(item, owner) : template;
                var content = chosen?.CreateContent();
                view = content as View ?? (content as ViewCell)?.View;
                if (view == null)
                {
                    return null;
                }
                view.BindingContext = item;
                owner.AddLogicalChild(view);
                views[item] = view;
            }
            return view;
        }

        /// <summary>Drops the views of items that left the list.</summary>
        public void Trim(ItemsView owner, IEnumerable current)
        {
            if (!_views.TryGetValue(owner, out var views))
            {
                return;
            }
            var keep = new HashSet<object>(current?.Cast<object>().Where(i => i != null) ?? Enumerable.Empty<object>());
            foreach (var item in views.Keys.Where(k => !keep.Contains(k)).ToList())
            {
                owner.RemoveLogicalChild(views[item]);
                views.Remove(item);
            }
        }
    }
}
