/*
 * Code-behind for a popup that closes itself when its close button or close image is used, by
 * animating the top page off the popup navigation stack. Whenever its size changes, it
 * recalculates where the Popup element sits in its absolute layout, and tapping the
 * create-category area moves focus to the entry.
 */
using System;
using QuateLor.Portable.ViewModels;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuateLor.Portable.Views.Info
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CategoryPopup
    {
        public CategoryPopup()
        {
            InitializeComponent();
        }

        private void ButtonClose_OnClicked(object sender, EventArgs e)
        {
            CloseAllPopup();
        }

        #region -- Override Methods --
        /// <summary>
        /// Runs on every size change, so rotating the device re-applies the bounds; width greater
        /// than height counts as landscape, and a square size falls to the portrait branch.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            if(width > height)
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // With All flags, every value is a fraction of the layout: centred, 40% wide
                    // and 70% tall.
                    AbsoluteLayout.SetLayoutBounds(Popup, new Rectangle(0.5, 0.5, 0.4, 0.7));
                    AbsoluteLayout.SetLayoutFlags(Popup, AbsoluteLayoutFlags.All);

                }
                else
                {
                    AbsoluteLayout.SetLayoutBounds(Popup, new Rectangle(0.5, 0.5, 0.45, 0.7));
                    AbsoluteLayout.SetLayoutFlags(Popup, AbsoluteLayoutFlags.All);
                }
            }
            else
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    AbsoluteLayout.SetLayoutBounds(Popup, new Rectangle(0.5, 0.3, 0.85, 0.4));
                    AbsoluteLayout.SetLayoutFlags(Popup, AbsoluteLayoutFlags.All);
                }
                else
                {
                    // Only position and width are proportional here, so 300 is a fixed height
                    // rather than a fraction.
                    AbsoluteLayout.SetLayoutBounds(Popup, new Rectangle(0.5, 0.5, 0.85, 300));
                    AbsoluteLayout.SetLayoutFlags(Popup, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
                }
            }
        }
        #endregion

        async void CloseAllPopup()
        {
            // Only the topmost popup is popped; callers return before the animation finishes.
            await PopupNavigation.Instance.PopAsync(true);

        }

        private void ImageClose_OnTapped(object sender, EventArgs e)
        {
            CloseAllPopup();
        }

        private void CreateCategory_OnTapped(object sender, EventArgs e)
        {
            CreateCategoryEntry.Focus();
        }
    }
}
