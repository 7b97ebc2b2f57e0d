/*
 * Provides a footer control whose overall background, left and right texts, and left and right
 * panel colours are bindable properties. Each property's change callback copies the new value onto
 * a named child element that the XAML creates, so bindings restyle the footer without extra
 * handlers. Those child elements exist only after InitializeComponent runs in the constructor, and
 * the callbacks rely on that.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order.ModifyOrder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FooterView : ContentView
    {
        /// <summary>
        /// Defaults to #f6f6f6; TwoWay binding mode also writes values set from code back to the
        /// bound source.
        /// </summary>
        public static readonly BindableProperty BgFooterProperty =
            BindableProperty.Create("BgFooter", typeof(Color), typeof(FooterView), Color.FromHex("#f6f6f6"), BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => {
                    // The callback is static and shared, so it reaches the instance's child
                    // element through the bindable argument.
                    var footer = (FooterView)bindable;
                    if (newValue != null)
                    {
                        footer.footer.BackgroundColor = (Color)newValue;
                    }
                });
        public Color BgFooter
        {
            get { return (Color)GetValue(BgFooterProperty); }
            set { SetValue(BgFooterProperty, value); }
        }

        public static readonly BindableProperty TextLeftProperty =
           BindableProperty.Create("TextLeft", typeof(string), typeof(FooterView), "", BindingMode.TwoWay,
               propertyChanged: (bindable, oldValue, newValue) => {
                   var footer = (FooterView)bindable;
                   // A null string skips the update, so textLeft keeps its previous text rather
                   // than being cleared.
                   if (newValue != null)
                   {
                       footer.textLeft.Text = newValue.ToString();
                   }
               });
        public string TextLeft
        {
            // Returns the stored value as text, which is the default "" until a value is set.
            get { return (GetValue(TextLeftProperty)).ToString(); }
            set { SetValue(TextLeftProperty, value); }
        }

        public static readonly BindableProperty TextRightProperty =
          BindableProperty.Create("TextRight", typeof(string), typeof(FooterView), "", BindingMode.TwoWay,
              propertyChanged: (bindable, oldValue, newValue) => {
                  var footer = (FooterView)bindable;
                  if (newValue != null)
                  {
                      footer.textRight.Text = newValue.ToString();
                  }
              });
        public string TextRight
        {
            get { return GetValue(TextRightProperty).ToString(); }
            set { SetValue(TextRightProperty, value); }
        }

        /// <summary>
        /// BgLeft and BgRight both default to white, unlike the grey default of the whole footer.
        /// </summary>
        public static readonly BindableProperty BgLeftProperty =
          BindableProperty.Create("BgLeft", typeof(Color), typeof(FooterView), Color.White, BindingMode.TwoWay,
              propertyChanged: (bindable, oldValue, newValue) => {
                  var footer = (FooterView)bindable;
                  if (newValue != null)
                  {
                      footer.bgLeft.BackgroundColor = (Color)newValue;
                  }
              });
        public Color BgLeft
        {
            get { return (Color)GetValue(BgLeftProperty); }
            set { SetValue(BgLeftProperty, value); }
        }

        public static readonly BindableProperty BgRightProperty =
          BindableProperty.Create("BgRight", typeof(Color), typeof(FooterView), Color.White, BindingMode.TwoWay,
              propertyChanged: (bindable, oldValue, newValue) => {
                  var footer = (FooterView)bindable;
                  if (newValue != null)
                  {
                      footer.bgRight.BackgroundColor = (Color)newValue;
                  }
              });
        public Color BgRight
        {
            get { return (Color)GetValue(BgRightProperty); }
            set { SetValue(BgRightProperty, value); }
        }

        public FooterView()
        {
            // Must run before any property is set, because the change callbacks use the named
            // child elements it creates.
            InitializeComponent();
            // Assigns the same colour as the BgFooter property's default.
            BgFooter = Color.FromHex("#f6f6f6");
        }
    }
}
