// Stand-in for TMDbLib's reply objects (General, Movies, People, Search): only the members the program
// reads. Plain classes with public read/write properties, so the ones BaseDeDonnees keeps in its DataSet
// columns (Credits, Person, Genre, ProductionCountry) go through XmlSerializer.
using System;
using System.Collections.Generic;

namespace TMDbLib.Objects.General
{
    public class TMDbConfig
    {
        public ConfigImageTypes Images { get; set; }
    }

    public class ConfigImageTypes
    {
        public string BaseUrl { get; set; }
        public List<string> BackdropSizes { get; set; }
        public List<string> LogoSizes { get; set; }
        public List<string> PosterSizes { get; set; }
        public List<string> ProfileSizes { get; set; }
    }

    public class Genre
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Crew
    {
        public int Id { get; set; }
        public string Job { get; set; }
        public string Name { get; set; }
        public string ProfilePath { get; set; }
    }

    public class ImageData
    {
        public string FilePath { get; set; }
    }

    public class Images
    {
        public List<ImageData> Backdrops { get; set; }
        public List<ImageData> Posters { get; set; }
    }

    public class ImagesWithId : Images
    {
    }

    public class SearchContainer<T>
    {
        public List<T> Results { get; set; }
    }
}

namespace TMDbLib.Objects.Movies
{
    using TMDbLib.Objects.General;

    [Flags]
    public enum MovieMethods
    {
        Casts = 1,
        Images = 2,
        Trailers = 4
    }

    public class Movie
    {
        public int Id { get; set; }
        public bool Adult { get; set; }
        public string Title { get; set; }
        public string OriginalTitle { get; set; }
        public string Overview { get; set; }
        public string Tagline { get; set; }
        public string ImdbId { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public double Popularity { get; set; }
        public double VoteAverage { get; set; }
        public int VoteCount { get; set; }
        public string BackdropPath { get; set; }
        public string PosterPath { get; set; }
        public List<Genre> Genres { get; set; }
        public List<ProductionCountry> ProductionCountries { get; set; }
        public Images Images { get; set; }
        public Credits Credits { get; set; }
        public Trailers Trailers { get; set; }
    }

    public class ProductionCountry
    {
        public string Iso_3166_1 { get; set; }
    }

    public class Credits
    {
        public int Id { get; set; }
        public List<Cast> Cast { get; set; }
        public List<Crew> Crew { get; set; }
    }

    public class Cast
    {
        public int Id { get; set; }
        public string Character { get; set; }
        public string Name { get; set; }
        public string ProfilePath { get; set; }
    }

    public class Trailers
    {
        public List<Youtube> Youtube { get; set; }
    }

    public class Youtube
    {
        public string Source { get; set; }
    }
}

namespace TMDbLib.Objects.People
{
    [Flags]
    public enum PersonMethods
    {
        Credits = 1,
        MovieCredits = 2
    }

    public class Person
    {
        public int Id { get; set; }
        public bool Adult { get; set; }
        public string Name { get; set; }
        public string Homepage { get; set; }
        public string ProfilePath { get; set; }
        public MovieCredits Credits { get; set; }
    }

    public class MovieCredits
    {
        public List<MovieRole> Cast { get; set; }
        public List<MovieJob> Crew { get; set; }
    }

    public class MovieRole
    {
        public int Id { get; set; }
        public string Character { get; set; }
        public string OriginalTitle { get; set; }
    }

    public class MovieJob
    {
        public int Id { get; set; }
        public string Job { get; set; }
        public string OriginalTitle { get; set; }
    }
}

namespace TMDbLib.Objects.Search
{
    public class SearchMovie
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string OriginalTitle { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public string PosterPath { get; set; }
    }

    public class SearchPerson
    {
        public int Id { get; set; }
        public bool Adult { get; set; }
        public string Name { get; set; }
        public string ProfilePath { get; set; }
    }
}
