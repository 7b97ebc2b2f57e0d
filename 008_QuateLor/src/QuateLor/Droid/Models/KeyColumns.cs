/*
 * Holds two string constants, naming a key column and a value column.
 */
namespace QuateLor.Droid.Models
{
    public static class KeyColumns
    {
        public const string Key = "keyname";
        public const string Value = "valuedb";
    }
}
