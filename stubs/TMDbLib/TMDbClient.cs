// Stand-in for TMDbLib's TMDbClient: answers from the catalogue StubData/tmdb/catalogue.xml (films,
// people, genres, image sizes) instead of the TMDb server. Image paths are served from
// StubData/tmdb/images/<size>/, whose file:/// URI is the configuration's base URL. A lookup of an
// unknown id answers an empty object (Id 0), as an empty reply would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Stubs;
using TMDbLib.Objects.General;
using TMDbLib.Objects.Movies;
using TMDbLib.Objects.People;
using TMDbLib.Objects.Search;

namespace TMDbLib.Client
{
    public class TMDbClient
    {
        const int PageSize = 20;

        /// <summary>
        /// The key, the SSL flag and the host are all ignored here, whereas the real client sends
        /// each request to that host with that key; every call below reads the local catalogue
        /// instead.
        /// </summary>
        public TMDbClient(string apiKey, bool useSsl = false, string baseUrl = "api.themoviedb.org")
        {
        }

        /// <summary>Language of titles, overviews and localized images; empty means English text and every image.</summary>
        public string DefaultLanguage { get; set; }

        public TMDbConfig Config { get; private set; }

        static XElement Cat => Catalogue.Load("tmdb/catalogue.xml");

        static XElement FindById(XElement cat, string kind, int id) =>
            cat.Elements(kind).FirstOrDefault(e => Catalogue.I(e, "Id") == id);

        public void GetConfig()
        {
            XElement c = Cat.Element("Config");
            Config = new TMDbConfig
            {
                Images = new ConfigImageTypes
                {
                    BaseUrl = Catalogue.FileUri(Catalogue.A(c, "Images")).AbsoluteUri,
                    BackdropSizes = Catalogue.L(c, "Backdrop", ' '),
                    LogoSizes = Catalogue.L(c, "Logo", ' '),
                    PosterSizes = Catalogue.L(c, "Poster", ' '),
                    ProfileSizes = Catalogue.L(c, "Profile", ' ')
                }
            };
        }

        /// <summary>Every genre, in catalogue order; Name is null where the language has no name for it.</summary>
        public List<Genre> GetGenres(string language)
        {
            return Cat.Elements("Genre").Select(g => new Genre { Id = Catalogue.I(g, "Id"), Name = LangAttr(g, language) }).ToList();
        }

        static string LangAttr(XElement e, string lang) =>
            e.Attributes().Where(a => Catalogue.SameLang(a.Name.LocalName, lang)).Select(a => a.Value).FirstOrDefault();

        string Lang => string.IsNullOrEmpty(DefaultLanguage) ? "en" : DefaultLanguage;

        /// <summary>
        /// Hits come only from the catalogue, ranked by Catalogue.Match score and then by higher
        /// popularity (the negated value sorts first). Pages 0 and 1 both give the first 20 hits.
        /// Each hit is rebuilt through GetMovie, so its Title and PosterPath follow
        /// DefaultLanguage.
        /// </summary>
        public SearchContainer<SearchMovie> SearchMovie(string query, int page = 0, bool includeAdult = false, int year = 0)
        {
            string[] words = Catalogue.Words(query);
            var hits = new List<Tuple<int, double, int>>();
            foreach (XElement m in Cat.Elements("Movie"))
            {
                if (Catalogue.B(m, "Adult") && !includeAdult) continue;
                if (year != 0 && Catalogue.Date(m, "Date")?.Year != year) continue;
                var names = m.Elements("Text").Select(t => Catalogue.A(t, "Title")).Concat(new[] { Catalogue.A(m, "Original") });
                int score = Catalogue.Match(words, names);
                if (score >= 0) hits.Add(Tuple.Create(score, -Catalogue.D(m, "Popularity"), Catalogue.I(m, "Id")));
            }
            return new SearchContainer<SearchMovie>
            {
                Results = hits.OrderBy(h => h.Item1).ThenBy(h => h.Item2).Skip(Math.Max(page - 1, 0) * PageSize).Take(PageSize)
                    .Select(h => GetMovie(h.Item3))
                    .Select(m => new SearchMovie { Id = m.Id, Title = m.Title, OriginalTitle = m.OriginalTitle, ReleaseDate = m.ReleaseDate, PosterPath = m.PosterPath }).ToList()
            };
        }

