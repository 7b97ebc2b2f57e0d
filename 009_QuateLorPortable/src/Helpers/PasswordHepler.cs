/*
 * Escapes & before <, so the ampersand inside the produced &lt; is not escaped again.
 */
namespace QuateLor.Portable.Helpers
{
    public class PasswordHepler
    {
        public static string ValidatePassword(string password)
        {
            return password.Replace("&", "&amp;")
                          .Replace("<", "&lt;");
        }
    }
}
