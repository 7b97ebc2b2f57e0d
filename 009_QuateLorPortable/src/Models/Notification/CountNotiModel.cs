using Prism.Mvvm;
using Xamarin.Forms;

namespace QuateLor.Portable.Models.Notification
{
    /// <summary>
    /// The unread-notifications badge: whether it shows, its text ("3", "9+") and where it sits
    /// over the bell. One instance is shared by the pages and updated in place.
    /// </summary>
    public class CountNotiModel : BindableBase
    {
        private bool _isCheckCount;
        private string _countNotification = "0";
        private Point _offsetBadge;

        public bool IsCheckCount
        {
            get => _isCheckCount;
            set => SetProperty(ref _isCheckCount, value);
        }

        public string CountNotification
        {
            get => _countNotification;
            set => SetProperty(ref _countNotification, value);
        }

        public Point OffsetBadge
        {
            get => _offsetBadge;
            set => SetProperty(ref _offsetBadge, value);
        }
    }
}
