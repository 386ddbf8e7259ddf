namespace MyDuneVideo
{
    /// <summary>
    /// The filter of the video tree. OthersOptions keeps it as (int)Filter, so the order of
    /// TheFilter must not change.
    /// </summary>
    public class FilterTree
    {
        public enum TheFilter { All, Not_Visible, New, NewArrival, NotSeen, Is_3D, Adult, No_Export }

        public TheFilter Filter { get; set; }

        public FilterTree()
        {
            this.Filter = TheFilter.All;
        }
    }
}
