/*
 * A fixed, centred dialog with no control box and no taskbar entry, holding a status label above a
 * progress bar. Callers open it through Show with a caption and a status text, then move the bar
 * through ProgressBarValue.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TTLT55
{
	/// <summary>
	/// Progress window shown while a data-entry screen is built.
	/// </summary>
	public class frmProgressBar : Form
	{
		private readonly Label lblStatus = new Label();
		private readonly ProgressBar prbProgress = new ProgressBar();

		public frmProgressBar()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ControlBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(360, 70);
			lblStatus.SetBounds(12, 10, 336, 20);
			prbProgress.SetBounds(12, 36, 336, 20);
			Controls.Add(lblStatus);
			Controls.Add(prbProgress);
		}

		public int ProgressBarValue
		{
			set
			{
				// ProgressBar throws for a value outside Minimum..Maximum (0 to 100 by default);
				// Refresh repaints at once instead of waiting for the message loop.
				prbProgress.Value = value;
				Refresh();
			}
		}

		public void Show(string caption, string status)
		{
			Text = caption;
			lblStatus.Text = status;
			Show();
			Refresh();
		}
	}
}
