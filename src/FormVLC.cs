using System;
using System.Windows.Forms;

namespace MyDuneVideo
{
    /// <summary>
    /// Tells that VLC is missing, so there is no preview player. Shown by FrmMain while the option
    /// ShowInfoVLC is "True"; the check box sets it to "False".
    /// </summary>
    public partial class FormVLC : Form
    {
        public FormVLC()
        {
            InitializeComponent();
        }

        private void FormVLC_Load(object sender, EventArgs e)
        {
            this.Text = "VLC";
            labelInfo.Text = Dico.Trad("VLC media player is not installed: videos and trailers can not be previewed.") + "\r\n\r\n" + Dico.Trad("Install VLC, then restart MyDuneVideo.");
            checkBoxNoShow.Text = Dico.Trad("Do not show this message again");
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (checkBoxNoShow.Checked)
            {
                Init.OthersOptions.SetAttributeValue("ShowInfoVLC", "False");
                Init.OthersOptions.UpdateNode();
            }
            this.Close();
        }
    }
}
