/*
 * Copies one file of seeded random bytes twice. A full copy must raise OnComplete and give
 * identical bytes, and a copy whose progress handler cancels at its first call must stop after one
 * mebibyte.
 */
using System.IO;
using MyDuneVideo;
using Xunit;

namespace MyDuneVideo.Tests
{
    public class CustomFileCopierTests
    {
        [Fact]
        public void CopiesAFileAndStopsOnCancel()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string src = Path.Combine(dir, "a.bin");
            // 3 MiB plus 10 bytes, so the whole copy ends on a partial block rather than a round
            // size.
            byte[] data = new byte[3 * 1024 * 1024 + 10];
            // Seed 1 gives the same bytes on every run.
            new System.Random(1).NextBytes(data);
            File.WriteAllBytes(src, data);

            var whole = new CustomFileCopier(src, Path.Combine(dir, "b.bin"));
            bool completed = false;
            whole.OnComplete += () => completed = true;
            whole.Copy();
            Assert.True(completed);
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "b.bin")));

            var cancelled = new CustomFileCopier(src, Path.Combine(dir, "c.bin"));
            int calls = 0;
            cancelled.OnProgressChanged += (double p, ref bool cancel) => { calls++; cancel = true; };
            cancelled.Copy();
            Assert.Equal(1, calls);
            // One progress call, then a 1,048,576-byte file: the copier must report after its
            // first mebibyte and write nothing more once cancel is set.
            Assert.Equal(1024 * 1024, new FileInfo(Path.Combine(dir, "c.bin")).Length);
            Directory.Delete(dir, true);
        }
    }
}