        /// <summary>
        /// People are ranked by match score alone, and ties keep catalogue order because OrderBy is
        /// stable. Paging works as in SearchMovie.
        /// </summary>
        public SearchContainer<SearchPerson> SearchPerson(string query, int page = 0, bool includeAdult = false)
        {
            string[] words = Catalogue.Words(query);
            var hits = new List<Tuple<int, SearchPerson>>();
            foreach (XElement p in Cat.Elements("Person"))
            {
                if (Catalogue.B(p, "Adult") && !includeAdult) continue;
                int score = Catalogue.Match(words, new[] { Catalogue.A(p, "Name") });
                if (score >= 0)
                    hits.Add(Tuple.Create(score, new SearchPerson { Id = Catalogue.I(p, "Id"), Adult = Catalogue.B(p, "Adult"), Name = Catalogue.A(p, "Name"), ProfilePath = Catalogue.A(p, "Profile") }));
            }
            return new SearchContainer<SearchPerson>
            {
                Results = hits.OrderBy(h => h.Item1).Skip(Math.Max(page - 1, 0) * PageSize).Take(PageSize).Select(h => h.Item2).ToList()
            };
        }

        public Movie GetMovie(int movieId, MovieMethods extraMethods = 0)
        {
            XElement cat = Cat, m = FindById(cat, "Movie", movieId);
            if (m == null) return new Movie();
            XElement t = Catalogue.Text(m, Lang);
            Images images = MovieImages(m, Lang);
            var movie = new Movie
            {
                Id = movieId,
                Adult = Catalogue.B(m, "Adult"),
                OriginalTitle = Catalogue.A(m, "Original"),
                Title = t != null ? Catalogue.A(t, "Title") : Catalogue.A(m, "Original"),
                Overview = t?.Value,
                Tagline = t != null ? Catalogue.A(t, "Tagline") : null,
                ImdbId = Catalogue.A(m, "Imdb"),
                ReleaseDate = Catalogue.Date(m, "Date"),
                Popularity = Catalogue.D(m, "Popularity"),
                VoteAverage = Catalogue.D(m, "Vote"),
                VoteCount = Catalogue.I(m, "Votes"),
                PosterPath = images.Posters.Select(i => i.FilePath).FirstOrDefault() ?? m.Elements("Poster").Select(p => Catalogue.A(p, "Path")).FirstOrDefault(),
                BackdropPath = m.Elements("Backdrop").Select(p => Catalogue.A(p, "Path")).FirstOrDefault(),
                // Genre names fall back to English where the language has none.
                Genres = Catalogue.L(m, "Genres", ' ').Select(int.Parse).Select(id => FindById(cat, "Genre", id))
                    .Select(g => new Genre { Id = Catalogue.I(g, "Id"), Name = LangAttr(g, Lang) ?? LangAttr(g, "en") }).ToList(),
                ProductionCountries = Catalogue.L(m, "Countries", ' ').Select(c => new ProductionCountry { Iso_3166_1 = c }).ToList()
            };
            if ((extraMethods & MovieMethods.Images) != 0) movie.Images = images;
            if ((extraMethods & MovieMethods.Casts) != 0) movie.Credits = MovieCredits(cat, m);
            if ((extraMethods & MovieMethods.Trailers) != 0) movie.Trailers = MovieTrailers(m);
            return movie;
        }

