/*
 * Adds no members to CustomEntry; its constructor only calls the base one.
 */
using Xamarin.Forms;

namespace QuateLor.Portable.Controls
{
    public class LoginEntry:CustomEntry
    {
        public LoginEntry()
            :base()
        {
        }
    }
}
