namespace MyDuneVideo
{
    partial class FrmInfo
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
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.labelInfoGeneral = new System.Windows.Forms.Label();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.progressBarInfo1 = new System.Windows.Forms.ProgressBar();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.progressBarInfo2 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxInfo.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.Size = new System.Drawing.Size(110, 165);
            this.pictureBoxInfo.TabIndex = 0;
            this.pictureBoxInfo.TabStop = false;
            // 
            // labelInfoGeneral
            // 
            this.labelInfoGeneral.AutoEllipsis = true;
            this.labelInfoGeneral.Location = new System.Drawing.Point(134, 12);
            this.labelInfoGeneral.Name = "labelInfoGeneral";
            this.labelInfoGeneral.Size = new System.Drawing.Size(374, 20);
            this.labelInfoGeneral.TabIndex = 1;
            // 
            // labelInfo1
            // 
            this.labelInfo1.AutoEllipsis = true;
            this.labelInfo1.Location = new System.Drawing.Point(134, 40);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(374, 20);
            this.labelInfo1.TabIndex = 2;
            // 
            // progressBarInfo1
            // 
            this.progressBarInfo1.Location = new System.Drawing.Point(134, 63);
            this.progressBarInfo1.Name = "progressBarInfo1";
            this.progressBarInfo1.Size = new System.Drawing.Size(374, 20);
            this.progressBarInfo1.TabIndex = 3;
            // 
            // labelInfo2
            // 
            this.labelInfo2.AutoEllipsis = true;
            this.labelInfo2.Location = new System.Drawing.Point(134, 95);
            this.labelInfo2.Name = "labelInfo2";
            this.labelInfo2.Size = new System.Drawing.Size(374, 20);
            this.labelInfo2.TabIndex = 4;
            // 
            // progressBarInfo2
            // 
            this.progressBarInfo2.Location = new System.Drawing.Point(134, 118);
            this.progressBarInfo2.Name = "progressBarInfo2";
            this.progressBarInfo2.Size = new System.Drawing.Size(374, 20);
            this.progressBarInfo2.TabIndex = 5;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(308, 150);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(200, 27);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FrmInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 189);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxInfo);
            this.Controls.Add(this.labelInfoGeneral);
            this.Controls.Add(this.labelInfo1);
            this.Controls.Add(this.progressBarInfo1);
            this.Controls.Add(this.labelInfo2);
            this.Controls.Add(this.progressBarInfo2);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.PictureBox pictureBoxInfo;
        public System.Windows.Forms.Label labelInfoGeneral;
        public System.Windows.Forms.Label labelInfo1;
        public System.Windows.Forms.ProgressBar progressBarInfo1;
        public System.Windows.Forms.Label labelInfo2;
        public System.Windows.Forms.ProgressBar progressBarInfo2;
        public System.Windows.Forms.Button buttonCancel;
    }
}
