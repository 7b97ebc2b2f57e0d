/*
 * A Xamarin.Forms cell that shows a menu entry's name and image through two bindable properties;
 * the constructor loads the compiled XAML, then makes the cell its own binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuViewCell : ViewCell
    {
        /// <summary>
        /// Both properties default to null and bind one way, from source to cell.
        /// </summary>
        public static readonly BindableProperty MenuNameProperty =
          BindableProperty.Create("MenuName", typeof(string), typeof(MenuViewCell), null, BindingMode.OneWay);
        public static readonly BindableProperty ImageSourceProperty =
          BindableProperty.Create("ImageSource", typeof(FileImageSource), typeof(MenuViewCell), null, BindingMode.OneWay);


        //getter/setter des propriétés 
        public string MenuName
        {
            get { return (string)GetValue(MenuNameProperty); }
            set { SetValue(MenuNameProperty, value); }
        }
        public FileImageSource ImageSource
        {
            get { return (FileImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }


        public MenuViewCell()
        {
            InitializeComponent();
            // Bindings inside the cell's XAML therefore resolve against this cell's MenuName and
            // ImageSource.
            this.BindingContext = this;
        }
    }
}
