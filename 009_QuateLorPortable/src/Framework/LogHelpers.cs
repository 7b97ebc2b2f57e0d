using System;

namespace QuateLor.Portable.Framework
{
    /// <summary>
    /// Writes an exception caught in a view to the debug log, tagged with the type it came from.
    /// </summary>
    public static class LogHelpers
    {
        public static void Write(Type source, Exception exception)
        {
            var text = $"[{source?.FullName ?? "?"}] {exception}";
            System.Diagnostics.Debug.WriteLine(text);
            Console.Error.WriteLine(text);
        }
    }
}
