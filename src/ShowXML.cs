/*
 * Plain field record for one show, filled by ConvertInfoSerieTV.ShowToShowXML from a TVDBSharp
 * show, with its episodes nested in Episodes.
 */
using System;
using System.Collections.Generic;
using TVDBSharp.Models;

namespace MyDuneVideo
{
    public class ShowXML
    {
        public int Id;
        public string ImdbId;
        public string Name;
        public string Description;
        public List<EpisodeXML> Episodes;
        public List<string> Actors;
        public List<Actor> ActorsInfos;
        public TimeSpan? AirTime;
        public DateTime? FirstAired;
        public List<string> Genres;
        /// <summary>
        /// Banner, Fanart and Poster hold absolute URI strings and stay null when the source show
        /// had no such image.
        /// </summary>
        public string Banner;
        public string Fanart;
        public string Poster;
        public string Language;
        public long? LastUpdated;
        public string Network;
        public double? Rating;
        public int RatingCount;
        public int? Runtime;
        /// <summary>
        /// These image lists, the selected-image fields, ActorsInfos and LastEdit are not filled by
        /// the conversion and keep their defaults until other code sets them.
        /// </summary>
        public List<string> Images_Fanarts;
        public List<string> Images_Posters;
        public List<string> Images_Banners;
        public List<string> Images_Season;      
        public string Images_BannerSelected;
        public string Images_PosterSelected;
        public string Image_FanartSelected;
        public string Images_SeasonSelected;   
        public DateTime LastEdit;
        public Extra_of_Show Extra; 
    }
}
