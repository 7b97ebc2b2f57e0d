using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Margin.ManagerMarPro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManagerMarProView
    {
        /// <summary>
        /// Loads the XAML-declared grid section; bindings come from the assigned context.
        /// </summary>
        public ManagerMarProView()
        {
            InitializeComponent();
        }
    }
}
