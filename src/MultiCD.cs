using System.Collections.Generic;

namespace MyDuneVideo
{
    /// <summary>
    /// A film split over several files: the "num" of each part, in order, and their total length
    /// in seconds.
    /// </summary>
    public class MultiCD
    {
        public int Id { get; set; }
        public List<int> Nums { get; set; }
        public int DurationSTotal { get; set; }

        public MultiCD()
        {
            this.Nums = new List<int>();
        }
    }
}
