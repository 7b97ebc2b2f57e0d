/*
 * Stores any value in the platform preferences as a JSON string and reads it back by deserializing
 * it into the requested type. Set and GetSet both rely on the JsonConvertHelper extensions, so a
 * value should be read back as a type compatible with the one it was written as. Errors go to
 * CrashesHelper.TrackError instead of being thrown, and reads fall back to an empty or default
 * value.
 */
using Com.OneSignal.Abstractions;
using QuateLor.Portable.Helpers.Appcenter;
using Newtonsoft.Json;
using System;
using Xamarin.Essentials;

namespace QuateLor.Portable.Helpers
{
    // Stores values as JSON in the device's shared preferences

    #region Shared Preferences

    public static class Preferences
    {
        public static void Set(string key, object value)
        {
            try
            {
                // A null value skips serialization and goes straight to the platform store.
                if (value == null)
                {
                    Xamarin.Essentials.Preferences.Set(key, null);
                    return;
                }

                // Example: 5 is stored as the text 5, while the string abc is stored as "abc" with
                // quotes, which FromJson removes again on read.
                string valueTostring = value.ToJson();

                Xamarin.Essentials.Preferences.Set(key, valueTostring);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
            }
        }

        /// <summary>
        /// A flag stored natively by the platform preferences (not as JSON).
        /// </summary>
        public static bool Get(string key, bool defaultValue) => Xamarin.Essentials.Preferences.Get(key, defaultValue);

        /// <summary>
        /// A missing key yields T converted from an empty string, or default(T) when T can't be converted from one.
        /// </summary>
        public static T GetSet<T>(string key)
        {
            try
            {
                if (!Xamarin.Essentials.Preferences.ContainsKey(key))
                {
                    // For string T this gives an empty string; for int, ChangeType throws
                    // FormatException, which the catch turns into EmptyValue's result of 0.
                    return (T)Convert.ChangeType("", typeof(T));
                }

                string valueTostring = Xamarin.Essentials.Preferences.Get(key, null);

                if (valueTostring == null) return (T)Convert.ChangeType("", typeof(T));

                return valueTostring.FromJson<T>();
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return EmptyValue<T>();
            }
        }

        /// <summary>
        /// Tries the empty-string conversion again and returns default(T) if that conversion
        /// throws.
        /// </summary>
        private static T EmptyValue<T>()
        {
            try
            {
                return (T)Convert.ChangeType("", typeof(T));
            }
            catch (Exception)
            {
                return default;
            }
        }
    }
    #endregion

    #region JSON Convertion

    public static class JsonConvertHelper
    {
        public static string ToJson<T>(this T value)
        {
            try
            {
                return JsonConvert.SerializeObject(value);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                return "";
            }
        }

        public static T FromJson<T>(this string value)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(value);
            }
            catch (Exception ex)
            {
                CrashesHelper.TrackError(ex);
                // JSON that can't be parsed yields default(T), so GetSet returns null or zero
                // instead of throwing.
                return default;
            }
        }
    }

    #endregion
}
