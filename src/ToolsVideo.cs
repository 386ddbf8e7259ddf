using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace MyDuneVideo
{
    public class ToolsVideo
    {
        // Chemin pour ffmpeg, qui ne connaît pas les "\" de MONO_IOMAP
        static string Chemin(string p)
        {
            return Path.DirectorySeparatorChar == '/' ? p.Replace('\\', '/') : p;
        }

        static bool Ffmpeg(string arguments)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-nostdin -hide_banner -loglevel error -y " + arguments);
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                using (Process p = Process.Start(psi))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes NbThumbnailsFilms frames (5 when unset) at even points of the video, saved as
        /// "\Extract_{name}_{i}.jpg" in the HD folder (1920 wide) and the SD folder (720 wide).
        /// A 3D video keeps one eye: the left half (SBS) or the top half (TopBottom), stretched
        /// back. Returns the names written, each starting with "\".
        /// </summary>
        public static List<string> ExtractThumbnail(string fullPath, string folderCacheFilmsHD, string folderCacheFilmsSD, string value, int dureeVideo, int _3D)
        {
            List<string> lst = new List<string>();
            if (!File.Exists(fullPath)) return lst;
            int nb;
            if (!int.TryParse(Init.FilmsOptions.GetAttributeValue("NbThumbnailsFilms"), out nb) || nb <= 0) nb = 5;
            if (dureeVideo <= 0) nb = 1;

            string eye = "";
            if (_3D == (int)Video._type3D.SBS) eye = "crop=iw/2:ih:0:0,scale=iw*2:ih,";
            if (_3D == (int)Video._type3D.TopBottom) eye = "crop=iw:ih/2:0:0,scale=iw:ih*2,";

            for (int i = 0; i < nb; i++)
            {
                string name = "\\Extract_" + value + "_" + i.ToString() + ".jpg";
                string hd = folderCacheFilmsHD + name, sd = folderCacheFilmsSD + name;
                long t = (long)dureeVideo * (i + 1) / (nb + 1);
                if (Ffmpeg("-ss " + t.ToString() + " -i \"" + Chemin(fullPath) + "\" -filter_complex \"[0:v]" + eye +
                           "split[a][b];[a]scale=1920:-2[hd];[b]scale=720:-2[sd]\" -map \"[hd]\" -frames:v 1 -q:v 2 \"" + Chemin(hd) +
                           "\" -map \"[sd]\" -frames:v 1 -q:v 3 \"" + Chemin(sd) + "\"") && File.Exists(hd) && File.Exists(sd))
                    lst.Add(name);
            }
            return lst;
        }

        /// <summary>
        /// Makes "{image name}_Overview_Video.mp4" in the folder: the still image shown for the
        /// given seconds (H.264). The text is put in the video's title after the image name.
        /// </summary>
        public static void MakeVideoFormImage(string ficSeasonEpisode, string folderCacheExportSeries, int tmpTime, string v)
        {
            string nom = Path.GetFileNameWithoutExtension(Chemin(ficSeasonEpisode));
            string fic = folderCacheExportSeries + "\\" + nom + "_Overview_Video.mp4";
            Ffmpeg("-loop 1 -framerate 25 -i \"" + Chemin(ficSeasonEpisode) + "\" -t " + tmpTime.ToString() +
                   " -vf \"scale=trunc(iw/2)*2:trunc(ih/2)*2\" -c:v libx264 -pix_fmt yuv420p -metadata title=\"" +
                   (nom + v).Replace("\"", "'") + "\" \"" + Chemin(fic) + "\"");
        }

        // 3909 -> "1h05"
        public static string SecondesToTimecode_HMM(int durationS)
        {
            return (durationS / 3600).ToString() + "h" + (durationS % 3600 / 60).ToString("00");
        }

        // 3909 -> "01:05:09"
        public static string SecondesToTimecode_HHMMSS(int durationS)
        {
            return (durationS / 3600).ToString("00") + ":" + (durationS % 3600 / 60).ToString("00") + ":" + (durationS % 60).ToString("00");
        }
    }
}
