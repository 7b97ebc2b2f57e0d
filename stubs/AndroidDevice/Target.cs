// Part of the device stand-in: something on screen that `tap`, `type` or `enter` can find by its text or name.
using System;
using Xamarin.Forms;

namespace AndroidDevice
{
    internal sealed class Target
    {
        public Target(Element element, string text, string name, Action tap = null, string hint = null)
        {
            Element = element;
            Text = text;
            Name = name;
            Tap = tap;
            Hint = hint;
        }

        public Element Element { get; }

        public string Text { get; }

        public string Name { get; }

        /// <summary>An entry's placeholder or a picker's title: `type` finds inputs by it too.</summary>
        public string Hint { get; }

        /// <summary>What a tap does when it is not the element's own (tabs, toolbar items, rows, dialog buttons).</summary>
        public Action Tap { get; }
    }
}
