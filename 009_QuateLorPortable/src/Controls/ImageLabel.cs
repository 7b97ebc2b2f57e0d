/*
 * Extends Label with three bindable properties, an image source string and an integer width and
 * height, kept in the bindable property store so XAML, bindings and styles can set them; this
 * class only stores the values and never reads them to draw anything.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    class ImageLabel : Label
    {
        public ImageLabel()
        {
        }

        /// <summary>
        /// Defaults to an empty string; TwoWay means a binding that gives no explicit mode also
        /// pushes changes made on the control back to its source.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(
                                                      propertyName: "ImageSource",
                                                      returnType: typeof(string),
                                                      declaringType: typeof(CustomEntry),
                                                      defaultValue: string.Empty,
                                                      defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Height and width both default to 10 and, like the source, bind TwoWay by default.
        /// </summary>
        public static readonly BindableProperty ImageHeightProperty = BindableProperty.Create(
                                                      propertyName: "ImageHeight",
                                                      returnType: typeof(int),
                                                      declaringType: typeof(CustomEntry),
                                                      defaultValue: 10,
                                                      defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty ImageWidthProperty = BindableProperty.Create(
                                                      propertyName: "ImageWidth",
                                                      returnType: typeof(int),
                                                      declaringType: typeof(CustomEntry),
                                                      defaultValue: 10,
                                                      defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The wrapper reads and writes the same store that bindings use; the int cast holds
        /// because the property is registered with an int return type.
        /// </summary>
        public int ImageWidth
        {
            get { return (int)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public int ImageHeight
        {
            get { return (int)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }

        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
    }
}
