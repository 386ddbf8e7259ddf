using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MyDuneVideo
{
    /// <summary>
    /// A .pls playlist for the Dune player: the files are played one after the other.
    /// </summary>
    public class Playlist
    {
        public class Item
        {
            internal string Path;
            internal string Title;
            internal int Length;

            /// <summary>
            /// Path as the player sees it, the title shown, the length in seconds (0 when
            /// unknown). The last argument is the caller's own number for the entry; entries are
            /// numbered 1 to N in the order they were added, as .pls wants.
            /// </summary>
            public Item(string Path, string Title, int Length, string Num)
            {
                this.Path = Path;
                this.Title = Title;
                this.Length = Length;
            }
        }

        private List<Item> Items = new List<Item>();

        public Playlist()
        {
        }

        public void AddItem(Item item)
        {
            Items.Add(item);
        }

        /// <summary>
        /// Writes the playlist in UTF-8 without BOM; an unknown length is written as -1.
        /// </summary>
        public void Save(string FileName)
        {
            StringBuilder Pls = new StringBuilder("[playlist]\r\n");
            for (int i = 0; i < Items.Count; i++)
            {
                Pls.Append("File" + (i + 1) + "=" + Items[i].Path + "\r\n");
                Pls.Append("Title" + (i + 1) + "=" + Items[i].Title + "\r\n");
                Pls.Append("Length" + (i + 1) + "=" + (Items[i].Length > 0 ? Items[i].Length : -1) + "\r\n");
            }
            Pls.Append("NumberOfEntries=" + Items.Count + "\r\nVersion=2\r\n");
            File.WriteAllText(FileName, Pls.ToString());
        }
    }
}
