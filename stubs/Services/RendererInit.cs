// Stand-ins for the Android renderer set-up calls of FFImageLoading.Forms and Syncfusion's popup layout (not served):
// their controls are plain Xamarin.Forms views here, so there is no renderer to register.
namespace FFImageLoading.Forms.Platform
{
    public class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}

namespace Syncfusion.XForms.Android.PopupLayout
{
    public class SfPopupLayoutRenderer
    {
        public static void Init()
        {
        }
    }
}
