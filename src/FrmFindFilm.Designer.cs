namespace MyDuneVideo
{
    partial class FrmFindFilm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.listViewPoster = new System.Windows.Forms.ListView();
            this.imageListPoster = new System.Windows.Forms.ImageList(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.buttonFind = new System.Windows.Forms.Button();
            this.textBoxNameToFind = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // listViewPoster
            // 
            this.listViewPoster.LargeImageList = this.imageListPoster;
            this.listViewPoster.Location = new System.Drawing.Point(12, 47);
            this.listViewPoster.MultiSelect = false;
            this.listViewPoster.Name = "listViewPoster";
            this.listViewPoster.ShowItemToolTips = true;
            this.listViewPoster.Size = new System.Drawing.Size(661, 420);
            this.listViewPoster.TabIndex = 2;
            this.listViewPoster.UseCompatibleStateImageBehavior = false;
            this.listViewPoster.SelectedIndexChanged += new System.EventHandler(this.listViewPoster_SelectedIndexChanged);
            // 
            // imageListPoster
            // 
            this.imageListPoster.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListPoster.ImageSize = new System.Drawing.Size(92, 138);
            this.imageListPoster.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(679, 444);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(127, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Location = new System.Drawing.Point(679, 388);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(127, 50);
            this.buttonSelect.TabIndex = 8;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Visible = false;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(476, 10);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(133, 23);
            this.buttonFind.TabIndex = 7;
            this.buttonFind.Text = "Find...";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // textBoxNameToFind
            // 
            this.textBoxNameToFind.Location = new System.Drawing.Point(12, 12);
            this.textBoxNameToFind.Name = "textBoxNameToFind";
            this.textBoxNameToFind.Size = new System.Drawing.Size(458, 20);
            this.textBoxNameToFind.TabIndex = 6;
            // 
            // FrmFindFilm
            // 
            this.AcceptButton = this.buttonFind;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 479);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSelect);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.textBoxNameToFind);
            this.Controls.Add(this.listViewPoster);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFindFilm";
            this.ShowInTaskbar = false;
            this.Text = "FrmFindFilm";
            this.Load += new System.EventHandler(this.FrmFindFilm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewPoster;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.TextBox textBoxNameToFind;
        private System.Windows.Forms.ImageList imageListPoster;
    }
}
