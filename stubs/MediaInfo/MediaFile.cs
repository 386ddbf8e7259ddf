// Stand-in for the MediaInfoNET wrapper (MediaFile and its streams). It hands on to the MediaInfo library
// (Debian's libmediainfo.so.0) through its UTF-8 "MediaInfoA_*" entry points: Properties hold the text
// report's "Name : Value" lines of each stream (e.g. Width = "1 920 pixels", Channel(s) = "2 channels").
// The program's backslash paths are handed on with slashes, as MONO_IOMAP does for managed access.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace MediaInfoNET
{
    public class MediaFile
    {
        const string Lib = "libmediainfo.so.0";
        [DllImport(Lib)] static extern IntPtr MediaInfoA_New();
        [DllImport(Lib)] static extern void MediaInfoA_Delete(IntPtr h);
        [DllImport(Lib)] static extern UIntPtr MediaInfoA_Open(IntPtr h, byte[] file);
        [DllImport(Lib)] static extern void MediaInfoA_Close(IntPtr h);
        [DllImport(Lib)] static extern IntPtr MediaInfoA_Option(IntPtr h, byte[] option, byte[] value);
        [DllImport(Lib)] static extern IntPtr MediaInfoA_Inform(IntPtr h, UIntPtr reserved);
        [DllImport(Lib)] static extern IntPtr MediaInfoA_Get(IntPtr h, int kind, UIntPtr num, byte[] param, int info, int search);

        // Stream kinds of the library, in its order.
        static readonly string[] Kinds = { "General", "Video", "Audio", "Text", "Other", "Image", "Menu" };

        public GeneralStream General { get; private set; } = new GeneralStream { StreamType = "General" };
        public List<VideoStream> Video { get; } = new List<VideoStream>();
        public List<AudioStream> Audio { get; } = new List<AudioStream>();
        public List<Stream> AllStreams { get; } = new List<Stream>();

        public MediaFile(string path)
        {
            IntPtr h = MediaInfoA_New();
            try
            {
                MediaInfoA_Option(h, U("CharSet"), U("UTF-8"));
                MediaInfoA_Option(h, U("Inform"), U(""));
                if (MediaInfoA_Open(h, U(path.Replace('\\', '/'))) == UIntPtr.Zero) return;
                int[] counts = new int[Kinds.Length];
                Stream cur = null;
                foreach (string line in S(MediaInfoA_Inform(h, UIntPtr.Zero)).Split('\n'))
                {
                    string l = line.TrimEnd('\r');
                    int sep = l.IndexOf(" : ");
                    if (sep < 0)
                    {
                        int kind = l.Trim() == "" ? -1 : Array.IndexOf(Kinds, l.Split(' ')[0]);
                        if (kind < 0) { cur = null; continue; }
                        int num = counts[kind]++;
                        long ms = (long)Millis(h, kind, num);
                        switch (kind)
                        {
                            case 0: cur = General = new GeneralStream { DurationMillis = ms }; break;
                            case 1: var v = new VideoStream { DurationMillis = ms }; Video.Add(v); cur = v; break;
                            case 2: var a = new AudioStream { DurationMillis = ms }; Audio.Add(a); cur = a; break;
                            default: cur = new Stream(); break;
                        }
                        cur.StreamType = Kinds[kind];
                        AllStreams.Add(cur);
                    }
                    else if (cur != null)
                    {
                        string key = l.Substring(0, sep).Trim();
                        if (!cur.Properties.ContainsKey(key)) cur.Properties[key] = l.Substring(sep + 3).Trim();
                    }
                }
                General.Format = S(MediaInfoA_Get(h, 0, UIntPtr.Zero, U("Format"), 1, 0));
                MediaInfoA_Close(h);
            }
            finally { MediaInfoA_Delete(h); }
        }

        static double Millis(IntPtr h, int kind, int num)
        {
            double d;
            double.TryParse(S(MediaInfoA_Get(h, kind, (UIntPtr)num, U("Duration"), 1, 0)), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
            return d;
        }

        static byte[] U(string s) { return Encoding.UTF8.GetBytes(s + "\0"); }

        static string S(IntPtr p)
        {
            if (p == IntPtr.Zero) return "";
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0) n++;
            byte[] b = new byte[n];
            Marshal.Copy(p, b, 0, n);
            return Encoding.UTF8.GetString(b);
        }
    }

    public class Stream
    {
        public string StreamType { get; internal set; }
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }

    public class GeneralStream : Stream
    {
        public long DurationMillis { get; internal set; }
        public string Format { get; internal set; } = "";
    }

    public class VideoStream : Stream
    {
        public long DurationMillis { get; internal set; }
    }

    public class AudioStream : Stream
    {
        public long DurationMillis { get; internal set; }
    }
}
