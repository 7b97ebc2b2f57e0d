// Stand-in for Android.Content.ContentResolver (Mono.Android): reaches the content providers of the apps on the
// phone by the authority of a content URI. A provider is made and created (OnCreate) the first time it is asked for.
// Nothing on this phone observes content URIs, so a change notice only prints "CHANGED <uri>".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Database;
using Uri = Android.Net.Uri;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        private static readonly Dictionary<string, ContentProvider> s_providers = new Dictionary<string, ContentProvider>();

        internal static ContentResolver Instance { get; } = new ContentResolver();

        public void NotifyChange(Uri uri, ContentObserver observer)
        {
            Console.WriteLine("CHANGED " + uri);
        }

        public ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            return Provider(uri).Query(uri, projection, selection, selectionArgs, sortOrder);
        }

        private static ContentProvider Provider(Uri uri)
        {
            var authority = uri.Authority ?? "";
            lock (s_providers)
            {
                if (!s_providers.TryGetValue(authority, out var provider))
                {
                    var type = Android.App.Application.Package.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ContentProviderAttribute>()?.Authorities.Contains(authority) == true)
                        ?? throw new Java.Lang.IllegalArgumentException("Unknown URL " + uri);
                    provider = (ContentProvider)Activator.CreateInstance(type);
                    provider.Context = Android.App.Application.Context;
                    provider.OnCreate();
                    s_providers[authority] = provider;
                }
                return provider;
            }
        }
    }
}
