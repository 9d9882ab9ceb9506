// Stand-in for the WinFormsUI.MessageBox library (not served by any registry): a plain modal
// box that returns the name of the pressed button ("Yes", "No", "OK"), as the forms compare it.
using System.Drawing;
using System.Windows.Forms;

namespace WinFormsUI.MessageBox
{
	/// <summary>
	/// Shows a fixed-size modal form with the text and either Yes and No buttons or one OK button,
	/// and returns the pressed button's DialogResult name as a string.
	/// </summary>
	public enum MessageBoxButtons { OK, YesNo }

	public enum MessageBoxIcon { Question, Hand, Stop, Warning, Information, Error }

	public class MessageBox
	{
		public string Show(string text)
		{
			return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public string Show(string text, string caption, MessageBoxButtons buttons)
		{
			return Show(text, caption, buttons, MessageBoxIcon.Information);
		}

		public string Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			using (Form box = new Form())
			{
				box.Text = caption;
				box.FormBorderStyle = FormBorderStyle.FixedDialog;
				box.StartPosition = FormStartPosition.CenterScreen;
				box.MinimizeBox = box.MaximizeBox = box.ShowInTaskbar = false;
				box.ClientSize = new Size(380, 130);
				box.Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(356, 70) });
				string[] names = buttons == MessageBoxButtons.YesNo ? new[] { "Yes", "No" } : new[] { "OK" };
				for (int i = 0; i < names.Length; i++)
				{
					Button button = new Button { Name = names[i], Text = names[i], Location = new Point(box.ClientSize.Width - (names.Length - i) * 90, 92) };
					button.DialogResult = names[i] == "No" ? DialogResult.No : names[i] == "Yes" ? DialogResult.Yes : DialogResult.OK;
					box.Controls.Add(button);
				}
				box.AcceptButton = (Button)box.Controls[names[0]];
				box.CancelButton = (Button)box.Controls[names[names.Length - 1]];
				return box.ShowDialog().ToString();
			}
		}
	}
}
