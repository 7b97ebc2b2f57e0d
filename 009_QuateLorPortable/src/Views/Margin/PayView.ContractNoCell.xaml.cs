/*
 * Builds a contract-number cell in code: a label bound to ContractNo through a converter sits in a
 * padded stack whose background is bound per item, wrapped in a white outer stack that is
 * returned. Styling resources are resolved by FindResource, which checks this view before the
 * application.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuateLor.Portable.Views.Margin
{
    public partial class PayView : ContentView
    {
        private object LoadContractNoCell()
        {
            var dataLabel = new Label
            {
                StyleId = "Data",
                FontFamily = (string)FindResource("FontFamilyRegular"),
                FontSize = 15d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.NoWrap,
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 85d
            };
            // If no dictionary holds ContractNoConverter, FindResource returns null and the
            // binding runs without a converter.
            dataLabel.SetBinding(Label.TextProperty, new Binding("ContractNo", BindingMode.OneWay, (IValueConverter)FindResource("ContractNoConverter")));

            var contractLayout = new StackLayout
            {
                Padding = new Thickness(10d, 0d, 0d, 0d),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // The background comes from each bound item's BackGroundContract, so cells can differ
            // in color.
            contractLayout.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackGroundContract"));
            contractLayout.Children.Add(dataLabel);

            var cellLayout = new StackLayout
            {
                Margin = Device.Idiom == TargetIdiom.Tablet ? new Thickness(3d) : new Thickness(1d),
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            // Each cell gets its own name scope, so looking up "Data" from a cell finds that
            // cell's label, not another's.
            var nameScope = new NameScope();
            NameScope.SetNameScope(cellLayout, nameScope);
            ((INameScope)nameScope).RegisterName("Data", dataLabel);
            cellLayout.Children.Add(contractLayout);

            return cellLayout;
        }

        /// <summary>
        /// A key in this view's Resources wins over the same key in the application's; null means
        /// neither has it.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources != null
                && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
