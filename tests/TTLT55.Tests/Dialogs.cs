using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TTLT55.Tests
{
	/// <summary>Runs a form's handler as a user's click would, answering the modal boxes it shows.</summary>
	static class Dialogs
	{
		/// <summary>Runs the action, presses the named button (or OK where it has none) on each message box it shows and returns their texts.</summary>
		public static List<string> Answer(string button, Action action)
		{
			return Answer(button, action, null);
		}

		/// <summary>As Answer, and hands each other modal window it shows (a dialog without such buttons) to answer.</summary>
		public static List<string> Answer(string button, Action action, Action<Form> answer)
		{
			List<string> texts = new List<string>();
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
				{
					Control pressed = box.Controls[button] ?? box.Controls["OK"] ?? box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
					if (box.Modal && pressed is Button)
					{
						texts.Add(string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text)));
						((Button)pressed).PerformClick();
					}
					else if (box.Modal && box.Visible && answer != null)
						answer(box);
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		/// <summary>Calls a form's private event handler, as the control's event would.</summary>
		public static void Click(object form, string handler)
		{
			Call(form, handler, form, EventArgs.Empty);
		}

		/// <summary>Calls a form's private method.</summary>
		public static object Call(object form, string method, params object[] arguments)
		{
			return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, arguments);
		}

		/// <summary>The form's designer-made control of that name.</summary>
		public static T Get<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
		}
	}
}
