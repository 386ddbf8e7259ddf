/*
 * Lists the states of a download; None is the enum's default value.
 */
namespace YouTube_Downloader
{
	public enum DownloadStatus
	{
		None,
		Downloading,
		Paused,
		Success,
		Failed,
		Canceled
	}
}
