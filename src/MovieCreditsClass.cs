using TMDbLib.Objects.Movies;

namespace MyDuneVideo
{
    /// <summary>
    /// A row of the "MovieCredits" table: a film's id and its credits.
    /// </summary>
    public class MovieCreditsClass
    {
        public int Num { get; set; }
        public int Id { get; set; }
        public Credits Credits { get; set; }

        public MovieCreditsClass()
        {
        }
    }
}
