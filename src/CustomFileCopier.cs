/*
 * Copies one file to a new path in 1 MB blocks and reports the percentage done after each block
 * through OnProgressChanged. A handler can set the ref flag to stop the copy. OnComplete is raised
 * afterwards.
 */
using System.IO;

namespace MyDuneVideo
{
    public class CustomFileCopier
    {

        public CustomFileCopier(string Source, string Dest)
        {

            this.SourceFilePath = Source;
            this.DestFilePath = Dest;
            // The no-op handlers keep both events from being null when raised, even with no
            // subscriber.
            this.OnProgressChanged += new ProgressChangeDelegate(delegate(double Completed, ref bool Cancel) { });
            this.OnComplete += new Completedelegate(delegate() { });

        }

        public void Copy()
        {

            byte[] buffer = new byte[1024 * 1024]; // 1MB buffer
            bool cancelFlag = false;

            using (FileStream source = new FileStream(SourceFilePath, FileMode.Open, FileAccess.Read))
            {
                long fileLength = source.Length;
                // CreateNew throws if the destination already exists, and a cancelled copy leaves
                // a partial file.
                using (FileStream dest = new FileStream(DestFilePath, FileMode.CreateNew, FileAccess.Write))
                {
                    long totalBytes = 0;
                    int currentBlockSize = 0;

                    while ((currentBlockSize = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        totalBytes += currentBlockSize;
                        // For a 3 MB file the first block gives 33.33; an empty file never enters
                        // the loop, so no progress is reported.
                        double persentage = (double)totalBytes * 100.0 / fileLength;

                        dest.Write(buffer, 0, currentBlockSize);

                        cancelFlag = false;
                        OnProgressChanged(persentage, ref cancelFlag);

                        if (cancelFlag == true)
                        {
                            break;
                        }
                    }
                }
            }

            // Raised after a cancellation too, so this alone does not tell a finished copy from a
            // stopped one.
            OnComplete();
        }

        public string SourceFilePath { get; set; }
        public string DestFilePath { get; set; }

        public event ProgressChangeDelegate OnProgressChanged;
        public event Completedelegate OnComplete;
    }
}
