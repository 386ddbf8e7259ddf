using System;

namespace YouTube_Downloader
{
	public static class Helper
	{
		/// <summary>
		/// True for an absolute http or https address.
		/// </summary>
		public static bool isValidUrl(string text)
		{
			Uri uri;
			return Uri.TryCreate(text, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
		}
	}
}
