/*
 * A content view that turns taps on its Detail and History elements into the TapDetailTransfer and
 * TapHistory events, forwarding the gesture's sender and arguments unchanged.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.IViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ItemBarView : ContentView
    {
        public event EventHandler TapDetailTransfer;
        public event EventHandler TapHistory;
        public ItemBarView()
        {
            InitializeComponent();
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                TapDetailTransfer?.Invoke(sender, e);
            };
            Detail.GestureRecognizers.Add(tap);
            // A new recognizer is needed here, because adding a second handler to the first one
            // would make a tap on either element raise both events.
            tap = new TapGestureRecognizer ();
            tap.Tapped += (sender, e) =>
            {
                TapHistory?.Invoke(sender, e);
            };
            History.GestureRecognizers.Add(tap);
        }
    }
}
