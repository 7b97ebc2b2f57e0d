/*
 * Loads an embedded font file into a static stream when the page class is first used, so every
 * instance of the page shares that one stream.
 */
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
        /// The stream is null if no embedded resource has this exact name, and any reader that
        /// moves its position changes it for every later reader.
        /// </summary>
        private static System.IO.Stream fontStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("QuateLor.Portable.Resources.Fonts.times.ttf");
    }
}
