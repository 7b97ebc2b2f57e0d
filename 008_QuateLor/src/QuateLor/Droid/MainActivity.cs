using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Newtonsoft.Json;
using Com.OneSignal.Abstractions;
using Android.Content.Res;
using Android.Content;
using QuateLor.Portable;
using Xamarin.Forms;
using Xamarin.Essentials;
using QuateLor.Helpers;


namespace QuateLor.Droid
{
    [Activity(Label = "QuateLor", Theme = "@style/MainSplashScreenTheme", Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_round", LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
        DataScheme = "trading")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        private bool _isRun;

        protected override void AttachBaseContext(Context @base)
        {
            var configuration = new Configuration();
            configuration.SetToDefaults();  // Puts the locale ID and other configuration back to defaults.
            configuration.FontScale = (float)1;  // Set back to the normal text size.
            var context = @base.CreateConfigurationContext(configuration);

            base.AttachBaseContext(context);
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            Window.RequestFeature(WindowFeatures.ActionBar);
            SetTheme(Resource.Style.MainTheme);
            base.OnCreate(savedInstanceState);
            Rg.Plugins.Popup.Popup.Init(this);
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, savedInstanceState);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Syncfusion.XForms.Android.PopupLayout.SfPopupLayoutRenderer.Init();

            App.DisplayScreenWidth = this.Resources.DisplayMetrics.WidthPixels / this.Resources.DisplayMetrics.Density;
            App.DisplayScreenHeight = this.Resources.DisplayMetrics.HeightPixels / this.Resources.DisplayMetrics.Density;
            LoadApplication(new App(new AndroidInitializer()));
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
        }

        protected override void OnStart()
        {
            base.OnStart();

            if (!_isRun)
            {
                _isRun = true;
                TimeRunHelpers.UpdateTimeRun();
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            this.HandleIntentNoti();
        }

        protected override void OnResume()
        {
            base.OnResume();
            this.HandleIntentNoti();
        }

        private void HandleIntentNoti()
        {
            var intent = this.Intent;
            if (!string.IsNullOrEmpty(intent.GetStringExtra("target")))
            {
                intent.RemoveExtra("target");

                var data = intent.GetStringExtra("data");

                OSNotificationOpenedResult result = new OSNotificationOpenedResult
                {
                    notification = new OSNotification
                    {
                        payload = new OSNotificationPayload()
                    }
                };

                if (!string.IsNullOrEmpty(data))
                    result.notification.payload.additionalData = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(data);
                else
                    result.notification.payload.additionalData = new System.Collections.Generic.Dictionary<string, object>();
                
                (Xamarin.Forms.Application.Current as App).NotificationOpened(result);
            }
        }

        public override void OnBackPressed()
        {
            Rg.Plugins.Popup.Popup.SendBackPressed(base.OnBackPressed);
        }
    }
}
