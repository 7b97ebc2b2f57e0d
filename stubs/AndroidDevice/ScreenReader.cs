// Part of the device stand-in: reads what the phone's screen shows into text, one line per element and one line
// per row of a list, and keeps the things on the topmost layer that can be tapped or typed into. Like a renderer,
// it marks what it shows as platform-enabled, which Xamarin.Forms waits for before it lays out or shows alerts.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace AndroidDevice
{
    internal sealed class ScreenReader
    {
        private static readonly ConcurrentDictionary<Type, FieldInfo[]> s_fields = new ConcurrentDictionary<Type, FieldInfo[]>();
        private static readonly ConditionalWeakTable<View, View> s_drawn = new ConditionalWeakTable<View, View>();
        private readonly List<string> _lines = new List<string>();
        private readonly Dictionary<Element, string> _names = new Dictionary<Element, string>(ReferenceEqualityComparer.Instance);
        private readonly Dictionary<Element, Action> _rowTaps = new Dictionary<Element, Action>(ReferenceEqualityComparer.Instance);
        private readonly ItemViews _itemViews;
        private List<Target> _targets = new List<Target>();
        private List<string> _rowTexts;

        public ScreenReader(ItemViews itemViews)
        {
            _itemViews = itemViews;
        }

        public IReadOnlyList<string> Lines => _lines;

        /// <summary>What can be tapped or typed into on the topmost layer, top to bottom.</summary>
        public IReadOnlyList<Target> Targets => _targets;

        /// <summary>The tap of the list row an element belongs to (a ListView cell or a CollectionView item).</summary>
        public Action RowTapOf(Element element)
        {
            return element != null && _rowTaps.TryGetValue(element, out var tap) ? tap : null;
        }

        /// <summary>Starts a layer over the ones before it; only the topmost layer takes taps.</summary>
        public void Layer(string header)
        {
            _lines.Add(header);
            _targets = new List<Target>();
        }

        public void Add(string line)
        {
            _lines.Add(line);
        }

        public void Dialog(PopupDialog dialog)
        {
            Layer("--- alert ---");
            if (!string.IsNullOrEmpty(dialog.Title))
            {
                _lines.Add(OneLine(dialog.Title));
            }
            if (!string.IsNullOrEmpty(dialog.Message))
            {
                _lines.Add(OneLine(dialog.Message));
            }
            _lines.Add("buttons: " + string.Join(" ", dialog.Buttons.Select(b => "[" + b + "]")));
            foreach (var button in dialog.Buttons)
            {
                _targets.Add(new Target(null, button, null, () => dialog.Choose(button)));
            }
        }

        public void Page(Page page)
        {
            if (page != null)
            {
                page.IsPlatformEnabled = true;
            }
            switch (page)
            {
                case null:
                    return;
                case FlyoutPage flyout:
                    Page(flyout.Detail);
                    return;
                case NavigationPage navigation:
                    Page(navigation.CurrentPage ?? navigation.RootPage);
                    return;
                case TabbedPage tabs:
                    Tabs(tabs);
                    Page(tabs.CurrentPage);
                    return;
                case CarouselPage carousel:
                    Page(carousel.CurrentPage);
                    return;
            }
            Names(page);
            _lines.Add("page " + page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + OneLine(page.Title)));
            Toolbar(page);
            Element(NavigationPage.GetTitleView(page));
            if (page is ContentPage content)
            {
                Element(content.Content);
            }
            else
            {
                foreach (var child in page.LogicalChildren)
                {
                    Element(child);
                }
            }
        }

        private void Tabs(TabbedPage tabs)
        {
            var titles = tabs.Children.Select(c => c == tabs.CurrentPage ? "[" + TitleOf(c) + "]" : TitleOf(c));
            _lines.Add("tabs: " + string.Join(" | ", titles));
            foreach (var child in tabs.Children)
            {
                var tab = child;
                _targets.Add(new Target(tabs, TitleOf(tab), null, () => tabs.CurrentPage = tab));
            }
        }

        private void Toolbar(Page page)
        {
            var items = page.ToolbarItems.Where(i => !string.IsNullOrEmpty(i.Text)).ToList();
            if (items.Count == 0)
            {
                return;
            }
            _lines.Add("toolbar: " + string.Join(" ", items.Select(i => "[" + i.Text + "]")));
            foreach (var item in items)
            {
                var menuItem = item;
                _targets.Add(new Target(item, item.Text, NameOf(item), () => ((IMenuItemController)menuItem).Activate()));
            }
        }

        private void Element(Element element)
        {
            if (element == null || element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (element is VisualElement shown)
            {
                shown.IsPlatformEnabled = true;
            }
            try
            {
                Read(element);
            }
            catch (Exception ex)
            {
                _lines.Add("(" + element.GetType().Name + " could not be shown: " + OneLine(ex.Message) + ")");
            }
        }

        private void Read(Element element)
        {
            Names(element);
            switch (element)
            {
                case Label label:
                    Show("label", label, OneLine(TextOf(label)));
                    Spans(label);
                    return;
                case Button button:
                    Show("button", button, OneLine(button.Text), extra: button.IsEnabled ? null : " (disabled)");
                    return;
                case ImageButton imageButton:
                    Show("button", imageButton, SourceText(imageButton.Source));
                    return;
                case Entry entry:
                    var text = entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text;
                    Show("entry", entry, text, hint: entry.Placeholder);
                    return;
                case Editor editor:
                    Show("editor", editor, OneLine(editor.Text), hint: editor.Placeholder);
                    return;
                case SearchBar search:
                    Show("search", search, search.Text, hint: search.Placeholder);
                    return;
                case Switch toggle:
                    Show("switch", toggle, toggle.IsToggled ? "on" : "off");
                    return;
                case CheckBox check:
                    Show("checkbox", check, check.IsChecked ? "[x]" : "[ ]");
                    return;
                case RadioButton radio:
                    Show("radio", radio, (radio.IsChecked ? "(o) " : "( ) ") + radio.Content);
                    return;
                case Picker picker:
                    Show("picker", picker, picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : null, hint: picker.Title);
                    return;
                case DatePicker date:
                    Show("date", date, date.Date.ToString("yyyy-MM-dd"));
                    return;
                case TimePicker time:
                    Show("time", time, time.Time.ToString(@"hh\:mm"));
                    return;
                case ActivityIndicator busy:
                    if (busy.IsRunning)
                    {
                        Show("busy", busy, null);
                    }
                    return;
                case Image image:
                    if (NameOf(image) != null || HasTap(image) || IsTappableHolder(image.Parent))
                    {
                        Show("image", image, SourceText(image.Source));
                    }
                    return;
                case WebView web:
                    Show("web", web, web.Source is UrlWebViewSource url ? url.Url : web.Source != null ? "(html)" : null);
                    foreach (var line in WebPages.Lines(web))
                    {
                        Add("  " + line);
                    }
                    var form = WebPages.FormOf(web);
                    foreach (var field in form?.Fields ?? new Dictionary<string, string>())
                    {
                        _targets.Add(new Target(web, null, null, hint: field.Key));
                        Add("  input (" + field.Key + ")" + (field.Value.Length == 0 ? "" : ": " + new string('*', field.Value.Length)));
                    }
                    if (form?.Button != null)
                    {
                        _targets.Add(new Target(web, form.Button, null, () => WebPages.Submit(web)));
                        Add("  button: " + form.Button);
                    }
                    return;
                case ListView list:
                    ListView(list);
                    return;
                case ItemsView items:
                    ItemsView(items);
                    return;
            }
            var drawn = Drawn(element);
            if (drawn != null)
            {
                Element(drawn);
                return;
            }
            var source = element is Layout layout ? BindableLayout.GetItemsSource(layout) : null;
            if (source == null && element.GetType().Assembly != typeof(View).Assembly)
            {
                source = element.GetType().GetProperty("ItemsSource", BindingFlags.Public | BindingFlags.Instance)?.GetValue(element) as IEnumerable;
            }
            if (source != null)
            {
                List(element, source);
                return;
            }
            foreach (var child in element.LogicalChildren)
            {
                Element(child);
            }
        }

        /// <summary>
        /// A view of a component suite that its own renderer draws (registered with Xamarin.Forms' Registrar, as
        /// renderers are): the renderer, a view made for it once, stands for it on screen.
        /// </summary>
        private static View Drawn(Element element)
        {
            if (!(element is View view) || element.GetType().Assembly == typeof(View).Assembly)
            {
                return null;
            }
            var handler = Registrar.Registered.GetHandlerTypeForObject(view);
            if (handler == null || !typeof(View).IsAssignableFrom(handler) || handler.GetConstructor(new[] { view.GetType() }) == null)
            {
                return null;
            }
            return s_drawn.GetValue(view, v => (View)Activator.CreateInstance(handler, v));
        }

        private void Show(string kind, Element element, string text, string hint = null, string extra = null)
        {
            var name = NameOf(element);
            _targets.Add(new Target(element, text, name, hint: hint));
            if (_rowTexts != null)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    _rowTexts.Add(text);
                }
                return;
            }
            if (string.IsNullOrEmpty(text) && name == null && hint == null && kind == "label")
            {
                return;
            }
            _lines.Add(kind + (name == null ? "" : " #" + name) + (string.IsNullOrEmpty(hint) ? "" : " (" + OneLine(hint) + ")")
                + (extra ?? "") + (string.IsNullOrEmpty(text) ? "" : ": " + text));
        }

        private void Spans(Label label)
        {
            if (label.FormattedText == null)
            {
                return;
            }
            foreach (var span in label.FormattedText.Spans.Where(s => s.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
            {
                var tapped = span;
                _targets.Add(new Target(span, OneLine(span.Text), null, () =>
                {
                    foreach (var tap in tapped.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    {
                        tap.SendTapped(label);
                    }
                }));
            }
        }

        private void ListView(ListView list)
        {
            ListHeader(list, NameOf(list), list.ItemsSource?.Cast<object>().Any() != true);
            Element(list.Header as View);
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (var g = 0; g < items.Count; g++)
                {
                    var group = items.GetGroup(g);
                    if (group.HeaderContent != null)
                    {
                        Cell(list, group.HeaderContent, null, "  # ");
                    }
                    for (var i = 0; i < group.Count; i++)
                    {
                        var (gi, ii, cell) = (g, i, group[i]);
                        Cell(list, cell, () => list.NotifyRowTapped(gi, ii, cell), "  - ");
                    }
                }
            }
            else
            {
                for (var i = 0; i < items.Count; i++)
                {
                    var (ii, cell) = (i, items[i]);
                    Cell(list, cell, () => list.NotifyRowTapped(ii, cell), "  - ");
                }
            }
            Element(list.Footer as View);
        }

        private void Cell(ListView list, Cell cell, Action tap, string bullet)
        {
            switch (cell)
            {
                case TextCell text:
                    RowText(cell, string.Join(" | ", new[] { text.Text, text.Detail }.Where(t => !string.IsNullOrEmpty(t))), tap, bullet);
                    return;
                case SwitchCell toggle:
                    RowText(cell, toggle.Text + ": " + (toggle.On ? "on" : "off"), () => toggle.On = !toggle.On, bullet);
                    return;
                case EntryCell entry:
                    RowText(cell, entry.Label + ": " + entry.Text, tap, bullet);
                    return;
                case ViewCell view:
                    _rowTaps[cell] = tap;
                    Row(view.View, tap, bullet);
                    return;
            }
        }

        private void ItemsView(ItemsView view)
        {
            var items = view.ItemsSource?.Cast<object>().Where(i => i != null).ToList() ?? new List<object>();
            var grouped = view is GroupableItemsView groupable && groupable.IsGrouped;
            var shown = grouped ? items.Concat(items.OfType<IEnumerable>().SelectMany(g => g.Cast<object>())).ToList() : items;
            _itemViews.Trim(view, shown);
            ListHeader(view, NameOf(view), items.Count == 0 && !(view.EmptyView is View));
            var structured = view as StructuredItemsView;
            HeaderOrFooter(structured?.Header);
            if (items.Count == 0)
            {
                if (view.EmptyView is View empty)
                {
                    Element(empty);
                }
                else if (view.EmptyView != null)
                {
                    _lines.Add("  " + OneLine(view.EmptyView.ToString()));
                }
            }
            foreach (var item in items)
            {
                if (grouped)
                {
                    ItemRow(view, item, ((GroupableItemsView)view).GroupHeaderTemplate, null, "  # ");
                    foreach (var inner in ((IEnumerable)item).Cast<object>())
                    {
                        ItemRow(view, inner, view.ItemTemplate, SelectTap(view, inner), "  - ");
                    }
                }
                else
                {
                    ItemRow(view, item, view.ItemTemplate, SelectTap(view, item), "  - ");
                }
            }
            HeaderOrFooter(structured?.Footer);
        }

        private void ItemRow(ItemsView owner, object item, DataTemplate template, Action tap, string bullet)
        {
            var view = _itemViews.Get(owner, item, template);
            if (view == null)
            {
                RowText(null, OneLine(item.ToString()), tap, bullet);
                return;
            }
            Row(view, tap, bullet);
        }

        private static Action SelectTap(ItemsView view, object item)
        {
            if (!(view is SelectableItemsView selectable) || selectable.SelectionMode == SelectionMode.None)
            {
                return null;
            }
            if (selectable.SelectionMode == SelectionMode.Single)
            {
                return () => selectable.SelectedItem = item;
            }
            return () =>
            {
                var selected = selectable.SelectedItems.ToList();
                if (!selected.Remove(item))
                {
                    selected.Add(item);
                }
                selectable.UpdateSelectedItems(selected);
            };
        }

        private void HeaderOrFooter(object content)
        {
            if (content is View view)
            {
                Element(view);
            }
            else if (content is string text)
            {
                _lines.Add("  " + OneLine(text));
            }
        }

        /// <summary>A list whose rows are the views standing for its items (BindableLayout, list and grid controls).</summary>
        private void List(Element list, IEnumerable source)
        {
            var items = new HashSet<object>(source.Cast<object>().Where(i => i != null));
            ListHeader(list, NameOf(list), items.Count == 0);
            Rows(list, items);
        }

        private void Rows(Element node, HashSet<object> items)
        {
            foreach (var child in node.LogicalChildren)
            {
                if (child is VisualElement visual && !visual.IsVisible)
                {
                    continue;
                }
                if (child.BindingContext != null && child.BindingContext != node.BindingContext && items.Contains(child.BindingContext))
                {
                    Row(child, null, "  - ");
                }
                else if (child is Layout || child is ContentView || child is ScrollView)
                {
                    Names(child);
                    Rows(child, items);
                }
                else
                {
                    Element(child);
                }
            }
        }

        private void ListHeader(Element list, string name, bool empty)
        {
            if (_rowTexts == null)
            {
                _lines.Add("list" + (name == null ? "" : " #" + name) + (empty ? ": (empty)" : ":"));
            }
        }

        private void Row(Element row, Action tap, string bullet)
        {
            if (row == null)
            {
                return;
            }
            if (tap != null)
            {
                _rowTaps[row] = tap;
            }
            var outer = _rowTexts;
            var texts = new List<string>();
            var first = _targets.Count;
            _rowTexts = texts;
            try
            {
                Element(row);
            }
            finally
            {
                _rowTexts = outer;
            }
            var text = texts.Count > 0 ? string.Join(" | ", texts) : OneLine(row.BindingContext?.ToString());
            _targets.Insert(first, new Target(row, text, NameOf(row), tap));
            if (outer != null)
            {
                outer.AddRange(texts);
                return;
            }
            _lines.Add(bullet + text);
        }

        private void RowText(Element row, string text, Action tap, string bullet)
        {
            if (row != null && tap != null)
            {
                _rowTaps[row] = tap;
            }
            _targets.Add(new Target(row, text, row == null ? null : NameOf(row), tap));
            if (_rowTexts != null)
            {
                _rowTexts.Add(text);
                return;
            }
            _lines.Add(bullet + text);
        }

        /// <summary>Learns the names the code gives elements: x:Name fields of pages and views built in code.</summary>
        private void Names(Element owner)
        {
            if (owner.GetType().Assembly == typeof(View).Assembly)
            {
                return;
            }
            foreach (var field in s_fields.GetOrAdd(owner.GetType(), FieldsOf))
            {
                if (field.GetValue(owner) is Element named && !_names.ContainsKey(named))
                {
                    _names[named] = field.Name;
                }
            }
        }

        private static FieldInfo[] FieldsOf(Type type)
        {
            var fields = new List<FieldInfo>();
            for (var t = type; t != null && t.Assembly != typeof(View).Assembly; t = t.BaseType)
            {
                fields.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => typeof(Element).IsAssignableFrom(f.FieldType) && !f.Name.Contains('<')));
            }
            return fields.ToArray();
        }

        public string NameOf(Element element)
        {
            if (element == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(element.StyleId))
            {
                return element.StyleId;
            }
            if (element is VisualElement visual && !string.IsNullOrEmpty(visual.AutomationId))
            {
                return visual.AutomationId;
            }
            return _names.TryGetValue(element, out var name) ? name : null;
        }

        /// <summary>A frame or layout whose only content is one image and that takes taps: an icon button.</summary>
        private static bool IsTappableHolder(Element parent)
        {
            return (parent is ContentView || parent is Layout<View> layout && layout.Children.Count == 1) && HasTap((View)parent);
        }

        private static bool HasTap(View view)
        {
            return view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
        }

        private static string TextOf(Label label)
        {
            return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
        }

        private static string TitleOf(Page page)
        {
            return page.Title ?? (page as NavigationPage)?.CurrentPage?.Title ?? page.GetType().Name;
        }

        private static string SourceText(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return file.File;
                case UriImageSource uri:
                    return uri.Uri?.ToString();
                case FontImageSource font:
                    return font.Glyph;
                default:
                    // A source that names itself (an SVG resource) shows its name, any other its type.
                    var text = source?.ToString();
                    return text == source?.GetType().FullName ? source?.GetType().Name : text;
            }
        }

        private static string OneLine(string text)
        {
            return text?.Replace("\r\n", " / ").Replace('\n', ' ').Replace('\r', ' ').Trim();
        }
    }
}
