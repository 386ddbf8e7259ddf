/*
 * A small dialog where the user types a custom genre name. Its validate button is enabled only
 * while the name is longer than one character and is not already a known TMDb genre. Validating
 * stores the genre through BaseDeDonnees and exposes the stored record in NewGenre for the caller.
 * Its labels are translated through Dico when the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

using TMDbLib.Objects.General;

namespace MyDuneVideo
{
	/// <summary>
	/// Description résumée de FrmNewGenres.
	/// </summary>
	public class FrmNewGenres : System.Windows.Forms.Form
	{
		/// <summary>
		/// Stays null unless the validate button was clicked, so a caller reading it after the
		/// dialog closes must test for null first.
		/// </summary>
		public Genre NewGenre;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public FrmNewGenres()
		{
			//
			// Windows Form Designer support
			//
			InitializeComponent();
		}
		#region Méthodes supplémentaires
		void FrmNewGenres_Load(object sender, System.EventArgs e)
		{
			Traduction();
		}
		
		private bool IsNewGenre()
		{
			// A result of -1 is the only one treated as a new genre; any other id means the name
			// is already a known genre, and the button stays disabled.
			int IdGenreExiste = TMDb.GenreStringToId(textBoxNewGenre.Text);
			if (IdGenreExiste == -1)
			{
				BaseDeDonnees.Find_GenrePerso(textBoxNewGenre.Text);
				return true;
			}
			else
			{
				return false;
			}
		}
		
		private void Traduction()
		{
			this.Text = Dico.Trad("Add new genre");
			labelNewGenre.Text = Dico.Trad("New genre");
			buttonCancel.Text = Dico.Trad("Cancel");
			buttonOk.Text = Dico.Trad("Validate");
		}
		void TextBoxNewGenreTextChanged(object sender, EventArgs e)
		{
			// This runs on every keystroke: a name of zero or one character never enables the
			// button, so "A" is refused while "Ab" is checked against the known genres.
			if (textBoxNewGenre.Text.Length > 1)
			{
				buttonOk.Enabled = IsNewGenre();
			}
			else
			{
				buttonOk.Enabled = false;
			}
		}
		/// <summary>
		/// The genre is read back after it is added, so NewGenre holds the stored record that
		/// callers read once the form closes.
		/// </summary>
		void ButtonOkClick(object sender, EventArgs e)
		{			
			BaseDeDonnees.Add_GenresPerso(textBoxNewGenre.Text);
			NewGenre = BaseDeDonnees.Find_GenrePerso(textBoxNewGenre.Text);
			// Close ends ShowDialog without disposing the form, so NewGenre stays reachable for the
			// caller; Hide would leave the main window disabled under Mono.
			this.Close();
		}
		void ButtonCancelClick(object sender, EventArgs e)
		{
			this.Close();
		}		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewGenres));
			this.textBoxNewGenre = new System.Windows.Forms.TextBox();
			this.labelNewGenre = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxNewGenre
			// 
			this.textBoxNewGenre.Location = new System.Drawing.Point(15, 35);
			this.textBoxNewGenre.Name = "textBoxNewGenre";
			this.textBoxNewGenre.Size = new System.Drawing.Size(234, 20);
			this.textBoxNewGenre.TabIndex = 0;
			this.textBoxNewGenre.TextChanged += new System.EventHandler(this.TextBoxNewGenreTextChanged);
			// 
			// labelNewGenre
			// 
			this.labelNewGenre.AutoSize = true;
			this.labelNewGenre.Location = new System.Drawing.Point(12, 9);
			this.labelNewGenre.Name = "labelNewGenre";
			this.labelNewGenre.Size = new System.Drawing.Size(59, 13);
			this.labelNewGenre.TabIndex = 1;
			this.labelNewGenre.Text = "New genre";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(15, 76);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(108, 35);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancelClick);
			// 
			// buttonOk
			// 
			this.buttonOk.Enabled = false;
			this.buttonOk.Location = new System.Drawing.Point(141, 76);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(108, 35);
			this.buttonOk.TabIndex = 3;
			this.buttonOk.Text = "Validate";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.ButtonOkClick);
			// 
			// FrmNewGenres
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(277, 129);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelNewGenre);
			this.Controls.Add(this.textBoxNewGenre);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmNewGenres";
			this.Text = "FrmNewGenres";
			this.Load += new System.EventHandler(this.FrmNewGenres_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.TextBox textBoxNewGenre;
		private System.Windows.Forms.Label labelNewGenre;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		#endregion
	}
}
