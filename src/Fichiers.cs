using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DiscUtils;
using DiscUtils.Iso9660;
using DiscUtils.Udf;

namespace MyDuneVideo
{
    public class Fichiers
    {
        // Compteurs pour l'affichage de la progression (déplacement du cache)
        public static int FilesInTransfert { get; set; }
        public static int NbFilesToTransfert { get; set; }

        public static bool Exists(string pathImage)
        {
            return File.Exists(pathImage);
        }

        /// <summary>
        /// True when the destination is missing, or differs from the source by size or is older.
        /// </summary>
        public static bool DestinationIsNew(string filmTrailerCache, string filmTrailerDest)
        {
            if (!File.Exists(filmTrailerDest)) return true;
            FileInfo s = new FileInfo(filmTrailerCache), d = new FileInfo(filmTrailerDest);
            return s.Length != d.Length || s.LastWriteTimeUtc > d.LastWriteTimeUtc;
        }

        public static void CopyIfNew(string v, string fileDestination)
        {
            if (File.Exists(v) && DestinationIsNew(v, fileDestination))
                File.Copy(v, fileDestination, true);
        }

        public static void DeleteFileIfExist(string v)
        {
            if (File.Exists(v)) File.Delete(v);
        }

        // Les fichiers du dossier (pas les sous-dossiers) qui correspondent au filtre
        public static void DeleteFiles(string rootFolderToExportNonVuFilm, string v)
        {
            if (Directory.Exists(rootFolderToExportNonVuFilm))
                foreach (string f in Directory.GetFiles(rootFolderToExportNonVuFilm, v))
                    File.Delete(f);
        }

        /// <summary>
        /// Deletes the folder and everything in it, counting each file in FilesInTransfert for the
        /// progress window.
        /// </summary>
        public static void DeleteDirectory(string text)
        {
            if (!Directory.Exists(text)) return;
            foreach (string f in Directory.GetFiles(text, "*", SearchOption.AllDirectories))
            {
                File.Delete(f);
                FilesInTransfert++;
                Scanne.FenetreInfo.progressBarInfo1Value = FilesInTransfert;
            }
            Directory.Delete(text, true);
        }

        /// <summary>
        /// Copies the content of the folder "text" into "selectedPath", sub-folders included,
        /// showing each file in the progress window; stops when the user cancels.
        /// </summary>
        public static void CopyFolder(string text, string selectedPath)
        {
            Directory.CreateDirectory(selectedPath);
            foreach (string f in Directory.GetFiles(text))
            {
                if (Scanne.FenetreInfo.CancelRequette) return;
                Scanne.FenetreInfo.labelInfo2Text = Path.GetFileName(f);
                File.Copy(f, Path.Combine(selectedPath, Path.GetFileName(f)), true);
                FilesInTransfert++;
                Scanne.FenetreInfo.progressBarInfo1Value = FilesInTransfert;
            }
            foreach (string d in Directory.GetDirectories(text))
            {
                if (Scanne.FenetreInfo.CancelRequette) return;
                CopyFolder(d, Path.Combine(selectedPath, Path.GetFileName(d)));
            }
        }

        public static string readFile(string v)
        {
            return File.ReadAllText(v);
        }

        // Ecrit toujours (c'est DuneFolder qui compare avec l'ancien contenu)
        public static void WriteFile(string value, string v)
        {
            File.WriteAllText(v, value);
        }

        // Nom de fichier temporaire qui n'existe pas encore
        public static string GetUniqueFilename(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        [DllImport("libc", SetLastError = true)]
        static extern int statvfs(string path, ulong[] buf);

        /// <summary>
        /// Free bytes for the user on the drive holding the path; false when it cannot be read.
        /// </summary>
        public static bool DriveFreeBytes(string selectedPath, out ulong sizeDestination)
        {
            sizeDestination = 0;
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // struct statvfs (64 bits) : f_bsize, f_frsize, f_blocks, f_bfree, f_bavail...
                    ulong[] b = new ulong[16];
                    if (statvfs(selectedPath, b) != 0) return false;
                    sizeDestination = b[4] * b[1];
                }
                else
                    sizeDestination = (ulong)new DriveInfo(Path.GetPathRoot(Path.GetFullPath(selectedPath))).AvailableFreeSpace;
                return true;
            }
            catch
            {
                return false;
            }
        }

        static readonly string[] VideoExt = { ".VOB", ".M2TS", ".MTS", ".TS", ".MKV", ".AVI", ".MP4", ".M4V", ".MPG", ".MPEG", ".WMV", ".MOV", ".DIVX" };

        /// <summary>
        /// Copies the main video of an .iso (UDF or ISO 9660) to a temporary file: the largest .VOB
        /// of VIDEO_TS (DVD), else the largest .m2ts of BDMV\STREAM (Blu-ray), else the largest
        /// video file. The caller deletes the file. Null when nothing could be read.
        /// </summary>
        public static string RedirectISO(string fullPath)
        {
            string tmp = null;
            try
            {
                using (FileStream iso = File.OpenRead(fullPath))
                using (DiscFileSystem fs = UdfReader.Detect(iso) ? (DiscFileSystem)new UdfReader(iso) : new CDReader(iso, true))
                {
                    var files = fs.GetFiles("", "*.*", SearchOption.AllDirectories)
                        .Select(f => new { Path = f, Name = f.Split(';')[0].ToUpper(), Size = fs.GetFileLength(f) })
                        .OrderByDescending(f => f.Size).ToList();
                    var main = files.FirstOrDefault(f => f.Name.Contains("VIDEO_TS\\") && f.Name.EndsWith(".VOB"))
                            ?? files.FirstOrDefault(f => f.Name.Contains("BDMV\\STREAM\\") && f.Name.EndsWith(".M2TS"))
                            ?? files.FirstOrDefault(f => VideoExt.Contains(Path.GetExtension(f.Name)));
                    if (main == null) return null;
                    tmp = GetUniqueFilename(Path.GetExtension(main.Name).ToLower());
                    using (Stream src = fs.OpenFile(main.Path, FileMode.Open, FileAccess.Read))
                    using (FileStream dst = File.Create(tmp))
                        src.CopyTo(dst);
                    return tmp;
                }
            }
            catch
            {
                if (tmp != null && File.Exists(tmp)) File.Delete(tmp);
                return null;
            }
        }
    }
}
