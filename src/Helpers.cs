/*
 * Static helpers for a media library. One builds a 64-bit checksum of a movie file from its length
 * and its first and last 64 KB. Path parsers recognise Blu-ray (BDMV/STREAM) and DVD (VIDEO_TS)
 * layouts to find the disc's root folder or a folder name to use as a title. The folder-name
 * helpers return a caller-supplied default when the path yields nothing usable.
 */
using System;
using System.IO;
using System.Security.Policy;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace MyDuneVideo
{
	/// <summary>
	/// Description résumée de Helpers.
	/// </summary>
	public class Helpers
	{
		///<summary>
		/// Converts the given bytes to a hexadecimal string
		///</summary>
		public static string ToHexadecimal(byte[] bytes)
		{
			StringBuilder hexBuilder = new StringBuilder();
			for (int i = 0; i < bytes.Length; i++)
			{
				// The "x2" format writes each byte as two lowercase hex digits, so { 0x0A, 0xFF }
				// becomes "0aff".
				hexBuilder.Append(bytes[i].ToString("x2"));
			}
			return hexBuilder.ToString();
		}

		public static byte[] ComputeMovieHash(string filename)
		{
			byte[] result;
			using (Stream input = File.OpenRead(filename))
			{
				result = ComputeMovieHash(input);
			}

			return result;
		}

		public static byte[] ComputeMovieHash(Stream input)
		{
			// The hash starts as the file length and adds each 8-byte block read in machine byte
			// order as an Int64; under C#'s default unchecked arithmetic, the sum wraps around on
			// overflow.
			Int64 lhash, streamsize;
			streamsize = input.Length;
			lhash = streamsize;

			long i = 0;
			byte[] buffer = new byte[sizeof(long)];
			// At most 8192 reads of 8 bytes cover the first 65536 bytes. A short final read still
			// adds the whole buffer, including bytes left over from the previous read.
			while (i < 8192 && input.Read(buffer, 0, sizeof(long)) > 0)
			{
				i++;
				lhash += System.BitConverter.ToInt64(buffer, 0);
			}

			// For a file under 64 KB, the second pass restarts at 0, so the same bytes are summed
			// twice.
			input.Position = System.Math.Max(0, streamsize - 65536);
			i = 0;
			while (i < 8192 && input.Read(buffer, 0, sizeof(long)) > 0)
			{
				i++;
				lhash += System.BitConverter.ToInt64(buffer, 0);
			}

			// The stream is closed here, so a caller passing its own stream cannot read it
			// afterwards; the file overload's using block then disposes it again.
			input.Close();
			byte[] result = BitConverter.GetBytes(lhash);
			// On a little-endian machine, reversing puts the most significant byte first, so
			// ToHexadecimal shows the sum as an ordinary big-endian hex number.
			Array.Reverse(result);

			return result;
		}

		/// <summary>
		/// Determine if the movie File path is a Bluray file
		/// </summary>
		/// <param name="movieFilename">File path to test</param>
		/// <returns>True if "BDMV\\STREAM" is found</returns>
		public static bool IsBlurayPath(string movieFilename)
		{
			bool isBluray = false;
			if (!String.IsNullOrEmpty(movieFilename))
			{
				return Regex.Match(movieFilename, @"bdmv[\\/]stream", RegexOptions.IgnoreCase).Success;
			}
			return isBluray;
		}

		/// <summary>
		/// Try to get the movie Bluray directory name
		/// </summary>
		/// <param name="movieFilename">The Movie File path</param>
		/// <param name="defaultValue">The Result if nothing is found</param>
		/// <returns>Is a value was found from the path, the value is returned, otherwise defaultValue</returns>
		public static string GetBlurayMovieFolderName(string movieFilename, string defaultValue)
		{
			if (IsBlurayPath(movieFilename))
			{
				//Try to determine movie title based on directory name
				Match matchFolder = Regex.Match(movieFilename, @"[\\/]([^\\/]*)[\\/]bdmv[\\/]stream[\\/]", RegexOptions.IgnoreCase);
				if (matchFolder.Success)
				{
					return matchFolder.Groups[1].Value;
				}
				else
				{
					return defaultValue;
				}
			}
			else
			{
				return GetMovieFolderName(movieFilename, defaultValue);
			}
		}

		public static string GetBlurayRootDirectory(string movieFilename)
		{

			if (IsBlurayPath(movieFilename))
			{
				// Removes everything from "bdmv" onward and keeps the trailing separator, so the
				// same example gives "D:\Movies\Avatar\".
				string rootDirectory = Regex.Replace(movieFilename, @"bdmv[\\/]stream[\\/](.*)?", "", RegexOptions.IgnoreCase).Trim();
				return rootDirectory;
			}
			else
			{
				return Path.GetDirectoryName(movieFilename);
			}
		}
        
		public static string GetBlurayDuneRootDirectory(string movieFilename)
		{
			// Unlike GetBlurayRootDirectory, this pattern matches only forward slashes, so a path
			// using backslashes comes back unchanged apart from trimming.
			string rootDirectory = Regex.Replace(movieFilename, @"bdmv/stream/(.*)?", "", RegexOptions.IgnoreCase).Trim();
			return rootDirectory;
		}

		public static bool IsDVDPath(string movieFilename)
		{
			bool isDVD = false;
			if (!String.IsNullOrEmpty(movieFilename))
			{
				return Regex.Match(movieFilename, @"video_ts[\\/]", RegexOptions.IgnoreCase).Success;
			}
			return isDVD;
		}

		public static string GetDVDMovieFolderName(string movieFilename, string defaultValue)
		{
			if (IsDVDPath(movieFilename))
			{
				// For "D:\Movies\Alien\VIDEO_TS\VTS_01_1.VOB", the parent level steps over
				// VIDEO_TS and returns "Alien".
				return GetMovieParentFolderName(movieFilename, defaultValue);
			}
			else
			{
				return GetMovieFolderName(movieFilename, defaultValue);
			}
		}

		public static string GetDVDRootDirectory(string movieFilename)
		{

			if (IsDVDPath(movieFilename))
			{
				string rootDirectory = Regex.Replace(movieFilename, @"video_ts(.*)?", "", RegexOptions.IgnoreCase).Trim();
				return rootDirectory;
			}
			else
			{
				return Path.GetDirectoryName(movieFilename);
			}
		}

		public static string GetDVDDuneRootDirectory(string movieFilename)
		{
				string rootDirectory = Regex.Replace(movieFilename, @"video_ts(.*)?", "", RegexOptions.IgnoreCase).Trim();
				return rootDirectory;
		}
		
		public static string GetMovieParentFolderName(string filePath, string defaultValue)
		{
			return GetMovieFolderNameByLevel(filePath, defaultValue, 2);
		}

		public static string GetMovieFolderName(string filePath, string defaultValue)
		{
			return GetMovieFolderNameByLevel(filePath, defaultValue, 1);
		}

		public static string GetMovieFolderNameByLevel(string filePath, string defaultValue, int level)
		{
			string folderName = defaultValue;

			if (!String.IsNullOrEmpty(filePath))
			{
				var folderPath = Path.GetDirectoryName(filePath);

				if (!String.IsNullOrEmpty(folderPath))
				{
					var folderParts = folderPath.Split(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
					// level counts back from the last folder. For "C:\a\b\file.mkv" the parts are
					// "C:", "a" and "b", so level 1 gives "b" and level 2 gives "a"; a level
					// beyond the number of parts returns defaultValue.
					folderName = (folderParts != null && folderParts.Length >= level) ? folderParts[folderParts.Length - level] : defaultValue;
				}
			}

			return folderName;
		}
	}
}
