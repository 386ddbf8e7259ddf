using System;

namespace MyDuneVideo
{
    /// <summary>
    /// Flags and dates of a film, stored whole in the "Extra" column (XmlSerializer: public
    /// properties and an empty constructor).
    /// </summary>
    public class Extra
    {
        public enum _typeVideo { Other_File, DVD, Blu_Ray }

        public bool NoExport { get; set; }
        public bool NonVu { get; set; }
        public bool Unchecked { get; set; }
        /// <summary>
        /// 0 while the details come from the movie database; other values mark details entered by
        /// hand.
        /// </summary>
        public long _ManualInfos { get; set; }
        public _typeVideo typeVideo { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime LastExport { get; set; }
        public DateTime LastNonVu { get; set; }

        /// <summary>
        /// A new film is exported, not seen yet and still to be checked, as Extra_of_Show does for
        /// episodes; the dates stay DateTime.MinValue.
        /// </summary>
        public Extra()
        {
            this.NoExport = false;
            this.NonVu = true;
            this.Unchecked = true;
            this._ManualInfos = 0;
            this.typeVideo = _typeVideo.Other_File;
        }
    }
}
