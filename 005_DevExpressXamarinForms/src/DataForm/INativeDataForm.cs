/*
 * Internal contract for a form backend addressed by property and group name strings. It covers
 * validation and commit for one property or the whole form, resetting and reading a value, and
 * refresh calls for editors, groups and layout structure; each Validate returns a bool.
 */
namespace DevExpress.XamarinForms.DataForm {
    interface INativeDataForm {
        CommitMode CommitMode { get; set; }
        /// <summary>
        /// Typed as CommitMode, so validation timing takes the same three values and aliases as
        /// commit timing.
        /// </summary>
        CommitMode ValidationMode { get; set; }
        void ResetValue(string propertyName);

        bool Validate(string propertyName);
        bool Validate();
        void Commit(string propertyName);
        void Commit();

        void ViewsStructureChanged();
        void ViewsStructureChanged(string groupName);
        void UpdateAllGroups();
        void UpdateAllEditors();
        void UpdateGroup(string groupName);
        void UpdateEditor(string propertyName);

        object GetValue(string propertyName);
    }
}
