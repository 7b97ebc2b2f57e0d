/*
 * Adds two bindable properties to the Xamarin.Forms WebView: a string Uri and a bool IsPdf, which
 * bindings and other code can set and read through the usual GetValue/SetValue store.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Helpers
{
    public class CustomWebView : WebView
    {
        /// <summary>
        /// Defaults to null, and binds OneWay, so changes flow from the binding source into the
        /// view but not back.
        /// </summary>
        public static readonly BindableProperty UriProperty = BindableProperty.Create
        (
            propertyName :  "Uri",
            returnType : typeof (string),
            declaringType :  typeof (CustomWebView),
            defaultValue : default(string),
            defaultBindingMode : BindingMode.OneWay
        );

        public string Uri
        {
            get => (string) GetValue(UriProperty);
            set => SetValue (UriProperty, value);
        }

        /// <summary>
        /// Defaults to false; as with Uri, a bound source drives the value one way into the view.
        /// </summary>
        public static readonly BindableProperty IsPdfProperty = BindableProperty.Create
        (
            propertyName : "IsPdf",
            returnType : typeof (bool),
            declaringType : typeof (CustomWebView),
            defaultValue : default (bool),
            defaultBindingMode : BindingMode.OneWay
        );

        public bool IsPdf
        {
            get => (bool) GetValue(IsPdfProperty);
            set => SetValue (IsPdfProperty, value);
        }
    }
}
