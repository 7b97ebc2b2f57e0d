/*
 * Shows a long toast through the application context, so no current activity is needed. The method
 * is an explicit interface implementation, callable only through IToastMessage.
 */
using Android.App;
using Android.Widget;
using QuateLor.Portable.DependencyServices;

namespace QuateLor.Droid.DependencyServices
{
    public class ToastMessage : IToastMessage
    {
        void IToastMessage.ToastMessage(string message)
        {
            Android.Widget.Toast.MakeText(Application.Context, message, ToastLength.Long).Show();
        }
    }
}
