/*
 * Wraps the Xamarin.Forms Application.Current.Properties dictionary as typed get, set, exists and
 * remove calls. Reads fall back to default(T) when the key is missing or the stored value cannot
 * be converted, and storing null removes the key. Changes stay in memory until SavePropertiesAsync
 * persists them.
 */
using System;
using System.Threading.Tasks;
using QuateLor.Portable.Core;
using Xamarin.Forms;

namespace QuateLor.Portable.Infrastructure
{
    public class PropertyService : IPropertyService
    {
        /// <summary>
        /// Returns synchronously. Example: a stored long 5 read as int is not an int, so
        /// Convert.ChangeType turns it into 5; a stored "abc" read as int throws FormatException,
        /// which is caught, and returns 0.
        /// </summary>
        public T GetValueAsync<T>(string property)
        {
            if (!Application.Current.Properties.ContainsKey(property))
            {
                return default(T);
            }

            try
            {
                var value = Application.Current.Properties[property] is T
                    ? (T)Application.Current.Properties[property]
                    : (T)Convert.ChangeType(Application.Current.Properties[property], typeof(T));

                return value;
            }
            catch (InvalidCastException icex)
            {
                return default(T);
            }
            catch (Exception ex)
            {
                return default(T);
            }
        }

        public void SetValue<T>(string property, T value)
        {
            // Applies only to reference and nullable types; a non-nullable struct is never null,
            // so it is always stored.
            if (value == null)
            {
                Remove(property);
            }
            else
            {
                Application.Current.Properties[property] = value;
            }
        }

        public bool Exists(string property)
        {
            try
            {
                return Application.Current.Properties.ContainsKey(property);
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when the key was absent.
        /// </summary>
        public bool Remove(string property)
        {
            try
            {
                return Application.Current.Properties.Remove(property);
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Persists the whole Properties dictionary, not just the values changed through this
        /// service.
        /// </summary>
        public async Task SavePropertiesAsync()
        {
            await Application.Current.SavePropertiesAsync();
        }
    }
}
