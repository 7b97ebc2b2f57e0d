using QuateLor.Portable.Views.Assets;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Margin.MorSercurities {
    public partial class MorSecuritiesView {

        private object LoadDataTemplate() {
            var itemView = new ItemDataStockView();
            itemView.SetValue(ItemDataStockView.FontSizeProperty, FindStaticResource("FontSizeMedium"));
            itemView.SetValue(ItemDataStockView.HorizontalProperty, LayoutOptions.End);
            itemView.SetBinding(ItemDataStockView.TextProperty, new Binding("Mor_Stock_Avai_bal", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney")));
            itemView.SetBinding(ItemDataStockView.ColorProperty, new Binding("ColorFailSuccess"));
            return itemView;
        }

        private object LoadDataTemplate0() {
            var itemView = new ItemDataStockView();
            itemView.SetValue(ItemDataStockView.FontSizeProperty, FindStaticResource("FontSizeMedium"));
            itemView.SetValue(ItemDataStockView.HorizontalProperty, LayoutOptions.End);
            itemView.SetBinding(ItemDataStockView.TextProperty, new Binding("Mor_Stock_price", BindingMode.OneWay, (IValueConverter)FindStaticResource("StringToMoney")));
            itemView.SetValue(VisualElement.WidthRequestProperty, 100.0);
            itemView.SetBinding(ItemDataStockView.ColorProperty, new Binding("ColorFailSuccess"));
            return itemView;
        }

        private object LoadDataTemplate1() {
            var itemView = new ItemDataStockView();
            itemView.SetValue(ItemDataStockView.FontSizeProperty, FindStaticResource("FontSizeMedium"));
            itemView.SetValue(ItemDataStockView.HorizontalProperty, LayoutOptions.End);
            itemView.SetBinding(ItemDataStockView.TextProperty, new Binding("Mor_Stock_ASPECIALRATE", BindingMode.OneWay, null, null, "{0}%"));
            itemView.SetBinding(ItemDataStockView.ColorProperty, new Binding("ColorFailSuccess"));
            return itemView;
        }

        private object FindStaticResource(string key) {
            for (Element element = this; element != null; element = element.Parent) {
                if (element is VisualElement visual && visual.Resources != null && visual.Resources.TryGetValue(key, out var value))
                    return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                return appValue;
            return null;
        }
    }
}
