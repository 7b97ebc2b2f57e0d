// Stand-in for Android.Content.ContentProviderAttribute (Mono.Android): declares a content provider and the
// authorities it answers (the manifest's <provider> entry); the ContentResolver finds providers by it.
using System;

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentProviderAttribute : Attribute
    {
        public ContentProviderAttribute(string[] authorities)
        {
            Authorities = authorities;
        }

        public string[] Authorities { get; }

        public bool Exported { get; set; }
    }
}
