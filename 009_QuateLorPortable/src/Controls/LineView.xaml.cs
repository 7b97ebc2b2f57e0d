/*
 * Wraps a XAML-defined child, MyLineView, whose visibility follows the bindable IsShowLine flag
 * through a property-changed callback.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LineView : ContentView
    {
        /// <summary>
        /// The callback runs only when the value changes, so while IsShowLine stays at its default
        /// of true the child keeps the visibility its XAML gives it.
        /// </summary>
        public static readonly BindableProperty IsShowLineProperty = BindableProperty.Create(
                                                      propertyName: "IsShowLine",
                                                      returnType: typeof(bool),
                                                      declaringType: typeof(LineView),
                                                      defaultValue: true,
                                                      defaultBindingMode: BindingMode.OneWay,
                                                      propertyChanged: IsShowLinePropertyChanged);

        static void IsShowLinePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The as-cast and null check make the callback do nothing for any bindable that is not
            // a LineView.
            var control = bindable as LineView;
            if (control != null)
            {
                control.MyLineView.IsVisible = (bool)newValue;
            }
        }

        public bool IsShowLine
        {
            get { return (bool)GetValue(IsShowLineProperty); }
            set { SetValue(IsShowLineProperty, value); }
        }

        public LineView()
        {
            InitializeComponent();
        }
    }
}
