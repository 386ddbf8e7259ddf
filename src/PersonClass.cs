using System;
using TMDbLib.Objects.People;

namespace MyDuneVideo
{
    /// <summary>
    /// A row of the "Person" table: the movie database person and its dates.
    /// </summary>
    public class PersonClass
    {
        public int Num { get; set; }
        public int Id { get; set; }
        public string SurName { get; set; }
        public string Overview { get; set; }
        public DateTime LastEdit { get; set; }
        /// <summary>
        /// DateTime.MinValue while the person was never exported.
        /// </summary>
        public DateTime LastExport { get; set; }
        public Person Person { get; set; }

        public PersonClass()
        {
        }
    }
}
