/*
 * Builds and writes a dune_folder.txt file of key=value lines that describes how a folder is
 * displayed: its sort order, background, icon layout, a grid of columns and rows inside a content
 * box, and a numbered list of items. The constructors copy layout values from a Templates.Menu or
 * a Templates.area, and callers add entries with AddItem. Save assembles the whole text in the
 * dune_folder buffer and appends the items through CreateListItem. It writes the file only when
 * that text differs from what is already on disk.
 */
using System;
using System.IO;

namespace MyDuneVideo
{
	class DuneFolder
	{
        /// <summary>
        /// Fixed en-US number format, so strings such as "1.5" from the templates parse with a dot
        /// as the decimal separator whatever the machine culture is; false ignores any user
        /// overrides of that culture.
        /// </summary>
        public System.Globalization.NumberFormatInfo cultureNumberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;

        #region Parameters Dune Folder
        /// <summary>
        /// Each member maps to a literal sort_dir value in Save; a new member needs its own case
        /// there, or no sort_dir line is written for it.
        /// </summary>
        public enum sort_dir_Type {
            desc,
            asc
        };

        /// <summary>
        /// Each member maps to a literal sort_field value in Save; a member without a case there
        /// leaves the sort_field line out of the file.
        /// </summary>
        public enum sort_field_Type {
            name,
            size,
            atime,
            mtime,
            unsorted
        };

        /// <summary>
        /// Folder used by the parameterless Save(); while it is empty, Save() writes nothing and
        /// returns false.
        /// </summary>
        public String PathToSave = "";

        public sort_field_Type sort_field = sort_field_Type.unsorted;
        public sort_dir_Type sort_dir = sort_dir_Type.asc;
        /// <summary>
        /// Text buffer of the file being built. Save(String) resets it and CreateListItem appends
        /// to it, so CreateListItem only produces a complete file when it is called after the
        /// header part of Save.
        /// </summary>
        String dune_folder = "";

        public String _paint_path_box = "no";
        /// <summary>
        /// Written verbatim as the system_files value.
        /// </summary>
        public String _system_files = "*.*";

        /// <summary>
        /// Written as background_path even when empty; any backslashes become forward slashes when
        /// saved.
        /// </summary>
        public String _background_path = "";
        /// <summary>
        /// Left out of the file entirely when empty.
        /// </summary>
        public String _icon_path = "";
        public String _icon_valign = "center";

        /// <summary>
        /// These flags are written verbatim, so they hold the yes/no text the file expects rather
        /// than booleans.
        /// </summary>
        public String _paint_scrollbar = "no";
        public String _paint_captions = "no";
        public String _paint_content_box_background = "no";
        public String _paint_icon_selection_box = "no";

        /// <summary>
        /// Grid and content-box values in pixels, written as integers; the defaults describe one
        /// cell that fills a 1920x1080 box.
        /// </summary>
        public int _num_cols = 1;
        public int _num_rows = 1;
        public int _content_box_x = 0;
        public int _content_box_y = 0;
        public int _content_box_width = 1920;
        public int _content_box_height = 1080;
        public int _content_box_padding_left = 0;
        public int _content_box_padding_right = 0;
        public int _content_box_padding_top = 0;
        public int _content_box_padding_bottom = 0;
        /// <summary>
        /// Written with one decimal and a dot, e.g. 1 becomes "1.0".
        /// </summary>
        public double _icon_scale_factor = 1;
        public double _icon_sel_scale_factor = 1;



        /// <summary>
        /// Index of the last item in LesItems, not a count: -1 means empty, and the number of items
        /// is _NbItem + 1.
        /// </summary>
        public int _NbItem = -1;

        #endregion Parameters Dune Folder

        #region Parameters Dune Folder Items
        /// <summary>
        /// One entry of the item list; CreateListItem writes each field as an item.N.key line.
        /// </summary>
        public struct Item
        {
            public String media_url;
            public String media_action;
            public String icon_path;
            public String icon_sel_path;
            public double icon_scale_factor;
            public double icon_sel_scale_factor;
            public String icon_valign;
            public String caption;

            /// <summary>
            /// Defaults give a browse action, scale factors of 1 and centred icons; a default(Item)
            /// has null strings instead, which string concatenation writes as empty values.
            /// </summary>
            public Item(String icon_path)
            {
                media_url = "";
                media_action = "browse";
                this.icon_path = icon_path;
                icon_sel_path = "";
                icon_scale_factor = 1;
                icon_sel_scale_factor = 1;
                icon_valign = "center";

                caption = "";
            }
        }

        /// <summary>
        /// Null until the first AddItem; once items exist, its length equals _NbItem + 1.
        /// </summary>
        Item[] LesItems;
        #endregion Parameters Dune Folder Items

