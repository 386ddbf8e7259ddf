/*
 * Turns TVDBSharp Show and Episode objects into the application's own ShowXML and EpisodeXML
 * records by copying each field one by one. ShowToShowXML fills a show and, when the show has an
 * episode list, hands the whole list to DesEpisodesToEpisodeXML. UnEpisodeToEpisodeXML applies the
 * same per-episode mapping to a single episode. Image Uri values are stored as their absolute URI
 * strings. The two episode methods repeat the same field list, so a field added to one has to be
 * added to the other to keep both outputs alike.
 */
using System;
using System.Collections.Generic;
using TVDBSharp.Models;

namespace MyDuneVideo
{
    public class ConvertInfoSerieTV
    {
        /// <summary>
        /// Each optional image stays null in the result when the source Uri is null. Episodes stays
        /// null, not empty, when the show has no episode list.
        /// </summary>
        public static ShowXML ShowToShowXML(TVDBSharp.Models.Show Show)
        {
            ShowXML showXml = new ShowXML();
            showXml.Actors = Show.Actors;
            showXml.AirTime = Show.AirTime;
            if (Show.Banner != (Uri)null)
                showXml.Banner = Show.Banner.AbsoluteUri;
            showXml.Description = Show.Description;
            if (Show.Episodes != null)
                showXml.Episodes = ConvertInfoSerieTV.DesEpisodesToEpisodeXML(Show.Episodes);
            if (Show.Fanart != (Uri)null)
                showXml.Fanart = Show.Fanart.AbsoluteUri;
            showXml.FirstAired = Show.FirstAired;
            showXml.Genres = Show.Genres;
            showXml.Id = Show.Id;
            showXml.ImdbId = Show.ImdbId;
            showXml.Language = Show.Language;
            showXml.LastUpdated = Show.LastUpdated;
            showXml.Name = Show.Name;
            showXml.Network = Show.Network;
            if (Show.Poster != (Uri)null)
                showXml.Poster = Show.Poster.AbsoluteUri;
            showXml.Rating = Show.Rating;
            showXml.RatingCount = Show.RatingCount;
            showXml.Runtime = Show.Runtime;
            // A fresh Extra_of_Show carries its constructor defaults, and DateAdded is then set to
            // the local current time, so converting the same show again gives it a new DateAdded.
            showXml.Extra = new Extra_of_Show();
            showXml.Extra.DateAdded = DateTime.Now;
            return showXml;
        }

        public static List<EpisodeXML> DesEpisodesToEpisodeXML(List<TVDBSharp.Models.Episode> Episode)
        {
            List<EpisodeXML> episodeXmlList = new List<EpisodeXML>();
            // An empty source list yields an empty result list, and the output order follows the
            // input order.
            for (int index = 0; index < Episode.Count; ++index)
            {
                EpisodeXML episodeXml = new EpisodeXML();
                episodeXml.Description = Episode[index].Description;
                episodeXml.Director = Episode[index].Director;
                episodeXml.EpisodeImage = Episode[index].EpisodeImage.AbsoluteUri;
                episodeXml.EpisodeNumber = Episode[index].EpisodeNumber;
                // The episode's image string becomes the single entry of List_Images and is also
                // the selected fanart, so both start out pointing at the same address.
                episodeXml.List_Images = new List<string>()
        {
          episodeXml.EpisodeImage
        };
                episodeXml.Image_FanartSelected = episodeXml.EpisodeImage;
                episodeXml.FirstAired = Episode[index].FirstAired;
                episodeXml.GuestStars = Episode[index].GuestStars;
                episodeXml.Id = Episode[index].Id;
                episodeXml.ImdbId = Episode[index].ImdbId;
                episodeXml.Language = Episode[index].Language;
                episodeXml.LastUpdated = Episode[index].LastUpdated;
                episodeXml.Rating = Episode[index].Rating;
                episodeXml.RatingCount = Episode[index].RatingCount;
                episodeXml.SeasonId = Episode[index].SeasonId;
                episodeXml.SeasonNumber = Episode[index].SeasonNumber;
                // The source's SeriesId is stored under the name ShowId.
                episodeXml.ShowId = Episode[index].SeriesId;
                episodeXml.ThumbHeight = Episode[index].ThumbHeight;
                episodeXml.ThumbWidth = Episode[index].ThumbWidth;
                episodeXml.Title = Episode[index].Title;
                episodeXml.TmsExport = Episode[index].TmsExport;
                episodeXml.Writers = Episode[index].Writers;
                episodeXmlList.Add(episodeXml);
            }
            return episodeXmlList;
        }

        /// <summary>
        /// Builds one EpisodeXML with the same mapping as the loop in DesEpisodesToEpisodeXML.
        /// Extra and LastEdit are not set here either.
        /// </summary>
        public static EpisodeXML UnEpisodeToEpisodeXML(TVDBSharp.Models.Episode Episode)
        {
            EpisodeXML episodeXml = new EpisodeXML();
            episodeXml.Description = Episode.Description;
            episodeXml.Director = Episode.Director;
            episodeXml.EpisodeImage = Episode.EpisodeImage.AbsoluteUri;
            episodeXml.EpisodeNumber = Episode.EpisodeNumber;
            episodeXml.List_Images = new List<string>()
      {
        episodeXml.EpisodeImage
      };
            episodeXml.Image_FanartSelected = episodeXml.EpisodeImage;
            episodeXml.FirstAired = Episode.FirstAired;
            episodeXml.GuestStars = Episode.GuestStars;
            episodeXml.Id = Episode.Id;
            episodeXml.ImdbId = Episode.ImdbId;
            episodeXml.Language = Episode.Language;
            episodeXml.LastUpdated = Episode.LastUpdated;
            episodeXml.Rating = Episode.Rating;
            episodeXml.RatingCount = Episode.RatingCount;
            episodeXml.SeasonId = Episode.SeasonId;
            episodeXml.SeasonNumber = Episode.SeasonNumber;
            episodeXml.ShowId = Episode.SeriesId;
            episodeXml.ThumbHeight = Episode.ThumbHeight;
            episodeXml.ThumbWidth = Episode.ThumbWidth;
            episodeXml.Title = Episode.Title;
            episodeXml.TmsExport = Episode.TmsExport;
            episodeXml.Writers = Episode.Writers;
            return episodeXml;
        }
    }
}
