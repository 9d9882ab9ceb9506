/*
 * Drives the document management window for one document type by calling its private handlers, as
 * clicks would, against documents the tests save themselves. InDocumentFolder points the current
 * year's document folder elsewhere and logs in through the login window, so the main window finds
 * a remembered user. It then opens the management form as an MDI child and hands the main form,
 * that form and its grid to the test, and afterwards disposes the children, hides the main window
 * and restores the folder. Tests refresh the grid, find rows by DocumentID through Row, answer the
 * delete and print boxes with Dialogs.Answer, and delete their files in finally blocks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Document.Business;
using Xunit;

namespace TTLT55.Tests
{
	/// <summary>The document management window of type 1.17 (as the data-entry window's document button opens it), driven through its own handlers; only the tests' own documents are looked at.</summary>
	[Collection("Program")]
	public class DocumentManagementTests
	{
		/// <summary>
		/// Every test opens the window for this type, and the title field is keyed as "TTLT55-"
		/// plus the type.
		/// </summary>
		const string Type = "1.17";

		/// <summary>
		/// xUnit supplies the shared ProgramFixture of the "Program" collection; nothing here reads
		/// it.
		/// </summary>
		public DocumentManagementTests(ProgramFixture program) { }

		/// <summary>
		/// Makes a new document of the type, sets its first TEN_TAI_LIEU field and asserts Save
		/// returns true, with the type as the failure message. The returned DocumentID is the saved
		/// file's path, which the tests check and delete.
		/// </summary>
		static Document.Business.Document Saved(string type, string title)
		{
			Document.Business.Document document = new Document.Business.Document(type);
			document.BiblioDatas.Fields.GetField("TEN_TAI_LIEU", "TTLT55-" + type, 1).Value = title;
			Assert.True(document.Save(), type);
			return document;
		}

		/// <summary>Runs the test on the year's document folder ".\Documents" (a relative folder needs ".\" under Mono), then puts the configured one back.</summary>
		static void InDocumentFolder(Action<frmMain, frmDocumentManagement, DataGridView> test)
		{
			// The configured folder is read before it is overwritten so that the finally block can
			// save it back for the same year.
			int year = new Configuration().CurrentYear;
			string folder = new DocumentPath(year).Path;
			new DocumentPath { YearPath = year, Path = @".\Documents" }.Save();
			// The main window logs in as the user the login window remembered.
			frmLogin login = new frmLogin { SubKey = "SOFTWARE\\TTLT55.TESTS" };
			Dialogs.Get<TextBox>(login, "TTLT5502_txtUserName").Text = "admin";
			Dialogs.Get<TextBox>(login, "TTLT5502_txtPassword").Text = "admin123";
			Dialogs.Get<CheckBox>(login, "chkRemberPassword").Checked = true;
			Dialogs.Click(login, "EF01_btnLogin_Click");
			frmMain main = new frmMain { SubKey = login.SubKey };
			main.Show();
			try
			{
				// With main as the MDI parent, the data-entry and preview windows that the
				// handlers open can be found among main.MdiChildren.
				frmDocumentManagement form = new frmDocumentManagement(Type) { MdiParent = main };
				form.Show();
				test(main, form, Dialogs.Get<DataGridView>(form, "TTLT5505_grdDocuments"));
			}
			finally
			{
				// This disposes the management form and any data-entry or preview window that a
				// failing test left open.
				foreach (Form child in main.MdiChildren) child.Dispose();
				// Hidden, not closed: a closed main window's clock goes on ticking into its disposed status bar.
				main.Hide();
				new DocumentPath { YearPath = year, Path = folder }.Save();
			}
		}

		/// <summary>
		/// Matches on the DocumentID cell and returns null when no row holds it, which the delete
		/// test uses to show that a row is gone.
		/// </summary>
		static DataGridViewRow Row(DataGridView grid, Document.Business.Document document)
		{
			return grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => document.DocumentID.Equals(r.Cells["DocumentID"].Value));
		}

		/// <summary>
		/// Selects the row by making its title cell current; this throws if the document is not
		/// listed, because Row then returns null.
		/// </summary>
		static void Select(DataGridView grid, Document.Business.Document document)
		{
			grid.CurrentCell = Row(grid, document).Cells["TEN_TAI_LIEU"];
		}

		/// <summary>
		/// The window's expected title: the type's code and name joined by a space.
		/// </summary>
		static string DocumentType()
		{
			Document.Business.DocumentType type = new Document.Business.DocumentType().GetDocumentType(Type);
			return type.Code + " " + type.Name;
		}

		[Fact]
		public void ListsTwoSavedDocumentsWithTitlesAndDatesButNotAnInvalidFileAndDeletesTheTickedOneOnlyAfterYes()
		{
			InDocumentFolder((main, form, grid) =>
			{
				Document.Business.Document first = Saved(Type, "Phiếu chuyển hồ sơ thứ nhất");
				Document.Business.Document second = Saved(Type, "Phiếu chuyển hồ sơ thứ hai");
				Document.Business.Document other = Saved("1.16", "Giấy nghỉ phép");
				// A type 1.16 document copied under another name into the folder of the 1.17
				// documents; the refreshed grid must not list it.
				string invalid = Path.Combine(Path.GetDirectoryName(first.DocumentID), "Giay-nghi-phep.xml");
				File.Copy(other.DocumentID, invalid);
				try
				{
					Dialogs.Click(form, "TTLT5505_cmdRefesh_Click");
					Assert.Equal(DocumentType(), form.Text);
					// The grid shows the creation date as a two-digit day, a three-letter English
					// month and a four-digit year.
					string today = DateTime.Now.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
					foreach (Document.Business.Document document in new[] { first, second })
					{
						DataGridViewRow row = Row(grid, document);
						Assert.NotNull(row);
						Assert.Equal(document.BiblioDatas.Fields.GetField("TEN_TAI_LIEU", "TTLT55-" + Type, 1).Value, row.Cells["TEN_TAI_LIEU"].Value);
						Assert.Equal(today, row.Cells["NGAY_TAO"].Value);
						Assert.Equal(Path.GetFileName(document.DocumentID), row.Cells["TEP"].Value);
					}
					Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => ("" + r.Cells["DocumentID"].Value).EndsWith("Giay-nghi-phep.xml"));

					// The first delete is answered No: exactly one box, showing the question text,
					// appears, and both the file and the row stay.
					string question = form.ReadResourceElement("QUES_MSG_01");
					Row(grid, first).Cells["Select"].Value = true;
					Assert.Equal(new[] { question }, Dialogs.Answer("No", () => Dialogs.Click(form, "TTLT5505_cmdDel_Click")));
					Assert.True(File.Exists(first.DocumentID));
					Assert.NotNull(Row(grid, first));

					// The row is looked up again and ticked again. Answering Yes removes that file
					// and row while the second document's file and row stay, so only ticked rows
					// are deleted.
					Row(grid, first).Cells["Select"].Value = true;
					Assert.Equal(new[] { question }, Dialogs.Answer("Yes", () => Dialogs.Click(form, "TTLT5505_cmdDel_Click")));
					Assert.False(File.Exists(first.DocumentID));
					Assert.Null(Row(grid, first));
					Assert.True(File.Exists(second.DocumentID));
					Assert.NotNull(Row(grid, second));
				}
				finally
				{
					// File.Delete does not fail on a missing file, so first, already deleted by
					// the test, needs no check.
					foreach (string file in new[] { first.DocumentID, second.DocumentID, other.DocumentID, invalid }) File.Delete(file);
				}
			});
		}

		[Fact]
		public void OpenAndDoubleClickShowTheDocumentInTheDataEntryWindowAndRefreshShowsASavedChange()
		{
			InDocumentFolder((main, form, grid) =>
			{
				Document.Business.Document document = Saved(Type, "Phiếu chuyển công văn");
				try
				{
					Dialogs.Click(form, "TTLT5505_cmdRefesh_Click");
					// Open and double-click must each open exactly one data-entry window, so each
					// one is disposed before the next handler runs.
					foreach (string handler in new[] { "TTLT5505_cmdOpen_Click", "TTLT5505_grdDocuments_DoubleClick" })
					{
						Select(grid, document);
						Dialogs.Click(form, handler);
						frmDataEntry entry = main.MdiChildren.OfType<frmDataEntry>().Single();
						// Find searches nested controls for the title box.
						Assert.Equal("Phiếu chuyển công văn", entry.Controls.Find("TEN_TAI_LIEU", true).OfType<TextBox>().Single().Text);
						entry.Dispose();
					}

					// The document is reopened from the path in its row, renamed and saved outside
					// the window; a refresh must then show the new title.
					Document.Business.Document opened = new Document.Business.Document(Type, "" + Row(grid, document).Cells["DocumentID"].Value);
					opened.BiblioDatas.Fields.GetField("TEN_TAI_LIEU", "TTLT55-" + Type, 1).Value = "Phiếu chuyển công văn (đã sửa)";
					Assert.True(opened.Save());
					Dialogs.Click(form, "TTLT5505_cmdRefesh_Click");
					Assert.Equal("Phiếu chuyển công văn (đã sửa)", Row(grid, document).Cells["TEN_TAI_LIEU"].Value);
				}
				finally
				{
					File.Delete(document.DocumentID);
				}
			});
		}

		[Fact]
		public void PrintPreviewsTheSelectedDocumentAndWithNoRowSelectedOrNoTemplateOpensNoneWithoutFailing()
		{
			InDocumentFolder((main, form, grid) =>
			{
				Document.Business.Document document = Saved(Type, "Phiếu chuyển bản in");
				string template = new DataLocation.Location().Path("DocumentTemplate") + "/Document-" + Type + ".doc";
				try
				{
					Dialogs.Click(form, "TTLT5505_cmdRefesh_Click");
					// With no row selected, the handler is called without Dialogs.Answer, so any
					// message box here would block the test; no preview may open.
					grid.ClearSelection();
					Dialogs.Click(form, "TTLT5505_cmdPrint_Click");
					Assert.Empty(main.MdiChildren.OfType<frmPreviewDocument>());
					Select(grid, document);
					// With the template file moved away, printing shows exactly one box, and a
					// preview window still opens, because the next lines dispose it.
					File.Move(template, template + ".away");
					Assert.Single(Dialogs.Answer("OK", () => Dialogs.Click(form, "TTLT5505_cmdPrint_Click")));
					File.Move(template + ".away", template);
					main.MdiChildren.OfType<frmPreviewDocument>().Single().Dispose();
					// With the template back, printing shows no box and leaves one preview open.
					Assert.Empty(Dialogs.Answer("OK", () => Dialogs.Click(form, "TTLT5505_cmdPrint_Click")));
					Assert.Single(main.MdiChildren.OfType<frmPreviewDocument>());
				}
				finally
				{
					// Puts the template back when an assertion failed between the two moves.
					if (File.Exists(template + ".away")) File.Move(template + ".away", template);
					File.Delete(document.DocumentID);
				}
			});
		}
	}
}
