/*
 * Record tracking, for one letter, when it was last edited and exported and where it was exported
 * to.
 */
using System;

namespace MyDuneVideo
{
    public class LetterPersonExport
    {
        public string Letter;
        public DateTime LastEdit;
        public DateTime LastExport;
        public string PathExport;

        public LetterPersonExport()
        {
            this.Letter = "";
            this.LastEdit = new DateTime();
            this.LastExport = new DateTime();
            this.PathExport = "";
        }

        public LetterPersonExport(string NewLetter)
        {
            // The letter is stored in upper case, so b and B give the same Letter. The
            // parameterless form uses empty strings instead of null.
            this.Letter = NewLetter.ToUpper();
            this.LastEdit = new DateTime();
            this.LastExport = new DateTime();
            this.PathExport = "";
        }

    }
}
