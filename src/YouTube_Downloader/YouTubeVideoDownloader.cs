/*
 * Execute copies the response of one request into the file in 16 KiB chunks on the calling thread.
 * Cancel only sets a volatile flag, which the copy loop checks before each read, so it can be
 * called from another thread while Execute runs. Status ends as Success, Canceled or Failed.
 */
using System.IO;
using System.Net;

namespace YouTube_Downloader
{
	/// <summary>
	/// Downloads one video stream to a file; Progress goes from 0 to 100 as the bytes arrive.
	/// A failed or canceled download leaves no file.
	/// </summary>
	public class YouTubeVideoDownloader
	{
		private readonly string url;
		private readonly string savePath;
		private volatile bool cancel;

		public int Progress { get; private set; }
		public DownloadStatus Status { get; private set; }

		public YouTubeVideoDownloader(string url, string savePath)
		{
			this.url = url;
			this.savePath = savePath;
		}

		public void Execute()
		{
			Status = DownloadStatus.Downloading;
			try
			{
				using (WebResponse response = WebRequest.Create(url).GetResponse())
				using (Stream source = response.GetResponseStream())
				using (FileStream target = File.Create(savePath))
				{
					long total = response.ContentLength, done = 0;
					byte[] buffer = new byte[16384];
					int read;
					while (!cancel && (read = source.Read(buffer, 0, buffer.Length)) > 0)
					{
						target.Write(buffer, 0, read);
						done += read;
						// Progress moves only when the response gives a length: 8192 of 32768
						// bytes gives 25. Without a length it stays put until success sets 100.
						if (total > 0) Progress = (int)(done * 100 / total);
					}
				}
				if (cancel)
					Status = DownloadStatus.Canceled;
				else
				{
					Progress = 100;
					Status = DownloadStatus.Success;
				}
			}
			catch
			{
				Status = DownloadStatus.Failed;
			}
			// This runs after the using blocks have closed the file, so the partial file can be
			// deleted.
			if (Status != DownloadStatus.Success && File.Exists(savePath))
				File.Delete(savePath);
		}

		public void Cancel()
		{
			cancel = true;
		}
	}
}