        #region init
        public DuneFolder() { }
        /// <summary>
        /// Takes the wallpaper, the main icon and the area layout of a menu template. The two scale
        /// factors arrive as strings and are parsed with the en-US format, falling back to 1 when
        /// null; a string that is not a number makes double.Parse throw out of the constructor.
        /// Each paint flag replaces its default only when the template value is non-null.
        /// </summary>
        public DuneFolder(Templates.Menu Menu)
        {
            _background_path = Menu.Wallpaper;
            _icon_path = Menu.Icon.Image;

            _num_cols = Menu.area.cols;
            _num_rows = Menu.area.rows;
            _content_box_x = Menu.area.x;
            _content_box_y = Menu.area.y;
            _content_box_width = Menu.area.width;
            _content_box_height = Menu.area.height;
            _content_box_padding_left = Menu.area.padding_left;
            _content_box_padding_right = Menu.area.padding_right;
            _content_box_padding_top = Menu.area.padding_top;
            _content_box_padding_bottom = Menu.area.padding_bottom;
            if (Menu.Icon.icon_scale_factor != null)
            {
                _icon_scale_factor = double.Parse(Menu.Icon.icon_scale_factor, cultureNumberFormat);
            }
            else
            {
                _icon_scale_factor = 1;
            }
            if (Menu.Icon.icon_sel_scale_factor != null)
            {
                _icon_sel_scale_factor = double.Parse(Menu.Icon.icon_sel_scale_factor, cultureNumberFormat);
            }
            else
            {
                _icon_sel_scale_factor = 1;
            }
            if (Menu.area.selection_box != null)
            {
                _paint_icon_selection_box = Menu.area.selection_box;
            }
            if (Menu.area.box_background != null)
            {
                _paint_content_box_background = Menu.area.box_background;
            }
            if (Menu.area.paint_scrollbar != null)
            {
                _paint_scrollbar = Menu.area.paint_scrollbar;
            }
            if (Menu.area.paint_captions != null)
            {
                _paint_captions = Menu.area.paint_captions;
            }
        }
        /// <summary>
        /// Same layout copy as the menu constructor, but the area already holds numeric scale
        /// factors. No background or icon path is set, so background_path is written empty and
        /// icon_path is left out.
        /// </summary>
        public DuneFolder(Templates.area Area)
        {
            _num_cols = Area.cols;
            _num_rows = Area.rows;
            _content_box_x = Area.x;
            _content_box_y = Area.y;
            _content_box_width = Area.width;
            _content_box_height = Area.height;
            _content_box_padding_left = Area.padding_left;
            _content_box_padding_right = Area.padding_right;
            _content_box_padding_top = Area.padding_top;
            _content_box_padding_bottom = Area.padding_bottom;
            _icon_scale_factor = Area.icon_scale_factor;
            _icon_sel_scale_factor = Area.icon_sel_scale_factor;
            if (Area.selection_box != null)
            {
                _paint_icon_selection_box = Area.selection_box;
            }
            if (Area.box_background != null)
            {
                _paint_content_box_background = Area.box_background;
            }
            if (Area.paint_scrollbar != null)
            {
                _paint_scrollbar = Area.paint_scrollbar;
            }
            if (Area.paint_captions != null)
            {
                _paint_captions = Area.paint_captions;
            }
        }
        #endregion


        #region methodes
        /// <summary>
        /// Appends one block per item, from index 0 to _NbItem inclusive, each line keyed
        /// item.N.field (e.g. item.0.icon_path=...), with a blank line after each block. With
        /// _NbItem at -1 nothing is added. icon_sel_path is written only when it is neither null
        /// nor empty.
        /// </summary>
        void CreateListItem()
        {
            for (int num = 0; num <= _NbItem; num++)
            {
                dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".icon_path=" + LesItems[num].icon_path;
                if (LesItems[num].icon_sel_path != null && LesItems[num].icon_sel_path != "")
                {
                    dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".icon_sel_path=" + LesItems[num].icon_sel_path;
                }
                // ToString("0.0") uses the current culture, so a comma decimal separator is
                // swapped for a dot: 1.5 gives "1,5" on a French system and is written as 1.5.
                dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".icon_scale_factor=" + LesItems[num].icon_scale_factor.ToString("0.0").Replace(",", ".");
                dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".icon_sel_scale_factor=" + LesItems[num].icon_sel_scale_factor.ToString("0.0").Replace(",", ".");
                dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".icon_valign=" + LesItems[num].icon_valign;
                dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".media_url=" + LesItems[num].media_url;
                dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".media_action=" + LesItems[num].media_action;
                dune_folder = dune_folder + "\r\nitem." + num.ToString() + ".caption=" + LesItems[num].caption;
                dune_folder = dune_folder + "\r\n";

            }
        }

        /// <summary>
        /// Grows LesItems by exactly one slot per call, copying the existing entries; Array.Resize
        /// creates the array when it is still null. Items keep the order of the calls, and that
        /// order becomes their item.N index.
        /// </summary>
        public void AddItem(Item NouvelItem)
        {
            _NbItem++;
            Array.Resize(ref LesItems, _NbItem + 1);
            LesItems[_NbItem] = NouvelItem;
        }
        #endregion

