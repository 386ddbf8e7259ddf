/*
 * Plain field record for one episode, filled by ConvertInfoSerieTV from a TVDBSharp episode.
 * GuestStarsId, LastEdit and Extra are not set by that conversion, so they keep their defaults
 * until other code assigns them. ShowId holds the source's SeriesId.
 */
using System;
using System.Collections.Generic;

namespace MyDuneVideo
{
    public class EpisodeXML
    {
        public int Id;
        public string ImdbId;
        public int ShowId;
        public int SeasonNumber;
        public int EpisodeNumber;
        public int SeasonId;
        public string Description;
        public string Director;
        public string EpisodeImage;
        public List<string> List_Images;
        public string Image_FanartSelected;
        public DateTime? FirstAired;
        public List<string> GuestStars;
        public List<int> GuestStarsId;
        public string Language;
        public long? LastUpdated;
        public double? Rating;
        public int RatingCount;
        public int? ThumbHeight;
        public int? ThumbWidth;
        public string Title;
        public string TmsExport;
        public List<string> Writers;
        public DateTime LastEdit;
        public Extra_of_Show Extra;
    }
}
