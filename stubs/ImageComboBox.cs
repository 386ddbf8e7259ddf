// Stand-in for the ImageComboBox control (namespace ImageComboBox): a ComboBox that owner-draws each item's
// image from its ImageList, indented by Indent pixels per IndentLevel, followed by the item's text.
using System.Drawing;
using System.Windows.Forms;

namespace ImageComboBox
{
    public class ImageComboBox : ComboBox
    {
        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            Items = new ImageComboBoxItemCollection(base.Items);
        }

        public ImageList ImageList { get; set; }
        public int Indent { get; set; }
        public new ImageComboBoxItemCollection Items { get; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ImageComboBoxItem item = Items[e.Index];
                int x = e.Bounds.Left + Indent * item.IndentLevel;
                int img = item.ImageIndex;
                if (img < 0 && ImageList != null && !int.TryParse(item.Image, out img)) img = ImageList.Images.IndexOfKey(item.Image ?? "");
                if (ImageList != null && img >= 0 && img < ImageList.Images.Count)
                {
                    ImageList.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - ImageList.ImageSize.Height) / 2, img);
                    x += ImageList.ImageSize.Width + 2;
                }
                TextRenderer.DrawText(e.Graphics, item.Text, item.Font ?? e.Font, new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class ImageComboBoxItem
    {
        public string Text { get; set; } = "";
        /// <summary>Image of the ImageList by index ("0") or key; "(none)" draws none.</summary>
        public string Image { get; set; } = "(none)";
        public int ImageIndex { get; set; } = -1;
        public int IndentLevel { get; set; }
        public Font Font { get; set; }
        public object Item { get; set; }

        public override string ToString() { return Text; }
    }

    public class ImageComboBoxItemCollection
    {
        readonly ComboBox.ObjectCollection items;

        internal ImageComboBoxItemCollection(ComboBox.ObjectCollection items) { this.items = items; }

        public ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)items[index]; } }

        public void AddRange(ImageComboBoxItem[] range) { items.AddRange(range); }
    }
}
