// Stand-in for TVDBSharp's TVDB client: answers from the catalogue StubData/tvdb/catalogue.xml (shows with
// their texts per language, episodes, actors and images) instead of TheTVDB. Image Uris are file:/// URIs
// of the catalogue's files under StubData/tvdb/banners/; a missing image is the bare
// "http://thetvdb.com/banners/". Language "all" means any language (a show then comes in its first one).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Stubs;
using TVDBSharp.Models;

namespace TVDBSharp
{
    public class TVDB
    {
        const string NoImage = "http://thetvdb.com/banners/";

        public TVDB(string apiKey)
        {
        }

        static XElement Cat => Catalogue.Load("tvdb/catalogue.xml");

        static XElement FindShow(int showId) => Cat.Elements("Show").FirstOrDefault(s => Catalogue.I(s, "Id") == showId);

        static Uri Image(XElement e, string name)
        {
            string path = Catalogue.A(e, name);
            return path == null ? new Uri(NoImage) : Catalogue.FileUri("tvdb/" + path);
        }

        /// <summary>The show's text in this language (its first one for "all"), or null.</summary>
        static XElement Text(XElement show, string lang) => lang == "all" ? show.Element("Text") : Catalogue.Text(show, lang);

        /// <summary>Shows of this language whose names (in any language) hold every word of the query, closest first.</summary>
        public List<Show> Search(string query, int results, string lang)
        {
            string[] words = Catalogue.Words(query);
            return Cat.Elements("Show").Where(s => Text(s, lang) != null)
                .Select(s => new { s, score = Catalogue.Match(words, s.Elements("Text").Select(t => Catalogue.A(t, "Name"))) })
                .Where(h => h.score >= 0).OrderBy(h => h.score).Take(results)
                .Select(h => ToShow(h.s, lang)).ToList();
        }

        /// <summary>The show with its episodes, or null when it is unknown or has no text in this language.</summary>
        public Show GetShow(int showId, string lang)
        {
            XElement s = FindShow(showId);
            return s == null || Text(s, lang) == null ? null : ToShow(s, lang);
        }

        static Show ToShow(XElement s, string lang)
        {
            XElement t = Text(s, lang);
            string l = Catalogue.A(t, "Lang");
            string air = Catalogue.A(s, "AirTime");
            return new Show
            {
                Id = Catalogue.I(s, "Id"),
                ImdbId = Catalogue.A(s, "Imdb"),
                Name = Catalogue.A(t, "Name"),
                Description = t.Value,
                Language = l,
                Network = Catalogue.A(s, "Network"),
                Actors = s.Elements("Actor").Select(a => Catalogue.A(a, "Name")).ToList(),
                Genres = Catalogue.L(s, "Genres"),
                FirstAired = Catalogue.Date(s, "FirstAired"),
                AirTime = air == null ? (TimeSpan?)null : TimeSpan.Parse(air, CultureInfo.InvariantCulture),
                Runtime = Catalogue.NI(s, "Runtime"),
                Rating = Catalogue.ND(s, "Rating"),
                RatingCount = Catalogue.I(s, "RatingCount"),
                LastUpdated = Catalogue.NL(s, "Updated"),
                Banner = Image(s, "Banner"),
                Fanart = Image(s, "Fanart"),
                Poster = Image(s, "Poster"),
                Episodes = s.Elements("Episode").Select(e => ToEpisode(e, l)).ToList()
            };
        }

        /// <summary>An episode without text in the language has an empty title and description.</summary>
        static Episode ToEpisode(XElement e, string lang)
        {
            XElement t = Catalogue.Text(e, lang);
            return new Episode
            {
                Id = Catalogue.I(e, "Id"),
                SeriesId = Catalogue.I(e.Parent, "Id"),
                SeasonId = Catalogue.I(e, "SeasonId"),
                SeasonNumber = Catalogue.I(e, "Season"),
                EpisodeNumber = Catalogue.I(e, "Number"),
                Title = t != null ? Catalogue.A(t, "Title") : "",
                Description = t != null ? t.Value : "",
                Director = Catalogue.A(e, "Director"),
                Writers = Catalogue.L(e, "Writers"),
                GuestStars = Catalogue.L(e, "Guests"),
                FirstAired = Catalogue.Date(e, "FirstAired"),
                ImdbId = Catalogue.A(e, "Imdb"),
                Language = lang,
                LastUpdated = Catalogue.NL(e, "Updated"),
                Rating = Catalogue.ND(e, "Rating"),
                RatingCount = Catalogue.I(e, "RatingCount"),
                ThumbWidth = Catalogue.NI(e, "ThumbWidth"),
                ThumbHeight = Catalogue.NI(e, "ThumbHeight"),
                EpisodeImage = Image(e, "Image")
            };
        }

        /// <summary>The episode; an unknown id gives an empty one (Id 0, no image).</summary>
        public Episode GetEpisode(int episodeId, string lang = "en")
        {
            XElement e = Cat.Elements("Show").Elements("Episode").FirstOrDefault(x => Catalogue.I(x, "Id") == episodeId);
            if (e == null)
                return new Episode { Writers = new List<string>(), GuestStars = new List<string>(), EpisodeImage = new Uri(NoImage) };
            return ToEpisode(e, lang == "all" ? Catalogue.A(e.Parent.Element("Text"), "Lang") : lang);
        }

        public List<Actor> GetShowActors(int showId)
        {
            XElement s = FindShow(showId);
            if (s == null) return new List<Actor>();
            return s.Elements("Actor").Select(a => new Actor
            {
                Id = Catalogue.I(a, "Id"),
                Name = Catalogue.A(a, "Name"),
                Role = Catalogue.A(a, "Role"),
                Image = Catalogue.A(a, "Image") == null ? null : Image(a, "Image").AbsoluteUri
            }).ToList();
        }

        /// <summary>The show's images of this type (all for None) and language ("all" for any).</summary>
        public List<Banner> GetEpisodeBanners(int showId, string lang, Banner.TypeBanners typeBanners)
        {
            XElement s = FindShow(showId);
            if (s == null) return new List<Banner>();
            return s.Elements("Banner")
                .Where(b => typeBanners == Banner.TypeBanners.None || Catalogue.A(b, "Type") == typeBanners.ToString())
                .Where(b => lang == "all" || Catalogue.SameLang(Catalogue.A(b, "Lang"), lang))
                .Select(b => new Banner { BannerPath = Image(b, "Path") }).ToList();
        }
    }
}
