/*
 * Per-item flags and dates kept beside show data. A new instance starts with Unchecked and NotSeen
 * true, NoExport and Adult false, _3D at 0 and both dates at the default DateTime.
 */
using System;


namespace MyDuneVideo
{
    public class Extra_of_Show
    {
        public bool NoExport;
        public bool Unchecked;
        public bool NotSeen;
        public bool Adult;
        public DateTime LastExport;
        public DateTime DateAdded;
        public int _3D;

        public Extra_of_Show()
        {
            this.NoExport = false;
            this.Unchecked = true;
            this.NotSeen = true;
            this.LastExport = new DateTime();
            this.DateAdded = new DateTime();
            _3D = 0;
        }
    }
}
