/*
 * Builds the label shown in a custody list cell: the TotalSecurities value, right-aligned and
 * formatted through a resource converter, with text colour and font style bound to other item
 * fields. Resources are looked up by key first in the Resources of each VisualElement in
 * parentValues, in order, then in the application resources.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.AccountManagement
{
    public partial class LookUpCustodyPage : global::Xamarin.Forms.ContentPage
    {
        private sealed partial class TotalSecuritiesCellTemplate
        {
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                Label label = new Label();
                label.SetBinding(Label.TextProperty, new Binding("TotalSecurities", converter: (IValueConverter)this.FindResource("StringToMoney")));
                label.FontSize = 13;
                // Colour and font attributes both use the same converter resource, and only the
                // parameter "1" or "2" tells the two calls apart.
                label.SetBinding(Label.TextColorProperty, new Binding("Status", converter: (IValueConverter)this.FindResource("FeeHistoryConverter"), converterParameter: "1"));
                label.SetBinding(Label.FontAttributesProperty, new Binding("LOAICK1", converter: (IValueConverter)this.FindResource("FeeHistoryConverter"), converterParameter: "2"));
                label.VerticalTextAlignment = TextAlignment.Center;
                label.HorizontalTextAlignment = TextAlignment.End;
                label.Padding = new Thickness(0.0, 0.0, 5.0, 0.0);
                // The resource is cast to string, so a font entry of any other type throws here.
                label.FontFamily = (string)this.FindResource("FontLabelRegular");
                return label;
            }

            private object FindResource(string key)
            {
                if (this.parentValues != null)
                {
                    // The first match wins, so earlier entries shadow later ones and the
                    // application resources. Entries that are not VisualElements are skipped.
                    foreach (object parent in this.parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
                        {
                            return value;
                        }
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                {
                    return appValue;
                }

                // A missing key throws instead of returning null, so LoadDataTemplate stops at the
                // first missing resource rather than building a label without it.
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }

        private sealed partial class PageDataTemplate
        {
            internal object[] parentValues;

            internal LookUpCustodyPage root;

            public PageDataTemplate()
            {
            }
        }
    }
}
