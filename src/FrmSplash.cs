using System;
using System.Windows.Forms;

namespace MyDuneVideo
{
    /// <summary>
    /// Shown by the FrmMain constructor while VLC and the catalogues load; FrmMain_Shown hides,
    /// closes and disposes it.
    /// </summary>
    public partial class FrmSplash : Form
    {
        public FrmSplash()
        {
            InitializeComponent();
            // Same version text as the FrmMain title. No Dico here: the language is not loaded yet.
            labelVersion.Text = "Beta V" + Application.ProductVersion;
        }
    }
}
