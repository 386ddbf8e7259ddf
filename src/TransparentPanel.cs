/*
 * A Panel that paints no background of its own: CreateParams adds an extended window style bit,
 * and OnPaint only fills the client area with a fully transparent colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MyDuneVideo
{
	/// <summary>
	/// Description résumée de TransparentPanel.
	/// </summary>
	public class TransparentPanel : Panel
	{
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20;
				return cp;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0, 0, 0, 0)), this.ClientRectangle);
		}
	}
}
