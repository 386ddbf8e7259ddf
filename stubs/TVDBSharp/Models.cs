// Stand-in for TVDBSharp's models (Show, Episode, Actor, Banner): only the members the program reads.
// Image addresses are Uris; an empty one is the bare "http://thetvdb.com/banners/", the program's "no image".
// Actor is kept by BaseDeDonnees (ShowXML.ActorsInfos) and goes through XmlSerializer; Show and Episode
// are turned into ShowXML/EpisodeXML before they are stored.
using System;
using System.Collections.Generic;

namespace TVDBSharp.Models
{
    public class Show
    {
        public int Id { get; set; }
        public string ImdbId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Language { get; set; }
        public string Network { get; set; }
        public List<string> Actors { get; set; }
        public List<string> Genres { get; set; }
        public List<Episode> Episodes { get; set; }
        public DateTime? FirstAired { get; set; }
        public TimeSpan? AirTime { get; set; }
        public int? Runtime { get; set; }
        public double? Rating { get; set; }
        public int RatingCount { get; set; }
        public long? LastUpdated { get; set; }
        public Uri Banner { get; set; }
        public Uri Fanart { get; set; }
        public Uri Poster { get; set; }
    }

    public class Episode
    {
        public int Id { get; set; }
        public int SeriesId { get; set; }
        public int SeasonId { get; set; }
        public int SeasonNumber { get; set; }
        public int EpisodeNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Director { get; set; }
        public List<string> Writers { get; set; }
        public List<string> GuestStars { get; set; }
        public DateTime? FirstAired { get; set; }
        public string ImdbId { get; set; }
        public string Language { get; set; }
        public long? LastUpdated { get; set; }
        public double? Rating { get; set; }
        public int RatingCount { get; set; }
        public int? ThumbHeight { get; set; }
        public int? ThumbWidth { get; set; }
        public string TmsExport { get; set; }
        public Uri EpisodeImage { get; set; }
    }

    public class Actor
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Role { get; set; }
        public string Image { get; set; }
        // -1 until the actor is found on TMDb: Export links only the actors not at -1
        public int TMDbId { get; set; } = -1;
    }

    public class Banner
    {
        public enum TypeBanners
        {
            None,
            Fanart,
            Poster,
            Season,
            Series
        }

        public Uri BannerPath { get; set; }
    }
}
