// Stand-in for Syncfusion.XForms.TabView.SfTabView (not served): a header row of tappable tab titles (the
// selected one bold) over the tabs' contents, each kept in the tree (so it stays bound) and only the selected
// one visible. Tapping a title sets SelectedIndex, which raises SelectionChanging and SelectionChanged.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public class SfTabView : ContentView
    {
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SfTabView), 0, BindingMode.TwoWay,
                propertyChanging: (b, o, n) => ((SfTabView)b).OnSelecting((int)o, (int)n),
                propertyChanged: (b, o, n) => ((SfTabView)b).OnSelected((int)n));

        private readonly StackLayout _headers = new StackLayout { Orientation = StackOrientation.Horizontal };
        private readonly Grid _body = new Grid();

        public SfTabView()
        {
            Items.CollectionChanged += OnItemsChanged;
            Content = new StackLayout { Spacing = 0, Children = { _headers, _body } };
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public event EventHandler<SelectionChangingEventArgs> SelectionChanging;

        public ObservableCollection<SfTabItem> Items { get; } = new ObservableCollection<SfTabItem>();

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public int VisibleHeaderCount { get; set; }

        public bool EnableSwiping { get; set; }

        public double MaxHeightRequest { get; set; } = double.PositiveInfinity;

        public double TabHeight
        {
            get => _headers.HeightRequest;
            set
            {
                _headers.HeightRequest = value;
                _headers.IsVisible = value != 0;
            }
        }

        public SelectionIndicatorSettings SelectionIndicatorSettings { get; set; } = new SelectionIndicatorSettings();

        private void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (SfTabItem item in e.OldItems ?? new SfTabItem[0])
            {
                item.PropertyChanged -= OnItemPropertyChanged;
            }
            foreach (SfTabItem item in e.NewItems ?? new SfTabItem[0])
            {
                item.PropertyChanged += OnItemPropertyChanged;
            }
            Refresh();
        }

        private void OnItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Refresh();
        }

        private void OnSelecting(int oldIndex, int newIndex)
        {
            SelectionChanging?.Invoke(this, new SelectionChangingEventArgs { Index = newIndex });
        }

        private void OnSelected(int index)
        {
            Refresh();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { Index = index });
        }

        private void Refresh()
        {
            _headers.Children.Clear();
            for (var i = 0; i < Items.Count; i++)
            {
                var index = i;
                var item = Items[i];
                var title = new Label
                {
                    Text = item.Title,
                    FontSize = item.TitleFontSize,
                    FontAttributes = i == SelectedIndex ? FontAttributes.Bold : FontAttributes.None,
                    TextColor = i == SelectedIndex ? item.SelectionColor : item.TitleFontColor
                };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => SelectedIndex = index;
                title.GestureRecognizers.Add(tap);
                _headers.Children.Add(title);
            }
            while (_body.Children.Count > Items.Count)
            {
                _body.Children.RemoveAt(_body.Children.Count - 1);
            }
            for (var i = 0; i < Items.Count; i++)
            {
                if (i == _body.Children.Count)
                {
                    _body.Children.Add(new ContentView());
                }
                var holder = (ContentView)_body.Children[i];
                if (holder.Content != Items[i].Content)
                {
                    holder.Content = Items[i].Content;
                }
                holder.IsVisible = i == SelectedIndex;
            }
        }
    }
}
