/*
 * Windows Forms dialog in which the user picks a local folder, chooses a video type and sets the
 * path under which the Dune player sees that folder, then records it in Init.DossiersOptions.
 * Browsing fills the folder box, rewrites the five Dune path templates with the folder's path
 * below its drive root, and prefills a storage_name path when Tools.Find_storage_name returns one.
 * Each change to the Dune path text reruns Validate_button_Ok, which keeps Ok disabled until the
 * path passes its checks. With Edition set by the caller before showing, Ok only copies the text
 * into DunePathEdition for the caller to read. Otherwise Ok appends numbered
 * Path/Type/Dune/Checked attributes and raises the count held in the node's value.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MyDuneVideo;

namespace MyDuneVideo
{
    public class FrmConfigAjoutDossier : Form
    {
        /// <summary>
        /// When true, Load leaves the Dune path text as the caller set it, validation skips the
        /// folder checks, and Ok writes nothing to the settings.
        /// </summary>
        public bool Edition = false;
        public string IPDune = "";
        /// <summary>
        /// Output in edit mode: receives the Dune path text when the user confirms with Ok and
        /// answers Yes.
        /// </summary>
        public string DunePathEdition = "";

        /// <summary>
        /// Loaded from the template folder when the form is constructed; Load appends the films and
        /// series icons to the initially empty imageListComboBox, so they get indexes 0 and 1.
        /// </summary>
        private System.Drawing.Image Icon_Films = Dessin.ImageFromFile(Init.Tempate_MyDuneVideo + @"\Films.png");
        private System.Drawing.Image Icon_Series = Dessin.ImageFromFile(Init.Tempate_MyDuneVideo + @"\Series.png");
        private System.Drawing.Image Icon_Perso = Dessin.ImageFromFile(Init.Tempate_MyDuneVideo + @"\Perso.png");

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelDossier;
        private System.Windows.Forms.Label labelCheminDune;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label labelType;
        public System.Windows.Forms.TextBox textBoxDossier;
        public System.Windows.Forms.ComboBox comboBoxCheminDune;
        public System.Windows.Forms.Button button_Cherche;
        public System.Windows.Forms.Button button_Ok;
        public System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ImageList imageListComboBox;
        public ImageComboBox.ImageComboBox comboBoxImageTypeVideo;

        public FrmConfigAjoutDossier()
        {
            InitializeComponent();
        }
        private void button_Ok_Click(object sender, EventArgs e)
        {
            // Nothing is stored unless the user answers Yes here; answering No leaves the dialog
            // open for further edits.
            if (MessageBox.Show(Dico.Trad("Are you sur of this Dune folder ?") + "\n\n" + comboBoxCheminDune.Text, Dico.Trad("Dune folder ?"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Edition
                if (Edition == true)
                {
                    DunePathEdition = comboBoxCheminDune.Text;
                }
                else
                {
                    if (Directory.Exists(textBoxDossier.Text) == true)
                    {
                        int count;
                        // The node's value holds how many folders are stored, and entries are
                        // numbered from 1. int.Parse throws if that value is not a whole number.
                        count = int.Parse(Init.DossiersOptions.Value);
                        if (count == 0)
                        {
                            Init.DossiersOptions.SetAttributeValue("Path1", folderBrowserDialog1.SelectedPath);
                            // The type is stored as the selected index of the type combo, in
                            // designer order: 0 Films, 1 Series, 2 Others.
                            Init.DossiersOptions.SetAttributeValue("Type1", comboBoxImageTypeVideo.SelectedIndex.ToString());
                            Init.DossiersOptions.SetAttributeValue("Dune1", comboBoxCheminDune.Text);
                            Init.DossiersOptions.SetAttributeValue("Checked1", "True");
                            Init.DossiersOptions.Value = "1";
                            Init.DossiersOptions.UpdateNode();
                        }
                        else
                        {
                            // Compares the browsed path exactly against each stored Path1..PathN;
                            // on a match the dialog closes without adding anything.
                            for (int i = 1; i < count + 1; i++)
                            {
                                if (Init.DossiersOptions.GetAttributeValue("Path" + i.ToString()) == folderBrowserDialog1.SelectedPath)
                                {
                                    MessageBox.Show("Path exist already in your collection !");
                                    this.Close();
                                    return;
                                }
                            }
                            // Appends as entry count+1: with count 2 this writes Path3, Type3,
                            // Dune3 and Checked3 and sets the value to "3".
                            Init.DossiersOptions.SetAttributeValue("Path" + (count + 1).ToString(), folderBrowserDialog1.SelectedPath);
                            Init.DossiersOptions.SetAttributeValue("Type" + (count + 1).ToString(), comboBoxImageTypeVideo.SelectedIndex.ToString());
                            Init.DossiersOptions.SetAttributeValue("Dune" + (count + 1).ToString(), comboBoxCheminDune.Text);
                            Init.DossiersOptions.SetAttributeValue("Checked" + (count + 1).ToString(), "True");
                            Init.DossiersOptions.Value = (count + 1).ToString();
                            Init.DossiersOptions.UpdateNode();
                        }
                    }
                }

                // Reached on every Yes path, including when the folder in the text box does not
                // exist, in which case nothing is stored.
                this.Close();
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }




        private void button_Cherche_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; after Cancel, SelectedPath keeps its previous
            // value and the block below processes it again.
            folderBrowserDialog1.ShowDialog();
            if (Directory.Exists(folderBrowserDialog1.SelectedPath) == true)
            {
                string CheminDune = "";
                string dunePath = Tools.Find_storage_name(folderBrowserDialog1.SelectedPath);

                // Strips the root, so D:\Videos\Films yields Videos\Films, then \Videos\Films
                // below, and /Videos/Films in the templates; a drive root itself yields an empty
                // string and no leading backslash.
                string root = Path.GetPathRoot(folderBrowserDialog1.SelectedPath);
                CheminDune = Path.GetFullPath(folderBrowserDialog1.SelectedPath).Substring(root.Length);

                if (CheminDune != "") CheminDune = @"\" + CheminDune;
                // Collapses any doubled backslash left after the prefix is added.
                CheminDune = CheminDune.Replace(@"\\", @"\");

                comboBoxCheminDune.Enabled = true;
                // The templates are restored before substitution because an earlier browse already
                // replaced "{ path }" in these items.
                comboBoxCheminDune.Items[0] = "storage_label://{ label }/{ path }";
                comboBoxCheminDune.Items[1] = "storage_name://{ name }/{ path }";
                comboBoxCheminDune.Items[2] = "storage_uuid://{ uuid }/{ path }";
                comboBoxCheminDune.Items[3] = "smb://[user[:password]@]{ host/share }/{ path }";
                comboBoxCheminDune.Items[4] = "nfs://{host[:/export-path]}:/{ path }";

                // Adaption des chemins
                for (int i = 0; i < comboBoxCheminDune.Items.Count; i++)
                    comboBoxCheminDune.Items[i] = comboBoxCheminDune.Items[i].ToString().Replace("{ path }", CheminDune.Replace(@"\", @"/"));

                if (dunePath != null)
                {
                    dunePath = "storage_name://" + dunePath + CheminDune.Replace(@"\", @"/");
                    comboBoxCheminDune.Text = dunePath;
                    button_Ok.Enabled = true;
                    button_Ok.Refresh();
                }
                // Setting this text raises textBoxDossier_TextChanged, which enables the Dune path
                // combo.
                textBoxDossier.Text = folderBrowserDialog1.SelectedPath;
            }

            // Runs last so the Ok state reflects the final folder and Dune path, and can disable
            // Ok again after the prefill enabled it.
            Validate_button_Ok();
        }

        private void FrmConfigAjoutDossier_Load(object sender, EventArgs e)
        {
            this.Text = Dico.Trad("Add Folder");
            Application.DoEvents();
            labelType.Text = Dico.Trad("Type");
            labelDossier.Text = Dico.Trad("Folder");
            labelCheminDune.Text = Dico.Trad("Dune Path");
            button_Cherche.Text = Dico.Trad("Browse") + "...";
            button_Cancel.Text = Dico.Trad("Cancel");
            button_Ok.Text = Dico.Trad("Validate");
            this.Cursor = Cursors.Default;

            // In add mode the path starts as a template, whose braces keep Ok disabled until the
            // user replaces them.
            if (Edition == false)
                comboBoxCheminDune.Text = "storage_Label://{ label }/{ path }";

            imageListComboBox.Images.Add("Icon_Films", Icon_Films);
            imageListComboBox.Images.Add("Icon_Series", Icon_Series);
            // Image strings "0" and "1" point at the two icons just added; the third item, Others,
            // keeps its designer setting.
            comboBoxImageTypeVideo.Items[0].Image = "0";
            comboBoxImageTypeVideo.Items[1].Image = "1";
            comboBoxImageTypeVideo.Items[0].Text = Dico.Trad("Films");
            comboBoxImageTypeVideo.Items[1].Text = Dico.Trad("Series");
            Application.DoEvents();
        }

        private void comboBoxCheminDune_TextChanged(object sender, EventArgs e)
        {
            Validate_button_Ok();
        }

        /// <summary>
        /// In add mode Ok is enabled only when a folder was browsed, the text box folder exists,
        /// the Dune path contains the folder's root-relative path in slash form, no [ ] { } remain,
        /// and the path is not empty. For example, D:\Videos\Films requires "Videos/Films"
        /// somewhere in the Dune path.
        /// </summary>
        private void Validate_button_Ok()
        {
            if (Edition == false)
            {
                if (folderBrowserDialog1.SelectedPath != "")
                {
                    string root = Path.GetPathRoot(folderBrowserDialog1.SelectedPath);
                    string bidon = Path.GetFullPath(folderBrowserDialog1.SelectedPath).Substring(root.Length);

                    // Si le chemin Windows n'existe pas, ou la fin du chemin Dune n'existe pas,
                    // ou qu'il reste des [ ] ou { }, ou que le chemin Dune est vide
                    if (Directory.Exists(textBoxDossier.Text) == false | comboBoxCheminDune.Text.IndexOf(bidon.Replace(@"\", @"/")) == -1
                        | (comboBoxCheminDune.Text.IndexOf("[") > -1 | comboBoxCheminDune.Text.IndexOf("]") > -1 | comboBoxCheminDune.Text.IndexOf("{") > -1 | comboBoxCheminDune.Text.IndexOf("}") > -1)
                        | comboBoxCheminDune.Text == "")
                        button_Ok.Enabled = false;
                    else
                        button_Ok.Enabled = true;

                }
                else
                    button_Ok.Enabled = false;
            }
            else
            {
                // Edit mode has no folder tied to the dialog, so only leftover template brackets
                // or braces, or empty text, disable Ok.
                if (comboBoxCheminDune.Text.IndexOf("[") > -1 | comboBoxCheminDune.Text.IndexOf("]") > -1 | comboBoxCheminDune.Text.IndexOf("{") > -1 | comboBoxCheminDune.Text.IndexOf("}") > -1)
                    button_Ok.Enabled = false;
                else
                    button_Ok.Enabled = true;

                if (comboBoxCheminDune.Text == "")
                    button_Ok.Enabled = false;
            }
        }

        /// <summary>
        /// Empty folder text disables the Dune path combo; any other text enables it.
        /// </summary>
        private void textBoxDossier_TextChanged(object sender, EventArgs e)
        {
            if (textBoxDossier.Text == "")
                comboBoxCheminDune.Enabled = false;
            else
                comboBoxCheminDune.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Dune path combo and Ok start disabled, and the five templates here match the ones
        /// button_Cherche_Click restores before each substitution.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ImageComboBox.ImageComboBoxItem imageComboBoxItemFilms = new ImageComboBox.ImageComboBoxItem();
            ImageComboBox.ImageComboBoxItem imageComboBoxItemSeries = new ImageComboBox.ImageComboBoxItem();
            ImageComboBox.ImageComboBoxItem imageComboBoxItemOthers = new ImageComboBox.ImageComboBoxItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigAjoutDossier));
            this.textBoxDossier = new System.Windows.Forms.TextBox();
            this.labelDossier = new System.Windows.Forms.Label();
            this.labelCheminDune = new System.Windows.Forms.Label();
            this.comboBoxCheminDune = new System.Windows.Forms.ComboBox();
            this.button_Cherche = new System.Windows.Forms.Button();
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.labelType = new System.Windows.Forms.Label();
            this.imageListComboBox = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxImageTypeVideo = new ImageComboBox.ImageComboBox();
            this.SuspendLayout();
            // 
            // textBoxDossier
            // 
            this.textBoxDossier.Location = new System.Drawing.Point(162, 31);
            this.textBoxDossier.Name = "textBoxDossier";
            this.textBoxDossier.Size = new System.Drawing.Size(266, 20);
            this.textBoxDossier.TabIndex = 1;
            this.textBoxDossier.TextChanged += new System.EventHandler(this.textBoxDossier_TextChanged);
            // 
            // labelDossier
            // 
            this.labelDossier.AutoSize = true;
            this.labelDossier.Location = new System.Drawing.Point(159, 15);
            this.labelDossier.Name = "labelDossier";
            this.labelDossier.Size = new System.Drawing.Size(45, 13);
            this.labelDossier.TabIndex = 2;
            this.labelDossier.Text = "Dossier:";
            // 
            // labelCheminDune
            // 
            this.labelCheminDune.AutoSize = true;
            this.labelCheminDune.Location = new System.Drawing.Point(159, 62);
            this.labelCheminDune.Name = "labelCheminDune";
            this.labelCheminDune.Size = new System.Drawing.Size(74, 13);
            this.labelCheminDune.TabIndex = 4;
            this.labelCheminDune.Text = "Chemin Dune:";
            // 
            // comboBoxCheminDune
            // 
            this.comboBoxCheminDune.AutoCompleteCustomSource.AddRange(new string[] {
            "storage_Label://{ label }/{ path }",
            "storage_name://{ name }/{ path }"});
            this.comboBoxCheminDune.Enabled = false;
            this.comboBoxCheminDune.FormattingEnabled = true;
            this.comboBoxCheminDune.Items.AddRange(new object[] {
            "storage_label://{ label }/{ path }",
            "storage_name://{ name }/{ path }",
            "storage_uuid://{ uuid }/{ path }",
            "smb://[user[:password]@]{ host/share }/{ path }",
            "nfs://{host[:/export-path]}:/{ path }"});
            this.comboBoxCheminDune.Location = new System.Drawing.Point(162, 78);
            this.comboBoxCheminDune.Name = "comboBoxCheminDune";
            this.comboBoxCheminDune.Size = new System.Drawing.Size(266, 21);
            this.comboBoxCheminDune.TabIndex = 5;
            this.comboBoxCheminDune.TextChanged += new System.EventHandler(this.comboBoxCheminDune_TextChanged);
            // 
            // button_Cherche
            // 
            this.button_Cherche.Location = new System.Drawing.Point(434, 31);
            this.button_Cherche.Name = "button_Cherche";
            this.button_Cherche.Size = new System.Drawing.Size(127, 28);
            this.button_Cherche.TabIndex = 6;
            this.button_Cherche.Text = "Cherche...";
            this.button_Cherche.UseVisualStyleBackColor = true;
            this.button_Cherche.Click += new System.EventHandler(this.button_Cherche_Click);
            // 
            // button_Ok
            // 
            this.button_Ok.Enabled = false;
            this.button_Ok.Location = new System.Drawing.Point(427, 117);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(134, 32);
            this.button_Ok.TabIndex = 8;
            this.button_Ok.Text = "Ok";
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_Ok_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(339, 117);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(82, 32);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(12, 15);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(53, 13);
            this.labelType.TabIndex = 9;
            this.labelType.Text = "labelType";
            // 
            // imageListComboBox
            // 
            this.imageListComboBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListComboBox.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListComboBox.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // comboBoxImageTypeVideo
            // 
            this.comboBoxImageTypeVideo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBoxImageTypeVideo.ImageList = this.imageListComboBox;
            this.comboBoxImageTypeVideo.Indent = 0;
            this.comboBoxImageTypeVideo.ItemHeight = 15;
            imageComboBoxItemFilms.Font = null;
            imageComboBoxItemFilms.Image = "(none)";
            imageComboBoxItemFilms.ImageIndex = -1;
            imageComboBoxItemFilms.IndentLevel = 0;
            imageComboBoxItemFilms.Item = null;
            imageComboBoxItemFilms.Text = "Films";
            imageComboBoxItemSeries.Font = null;
            imageComboBoxItemSeries.Image = "(none)";
            imageComboBoxItemSeries.ImageIndex = -1;
            imageComboBoxItemSeries.IndentLevel = 0;
            imageComboBoxItemSeries.Item = null;
            imageComboBoxItemSeries.Text = "Series";
            imageComboBoxItemOthers.Font = null;
            imageComboBoxItemOthers.Image = "(none)";
            imageComboBoxItemOthers.ImageIndex = -1;
            imageComboBoxItemOthers.IndentLevel = 0;
            imageComboBoxItemOthers.Item = null;
            imageComboBoxItemOthers.Text = "Others";
            this.comboBoxImageTypeVideo.Items.AddRange(new ImageComboBox.ImageComboBoxItem[] {
            imageComboBoxItemFilms,
            imageComboBoxItemSeries,
            imageComboBoxItemOthers});
            this.comboBoxImageTypeVideo.Location = new System.Drawing.Point(12, 30);
            this.comboBoxImageTypeVideo.Name = "comboBoxImageTypeVideo";
            this.comboBoxImageTypeVideo.Size = new System.Drawing.Size(121, 21);
            this.comboBoxImageTypeVideo.TabIndex = 10;
            this.comboBoxImageTypeVideo.Text = "imageComboBox1";
            // 
            // FrmConfigAjoutDossier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 162);
            this.Controls.Add(this.comboBoxImageTypeVideo);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Cherche);
            this.Controls.Add(this.comboBoxCheminDune);
            this.Controls.Add(this.labelCheminDune);
            this.Controls.Add(this.labelDossier);
            this.Controls.Add(this.textBoxDossier);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigAjoutDossier";
            this.Text = "Ajout Dossier";
            this.Load += new System.EventHandler(this.FrmConfigAjoutDossier_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
