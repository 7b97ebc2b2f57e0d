// Stand-in for an Android dialog of Xamarin.Forms.Platform.Android: a title, a message and buttons; Choose answers it
// with a button's text, Dismiss (back) answers it as a cancel would.
using System;
using System.Collections.Generic;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class PopupDialog
    {
        private readonly Action<string> _answer;

        public PopupDialog(string title, string message, IReadOnlyList<string> buttons, Action<string> answer)
        {
            Title = title;
            Message = message;
            Buttons = buttons;
            _answer = answer;
        }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        public void Choose(string button)
        {
            PopupManager.Close(this);
            _answer(button);
        }

        public void Dismiss()
        {
            Choose(null);
        }
    }
}
