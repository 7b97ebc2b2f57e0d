// Stand-in for Syncfusion.XForms.PopupLayout.SfPopupLayout (not served): a ContentView whose Show puts its
// PopupView (header and content templates, BindingContext = the layout's) on the Rg popup stack as a
// PopupPage; Dismiss or a background tap takes it off again.
using System.Linq;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public class SfPopupLayout : ContentView
    {
        public static readonly BindableProperty PopupViewProperty =
            BindableProperty.Create(nameof(PopupView), typeof(PopupView), typeof(SfPopupLayout));

        private PopupPage _page;

        public PopupView PopupView
        {
            get => (PopupView)GetValue(PopupViewProperty);
            set => SetValue(PopupViewProperty, value);
        }

        public bool ShowShadow { get; set; }

        public bool IsOpen
        {
            get => _page != null && PopupNavigation.Instance.PopupStack.Contains(_page);
            set
            {
                if (value && !IsOpen)
                {
                    Show(0, 0);
                }
                else if (!value)
                {
                    Dismiss();
                }
            }
        }

        /// <summary>Opens the popup; x and y (its place on the page) do not matter off a phone.</summary>
        public void Show(double x, double y)
        {
            Dismiss();
            var popupView = PopupView ?? new PopupView();
            var body = new StackLayout { Spacing = 0 };
            if (popupView.ShowHeader)
            {
                AddTemplated(body, popupView.HeaderTemplate);
                if (popupView.ShowCloseButton)
                {
                    var close = new Button { Text = "Close" };
                    close.Clicked += (s, e) => Dismiss();
                    body.Children.Add(close);
                }
            }
            AddTemplated(body, popupView.ContentTemplate);
            _page = new PopupPage { Content = body, BindingContext = BindingContext };
            PopupNavigation.Instance.PushAsync(_page);
        }

        public void Dismiss()
        {
            if (_page != null)
            {
                PopupNavigation.Instance.RemovePageAsync(_page);
                _page = null;
            }
        }

        private static void AddTemplated(StackLayout body, DataTemplate template)
        {
            var content = template?.CreateContent();
            var view = content as View ?? (content as ViewCell)?.View;
            if (view != null)
            {
                body.Children.Add(view);
            }
        }
    }
}
