// Stand-in for the WinWordControl library (a control that hosts Microsoft Word, a host program these machines lack):
// it reads the document through the Word stand-in, shows its text read-only and prints that text.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace WinWordControl
{
    public class WinWordControl : Control
    {
        private readonly Word.ApplicationClass application = new Word.ApplicationClass();
        private readonly RichTextBox view = new RichTextBox();
        private Word.Document document;

        public WinWordControl()
        {
            view.ReadOnly = true;
            view.Multiline = true;
            view.WordWrap = true;
            view.BorderStyle = BorderStyle.None;
            view.ScrollBars = RichTextBoxScrollBars.Vertical;
            view.Font = new Font("Times New Roman", 12F);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        /// <summary>The Word application that opened the shown document.</summary>
        public Word.Application Application
        {
            get { return application; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            view.BackColor = BackColor;
        }

        /// <summary>Opens the document and shows its text: headers, body (table cells on one line, tab-separated), footers.</summary>
        public void LoadDocument(string t_filename)
        {
            CloseControl();
            object file = t_filename, missing = System.Reflection.Missing.Value;
            document = application.Documents.Add(ref file, ref missing, ref missing, ref missing);
            StringBuilder text = new StringBuilder();
            foreach (Word.Section section in document.Sections)
            {
                foreach (Word.WdHeaderFooterIndex i in new[] { Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary })
                    text.Append(section.Headers[i].Range.Text);
                text.Append(document.Content.Text);
                foreach (Word.WdHeaderFooterIndex i in new[] { Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage, Word.WdHeaderFooterIndex.wdHeaderFooterPrimary })
                    text.Append(section.Footers[i].Range.Text);
            }
            // A row ends with "\r\a" right after its last cell's "\r\a"; pairing from the right finds the row ends.
            string shown = Regex.Replace(text.ToString(), "\r\a\r\a", "\n", RegexOptions.RightToLeft).Replace("\r\a", "\t");
            view.Text = shown.Replace('\v', '\n').Replace('\r', '\n').Trim('\n').Replace("\n", Environment.NewLine);
        }

        /// <summary>Prints the shown text on the named printer, wrapped and paged to the margins.</summary>
        public void Print(string printerName, short copies)
        {
            using (PrintDocument print = new PrintDocument())
            {
                print.PrinterSettings.PrinterName = printerName;
                print.PrinterSettings.Copies = copies;
                string rest = null;
                print.BeginPrint += delegate { rest = view.Text; };
                print.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    int chars, lines;
                    e.Graphics.MeasureString(rest, view.Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                    e.Graphics.DrawString(rest.Substring(0, chars), view.Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                    rest = chars > 0 ? rest.Substring(chars) : string.Empty;
                    e.HasMorePages = rest.Length > 0;
                };
                print.Print();
            }
        }

        /// <summary>Closes the shown document and clears the view.</summary>
        public void CloseControl()
        {
            view.Clear();
            if (document == null) return;
            object missing = null;
            document.Close(ref missing, ref missing, ref missing);
            document = null;
        }
    }
}
