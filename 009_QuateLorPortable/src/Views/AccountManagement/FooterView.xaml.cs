/*
 * Provides a reusable footer with two tappable image frames. Each frame carries two tap
 * recognizers: one runs a bindable command and the other raises a plain event. A page can
 * therefore react through a data-bound command, through code-behind handlers, or through both on
 * the same tap.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.AccountManagement
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FooterView : ContentView
    {

        /// <summary>
        /// The default value is null, and the TwoWay mode lets a value set on the view flow back to
        /// the bound source.
        /// </summary>
        public static readonly BindableProperty Source1CommandProperty = BindableProperty.Create(
        "SourceCommand1", typeof(ICommand), typeof(FooterView), null, BindingMode.TwoWay);

        public static readonly BindableProperty Source2CommandProperty =
            BindableProperty.Create("Source2Command", typeof(ICommand), typeof(FooterView), null, BindingMode.TwoWay);

        public ICommand Source1Command
        {
            get { return (ICommand)GetValue(Source1CommandProperty); }
            set { SetValue(Source1CommandProperty, value); }
        }

        public ICommand Source2Command
        {
            get { return (ICommand)GetValue(Source2CommandProperty); }
            set { SetValue(Source2CommandProperty, value); }
        }


        public event EventHandler TappedExcel;
        public event EventHandler TappedPdf;

        public FooterView() 
        {

            InitializeComponent();

            var source1TapGestureRecognizer = new TapGestureRecognizer();
            // An unset command, or one whose CanExecute(null) returns false, makes the tap do
            // nothing. The command always receives null as its parameter.
            source1TapGestureRecognizer.Tapped += (s, e) =>
            {
                // handle the tap
                if (Source1Command != null && Source1Command.CanExecute(null))
                {
                    Source1Command.Execute(null);
                }
            };

            FrameImg1.GestureRecognizers.Add(source1TapGestureRecognizer);

            var source2TapGestureRecognizer = new TapGestureRecognizer();
            source2TapGestureRecognizer.Tapped += (s, e) =>
            {
                // handle the tap
                if (Source2Command != null && Source2Command.CanExecute(null))
                {
                    Source2Command.Execute(null);
                }
            };

            FrameImg2.GestureRecognizers.Add(source2TapGestureRecognizer);

            // This recognizer is added alongside the command one, so a tap on FrameImg1 both runs
            // Source1Command and raises TappedExcel.
            var excelGestureRec = new TapGestureRecognizer();
            // The null-conditional skips the call when no handler is attached. The recognizer's
            // sender and arguments are passed through unchanged.
            excelGestureRec.Tapped += (object sender, EventArgs e) => { TappedExcel?.DynamicInvoke(sender, e); };
            FrameImg1.GestureRecognizers.Add(excelGestureRec);

            // FrameImg2 mirrors FrameImg1, pairing Source2Command with TappedPdf.
            var pdfGestureRec = new TapGestureRecognizer();
            pdfGestureRec.Tapped += (object sender, EventArgs e) => { TappedPdf?.DynamicInvoke(sender, e); };
            FrameImg2.GestureRecognizers.Add(pdfGestureRec);

        }
    }
}
