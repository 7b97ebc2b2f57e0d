/*
 * Builds in code the list cell for each index item of the overview: a white, tappable container
 * holding a vertical stack of four centred labels bound to the row item's IndexCode, IndexValue,
 * Change with ChangePercent, and TotalValue. Tapping the cell runs ItemIndexCommand from the
 * binding context of ListViewIndexes and passes the row item as the parameter. Several labels and
 * spans also forward their property changes to this view's OnPropertyChanged handlers. Fonts are
 * looked up through FindStaticResource, which checks the view's own resources before the
 * application's.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace QuateLor.Portable.Views.Info.Overview
{
    public partial class OverViewView : ContentView
    {
        /// <summary>
        /// Creates a new ViewCell and its whole control tree on every call, so each row gets its
        /// own controls.
        /// </summary>
        internal object LoadDataTemplate()
        {
            ViewCell viewCell = new ViewCell();
            ContentView contentView = new ContentView();
            contentView.BackgroundColor = Color.White;
            TapGestureRecognizer tapGestureRecognizer1 = new TapGestureRecognizer();
            // The cell's BindingContext is the row item, so the command is read from the list's
            // binding context instead, while the "." binding below passes the row item itself as
            // the command parameter.
            tapGestureRecognizer1.SetBinding(TapGestureRecognizer.CommandProperty, new Binding
            {
                Path = "BindingContext.ItemIndexCommand",
                Source = ListViewIndexes
            });
            tapGestureRecognizer1.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            contentView.GestureRecognizers.Add(tapGestureRecognizer1);

            StackLayout stackLayout = new StackLayout();
            stackLayout.SetValue(View.MarginProperty, new Thickness(0.0));
            stackLayout.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0.0));
            stackLayout.SetValue(VisualElement.BackgroundColorProperty, Color.White);
            stackLayout.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            stackLayout.SetValue(StackLayout.OrientationProperty, StackOrientation.Vertical);
            // The implicit conversion to double picks the current platform's value: 0 between
            // labels on Android, 2 on iOS.
            OnPlatform<double> onPlatform = new OnPlatform<double>();
            onPlatform.Android = 0.0;
            onPlatform.iOS = 2.0;
            stackLayout.SetValue(StackLayout.SpacingProperty, (double)onPlatform);

            Label label1 = new Label();
            label1.SetValue(View.MarginProperty, new Thickness(0.0));
            // The cast throws if the resource under this key is not a string.
            label1.SetValue(Label.FontFamilyProperty, (string)FindStaticResource("FontFamilyRegular"));
            label1.SetValue(Label.FontSizeProperty, 16.0);
            label1.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            label1.SetValue(Label.MaxLinesProperty, 1);
            label1.SetBinding(Label.TextProperty, new Binding
            {
                Path = "IndexCode"
            });
            label1.SetValue(Label.TextColorProperty, Color.Black);
            stackLayout.Children.Add(label1);

            Label label2 = new Label();
            label2.SetValue(View.MarginProperty, new Thickness(0.0));
            label2.SetValue(Label.FontFamilyProperty, (string)FindStaticResource("FontHelvBold"));
            label2.SetValue(Label.FontSizeProperty, 16.0);
            label2.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            // PropertyChanged fires for every property of the label, not only Text, so the handler
            // sees layout and binding changes too.
            label2.PropertyChanged += new PropertyChangedEventHandler(this.IndexValue_OnPropertyChanged);
            label2.SetBinding(Label.TextProperty, new Binding
            {
                Path = "IndexValue"
            });
            label2.SetBinding(Label.TextColorProperty, new Binding
            {
                Path = "ChangeColor"
            });
            stackLayout.Children.Add(label2);

            Label label3 = new Label();
            label3.SetValue(View.MarginProperty, new Thickness(0.0));
            label3.SetValue(Label.FontFamilyProperty, (string)FindStaticResource("FontFamilyRegular"));
            label3.SetValue(Label.FontSizeProperty, 13.0);
            label3.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            label3.SetBinding(Label.TextColorProperty, new Binding
            {
                Path = "ChangeColor"
            });
            // Hides the whole label when ChangePercent equals the empty string; any other value,
            // null included, leaves it visible.
            DataTrigger percentTrigger = new DataTrigger(typeof(Label));
            percentTrigger.Binding = new Binding
            {
                Path = "ChangePercent"
            };
            percentTrigger.Value = "";
            percentTrigger.Setters.Add(new Setter
            {
                Property = VisualElement.IsVisibleProperty,
                Value = false
            });
            label3.Triggers.Add(percentTrigger);
            FormattedString formattedText = new FormattedString();
            Span span1 = new Span();
            span1.PropertyChanged += new PropertyChangedEventHandler(this.Change_OnPropertyChanged);
            span1.SetBinding(Span.TextProperty, new Binding
            {
                Path = "Change"
            });
            formattedText.Spans.Add(span1);
            Span span2 = new Span();
            // The two spaces separate the change from the percentage; for example, a numeric
            // ChangePercent of 0.5 is shown as "0.50%" through the N format, giving something like
            // "1.25  0.50%".
            span2.SetValue(Span.TextProperty, "  ");
            formattedText.Spans.Add(span2);
            Span span3 = new Span();
            span3.PropertyChanged += new PropertyChangedEventHandler(this.ChangePercent_OnPropertyChanged);
            span3.SetBinding(Span.TextProperty, new Binding
            {
                StringFormat = "{0:N}%",
                Path = "ChangePercent"
            });
            formattedText.Spans.Add(span3);
            label3.SetValue(Label.FormattedTextProperty, formattedText);
            stackLayout.Children.Add(label3);

            Label label4 = new Label();
            // The 3-unit top margin sets the total apart from the lines above, and its background
            // is bound so the value can be highlighted per item.
            label4.SetValue(View.MarginProperty, new Thickness(0.0, 3.0, 0.0, 0.0));
            label4.SetBinding(VisualElement.BackgroundColorProperty, new Binding
            {
                Path = "ColorTotalValBg"
            });
            label4.SetValue(Label.FontFamilyProperty, (string)FindStaticResource("FontFamilyRegular"));
            label4.SetValue(Label.FontSizeProperty, 13.0);
            label4.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Center);
            label4.SetValue(Label.MaxLinesProperty, 1);
            label4.PropertyChanged += new PropertyChangedEventHandler(this.TotalValue_OnPropertyChanged);
            // The leading space in the format pads the text inside the coloured background.
            label4.SetBinding(Label.TextProperty, new Binding
            {
                StringFormat = " {0}",
                Path = "TotalValue"
            });
            label4.SetValue(Label.TextColorProperty, Color.Black);
            stackLayout.Children.Add(label4);

            // Attaching the stack to the container and the container to the cell makes the tap
            // recognizer cover the whole row.
            contentView.Content = stackLayout;
            viewCell.View = contentView;
            return viewCell;
        }

        private object FindStaticResource(string key)
        {
            // Resources can be null for this view, so it is checked before the lookup; a key found
            // locally takes precedence over the application-wide one.
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;
            // The ResourceDictionary indexer throws when the key is missing here as well, so each
            // key used above must exist in one of the two dictionaries.
            return Application.Current.Resources[key];
        }
    }
}
