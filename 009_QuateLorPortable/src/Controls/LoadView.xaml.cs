/*
 * Wraps a XAML-defined child, Indicator, whose color follows the bindable LoadingColor property
 * through a property-changed callback.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadView : ContentView
    {
        /// <summary>
        /// Defaults to black, but the callback fires only on a change, so until LoadingColor is set
        /// to another value the indicator keeps the color its XAML gives it.
        /// </summary>
        public static readonly BindableProperty LoadingColorProperty = BindableProperty.Create(
                                                      propertyName: "LoadingColor",
                                                      returnType: typeof(Color),
                                                      declaringType: typeof(LoadView),
                                                      defaultValue: Color.Black,
                                                      defaultBindingMode: BindingMode.OneWay,
                                                      propertyChanged: LoadingColorPropertyChanged);

        static void LoadingColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The as-cast and null check make the callback do nothing for bindables that are not a
            // LoadView.
            var control = bindable as LoadView;
            if (control != null)
            {
                control.Indicator.Color = (Color)newValue;
            }
        }

        public Color LoadingColor
        {
            get { return (Color)GetValue(LoadingColorProperty); }
            set { SetValue(LoadingColorProperty, value); }
        }

        public LoadView()
        {
            InitializeComponent();
        }
    }
}
