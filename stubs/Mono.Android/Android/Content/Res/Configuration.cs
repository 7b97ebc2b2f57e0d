// Stand-in for Android.Content.Res.Configuration (Mono.Android): the device settings resources depend on.
namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Configuration()
        {
            SetToDefaults();
        }

        public float FontScale { get; set; }

        public void SetToDefaults()
        {
            FontScale = 1f;
        }
    }
}
