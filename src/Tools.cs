using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace MyDuneVideo
{
    public static class Tools
    {
        static bool IsUnix { get { return Environment.OSVersion.Platform == PlatformID.Unix; } }

        /// <summary>
        /// Temps de réponse en ms, ou -1 si pas de réponse dans le délai.
        /// </summary>
        public static int Ping(string sIP, int v)
        {
            try
            {
                using (Ping p = new Ping())
                {
                    PingReply r = p.Send(sIP, v);
                    if (r.Status == IPStatus.Success) return (int)r.RoundtripTime;
                }
            }
            catch { }
            return -1;
        }

        /// <summary>
        /// "AA:BB:CC:DD:EE:FF", from the local interface holding the address, else from the ARP
        /// table (the caller pings first so the entry exists). Null when not found.
        /// </summary>
        public static string GetMACAddressByIP(string sIP)
        {
            try
            {
                IPAddress ip = IPAddress.Parse(sIP);
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    foreach (UnicastIPAddressInformation u in ni.GetIPProperties().UnicastAddresses)
                        if (u.Address.Equals(ip))
                        {
                            byte[] b = ni.GetPhysicalAddress().GetAddressBytes();
                            return b.Length == 0 ? null : BitConverter.ToString(b).Replace("-", ":");
                        }
                if (File.Exists("/proc/net/arp"))
                    foreach (string l in File.ReadAllLines("/proc/net/arp"))
                    {
                        string[] f = l.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (f.Length > 3 && f[0] == ip.ToString() && f[3] != "00:00:00:00:00:00")
                            return f[3].ToUpper();
                    }
            }
            catch { }
            return null;
        }

        public static string GetMachineNameFromIPAddress(string sIP)
        {
            try
            {
                string name = Dns.GetHostEntry(IPAddress.Parse(sIP)).HostName;
                if (name != sIP) return name;
            }
            catch { }
            return null;
        }

        // Commande IP control du Dune : mise en veille
        public static void SwitchOffDuneHD(string value)
        {
            try
            {
                WebRequest r = WebRequest.Create("http://" + value + "/cgi-bin/do?cmd=standby");
                r.Timeout = 5000;
                r.GetResponse().Close();
            }
            catch { }
        }

        public static void SwitchOffPC()
        {
            if (IsUnix)
                Process.Start("shutdown", "-h now");
            else
                Process.Start("shutdown", "/s /t 0");
        }

        /// <summary>
        /// Each character not allowed in a file name becomes "-", so the length is kept and
        /// ValideFileName(s.Substring(0, n)) == ValideFileName(s).Substring(0, n).
        /// </summary>
        public static string ValideFileName(this string s)
        {
            if (s == null) return null;
            char[] c = s.ToCharArray();
            for (int i = 0; i < c.Length; i++)
                if (c[i] < ' ' || "\\/:*?\"<>|".IndexOf(c[i]) > -1) c[i] = '-';
            return new string(c);
        }

        public static void CreateDirectories(string value)
        {
            Directory.CreateDirectory(value);
        }

        // "É" -> "E" : on enlève les accents
        public static string RemoveDiacritics(string value)
        {
            if (value == null) return null;
            StringBuilder sb = new StringBuilder();
            foreach (char c in value.Normalize(NormalizationForm.FormD))
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark) sb.Append(c);
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        // Comme RemoveDiacritics, plus les lettres sans décomposition (œ, æ, ß, ø, ł, đ)
        public static string ReplaceDiacritics(string value)
        {
            if (value == null) return null;
            return RemoveDiacritics(value).Replace("Œ", "OE").Replace("œ", "oe").Replace("Æ", "AE").Replace("æ", "ae").Replace("ß", "ss")
                .Replace("Ø", "O").Replace("ø", "o").Replace("Ł", "L").Replace("ł", "l").Replace("Đ", "D").Replace("đ", "d");
        }

        // Seul le premier caractère (la lettre du genre) perd son accent
        public static string ReplaceDiacriticsFirstCaratere(string genreName)
        {
            if (string.IsNullOrEmpty(genreName)) return "";
            return ReplaceDiacritics(genreName.Substring(0, 1)) + genreName.Substring(1);
        }

        /// <summary>
        /// The person's biography as stored; "" when there is none (the TMDb Person type holds no
        /// biography), so callers store "" and do not look again.
        /// </summary>
        public static string GetOverviewFromPerson(PersonClass unePerson)
        {
            if (unePerson != null && !string.IsNullOrEmpty(unePerson.Overview)) return unePerson.Overview.Trim();
            return "";
        }

        /// <summary>
        /// Downloads the URL (http or file) to the file; an invalid image is deleted and false is
        /// returned. Download errors are thrown to the caller.
        /// </summary>
        public static bool DownloadImageIsValide(string uRL, string fileDestination)
        {
            using (WebClient wc = new WebClient())
                wc.DownloadFile(uRL, fileDestination);
            if (ImageFileIsValide(fileDestination)) return true;
            File.Delete(fileDestination);
            return false;
        }

        public static bool ImageFileIsValide(string fileDestination)
        {
            try
            {
                using (FileStream fs = File.OpenRead(fileDestination))
                using (Image img = Image.FromStream(fs, false, true))
                    return img.Width > 0 && img.Height > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Name of the storage holding the path, for "storage_name://name/path": the volume label
        /// on Windows; on Linux the name of the mount point (/media/user/LABEL gives "LABEL").
        /// Null for the system disk or when there is no name.
        /// </summary>
        public static string Find_storage_name(string selectedPath)
        {
            try
            {
                string full = Path.GetFullPath(selectedPath);
                if (!IsUnix)
                {
                    string label = new DriveInfo(Path.GetPathRoot(full)).VolumeLabel;
                    return label == "" ? null : label;
                }
                string mount = "/";
                foreach (string l in File.ReadAllLines("/proc/mounts"))
                {
                    string m = l.Split(' ')[1].Replace("\\040", " ");
                    if (m.Length > mount.Length && (full == m || full.StartsWith(m.TrimEnd('/') + "/"))) mount = m;
                }
                return mount == "/" ? null : Path.GetFileName(mount.TrimEnd('/'));
            }
            catch
            {
                return null;
            }
        }
    }
}
