// Stand-in for Prism.AppModel.RuntimePlatform (Prism.Forms, not served): the platforms the app names, compared as
// text with Device.RuntimePlatform.
namespace Prism.AppModel
{
    public enum RuntimePlatform
    {
        Android,
        macOS,
        GTK
    }
}
