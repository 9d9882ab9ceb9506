// Stand-in for the ExtendedRichText library (not served by any registry): a rich text editor
// control built on the RichTextBox that runs under Mono, with the members the project calls.
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ExtendedRichText
{
	public class ExtendedRichTextBox : RichTextBox
	{
		public enum RichTextAlign { Left = 1, Right = 2, Center = 3, Justify = 4 }

		/// <summary>Selects the whole text (Mono's SelectAll can leave the selection empty).</summary>
		public new void SelectAll()
		{
			Select(0, TextLength);
		}
	}

	public class AdvancedTextEditor : UserControl
	{
		public delegate void TextEditor_TextChangedHandler(object sender, EventArgs e);

		public event TextEditor_TextChangedHandler RichTextChanged;

		private readonly ExtendedRichTextBox textEditor = new ExtendedRichTextBox();

		public AdvancedTextEditor()
		{
			textEditor.Dock = DockStyle.Fill;
			textEditor.TextChanged += delegate(object sender, EventArgs e)
			{
				if (RichTextChanged != null)
					RichTextChanged(sender, e);
			};
			Controls.Add(textEditor);
		}

		public ExtendedRichTextBox TextEditor
		{
			get { return textEditor; }
		}

		/// <summary>
		/// The text as RTF in the editor's font. Written here because Mono's RichTextBox writes
		/// characters above 255 as \' escapes that no reader takes back; \u escapes are read fine.
		/// </summary>
		public string Rtf
		{
			get
			{
				Font font = textEditor.Font;
				StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 " + font.Name + @";}}\f0\fs" + (int)(font.SizeInPoints * 2) + " ");
				foreach (char c in textEditor.Text)
				{
					if (c == '\\' || c == '{' || c == '}') rtf.Append('\\').Append(c);
					else if (c == '\n') rtf.Append(@"\par ");
					else if (c > 127) rtf.Append(@"\u" + (short)c + "?");
					else rtf.Append(c);
				}
				return rtf.Append("}").ToString();
			}
			set { textEditor.Rtf = value; }
		}

		public override string Text
		{
			get { return textEditor.Text; }
			set { textEditor.Text = value; }
		}

		public int MaxLength
		{
			get { return textEditor.MaxLength; }
			set { textEditor.MaxLength = value; }
		}

		public RichTextBoxScrollBars ScrollBars
		{
			get { return textEditor.ScrollBars; }
			set { textEditor.ScrollBars = value; }
		}

		/// <summary>Sets the font family of the selection.</summary>
		public void ChangeFont(string fontName)
		{
			Font font = textEditor.SelectionFont ?? textEditor.Font;
			textEditor.SelectionFont = new Font(fontName, font.Size, font.Style);
		}

		/// <summary>Sets the font size of the selection.</summary>
		public void ChangeFontSize(float size)
		{
			Font font = textEditor.SelectionFont ?? textEditor.Font;
			textEditor.SelectionFont = new Font(font.FontFamily, size, font.Style);
		}

		/// <summary>Aligns the selected paragraphs; RichTextBox has no justify, so it is left-aligned.</summary>
		public void ChangeSelectionAlignment(ExtendedRichTextBox.RichTextAlign align)
		{
			textEditor.SelectionAlignment = align == ExtendedRichTextBox.RichTextAlign.Right ? HorizontalAlignment.Right
				: align == ExtendedRichTextBox.RichTextAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
		}
	}
}