        /// <summary>
        /// Sauver dans "PathToSave\\dune_folder.txt"
        /// </summary>
        public bool Save()
        {
            // Returns the result of Save(PathToSave), so true means the file was actually written.
            if (PathToSave != "")
                return Save(PathToSave);
            return false;
        }
        /// <summary>
        /// Sauver dans "Path\\dune_folder.txt"
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public bool Save(String Path)
        {
            // The buffer is reset here, so each call rebuilds the whole file from the current
            // fields. The method returns true only when the file was written, and false when an
            // identical file already exists.
            dune_folder = "use_icon_view=yes\r\n"; // 0.9.8 display the background 
            dune_folder = dune_folder + "\r\nsystem_files=" + _system_files;
            dune_folder = dune_folder + "\r\n";
            dune_folder = dune_folder + "\r\npaint_path_box=no";
            dune_folder = dune_folder + "\r\npaint_help_line=no";
            dune_folder = dune_folder + "\r\n";
            switch (sort_field)
            {
                case sort_field_Type.atime:
                    dune_folder = dune_folder + "\r\nsort_field=atime";
                    break;
                case sort_field_Type.mtime:
                    dune_folder = dune_folder + "\r\nsort_field=mtime";
                    break;
                case sort_field_Type.name:
                    dune_folder = dune_folder + "\r\nsort_field=name";
                    break;
                case sort_field_Type.size:
                    dune_folder = dune_folder + "\r\nsort_field=size";
                    break;
                case sort_field_Type.unsorted:
                    dune_folder = dune_folder + "\r\nsort_field=unsorted";
                    break;
            }
            switch (sort_dir)
            {
                case sort_dir_Type.desc:
                    dune_folder = dune_folder + "\r\nsort_dir=desc";
                    break;
                case sort_dir_Type.asc:
                    dune_folder = dune_folder + "\r\nsort_dir=asc";
                    break;
            }
            dune_folder = dune_folder + "\r\n";
            dune_folder = dune_folder + "\r\nbackground_order=before_all";
            dune_folder = dune_folder + "\r\nbackground_path=" + _background_path;
            dune_folder = dune_folder + "\r\npaint_content_box_background=" + _paint_content_box_background;
            dune_folder = dune_folder + "\r\n";
            // icon_path is left out entirely when empty, while most other keys are written even
            // with an empty value.
            if (_icon_path != "")
            {
                dune_folder = dune_folder + "\r\nicon_path=" + _icon_path;
            }
            dune_folder = dune_folder + "\r\nicon_valign=" + _icon_valign;
            dune_folder = dune_folder + "\r\nicon_scale_factor=" + _icon_scale_factor.ToString("0.0").Replace(",", ".");
            dune_folder = dune_folder + "\r\nicon_sel_scale_factor=" + _icon_sel_scale_factor.ToString("0.0").Replace(",", ".");
            dune_folder = dune_folder + "\r\npaint_icon_selection_box=" + _paint_icon_selection_box;
            dune_folder = dune_folder + "\r\npaint_scrollbar=" + _paint_scrollbar;
            // paint_captions is written only when it holds text.
            if (_paint_captions != "" & _paint_captions != null)
            {
                dune_folder = dune_folder + "\r\npaint_captions=" + _paint_captions;
            }
            dune_folder = dune_folder + "\r\n";
            dune_folder = dune_folder + "\r\nnum_cols=" + _num_cols.ToString();
            dune_folder = dune_folder + "\r\nnum_rows=" + _num_rows.ToString();
            dune_folder = dune_folder + "\r\n";
            dune_folder = dune_folder + "\r\ncontent_box_x=" + _content_box_x.ToString();
            dune_folder = dune_folder + "\r\ncontent_box_y=" + _content_box_y.ToString();
            dune_folder = dune_folder + "\r\ncontent_box_width=" + _content_box_width.ToString();
            dune_folder = dune_folder + "\r\ncontent_box_height=" + _content_box_height.ToString();
            dune_folder = dune_folder + "\r\ncontent_box_padding_left=" + _content_box_padding_left.ToString();
            dune_folder = dune_folder + "\r\ncontent_box_padding_right=" + _content_box_padding_right.ToString();
            dune_folder = dune_folder + "\r\ncontent_box_padding_top=" + _content_box_padding_top.ToString();
            dune_folder = dune_folder + "\r\ncontent_box_padding_bottom=" + _content_box_padding_bottom.ToString();
            dune_folder = dune_folder + "\r\n";
            // Items come last, after the content-box settings, and use the buffer built above.
            CreateListItem();
            // Every backslash in the text becomes a forward slash, including those in paths and
            // captions: C:\Images\bg.jpg is written as C:/Images/bg.jpg.
            dune_folder = dune_folder.Replace("\\", "/");
            // Compares the new text with the file on disk through Fichiers.readFile and skips the
            // write when they are equal, so an unchanged folder is not rewritten. The file name is
            // joined to Path with a backslash separator.
            if (File.Exists(Path + "\\dune_folder.txt") && Fichiers.readFile(Path + "\\dune_folder.txt") == dune_folder)
            {
                return false;
            }
            else
            {
                Fichiers.WriteFile(dune_folder, Path + "\\dune_folder.txt");
                return true;
            }
        }

    }
}
