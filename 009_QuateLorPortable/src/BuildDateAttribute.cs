/*
 * Assembly-level attribute that parses a fourteen-digit, year-to-second timestamp string into a
 * DateTime using invariant culture.
 */
using System;
using System.Globalization;

namespace QuateLor.Portable
{
    [AttributeUsage(AttributeTargets.Assembly)]
    class BuildDateAttribute : Attribute
    {
        public BuildDateAttribute(string value)
        {
            DateTime = DateTime.ParseExact(value, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        public DateTime DateTime { get; }
    }
}
