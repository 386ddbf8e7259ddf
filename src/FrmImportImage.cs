/*
 * Dialog where the user drags a rectangle over an image and Ok crops the original image to that
 * area into ImageTempo. Setting pictureBoxImport's BackgroundImage resizes the box to the image's
 * aspect ratio and places a starting selection. For Other that selection is the whole box; for
 * Wallpaper or Banner it is the largest centred 16:9 or 758:140 rectangle. Mouse down starts a new
 * selection, mouse move grows it while holding the ratio, and Paint draws it, red when flagged as
 * an error. ImportWallpaper is read when the background image changes, so it must be set before
 * the image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyDuneVideo
{
    public class FrmImportImage : System.Windows.Forms.Form
    {

        /// <summary>
        /// Set when the current selection is rejected; Paint then draws the frame in red, and Ok is
        /// disabled.
        /// </summary>
        private bool error = false;

        /// <summary>
        /// Aspect constraint applied to both the initial selection and mouse dragging.
        /// </summary>
        public MyDuneVideo.FrmImportImage.TypeRapport ImportWallpaper = FrmImportImage.TypeRapport.Other;

        /// <summary>
        /// Width divided by height of the background image, set whenever the image changes.
        /// </summary>
        private double Proportions = 1.0;
        public Image ImageTempo;

        /// <summary>
        /// Selection in picture box pixels, not image pixels; buttonOk_Click scales it back to the
        /// image.
        /// </summary>
        private Rectangle _selection;
        /// <summary>
        /// Last accepted selection, restored when a drag would overflow the box.
        /// </summary>
        private Rectangle _selection_Good;
        /// <summary>
        /// True from a left button press until its release.
        /// </summary>
        private bool _selecting;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox pictureBoxImport;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;


        public FrmImportImage()
        {
            InitializeComponent();
        }

        private void FrmImportImage_Load(object sender, EventArgs e)
        {
            buttonOk.Text = Dico.Trad("Ok");
            buttonCancel.Text = Dico.Trad("Cancel");
            this.Text = Dico.Trad("Importation Image");
        }

        private void pictureBoxImport_Paint(object sender, PaintEventArgs e)
        {
            Pen selectionPen = new Pen(Color.GreenYellow, 2);
            selectionPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;

            if (error == true)
                selectionPen.Color = Color.Red;

            e.Graphics.DrawRectangle(selectionPen, _selection);
        }

        private void pictureBoxImport_BackgroundImageChanged(object sender, EventArgs e)
        {
            // Largeur/hauteur = 1.77, 5.414

            Proportions = (double)pictureBoxImport.BackgroundImage.Width / (double)pictureBoxImport.BackgroundImage.Height;

            int Largeur = 10;
            int Hauteur = 10;

            // A landscape image keeps the box width and reduces the height: a 400x400 box with
            // 1920x1080 becomes 400x225. A square or portrait image keeps the height and narrows
            // the width instead.
            if (pictureBoxImport.BackgroundImage.Width > pictureBoxImport.BackgroundImage.Height)
            {
                Largeur = pictureBoxImport.Width;
                Hauteur = (int)((double)pictureBoxImport.Width / Proportions);
            }
            else
            {
                Largeur = (int)((double)pictureBoxImport.Height * Proportions);
                Hauteur = pictureBoxImport.Height;
            }

            pictureBoxImport.Width = Largeur;
            pictureBoxImport.Height = Hauteur;

            // One pixel less, so the rectangle's right and bottom edges are drawn inside the box.
            int lar = Largeur - 1;
            int hau = Hauteur - 1;
            int X = 0;
            int Y = 0;

            if (ImportWallpaper == FrmImportImage.TypeRapport.Wallpaper)
            {
                if (lar > hau)
                {
                    // For a 400x225 box, lar 399 gives hau 224, which fits, so Y = 112 - 112 = 0.
                    // For a 400x100 box, hau 224 exceeds 100, so hau becomes 99, lar becomes 176,
                    // and X = 200 - 88 = 112.
                    hau = (int)((double)lar / (16.0 / 9.0));
                    if (hau > pictureBoxImport.Height)
                    {
                        hau = Hauteur - 1;
                        lar = (int)((double)(Hauteur - 1) * (16.0 / 9.0));
                        X += pictureBoxImport.Width / 2 - lar / 2;

                    }
                    else
                        Y += pictureBoxImport.Height / 2 - hau / 2;
                }
                else
                {
                    // In a portrait box the full width drives the height: 225x400 gives lar 224,
                    // hau 126, and Y = 200 - 63 = 137.
                    hau = (int)((double)lar / (16.0 / 9.0));
                    Y += pictureBoxImport.Height / 2 - hau / 2;
                }

            }

            if (ImportWallpaper == FrmImportImage.TypeRapport.Banner)
            {
                if (lar > hau)
                {
                    // Banner ratio is about 5.414; in a 400x225 box, hau = 399 / 5.414 gives 73,
                    // and Y = 112 - 36 = 76.
                    hau = (int)((double)lar / (758.0 / 140.0));
                    if (hau > pictureBoxImport.Height)
                    {
                        hau = Hauteur - 1;
                        lar = (int)((double)(Hauteur - 1) * (758.0 / 140.0));
                        X += pictureBoxImport.Width / 2 - lar / 2;

                    }
                    else
                        Y += pictureBoxImport.Height / 2 - hau / 2;
                }
                else
                {
                    hau = (int)((double)lar / (758.0 / 140.0));
                    Y += pictureBoxImport.Height / 2 - hau / 2;
                }
            }
            // For Other, X and Y stay 0 and the selection covers the whole box minus one pixel.
            _selection = new Rectangle(X, Y, lar, hau);
        }

        private void pictureBoxImport_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // we are selecting only when user presses left mouse button
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    _selecting = true;
                    // Starts with zero size at the pointer. Width and height are then measured
                    // from this point, so dragging left or up gives negative sizes.
                    _selection = new Rectangle(new System.Drawing.Point(e.X, e.Y), new System.Drawing.Size());
                }
            }
            catch
            {
            }
        }

        private void pictureBoxImport_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (_selecting)
                {
                    // calculate new selection
                    int Largeur = e.X - _selection.X;
                    int Hauteur = e.Y - _selection.Y;

                    if (ImportWallpaper == FrmImportImage.TypeRapport.Wallpaper)
                    {
                        // The larger drag distance drives the other: a 160x50 drag in Wallpaper
                        // becomes 160x90.
                        if (Largeur > Hauteur)
                            Hauteur = (int)((double)Largeur / (16.0 / 9.0));
                        else
                            Largeur = (int)((double)Hauteur * (16.0 / 9.0));
                    }
                    if (ImportWallpaper == FrmImportImage.TypeRapport.Banner)
                    {
                        if (Largeur > Hauteur)
                            Hauteur = (int)((double)Largeur / (758.0 / 140.0));
                        else
                            Largeur = (int)((double)Hauteur * (758.0 / 140.0));
                    }

                    _selection.Width = Largeur;
                    _selection.Height = Hauteur;

                    //la sélection déborde du Picture, il faut biloukoa
                    if (_selection.X + _selection.Width > pictureBoxImport.Width || _selection.Y + _selection.Height > pictureBoxImport.Height)
                    {
                        _selection = _selection_Good;
                        error = true;
                    }
                    else
                        error = false;

                    // pour le recadrage qui donne des valeurs nulles parfois
                    if (_selection.Width <= 0 || _selection.Height <= 0)
                        error = true;
                    else
                        error = false;
                    buttonOk.Enabled = !error;

                    // Kept as the fallback for the next overflowing move.
                    _selection_Good = _selection;

                    // we should repaint picture box, because selection rectangle might disappear
                    // e.g. when we move pointer to left side, selection rectagnel should also move to left side
                    pictureBoxImport.Refresh();
                }
            }
            catch
            {
            }
        }

        private void pictureBoxImport_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left && _selecting)
                {
                    // On release, an empty or inverted rectangle disables Ok and ends selecting,
                    // with the red frame repainted.
                    if (!ValidateSelection(_selection))
                    {
                        error = true;
                        buttonOk.Enabled = false;
                        pictureBoxImport.Refresh();
                        _selecting = false;
                        return;
                    }

                    _selecting = false;
                }
            }
            catch
            {
            }
        }

        private bool ValidateSelection(Rectangle selection)
        {
            if (selection.Width <= 0 || selection.Height <= 0)
                return false;

            return true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The box has the image's aspect ratio, so one factor serves both axes: a 1920-wide
            // image in a 400-wide box gives p = 4.8, turning (0,0,399,224) into (0,0,1915,1075).
            double p = (double)pictureBoxImport.BackgroundImage.Width / pictureBoxImport.Width;


            Rectangle dest = _selection;
            dest.X = (int)(_selection.X * p);
            dest.Y = (int)(_selection.Y * p);
            dest.Width = (int)(_selection.Width * p);
            dest.Height = (int)(_selection.Height * p);


            // The caller reads ImageTempo after the form closes. Cancel leaves it unchanged.
            ImageTempo = Dessin.Crop(pictureBoxImport.BackgroundImage, dest);


            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportImage));
            this.pictureBoxImport = new System.Windows.Forms.PictureBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImport)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxImport
            // 
            this.pictureBoxImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxImport.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxImport.Name = "pictureBoxImport";
            this.pictureBoxImport.Size = new System.Drawing.Size(400, 400);
            this.pictureBoxImport.TabIndex = 0;
            this.pictureBoxImport.TabStop = false;
            this.pictureBoxImport.BackgroundImageChanged += new System.EventHandler(this.pictureBoxImport_BackgroundImageChanged);
            this.pictureBoxImport.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxImport_Paint);
            this.pictureBoxImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImport_MouseDown);
            this.pictureBoxImport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImport_MouseMove);
            this.pictureBoxImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxImport_MouseUp);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(418, 12);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(84, 45);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(418, 63);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 30);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FrmImportImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 427);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.pictureBoxImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportImage";
            this.Text = "Import Image";
            this.Load += new System.EventHandler(this.FrmImportImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImport)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Wallpaper constrains the selection to 16:9, Banner to 758:140, and Other leaves it free.
        /// </summary>
        public enum TypeRapport
        {
            Wallpaper,
            Banner,
            Other
        }
    }
}
