// Stand-in for Android.Content.ContextWrapper (Mono.Android): a context that hands every call to its base context,
// which Android gives it through AttachBaseContext.
using Android.Content.Res;

namespace Android.Content
{
    public class ContextWrapper : Context
    {
        private Context _base;

        public Context BaseContext => _base;

        public override Resources Resources => _base.Resources;

        protected virtual void AttachBaseContext(Context @base)
        {
            _base = @base;
        }

        public override Java.Lang.Object GetSystemService(string name)
        {
            return _base.GetSystemService(name);
        }

        public override void StartActivity(Intent intent)
        {
            _base.StartActivity(intent);
        }

        public override Context CreateConfigurationContext(Configuration overrideConfiguration)
        {
            return _base.CreateConfigurationContext(overrideConfiguration);
        }
    }
}
