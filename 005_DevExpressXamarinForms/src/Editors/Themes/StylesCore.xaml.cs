using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors.Themes {
    public partial class StylesCore: ResourceDictionary {
    }
}
