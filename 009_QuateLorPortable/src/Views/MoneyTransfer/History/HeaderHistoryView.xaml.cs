/*
 * A Xamarin.Forms header view for a history screen, with two date labels and a search button, each
 * exposed through bindable properties. The constructor wires tap recognizers on From and To and a
 * Clicked handler on btnSearch. Each handler reads the current command and parameter properties
 * when the event fires, so values bound after construction still take effect. Text properties push
 * each new value into the matching child label or button through static property-changed
 * callbacks.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.MoneyTransfer.History
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HeaderHistoryView : ContentView
    {
        public HeaderHistoryView()
        {
            InitializeComponent();

            var gestureFromDate = new TapGestureRecognizer();
            // The command and CommandParamFromDate are read at tap time. CanExecute is asked with
            // null, but Execute receives the current parameter.
            gestureFromDate.Tapped += (s, e) =>
            {
                if (FromDateCommand != null && FromDateCommand.CanExecute(null)) {
                    FromDateCommand.Execute((CommandParamFromDate == null) ? null : CommandParamFromDate);
                }
            };
            // This takes the parameter's value at construction, which is null unless it was set
            // earlier. The Tapped handler above reads the live property instead.
            gestureFromDate.CommandParameter = CommandParamFromDate;
            From.GestureRecognizers.Add(gestureFromDate);

            var gestureToDate = new TapGestureRecognizer();
            // This mirrors the From handler, using ToDateCommand and CommandParamToDate.
            gestureToDate.Tapped += (s, e) =>
            {
                if (ToDateCommand != null && ToDateCommand.CanExecute(null))
                {
                    ToDateCommand.Execute((CommandParamToDate == null) ? null : CommandParamToDate);
                }
            };
            gestureToDate.CommandParameter = CommandParamToDate;
            To.GestureRecognizers.Add(gestureToDate);

            // SearchCommand always gets a null parameter. ClickedButton is raised afterwards with
            // the button as sender, whether or not a command was bound or allowed to run.
            btnSearch.Clicked += (e,o) => {
                if (SearchCommand != null && SearchCommand.CanExecute(null))
                {
                    SearchCommand.Execute(null);
                }
                // DynamicInvoke calls every subscriber of the multicast delegate. The
                // null-conditional call skips it when nobody subscribed.
                ClickedButton?.DynamicInvoke(e, o);
            };
        }

        /// <summary>
        /// The default is an empty string. The change callback runs only when the value actually
        /// changes, copying it into the FromDate label.
        /// </summary>
        public static BindableProperty TextFromDateProperty = BindableProperty.Create(nameof(TextFromDate), typeof(string), typeof(HeaderHistoryView), "", BindingMode.OneWay, null,
           new BindableProperty.BindingPropertyChangedDelegate(TextFromDatePropertyChanged),
           null, null, null);

        static void TextFromDatePropertyChanged(BindableObject control, object oldValue, object newValue)
        {
            var c = (HeaderHistoryView)control;
            if (c != null)
            {
                // A null new value clears the label text.
                c.FromDate.Text = newValue?.ToString();
            }
        }

        public string TextFromDate
        {
            get => ((string)GetValue(TextFromDateProperty)).ToString();
            set => SetValue(TextFromDateProperty, value);
        }

        /// <summary>
        /// This works the same way as TextFromDate, but targets the ToDate label.
        /// </summary>
        public static BindableProperty TextToDateProperty = BindableProperty.Create(nameof(TextToDate), typeof(string), typeof(HeaderHistoryView), "", BindingMode.OneWay, null,
          new BindableProperty.BindingPropertyChangedDelegate(TextToDatePropertyChanged),
          null, null, null);

        static void TextToDatePropertyChanged(BindableObject control, object oldValue, object newValue)
        {
            var c = (HeaderHistoryView)control;
            if (c != null)
            {
                c.ToDate.Text = newValue?.ToString();
            }
        }

        public string TextToDate
        {
            get => ((string)GetValue(TextToDateProperty)).ToString();
            set => SetValue(TextToDateProperty, value);
        }

        /// <summary>
        /// This works the same way, but sets the text shown on btnSearch.
        /// </summary>
        public static BindableProperty TextButtonSearchProperty = BindableProperty.Create(nameof(TextButtonSearch), typeof(string), typeof(HeaderHistoryView), "", BindingMode.OneWay, null,
          new BindableProperty.BindingPropertyChangedDelegate(TextButtonSearchPropertyChanged),
          null, null, null);

        static void TextButtonSearchPropertyChanged(BindableObject control, object oldValue, object newValue)
        {
            var c = (HeaderHistoryView)control;
            if (c != null)
            {
                c.btnSearch.Text = newValue?.ToString();
            }
        }

        public string TextButtonSearch
        {
            get => ((string)GetValue(TextButtonSearchProperty)).ToString();
            set => SetValue(TextButtonSearchProperty, value);
        }

        //Commands
        public static readonly BindableProperty SearchCommandProperty = BindableProperty.Create(nameof(SearchCommand), typeof(ICommand), typeof(HeaderHistoryView), null, BindingMode.TwoWay);
        /// <summary>
        /// The command is run by the search button's Clicked handler. Because the binding is
        /// TwoWay, a value set on the view can flow back to the bound source.
        /// </summary>
        public ICommand SearchCommand
        {
            get { return (ICommand)GetValue(SearchCommandProperty); }
            set { SetValue(SearchCommandProperty, value); }
        }
        //Commands with parameter
        public static readonly BindableProperty FromDateCommandProperty = BindableProperty.Create(nameof(FromDateCommand), typeof(ICommand), typeof(HeaderHistoryView), null, BindingMode.TwoWay);
        /// <summary>
        /// The command is run when the From element is tapped, receiving CommandParamFromDate.
        /// </summary>
        public ICommand FromDateCommand
        {
            get { return (ICommand)GetValue(FromDateCommandProperty); }
            set { SetValue(FromDateCommandProperty, value); }
        }


        public static readonly BindableProperty ToDateCommandProperty = BindableProperty.Create(nameof(ToDateCommand), typeof(ICommand), typeof(HeaderHistoryView), null, BindingMode.TwoWay);
        /// <summary>
        /// The command is run when the To element is tapped, receiving CommandParamToDate.
        /// </summary>
        public ICommand ToDateCommand
        {
            get { return (ICommand)GetValue(ToDateCommandProperty); }
            set { SetValue(ToDateCommandProperty, value); }
        }


        public static readonly BindableProperty CommandParamFromDateProperty = BindableProperty.Create(nameof(CommandParamFromDate), typeof(object), typeof(HeaderHistoryView), null, BindingMode.TwoWay);
        /// <summary>
        /// This is an arbitrary object handed to FromDateCommand on each tap; null is passed
        /// through as null.
        /// </summary>
        public object CommandParamFromDate
        {
            get { return (object)GetValue(CommandParamFromDateProperty); }
            set { SetValue(CommandParamFromDateProperty, value); }
        }

        public static readonly BindableProperty CommandParamToDateProperty = BindableProperty.Create(nameof(CommandParamToDate), typeof(object), typeof(HeaderHistoryView), null, BindingMode.TwoWay);
        public object CommandParamToDate
        {
            get { return (object)GetValue(CommandParamToDateProperty); }
            set { SetValue(CommandParamToDateProperty, value); }
        }
        /// <summary>
        /// The event is raised after SearchCommand on every button click.
        /// </summary>
        public event EventHandler ClickedButton;
    }
}
