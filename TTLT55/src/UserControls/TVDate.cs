using System;
using System.Globalization;
using System.Windows.Forms;

namespace TTLT55.UserControls
{
	/// <summary>
	/// Date entry box in dd/MM/yyyy. Value is the entered date's text, or null while no whole date is entered.
	/// </summary>
	public class TVDate : MaskedTextBox
	{
		private const string DateFormat = "dd/MM/yyyy";

		public TVDate()
		{
			Mask = "00/00/0000";
			Width = 100;
		}

		public object Value
		{
			get
			{
				DateTime date;
				return DateTime.TryParseExact(Text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? Text : null;
			}
			set { Text = value == null ? "" : value.ToString(); }
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				DateTime date;
				string text = "" + value;
				if (text.Length >= 10 && DateTime.TryParseExact(text.Substring(0, 10), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
					text = text.Substring(0, 10);
				else if (DateTime.TryParse(text, out date))
					text = date.ToString(DateFormat, CultureInfo.InvariantCulture);
				base.Text = text;
			}
		}
	}
}
