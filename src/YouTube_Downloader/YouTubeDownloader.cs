using System.Text.RegularExpressions;

namespace YouTube_Downloader
{
	public static class YouTubeDownloader
	{
		/// <summary>
		/// Id of the video in a YouTube link (watch?v=, youtu.be/, embed/, v/); a bare id comes back as it is.
		/// </summary>
		public static string GetVideoIDFromUrl(string url)
		{
			Match m = Regex.Match(url, @"(?:[?&]v=|youtu\.be/|/embed/|/v/)([\w-]+)");
			return m.Success ? m.Groups[1].Value : url;
		}
	}
}
