namespace QuateLor.Portable.Views.AccountManagement {
    using System.IO;
    using System.Reflection;
    using System.Runtime.Versioning;
    using Xamarin.Forms;
    using Syncfusion.SfDataGrid.XForms;
    using System.Runtime;
    using Xamarin.Forms.Xaml;
    using System.CodeDom.Compiler;
    
    
    public partial class CoveredWarrantReportPage : global::Xamarin.Forms.ContentPage {

        /// <summary>
        /// Static, so the font stream is opened once for the page type and shared by every
        /// instance; a reader that consumes or disposes it leaves it unusable for later exports.
        /// GetManifestResourceStream returns null if the resource name does not match exactly.
        /// </summary>
        private static System.IO.Stream fontStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuateLor.Portable.Resources.Fonts.times.ttf");

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private void __InitComponentRuntime() {
            // The XAML must be loaded before any FindByName lookup, since the named elements only
            // exist in the name scope afterwards.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::QuateLor.Portable.Views.AccountManagement.CoveredWarrantReportPage));
            // FindByName returns null rather than throwing when no element has that name or the
            // type differs, so a renamed XAML element surfaces later as a null field.
            this.Title = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(((global::Xamarin.Forms.Element)(this)), "Title");
            this.FrameImg3 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Frame>(((global::Xamarin.Forms.Element)(this)), "FrameImg3");
            this.Img3 = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::FFImageLoading.Svg.Forms.SvgCachedImage>(((global::Xamarin.Forms.Element)(this)), "Img3");
            this.UnexpiredCovered = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Grid>(((global::Xamarin.Forms.Element)(this)), "UnexpiredCovered");
            this.dataGridUnexpired = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Syncfusion.SfDataGrid.XForms.SfDataGrid>(((global::Xamarin.Forms.Element)(this)), "dataGridUnexpired");
            this.MainLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.StackLayout>(((global::Xamarin.Forms.Element)(this)), "MainLayout");
            this.LablePdf = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.Label>(((global::Xamarin.Forms.Element)(this)), "LablePdf");
            this.DownloadingExport = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::QuateLor.Portable.Controls.DownloadingView>(((global::Xamarin.Forms.Element)(this)), "DownloadingExport");
        }
    }
}
