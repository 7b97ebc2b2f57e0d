namespace QuateLor.Portable.Views.Margin.Detail {
    using Rg.Plugins.Popup.Pages;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailContractPayPage : PopupPage {
    }
}
