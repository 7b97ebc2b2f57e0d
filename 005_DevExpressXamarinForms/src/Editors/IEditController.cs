/*
 * Internal controller surface for editors, extending the Xamarin.Forms IElementController. Its
 * Send methods raise icon clicks and completion, its Has properties report whether handlers are
 * attached, and two events signal changes to handlers and to icon properties. Of the Send methods
 * here, only the clear icon click returns a bool.
 */
using System;

namespace DevExpress.XamarinForms.Editors {
    interface IEditController : Xamarin.Forms.IElementController {
        void SendStartIconClicked();
        void SendEndIconClicked();
        void SendErrorIconClicked();
        bool SendClearIconClicked();
        void SendCompleted();

        bool HasStartIconClickedHandler { get; }
        bool HasEndIconClickedHandler { get; }
        bool HasErrorIconClickedHandler { get; }
        bool HasClearIconClickedHandler { get; }

        event EventHandler<IconClickedEventArgs> IconClickedHandlerChanged;

        event EventHandler<IconPropertyChangedArgs> IconPropertyChanged;
    }
}
