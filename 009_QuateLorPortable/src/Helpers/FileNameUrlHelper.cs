/*
 * Returns the last '/' segment of a URI with every "PDF" changed to "pdf", so "a/b/Report.PDF"
 * gives "Report.pdf".
 */
using System;
namespace QuateLor.Portable.Helpers
{
    public class FileNameUrlHelper
    {
		public static string GetFileName(string uri)
		{
			if (!String.IsNullOrWhiteSpace(uri))
			{
				var split = uri.Split('/');
				if (split.Length > 0)
				{
					return split[split.Length - 1].Replace("PDF", "pdf");
				}
			}

			// A null, empty or whitespace URI falls back to the current local time as text.
			return DateTime.Now.ToString();
		}
    }
}
