/*
 * Filters a suggestion collection for the attached AutoCompleteEdit each time its text changes,
 * and assigns the matching items to the editor's ItemsSource. SuggestionsSource is turned into an
 * internal list when it is set. The member names to compare are parsed once from FilterMembers;
 * when there are none, the editor's DisplayMember is used, or else the item itself. An item passes
 * if any of those members, converted to a string, starts with, contains or ends with the typed
 * text under FilterComparisonType, as FilterMode selects. Submitting a query closes the drop-down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.XamarinForms.Core.Internal;
using DevExpress.XamarinForms.Core.Utils.Internal;
using Xamarin.Forms;

namespace DevExpress.XamarinForms.Editors {
    /// <summary>
    /// Specifies logic used to filter items in the suggestion list when changing EditText value.
    /// </summary>
    public class FilteredItemsSourceProvider : ItemsSourceProviderBase {
        static readonly BindableRegistrar<FilteredItemsSourceProvider> registrar = BindableRegistrar.New<FilteredItemsSourceProvider>();
        /// <summary>
        /// Identifies the <see cref="FilterMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FilterModeProperty = registrar.Create(p => p.FilterMode).WithDefaultValue(Editors.FilterMode.StartsWith).AsProperty();
        /// <summary>
        /// Identifies the <see cref="FilterComparisonType"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FilterComparisonTypeProperty = registrar.Create(p => p.FilterComparisonType).WithDefaultValue(StringComparison.CurrentCultureIgnoreCase).AsProperty();
        /// <summary>
        /// Identifies the <see cref="FilterMembers"/> bindable property.
        /// </summary>
        public static readonly BindableProperty FilterMembersProperty = registrar.Create(p => p.FilterMembers).WhenChanged(p => p.OnFilterMembersChanged()).AsProperty();
        /// <summary>
        /// Identifies the <see cref="SuggestionsSource"/> bindable property.
        /// </summary>
        public static readonly BindableProperty SuggestionsSourceProperty = registrar.Create(p => p.SuggestionsSource).WhenChanged(p => p.OnItemsSourceChanged()).AsProperty();
        /// <summary>
        /// Gets or sets the filtration mode.
        /// </summary>
        public FilterMode FilterMode {
            get { return (FilterMode)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }
        /// <summary>
        /// Gets or sets the type of comparison to use when filtering items.
        /// </summary>
        public StringComparison FilterComparisonType {
            get { return (StringComparison)GetValue(FilterComparisonTypeProperty); }
            set { SetValue(FilterComparisonTypeProperty, value); }
        }
        /// <summary>
        /// Specifies names of the members used for filtering.
        /// </summary>
        public string FilterMembers {
            get { return (string)GetValue(FilterMembersProperty); }
            set { SetValue(FilterMembersProperty, value); }
        }
        /// <summary>
        /// Gets or sets an enumerable collection containing suggestions used to populate the suggestion list.
        /// </summary>
        public IEnumerable SuggestionsSource {
            get { return (IEnumerable)GetValue(SuggestionsSourceProperty); }
            set { SetValue(SuggestionsSourceProperty, value); }
        }
        /// <summary>
        /// Either the IList given as SuggestionsSource or a list built from it; once
        /// OnItemsSourceChanged returns it is never null, so the Count check in OnEditorTextChanged
        /// needs no null test.
        /// </summary>
        IList ItemsSourceInternal { get; set; }
        public FilteredItemsSourceProvider() : base() {
            ItemsSourceInternal = new List<object>();
        }
        protected override void OnEditorSet() {
            base.OnEditorSet();
            Editor.LoadingProgressMode = LoadingProgressMode.Auto;
        }
        /// <summary>
        /// Member names compared during filtering; null means not yet parsed, and it is reset to
        /// null only when FilterMembers changes.
        /// </summary>
        string[] filterProperties;
        protected override void OnEditorTextChanged(object sender, AutoCompleteEditTextChangedEventArgs e) {
            // Choosing a suggestion also changes the text, and that reason is skipped so the shown
            // list stays as it was; an empty source is skipped too, since nothing in it could
            // match.
            if (e.Reason == AutoCompleteEditTextChangeReason.SuggestionChosen || ItemsSourceInternal.Count == 0)
                return;

            // Clearing the text closes an open drop-down instead of filtering. With the drop-down
            // already closed, empty text falls through to the filter and matches every item,
            // because every string starts with, contains and ends with "".
            if (Editor.Text == "" && Editor.IsDropDownOpen) {
                Editor.IsDropDownOpen = false;
                Editor.IsLoadingInProgress = false;
                return;
            }
            if (filterProperties == null) {
                if (!string.IsNullOrEmpty(FilterMembers)) {
                    // For example "Name, City;Code" splits into Name, City and Code; runs of
                    // separators leave no empty names.
                    filterProperties = FilterMembers.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                }             
                // An all-separator string such as " ; " yields an empty array and takes the same
                // fallback as a missing FilterMembers. The empty-name fallback makes each item be
                // compared as a whole.
                if (filterProperties == null || filterProperties.Length == 0) {
                    if (!string.IsNullOrEmpty(Editor.DisplayMember))
                        filterProperties = new string[] { Editor.DisplayMember };
                    else
                        filterProperties = new string[] { "" };
                }
            }
            // A new list is built on each text change and the internal source is never narrowed,
            // so later typing always filters the full collection again.
            Editor.ItemsSource = ItemsSourceInternal.Cast<object>().Where(GetFilterPredicate(Editor.Text)).ToList();
        }
        protected override void OnEditorQuerySubmitted(object sender, EventArgs e) {
            if (Editor.IsDropDownOpen) {
                Editor.IsDropDownOpen = false;
            }
        }
        void OnItemsSourceChanged() {
            ItemsSourceInternal = null;
            if (SuggestionsSource == null) {
                ItemsSourceInternal = new List<object>();
                return;
            }
            // An IList is kept by reference, so items added to it later are filtered too; any
            // other sequence is copied once, and later changes to it are not seen.
            if (SuggestionsSource is IList)
                ItemsSourceInternal = (IList)SuggestionsSource;
            else
                ItemsSourceInternal = SuggestionsSource.Cast<object>().ToList();
        }
        void OnFilterMembersChanged() {
            // Makes the next text change parse the new member names.
            filterProperties = null;
        }
        /// <summary>
        /// The returned delegate captures the filter text; a FilterMode value other than the three
        /// handled here lets every item through.
        /// </summary>
        Func<object, bool> GetFilterPredicate(string filterText) {
            switch (FilterMode) {
                case FilterMode.StartsWith: return obj => AnyPropertyStartsWith(obj, filterText);
                case FilterMode.Contains: return obj => AnyPropertyContains(obj, filterText);
                case FilterMode.EndsWith: return obj => AnyPropertyEndsWith(obj, filterText);
            }
            return obj => true;
        }
        /// <summary>
        /// Returns true at the first member that matches, so the order of members only affects how
        /// many lookups are made.
        /// </summary>
        bool AnyPropertyStartsWith(object item, string filterText) {
            for (int i = 0; i < filterProperties.Length; i++) {
                if (GetPropertyValueAsString(item, filterProperties[i]).StartsWith(filterText, FilterComparisonType))
                    return true;
            }
            return false;
        }
        bool AnyPropertyContains(object item, string filterText) {
            for (int i = 0; i < filterProperties.Length; i++) {
                if (GetPropertyValueAsString(item, filterProperties[i]).IndexOf(filterText, FilterComparisonType) >= 0)
                    return true;
            }
            return false;
        }
        bool AnyPropertyEndsWith(object item, string filterText) {
            for (int i = 0; i < filterProperties.Length; i++) {
                if (GetPropertyValueAsString(item, filterProperties[i]).EndsWith(filterText, FilterComparisonType))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// An empty name stands for the item itself, and a failed lookup or a null value gives "",
        /// so that member is treated as empty text. Values are converted with the current UI
        /// culture, so 1.5 reads as "1,5" under a culture with a comma decimal separator.
        /// </summary>
        string GetPropertyValueAsString(object item, string propertyName) {
            object propValue = null;
            if (string.IsNullOrEmpty(propertyName)) {
                propValue = item;
            }
            else {
                try {
                    propValue = ReflectionUtils.GetPropertyValue(item, propertyName);
                }
                catch {
                }
            }
            if (propValue != null)
                return Convert.ToString(propValue, CultureInfo.CurrentUICulture);
            return "";
        }
    }
}