        /// <summary>Images of the language and those of no language; every image when lang is null.</summary>
        static Images MovieImages(XElement m, string lang)
        {
            Func<string, List<ImageData>> of = kind => m.Elements(kind)
                .Where(i => lang == null || Catalogue.A(i, "Lang") == null || Catalogue.SameLang(Catalogue.A(i, "Lang"), lang))
                .Select(i => new ImageData { FilePath = Catalogue.A(i, "Path") }).ToList();
            return new Images { Backdrops = of("Backdrop"), Posters = of("Poster") };
        }

        public ImagesWithId GetMovieImages(int movieId)
        {
            XElement m = FindById(Cat, "Movie", movieId);
            if (m == null) return new ImagesWithId();
            Images i = MovieImages(m, string.IsNullOrEmpty(DefaultLanguage) ? null : DefaultLanguage);
            return new ImagesWithId { Backdrops = i.Backdrops, Posters = i.Posters };
        }

        static Trailers MovieTrailers(XElement m) =>
            new Trailers { Youtube = Catalogue.L(m, "Trailer", ' ').Select(s => new Youtube { Source = s }).ToList() };

        public Trailers GetMovieTrailers(int movieId)
        {
            XElement m = FindById(Cat, "Movie", movieId);
            return m == null ? new Trailers() : MovieTrailers(m);
        }

        static Credits MovieCredits(XElement cat, XElement m)
        {
            Func<XElement, XElement> person = c => FindById(cat, "Person", Catalogue.I(c, "Person"));
            return new Credits
            {
                Id = Catalogue.I(m, "Id"),
                Cast = m.Elements("Cast").Select(c => new Cast
                {
                    Id = Catalogue.I(c, "Person"),
                    Character = Catalogue.A(c, "Character"),
                    Name = Catalogue.A(person(c), "Name"),
                    ProfilePath = Catalogue.A(person(c), "Profile")
                }).ToList(),
                Crew = m.Elements("Crew").Select(c => new Crew
                {
                    Id = Catalogue.I(c, "Person"),
                    Job = Catalogue.A(c, "Job"),
                    Name = Catalogue.A(person(c), "Name"),
                    ProfilePath = Catalogue.A(person(c), "Profile")
                }).ToList()
            };
        }

        public Credits GetMovieCredits(int movieId)
        {
            XElement cat = Cat, m = FindById(cat, "Movie", movieId);
            return m == null ? new Credits() : MovieCredits(cat, m);
        }

        /// <summary>The person; with Credits or MovieCredits asked, the films the catalogue credits them in.</summary>
        public Person GetPerson(int personId, PersonMethods extraMethods = 0)
        {
            XElement cat = Cat, p = FindById(cat, "Person", personId);
            if (p == null) return new Person();
            var person = new Person
            {
                Id = personId,
                Adult = Catalogue.B(p, "Adult"),
                Name = Catalogue.A(p, "Name"),
                Homepage = Catalogue.A(p, "Homepage"),
                ProfilePath = Catalogue.A(p, "Profile")
            };
            // Either flag, or both, fills the same two lists. They are gathered by scanning every
            // catalogue film for Cast and Crew entries carrying this person's id, so one film can
            // appear several times if the person has several entries in it.
            if (extraMethods != 0)
            {
                var movies = cat.Elements("Movie");
                Func<XElement, bool> his = c => Catalogue.I(c, "Person") == personId;
                person.Credits = new MovieCredits
                {
                    Cast = movies.SelectMany(m => m.Elements("Cast").Where(his).Select(c => new MovieRole
                    { Id = Catalogue.I(m, "Id"), Character = Catalogue.A(c, "Character"), OriginalTitle = Catalogue.A(m, "Original") })).ToList(),
                    Crew = movies.SelectMany(m => m.Elements("Crew").Where(his).Select(c => new MovieJob
                    { Id = Catalogue.I(m, "Id"), Job = Catalogue.A(c, "Job"), OriginalTitle = Catalogue.A(m, "Original") })).ToList()
                };
            }
            return person;
        }
    }
}
