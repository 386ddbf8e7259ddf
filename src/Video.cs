using System;
using System.Collections.Generic;
using System.IO;
using TMDbLib.Objects.Movies;

namespace MyDuneVideo
{
    /// <summary>
    /// A film as kept in the "Videos" table of BaseDeDonnees.
    /// </summary>
    public class Video : VideoBasic
    {
        public enum _type3D { SBS = 1, TopBottom = 2 }

        public long Id { get; set; }
        /// <summary>
        /// Rank of this file among the files sharing the same Id (0 for the first).
        /// </summary>
        public long Id_Index { get; set; }
        public string NameFile { get; set; }
        public string PathDune { get; set; }
        public string OriginalTitle { get; set; }
        public string Overview { get; set; }
        public string Tagline { get; set; }
        public string ImdbId { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public double Popularity { get; set; }
        public double VoteAverage { get; set; }
        public int VoteCount { get; set; }
        public List<string> BackdropPath { get; set; }
        public List<string> PosterPath { get; set; }
        public string BackdropPathSelect { get; set; }
        public string PosterPathSelect { get; set; }
        public string Trailer { get; set; }
        public List<string> Genres { get; set; }
        public List<int> GenresId { get; set; }
        public List<ProductionCountry> ProductionCountry { get; set; }
        public InfoStreams InfosVideo { get; set; }
        public Extra Extra { get; set; }

        /// <summary>
        /// The file names come from FullPath: NameFile without extension, RealFileName with it,
        /// RealFileExtention with its dot (as FileInfo.Name and FileInfo.Extension give them).
        /// Extra is created here, so an initialiser may set its flags.
        /// </summary>
        public Video(string Title, string FullPath, LeType Type)
        {
            this.Title = Title;
            this.FullPath = FullPath;
            this.Type = Type;
            this.NameFile = Path.GetFileNameWithoutExtension(FullPath ?? "");
            this.RealFileName = Path.GetFileName(FullPath ?? "");
            this.RealFileExtention = Path.GetExtension(FullPath ?? "");
            this.Extra = new Extra();
        }

        /// <summary>
        /// "" for a single file, else the part number n found as "CD&lt;n&gt;" (1 to 9) in the
        /// file name, e.g. "Film CD2.avi" gives "2".
        /// </summary>
        public string Is_MultiCD
        {
            get
            {
                string Name = (RealFileName ?? Path.GetFileName(FullPath ?? "")).ToUpper();
                for (int i = 1; i < 10; i++)
                    if (Name.IndexOf("CD" + i.ToString()) > -1) return i.ToString();
                return "";
            }
        }
    }
}
