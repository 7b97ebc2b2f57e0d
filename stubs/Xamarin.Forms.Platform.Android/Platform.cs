// Stand-in for Xamarin.Forms.Platform.Android.Platform and IVisualElementRenderer (Xamarin.Forms.Platform.Android):
// each element's renderer, the Android view that draws it. This phone draws nothing (the device reads the Forms
// elements themselves), so a renderer is a plain view that holds its element.
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }

        global::Android.Views.View View { get; }
    }

    public class Platform
    {
        internal static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            return new ElementRenderer(element);
        }

        public static IVisualElementRenderer GetRenderer(VisualElement bindable)
        {
            return (IVisualElementRenderer)bindable.GetValue(RendererProperty);
        }

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value)
        {
            bindable.SetValue(RendererProperty, value);
        }

        private sealed class ElementRenderer : global::Android.Views.View, IVisualElementRenderer
        {
            public ElementRenderer(VisualElement element)
            {
                Element = element;
            }

            public VisualElement Element { get; }

            public global::Android.Views.View View => this;
        }
    }
}
