// Stand-in for Xamarin.Essentials.Launcher, Browser and PhoneDialer: nothing else is installed on this phone, so
// opening a link prints "OPEN <uri>" on stdout (the device shows it) and opens nothing.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task<bool> CanOpenAsync(string uri)
        {
            return Task.FromResult(!string.IsNullOrEmpty(uri));
        }

        public static Task OpenAsync(string uri)
        {
            Open(uri);
            return Task.CompletedTask;
        }

        public static Task<bool> TryOpenAsync(string uri)
        {
            if (string.IsNullOrEmpty(uri))
            {
                return Task.FromResult(false);
            }
            Open(uri);
            return Task.FromResult(true);
        }

        internal static void Open(string uri)
        {
            if (string.IsNullOrEmpty(uri))
            {
                throw new ArgumentNullException(nameof(uri));
            }
            Console.WriteLine("OPEN " + uri);
        }
    }

    public static class Browser
    {
        public static Task<bool> OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Launcher.Open(uri);
            return Task.FromResult(true);
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public static class PhoneDialer
    {
        public static void Open(string number)
        {
            Launcher.Open("tel:" + number);
        }
    }
}
