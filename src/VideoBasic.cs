using System;

namespace MyDuneVideo
{
    /// <summary>
    /// What the lists and the tree need of a video; Video holds the whole record.
    /// </summary>
    public class VideoBasic
    {
        /// <summary>
        /// Stored as a number in the "Type" column: Film 0, Serie 1, Other 2 (FindCollectionVideos
        /// selects on these), so the order must not change.
        /// </summary>
        public enum LeType { Film, Serie, Other, All }

        /// <summary>
        /// 0 for 2D, else a Video._type3D value (1 side by side, 2 top and bottom).
        /// </summary>
        public int _3D;

        public int num { get; set; }
        public string Title { get; set; }
        public LeType Type { get; set; }
        public bool Adult { get; set; }
        public string FullPath { get; set; }
        public string RealFileName { get; set; }
        public string RealFileExtention { get; set; }
        public DateTime LastEdit { get; set; }

        public VideoBasic()
        {
        }
    }
}
