using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Row under the watchlist showing the filter in use as a chip with its name.
    /// </summary>
    public class FilterByChip : StackLayout
    {
        public static readonly BindableProperty FilterTypeSelectedProperty = BindableProperty.Create(
            nameof(FilterTypeSelected), typeof(object), typeof(FilterByChip), null, BindingMode.TwoWay,
            propertyChanged: OnFilterTypeSelectedChanged);

        private readonly Label _chip;

        public FilterByChip()
        {
            Orientation = StackOrientation.Horizontal;
            _chip = new Label
            {
                FontSize = 12,
                TextColor = Color.White,
                Padding = new Thickness(8, 2),
                IsVisible = false,
                VerticalOptions = LayoutOptions.Center
            };
            _chip.SetDynamicResource(BackgroundColorProperty, "ColorNavBarBlue");
            Children.Add(_chip);
        }

        public object FilterTypeSelected
        {
            get { return GetValue(FilterTypeSelectedProperty); }
            set { SetValue(FilterTypeSelectedProperty, value); }
        }

        private static void OnFilterTypeSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var chip = ((FilterByChip)bindable)._chip;
            chip.Text = newValue?.ToString();
            chip.IsVisible = newValue != null;
        }
    }
}
