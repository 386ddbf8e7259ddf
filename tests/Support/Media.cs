/*
 * Builds the fixture's test media with ffmpeg and copies folder trees. Each call is finished when
 * it returns, since Run waits for its process to exit.
 */
using System.Diagnostics;
using System.IO;

namespace MyDuneVideo.Tests
{
    public static class Media
    {
        /// <summary>
        /// A small real video (320x240 H.264, a stereo AAC track in the language given) made with ffmpeg.
        /// </summary>
        public static void Video(string Path, int Seconds, string Language, string Size = "320x240")
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
            // testsrc and sine are ffmpeg's generated picture and tone sources, and -shortest ends
            // the output with the shorter stream. The language tag goes on the first audio stream.
            // For example, Seconds 3 gives a three-second clip at 25 frames per second.
            Run("ffmpeg", "-loglevel error -y -f lavfi -i testsrc=size=" + Size + ":rate=25:duration=" + Seconds
                + " -f lavfi -i sine=frequency=440:duration=" + Seconds + " -ac 2 -metadata:s:a:0 language=" + Language
                + " -c:v libx264 -pix_fmt yuv420p -c:a aac -shortest \"" + Path + "\"");
        }

        public static void Run(string Program, string Arguments)
        {
            // With UseShellExecute false the executable is started directly by name, and
            // WaitForExit blocks until it ends.
            using (Process P = Process.Start(new ProcessStartInfo(Program, Arguments) { UseShellExecute = false }))
                P.WaitForExit();
        }

        public static void CopyFolder(string Source, string Destination)
        {
            // Files are copied first, overwriting any with the same name, then each subfolder is
            // copied recursively.
            Directory.CreateDirectory(Destination);
            foreach (string F in Directory.GetFiles(Source))
                File.Copy(F, Path.Combine(Destination, Path.GetFileName(F)), true);
            foreach (string D in Directory.GetDirectories(Source))
                CopyFolder(D, Path.Combine(Destination, Path.GetFileName(D)));
        }
    }
}
