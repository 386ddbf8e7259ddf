using System;
using System.Windows.Forms;

namespace MyDuneVideo
{
    /// <summary>
    /// Progress window of AffInfo. AffInfo creates it on its own thread and writes the public
    /// controls from there; it polls CancelRequette. No close box: the loop uses the form until
    /// AffInfo.Close ends it.
    /// </summary>
    public partial class FrmInfo : Form
    {
        public bool CancelRequette { get; set; }

        public FrmInfo()
        {
            InitializeComponent();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            CancelRequette = true;
        }
    }
}
