/*
 * Starts the Windows Forms application with visual styles and GDI text rendering, and runs FrmMain
 * as the main form.
 */
using System;
using System.Windows.Forms;

namespace MyDuneVideo
{
    /// <summary>
    /// A handler sets Cancel to true through the ref parameter to ask the running operation to
    /// stop.
    /// </summary>
    public delegate void ProgressChangeDelegate(double Persentage, ref bool Cancel);
    public delegate void Completedelegate();

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMain());
        }
    }
}
