using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement
{
    /// <summary>
    /// Search header of the rights page: the from and to dates (tapping one opens the calendar through the page's
    /// SelectCalenderCommand), the status filter, and a button showing Text that raises ClickedButton.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(HeaderView), "",
            propertyChanged: (b, o, n) => ((HeaderView)b).BtnSearch.Text = (string)n);

        public HeaderView()
        {
            InitializeComponent();
            BtnSearch.Clicked += (s, e) => ClickedButton?.Invoke(this, e);
        }

        public event EventHandler ClickedButton;

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }
    }
}
