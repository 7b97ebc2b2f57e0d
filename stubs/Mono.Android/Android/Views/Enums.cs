// Stand-in for the Android.Views enums (Mono.Android) the activity and the orientation handler use.
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 0x400
    }

    public enum WindowFeatures
    {
        ActionBar = 8
    }

    [Flags]
    public enum SoftInput
    {
        StateAlwaysHidden = 3
    }

    [Flags]
    public enum SystemUiFlags
    {
        HideNavigation = 2,
        ImmersiveSticky = 0x1000
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0
    }
}
