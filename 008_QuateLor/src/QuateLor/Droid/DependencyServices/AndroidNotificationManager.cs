/*
 * Posts local notifications on an Android notification channel whose sound depends on a value in
 * secure storage. The constructor sets the channel up once. SendLocalNotification then gives each
 * notification a new id and a content intent that broadcasts to UpdateBroadcastReceiver, and posts
 * it through the NotificationManager fetched during setup. activeChannelId holds the channel used
 * for posting; it moves to the silent channel only when the stored value is non-empty.
 */
using System;
using QuateLor.Portable.Configurations;
using QuateLor.Portable.DependencyServices;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using AndroidX.Core.App;
using QuateLor.Droid.BroadcastReceiver;
using Xamarin.Essentials;
using Uri = Android.Net.Uri;

namespace QuateLor.Droid.DependencyServices
{
    public class AndroidNotificationManager : INotificationManager
    {
        const string channelId = "QuateLor";
        const string channelName = "QuateLor";
        const string channelIdNotSound = "QuateLorNotSound";
        const string channelNameNotSound = "QuateLorNotSound";
        const string channelDescription = "Notification Trading in app";
        /// <summary>
        /// Every notification uses the same request code with UpdateCurrent, so one pending intent
        /// is shared. The extras of the newest notification replace earlier ones.
        /// </summary>
        const int pendingIntentId = 0;

        public const string TitleKey = "title";
        public const string MessageKey = "message";

        /// <summary>
        /// This is set before CreateNotificationChannel runs, so a second InitializeChannel call
        /// during the awaited storage read creates no further channels.
        /// </summary>
        bool channelInitialized = false;
        NotificationManager manager;
        string activeChannelId = channelId;
        /// <summary>
        /// The counter starts at -1 so the first id is 0. Three calls to the string overload on one
        /// instance give ids 0, 1 and 2.
        /// </summary>
        int messageId = -1;

        public AndroidNotificationManager()
        {
            InitializeChannel();
        }

        public void InitializeChannel()
        {
            if (!channelInitialized)
            {
                channelInitialized = true;
                CreateNotificationChannel();
            }
        }

        /// <summary>
        /// Posts a notification built by the caller under the caller's id. It neither changes
        /// messageId nor calls InitializeChannel, and it relies on manager having been set in the
        /// constructor.
        /// </summary>
        public int SendLocalNotification(NotificationCompat.Builder builder, int messageId)
        {
            var notification = builder.Build();
            manager.Notify(messageId, notification);
            return messageId;
        }

        public int SendLocalNotification(string title, string message)
        {
            InitializeChannel();
            messageId++;

            // This explicit intent targets UpdateBroadcastReceiver, so tapping the notification
            // runs the open-store-and-close flow there.
            var intent = new Intent(Application.Context, typeof(UpdateBroadcastReceiver));
            intent.PutExtra(TitleKey, title);
            intent.PutExtra(MessageKey, message);
            var pendingIntent = PendingIntent.GetBroadcast(Application.Context, pendingIntentId, intent, PendingIntentFlags.UpdateCurrent);
            // Posts to whichever channel id was created.
            var buildergroup = new NotificationCompat.Builder(Application.Context, activeChannelId)
                    .SetContentIntent(pendingIntent)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetPriority((int)NotificationPriority.High)
                .SetLargeIcon(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.notification_icon))
                .SetSmallIcon(Resource.Drawable.notification_icon)
                .SetAutoCancel(true)
                .SetDefaults((int)NotificationDefaults.All);
            // AutoCancel removes the notification when it is tapped. Below Android O no channel is
            // created, so the priority and defaults set on the builder decide sound and heads-up
            // display.
            manager.Notify(messageId, buildergroup.Build());

            return messageId;
        }

        async void CreateNotificationChannel()
        {
            // manager is fetched before the first await, so it is set by the time the constructor
            // returns, even though the rest of this method finishes later.
            manager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                // The content of the stored value is not checked: any non-empty string selects the
                // silent channel. Until this read completes, activeChannelId keeps the default
                // channel id.
                var isEnableSound = await SecureStorage.GetAsync(AppConstants.AccountConstants.IsEnableSound);
                if (string.IsNullOrEmpty(isEnableSound))
                {
                    var name = new Java.Lang.String(channelName);
                    var channel = new NotificationChannel(channelId, name, NotificationImportance.High)
                    {
                        Description = channelDescription
                    };
                    manager.CreateNotificationChannel(channel);
                }
                else
                {
                    var nameNotSound = new Java.Lang.String(channelNameNotSound);
                    var channel = new NotificationChannel(channelIdNotSound, nameNotSound, NotificationImportance.High)
                    {
                        Description = channelDescription
                    };
                    // On Android O and later the channel, not the builder defaults, controls sound
                    // and vibration. A channel's sound cannot change under the same id, so the
                    // silent channel needs its own id.
                    channel.SetSound(null, null);
                    channel.EnableVibration(false);
                    manager.CreateNotificationChannel(channel);
                    activeChannelId = channelIdNotSound;
                }
            }

            channelInitialized = true;
        }
    }
}
