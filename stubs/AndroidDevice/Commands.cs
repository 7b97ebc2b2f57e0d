// Part of the device stand-in: what the user does on the phone, one command per line:
//   tap <text or name>            a button, a tappable element (or its tappable ancestor), a list row, a tab, a
//                                 toolbar item, a dialog button, a switch or checkbox (toggles)
//   tap <text> in row <row text>  the same, among the elements of the list row that shows the row text
//   type <name or placeholder> <text>   sets an entry's text ("quote" a placeholder with spaces if needed)
//   enter <name or placeholder>   the keyboard's done key (Completed)
//   pull                          pulls the list on screen down to refresh it (its RefreshView)
//   scroll                        scrolls the list on screen to its end (a CollectionView asks for more items)
//   back | menu | screen | wait <ms> | quit
//   intent key=value ...          the app is brought back by a notification carrying these string extras
//   broadcast <action> key=value ...   the app's receivers of the action get a broadcast with these string extras
//   push key=value ...            a push notification with this data arrives while the app runs
//   query <content uri>           another app queries a content provider; prints "ROW col=value | ..." per row
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace AndroidDevice
{
    internal sealed partial class Phone
    {
        private VisualElement _focused;

        private void Run(string line)
        {
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "tap":
                    Tap(rest);
                    break;
                case "type":
                    Type(rest);
                    break;
                case "enter":
                    Enter(rest);
                    break;
                case "back":
                    Back();
                    break;
                case "menu":
                    Menu();
                    break;
                case "intent":
                    Deliver(rest);
                    break;
                case "broadcast":
                    Broadcast(rest);
                    break;
                case "push":
                    Com.OneSignal.OneSignal.Receive(Pairs(rest).ToDictionary(p => p.Key, p => (object)p.Value));
                    break;
                case "query":
                    Query(rest);
                    break;
                case "pull":
                    Pull();
                    break;
                case "scroll":
                    Scroll();
                    break;
                case "screen":
                    break;
                default:
                    throw new DeviceException("unknown command: " + verb);
            }
        }

        private void Tap(string query)
        {
            var screen = Read();
            var target = FindInRow(screen.Targets, query) ?? Find(screen.Targets, Unquote(query)) ?? throw new DeviceException("nothing on screen matches: " + query);
            if (target.Tap != null)
            {
                target.Tap();
                return;
            }
            for (var element = target.Element; element != null && !(element is Page); element = element.Parent)
            {
                if (element is VisualElement visual && !visual.IsEnabled)
                {
                    throw new DeviceException("disabled: " + query);
                }
                switch (element)
                {
                    case Button button:
                        button.SendClicked();
                        return;
                    case ImageButton imageButton:
                        imageButton.SendClicked();
                        return;
                    case Switch toggle:
                        toggle.IsToggled = !toggle.IsToggled;
                        return;
                    case CheckBox check:
                        check.IsChecked = !check.IsChecked;
                        return;
                    case RadioButton radio:
                        radio.IsChecked = true;
                        return;
                    case InputView _:
                        Focus((VisualElement)element);
                        return;
                    case Picker picker:
                        var items = picker.Items.ToList();
                        PopupManager.Show(new PopupDialog(picker.Title, null, items, choice => picker.SelectedIndex = items.IndexOf(choice)));
                        return;
                }
                var taps = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (taps?.Count > 0)
                {
                    foreach (var tap in taps)
                    {
                        tap.SendTapped((View)element);
                    }
                    return;
                }
                var rowTap = screen.RowTapOf(element);
                if (rowTap != null)
                {
                    rowTap();
                    return;
                }
            }
            throw new DeviceException("nothing happens on tapping: " + query);
        }

        private void Type(string rest)
        {
            var inputs = Inputs();
            string key;
            string text;
            Target target = null;
            if (rest.StartsWith("\"", StringComparison.Ordinal) && rest.IndexOf('"', 1) > 0)
            {
                var end = rest.IndexOf('"', 1);
                key = rest.Substring(1, end - 1);
                text = rest.Substring(end + 1).TrimStart();
                target = FindInput(inputs, key);
            }
            else
            {
                var words = rest.Split(' ');
                key = words[0];
                text = "";
                for (var count = words.Length; count > 0 && target == null; count--)
                {
                    target = FindInput(inputs, string.Join(" ", words.Take(count)));
                    text = string.Join(" ", words.Skip(count));
                }
            }
            if (target == null)
            {
                throw new DeviceException("no input on screen named " + key);
            }
            var element = (VisualElement)target.Element;
            if (!element.IsEnabled || element is InputView input && input.IsReadOnly)
            {
                throw new DeviceException("read-only: " + key);
            }
            Focus(element);
            switch (element)
            {
                case InputView field:
                    field.Text = text.Length > field.MaxLength ? text.Substring(0, field.MaxLength) : text;
                    break;
                case Picker picker:
                    var index = picker.Items.ToList().FindIndex(i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase));
                    picker.SelectedIndex = index >= 0 ? index : throw new DeviceException("no item " + text + " in " + key);
                    break;
                case DatePicker date:
                    date.Date = DateTime.Parse(text, CultureInfo.InvariantCulture);
                    break;
                case TimePicker time:
                    time.Time = TimeSpan.Parse(text, CultureInfo.InvariantCulture);
                    break;
                case WebView web:
                    WebPages.FormOf(web).Fields[target.Hint] = text;
                    break;
            }
        }

        private void Enter(string key)
        {
            var target = FindInput(Inputs(), Unquote(key)) ?? throw new DeviceException("no input on screen named " + key);
            switch (target.Element)
            {
                case Entry entry:
                    // The keyboard's Done action: the entry loses focus, then completes (as Android's entry does).
                    if (_focused == entry)
                    {
                        entry.SetValue(VisualElement.IsFocusedPropertyKey, false);
                        _focused = null;
                    }
                    entry.SendCompleted();
                    break;
                case Editor editor:
                    editor.SendCompleted();
                    break;
                case SearchBar search:
                    search.OnSearchButtonPressed();
                    break;
            }
        }

        private void Back()
        {
            var dialogs = PopupManager.Dialogs;
            if (dialogs.Count > 0)
            {
                dialogs[dialogs.Count - 1].Dismiss();
                return;
            }
            Activity.Resumed?.OnBackPressed();
        }

        private void Menu()
        {
            if (!(TopPage() is FlyoutPage flyout))
            {
                throw new DeviceException("no menu on this screen");
            }
            flyout.IsPresented = !flyout.IsPresented;
        }

        /// <summary>A notification tapped while the app runs: it pauses, gets the new intent, and resumes.</summary>
        private void Deliver(string rest)
        {
            var intent = Extras(new Intent(Intent.ActionMain), rest);
            Activity.Resumed.PerformPause();
            Activity.Resumed.Intent = intent;
            Activity.Resumed.PerformResume();
        }

        /// <summary>A broadcast sent inside the app (as a tapped notification's pending intent is).</summary>
        private void Broadcast(string rest)
        {
            var space = rest.IndexOf(' ');
            Activity.Resumed.SendBroadcast(Extras(new Intent(space < 0 ? rest : rest.Substring(0, space)), space < 0 ? "" : rest.Substring(space + 1)));
        }

        private void Query(string uri)
        {
            var cursor = Activity.Resumed.ContentResolver.Query(Android.Net.Uri.Parse(uri), null, null, null, null);
            var columns = cursor.GetColumnNames();
            while (cursor.MoveToNext())
            {
                Console.WriteLine("ROW " + string.Join(" | ", columns.Select((c, i) => c + "=" + cursor.GetString(i))));
            }
            cursor.Close();
        }

        /// <summary>Puts "key=value ..." into the intent as string extras.</summary>
        private static Intent Extras(Intent intent, string rest)
        {
            foreach (var extra in Pairs(rest))
            {
                intent.PutExtra(extra.Key, extra.Value);
            }
            return intent;
        }

        /// <summary>"key=value ..." as pairs; a value runs up to the next key.</summary>
        private static List<KeyValuePair<string, string>> Pairs(string rest)
        {
            string key = null;
            var extras = new List<KeyValuePair<string, string>>();
            foreach (var word in rest.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var equals = word.IndexOf('=');
                if (equals > 0 && word.Take(equals).All(c => char.IsLetterOrDigit(c) || c == '_' || c == '.'))
                {
                    key = word.Substring(0, equals);
                    extras.Add(new KeyValuePair<string, string>(key, word.Substring(equals + 1)));
                }
                else if (key != null)
                {
                    extras[extras.Count - 1] = new KeyValuePair<string, string>(key, extras[extras.Count - 1].Value + " " + word);
                }
                else
                {
                    throw new DeviceException("intent extras are key=value: " + word);
                }
            }
            return extras;
        }

        private void Focus(VisualElement element)
        {
            if (_focused != null && _focused != element)
            {
                _focused.SetValue(VisualElement.IsFocusedPropertyKey, false);
            }
            _focused = element;
            element.SetValue(VisualElement.IsFocusedPropertyKey, true);
        }

        private List<Target> Inputs()
        {
            return Read().Targets.Where(t => t.Element is InputView || t.Element is Picker
                || t.Element is DatePicker || t.Element is TimePicker || t.Element is WebView && t.Hint != null).ToList();
        }

        private static Target FindInput(List<Target> inputs, string key)
        {
            return inputs.FirstOrDefault(t => t.Name == key || t.Hint == key)
                ?? inputs.FirstOrDefault(t => string.Equals(t.Name, key, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(t.Hint, key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>By name, then exact text, then text in any case, then text that contains the query.</summary>
        private static Target Find(IReadOnlyList<Target> candidates, string query)
        {
            return candidates.FirstOrDefault(t => t.Name == query)
                ?? candidates.FirstOrDefault(t => t.Text == query)
                ?? candidates.FirstOrDefault(t => string.Equals(t.Text, query, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(t.Name, query, StringComparison.OrdinalIgnoreCase))
                ?? candidates.FirstOrDefault(t => t.Text != null && t.Text.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>A pull-down on the shown pages' refreshable content starts its refresh.</summary>
        private void Pull()
        {
            var pages = new List<Page>();
            Visible(TopPage(), pages);
            var refresh = pages.SelectMany(p => Descendants(p)).OfType<RefreshView>().FirstOrDefault(r => r.IsVisible && r.IsEnabled)
                ?? throw new DeviceException("nothing on screen refreshes by a pull");
            refresh.IsRefreshing = true;
        }

        private void Scroll()
        {
            var pages = new List<Page>();
            Visible(TopPage(), pages);
            var list = pages.SelectMany(p => Descendants(p)).OfType<ItemsView>().FirstOrDefault(v => v.IsVisible && v.RemainingItemsThreshold >= 0)
                ?? throw new DeviceException("nothing on screen asks for more items at its end");
            list.SendRemainingItemsThresholdReached();
        }

        private static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in element.LogicalChildren)
            {
                if (child is Page || child is VisualElement hidden && !hidden.IsVisible)
                {
                    continue;
                }
                yield return child;
                foreach (var inner in Descendants(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>"text in row row-text": the element among those of the row found by its text.</summary>
        private static Target FindInRow(IReadOnlyList<Target> candidates, string query)
        {
            var split = query.LastIndexOf(" in row ", StringComparison.Ordinal);
            if (split < 0)
            {
                return null;
            }
            var key = Unquote(query.Substring(split + 8).Trim());
            var rows = candidates.Where(c => c.Element != null && c.Text != null
                && candidates.Any(t => t != c && t.Element != null && t.Element != c.Element && IsInside(t.Element, c.Element))).ToList();
            var row = rows.FirstOrDefault(r => r.Text.Split(" | ").Any(part => string.Equals(part.Trim(), key, StringComparison.OrdinalIgnoreCase)))
                ?? Find(rows, key) ?? throw new DeviceException("no row on screen matches: " + query);
            var inside = candidates.Where(t => t != row && t.Element != null && IsInside(t.Element, row.Element)).ToList();
            return Find(inside, Unquote(query.Substring(0, split).Trim())) ?? throw new DeviceException("nothing in that row matches: " + query);
        }

        private static bool IsInside(Element element, Element ancestor)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        private static string Unquote(string text)
        {
            return text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : text;
        }
    }
}
