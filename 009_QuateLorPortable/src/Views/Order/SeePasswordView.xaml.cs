/*
 * SeePasswordView is a tappable control with two bindable properties. A tap runs ViewPassCommand
 * with a null parameter, but only when a command is set and CanExecute allows it. Every change to
 * SvgScoure is copied into the Source of the Svg element.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Order
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeePasswordView : ContentView
    {
        /// <summary>
        /// Binds two-way by default, with "" as the default value, and pushes each change through
        /// SvgScourePropertyChanged.
        /// </summary>
        public static BindableProperty SvgScoureProperty = BindableProperty.Create(nameof(SvgScoure), typeof(string), typeof(SeePasswordView), "", defaultBindingMode: BindingMode.TwoWay, propertyChanged: SvgScourePropertyChanged);
        public static readonly BindableProperty ViewPassCommandProperty = BindableProperty.Create(nameof(ViewPassCommand), typeof(ICommand), typeof(SeePasswordView));
        public SeePasswordView()
        {
            InitializeComponent();
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) =>
            {
                 // Without a bound command, a tap does nothing.
                 if (ViewPassCommand != null && ViewPassCommand.CanExecute(null))
                {
                    ViewPassCommand.Execute(null);
                }
            };
            SeePass.GestureRecognizers.Add(tap);
        }
        private static void SvgScourePropertyChanged(object control, object oldValue, object newValue)
        {
            var V = (SeePasswordView)control;
            if (V != null)
            {
                // The null-conditional call passes a null value through as a null source.
                V.Svg.Source = newValue?.ToString();
            }
        }
        public ICommand ViewPassCommand
        {
            get { return (ICommand)GetValue(ViewPassCommandProperty); }
            set { SetValue(ViewPassCommandProperty, value); }
        }
        public string SvgScoure
        {
            get => GetValue(SvgScoureProperty).ToString();
            set => SetValue(SvgScoureProperty, value);
        }
    }
}
