// Stand-in for Android.App.NotificationChannel (Mono.Android): a category of notifications with its sound settings.
using Android.Media;
using Uri = Android.Net.Uri;

namespace Android.App
{
    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, Java.Lang.ICharSequence name, NotificationImportance importance)
        {
            Id = id;
            Name = name?.ToString();
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public NotificationImportance Importance { get; }

        public string Description { get; set; }

        internal Uri Sound { get; private set; }

        internal bool Vibration { get; private set; } = true;

        public void SetSound(Uri sound, AudioAttributes audioAttributes)
        {
            Sound = sound;
        }

        public void EnableVibration(bool vibration)
        {
            Vibration = vibration;
        }
    }
}
