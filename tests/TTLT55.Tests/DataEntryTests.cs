/*
 * These tests drive the data-entry form the way a user does: a document type is opened through the
 * main window's menu, fields are filled by group and name inside TTLT5506_MainPanel, and group
 * navigator buttons are pressed. Private handlers and fields are reached by name through Dialogs.
 * Each document is saved through the title dialog, and the saved file is then read back with
 * Document.Business.Document to check values by field, group and 1-based row. Id is read only
 * after Save, because the saved path is checked through it. All the tests share the Program
 * collection's fixture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TTLT55.UserControls;
using Xunit;

namespace TTLT55.Tests
{
	/// <summary>The data-entry screen: composing, checking, saving and reopening documents as a user does.</summary>
	[Collection("Program")]
	public class DataEntryTests
	{
		/// <summary>
		/// The fixture is requested but not kept, which ties this class to the Program collection,
		/// so its tests do not run in parallel with the rest of that collection.
		/// </summary>
		public DataEntryTests(ProgramFixture program) { }

		/// <summary>Opens a new document of the type from the main window's menu, as the user's click does.</summary>
		static frmDataEntry Open(frmMain main, string type)
		{
			// Reflection scans frmMain's private instance fields for the first menu item whose Tag
			// equals the type string; type.Equals skips null or non-string tags, and First throws
			// if no item matches.
			ToolStripMenuItem item = typeof(frmMain).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Select(f => f.GetValue(main)).OfType<ToolStripMenuItem>().First(m => type.Equals(m.Tag));
			Dialogs.Call(main, "TTLT5501_mniItem_Click", item, EventArgs.Empty);
			// Last takes the most recently added data-entry child, so several forms opened on one
			// main window each get their own.
			return main.MdiChildren.OfType<frmDataEntry>().Last();
		}

		/// <summary>The input control of a field (its label bears the same name and comes first).</summary>
		static T Field<T>(frmDataEntry form, string group, string name) where T : Control
		{
			// OfType filters first, so a missing group gives a NullReferenceException and a
			// missing field makes Last throw.
			return Dialogs.Get<Panel>(form, "TTLT5506_MainPanel").Controls[group].Controls.OfType<T>().Last(c => c.Name == name);
		}

		static void Press(frmDataEntry form, string button, string group)
		{
			// Navigator buttons are named button plus "-" plus group, for example btnNew-NGUOI_KY,
			// and that button is passed as the handler's sender.
			Dialogs.Call(form, "TTLT5506_btnGroup_Click", Dialogs.Get<Panel>(form, "TTLT5506_MainPanel").Controls[group].Controls[button + "-" + group], EventArgs.Empty);
		}

		static string Id(frmDataEntry form)
		{
			// After a successful save this is the path of the written file; the failing-save test
			// only checks that no file exists there.
			return Dialogs.Get<Document.Business.Document>(form, "oDocument").DocumentID;
		}

		/// <summary>Presses Ghi (or Ghi văn bản khác), gives the title asked for and returns the messages shown.</summary>
		static string[] Save(frmDataEntry form, string handler, string title)
		{
			// Message boxes are answered with OK and their texts collected; the callback fills
			// txtDocTitle in the title dialog and presses its save handler.
			return Dialogs.Answer("OK", () => Dialogs.Click(form, handler), box =>
			{
				Dialogs.Get<TextBox>(box, "txtDocTitle").Text = title;
				Dialogs.Click(box, "TTLT5504_cmdSave_Click");
			}).ToArray();
		}

		[Fact]
		public void ADocumentComposedOnTheScreenIsSavedWithItsRowsListChoiceAndDateAndReadsBack()
		{
			frmDataEntry form = Open(new frmMain(), "1.16");
			// A new 1.16 document starts with DIA_DANH filled from the configuration's DiaDanh.
			Assert.Equal(new Document.Business.Configuration().DiaDanh, Field<TextBox>(form, "PHAN_DAU_VAN_BAN", "DIA_DANH").Text);
			Field<TextBox>(form, "NOI_DUNG_VAN_BAN", "ONG_BA").Text = "Nguyễn Văn An";
			Field<TextBox>(form, "NOI_DUNG_VAN_BAN", "THOI_GIAN_NGHI").Text = "05 ngày";
			Field<TVDate>(form, "NOI_DUNG_VAN_BAN", "TU_NGAY").Text = "05/03/2026";
			Field<ComboBox>(form, "NGUOI_KY", "HINH_THUC_KY").SelectedItem = "KT.";
			// Choosing a signing form fills its txtViewMap companion box with the matching
			// QuyenHan name.
			Assert.Equal(new Document.Business.QuyenHan().GetQuyenHan("KT.").Name, Field<TextBox>(form, "NGUOI_KY", "txtViewMapHINH_THUC_KY").Text);
			Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text = "Lê Thị Bình";
			// btnNew adds a second signer record, so the next assignment fills record 2 while
			// record 1 keeps its name.
			Press(form, "btnNew", "NGUOI_KY");
			Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text = "Trần Văn Cường";
			// Ctrl+, and Ctrl+. move between the records from a navigator button or the group itself.
			Control signers = Dialogs.Get<Panel>(form, "TTLT5506_MainPanel").Controls["NGUOI_KY"];
			Dialogs.Call(form, "TTLT5506_btnGroup_KeyDown", signers.Controls["btnNew-NGUOI_KY"], new KeyEventArgs(Keys.Control | Keys.Oemcomma));
			Assert.Equal("Lê Thị Bình", Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text);
			Dialogs.Call(form, "TTLT5506_btnGroup_KeyDown", signers, new KeyEventArgs(Keys.Control | Keys.OemPeriod));
			Assert.Equal("Trần Văn Cường", Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text);

			// Exactly one message is expected, the success text.
			Assert.Equal(new[] { form.ReadResourceElement("SUCESS_MSG_01") }, Save(form, "TTLT5506_cmdSave_Click", "Giấy nghỉ phép của ông An"));
			string id = Id(form);
			// Only the folder part is compared: everything up to and including the last backslash.
			Assert.Equal(@".\Documents\2026\1.16\", id.Substring(0, id.LastIndexOf('\\') + 1));
			Assert.True(File.Exists(id));

			// Reading back uses a fresh Document built from the type and the saved path, so the
			// values come from the file and not from the form.
			schema.Fields fields = new Document.Business.Document("1.16", id).BiblioDatas.Fields;
			Assert.Equal("Giấy nghỉ phép của ông An", fields.GetField("TEN_TAI_LIEU").Value);
			Assert.Equal("05/03/2026", fields.GetField("TU_NGAY", "NOI_DUNG_VAN_BAN", 1).Value);
			Assert.Equal("KT.", fields.GetField("HINH_THUC_KY", "NGUOI_KY", 1).Value);
			Assert.Equal("Lê Thị Bình", fields.GetField("TEN_NGUOI_KY", "NGUOI_KY", 1).Value);
			Assert.Equal("Trần Văn Cường", fields.GetField("TEN_NGUOI_KY", "NGUOI_KY", 2).Value);
		}

		[Fact]
		public void ArticlesTypedInARepeatingRichTextGroupKeepTheirVietnameseLetters()
		{
			string[] articles = { "Điều 1. Giao Ủy ban nhân dân tỉnh tổ chức thực hiện.", "Điều 2. Nghị quyết có hiệu lực từ ngày ký." };
			frmDataEntry form = Open(new frmMain(), "1.1");
			Field<TextBox>(form, "PHAN_DAU_NGHI_QUYET", "TRICH_YEU_NOI_DUNG").Text = "Về việc giao dự toán ngân sách";
			Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text = "Lê Thị Bình";
			Field<ExtendedRichText.AdvancedTextEditor>(form, "QUYET_NGHI", "ND_QUYET_DINH").Text = articles[0];
			Press(form, "btnNew", "QUYET_NGHI");
			Field<ExtendedRichText.AdvancedTextEditor>(form, "QUYET_NGHI", "ND_QUYET_DINH").Text = articles[1];
			Assert.Equal(new[] { form.ReadResourceElement("SUCESS_MSG_01") }, Save(form, "TTLT5506_cmdSave_Click", "Nghị quyết"));

			schema.Fields fields = new Document.Business.Document("1.1", Id(form)).BiblioDatas.Fields;
			// Rows 1 and 2 hold articles[0] and articles[1] as RTF; a fresh editor turns the RTF
			// back into text so the Vietnamese letters can be compared.
			for (int row = 1; row <= 2; row++)
				Assert.Equal(articles[row - 1], new ExtendedRichText.AdvancedTextEditor { Rtf = fields.GetField("ND_QUYET_DINH", "QUYET_NGHI", row).Value }.Text);
		}

		[Fact]
		public void ChaptersKeepTheirNumbersThroughMovingBackToTheFirstAndSaving()
		{
			frmDataEntry form = Open(new frmMain(), "1.3.1");
			Field<TextBox>(form, "PHAN_DAU_QUY_CHE", "TRICH_YEU_NOI_DUNG").Text = "Quy chế làm việc";
			Field<TextBox>(form, "CHUONG", "TEN_CHUONG").Text = "Quy định chung";
			Press(form, "btnNew", "CHUONG");
			Field<TextBox>(form, "CHUONG", "TEN_CHUONG").Text = "Tổ chức thực hiện";
			Press(form, "btnFirst", "CHUONG");
			// Moving back to the first chapter shows I, and the second chapter is saved as II.
			Assert.Equal("I", Field<TextBox>(form, "CHUONG", "CHUONG_SO").Text);
			Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text = "Lê Thị Bình";
			Assert.Equal(new[] { form.ReadResourceElement("SUCESS_MSG_01") }, Save(form, "TTLT5506_cmdSave_Click", "Quy chế"));

			schema.Fields fields = new Document.Business.Document("1.3.1", Id(form)).BiblioDatas.Fields;
			Assert.Equal("I", fields.GetField("CHUONG_SO", "CHUONG", 1).Value);
			Assert.Equal("II", fields.GetField("CHUONG_SO", "CHUONG", 2).Value);
		}

		[Fact]
		public void SavingWithARequiredFieldLeftEmptyNamesThatFieldAndWritesNothing()
		{
			frmDataEntry form = Open(new frmMain(), "1.16");
			Field<TextBox>(form, "NOI_DUNG_VAN_BAN", "THOI_GIAN_NGHI").Text = "05 ngày";
			Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text = "Lê Thị Bình";
			// The expected error formats ERROR_MSG_01 with the resource label of ONG_BA, the
			// required field left empty.
			string message = string.Format(form.ReadResourceElement("ERROR_MSG_01"), form.ReadResourceElement("ONG_BA"));
			Assert.Equal(new[] { message }, Save(form, "TTLT5506_cmdSave_Click", "x"));
			// The empty field is marked by an orange background.
			Assert.Equal(Color.Orange, Field<TextBox>(form, "NOI_DUNG_VAN_BAN", "ONG_BA").BackColor);
			// Nothing is written, so the form's document path does not exist.
			Assert.False(File.Exists(Id(form)));
		}

		[Fact]
		public void EveryTypesMenuItemOpensItsScreenWhoseListCombosDescribeTheChoice()
		{
			frmMain main = new frmMain();
			foreach (string type in DocumentTests.Types)
			{
				frmDataEntry form = null;
				// Assert.Empty checks that opening each type shows no message box; every form
				// opens on the same main window.
				Assert.Empty(Dialogs.Answer("OK", () => form = Open(main, type)));
				Assert.Equal(FormWindowState.Maximized, form.WindowState);
				foreach (GroupBox group in Dialogs.Get<Panel>(form, "TTLT5506_MainPanel").Controls.OfType<GroupBox>())
					foreach (ComboBox combo in group.Controls.OfType<ComboBox>().Where(c => group.Controls["txtViewMap" + c.Name] != null && c.Items.Count > 1).ToList())
					{
						// The last item is chosen and its companion must become non-empty; the
						// assert message names the type and the combo.
						combo.SelectedIndex = combo.Items.Count - 1;
						Assert.True(group.Controls["txtViewMap" + combo.Name].Text != "", type + " " + combo.Name);
					}
			}
		}

		[Fact]
		public void AReopenedDocumentShowsItsPictureAndTextsAndSaveAsWritesASecondDocumentBesideIt()
		{
			// A 12 by 16 PNG in the temp folder is later checked by its size after reopening.
			string picture = Path.Combine(Path.GetTempPath(), "ttlt55-dataentry.png");
			using (Bitmap bitmap = new Bitmap(12, 16))
				bitmap.Save(picture, ImageFormat.Png);
			frmMain main = new frmMain();
			frmDataEntry form = Open(main, "1.14");
			Field<ExtendedRichText.AdvancedTextEditor>(form, "NOI_DUNG_VAN_BAN", "NOI_DUNG").Text = "Đã hoàn thành khóa học.";
			Field<TextBox>(form, "NGUOI_KY", "TEN_NGUOI_KY").Text = "Lê Thị Bình";
			// Mono's file dialog opens on the desktop folder and refuses to work where it is missing.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			// The picture is open in another program, which lets others read it.
			using (new FileStream(picture, FileMode.Open, FileAccess.Read, FileShare.Read))
				Dialogs.Answer("OK", () => Press(form, "btnOpenFile", "NOI_DUNG_VAN_BAN"), box =>
				{
					// The file dialog's empty combo takes the path, and its Open button loads the
					// picture.
					box.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = picture;
					box.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
				});
			Assert.NotNull(Field<PictureBox>(form, "NOI_DUNG_VAN_BAN", "ANH").Image);
			Save(form, "TTLT5506_cmdSave_Click", "Giấy chứng nhận");
			string id = Id(form);

			// The reopened form gets the main window as its Tag, and ShowDocument fills its fields
			// from the saved file.
			frmDataEntry reopened = new frmDataEntry("1.14", id) { Tag = main };
			reopened.ShowDocument();
			// The null-conditional lets a missing image fail the equality instead of throwing.
			Assert.Equal(new Size(12, 16), Field<PictureBox>(reopened, "NOI_DUNG_VAN_BAN", "ANH").Image?.Size);
			Assert.Equal("Đã hoàn thành khóa học.", Field<ExtendedRichText.AdvancedTextEditor>(reopened, "NOI_DUNG_VAN_BAN", "NOI_DUNG").Text);
			Assert.Equal("Lê Thị Bình", Field<TextBox>(reopened, "NGUOI_KY", "TEN_NGUOI_KY").Text);
			// Save As on the reopened form must also show only the success message.
			Assert.Equal(new[] { reopened.ReadResourceElement("SUCESS_MSG_01") }, Save(reopened, "TTLT5506_cmdSaveAs_Click", "Giấy chứng nhận (bản 2)"));
			string second = Id(reopened);
			Assert.NotEqual(id, second);
			Assert.True(File.Exists(id) && File.Exists(second));
			Document.Business.Document copy = new Document.Business.Document("1.14", second);
			Assert.Equal("Giấy chứng nhận (bản 2)", copy.BiblioDatas.Fields.GetField("TEN_TAI_LIEU").Value);
			// ANH holds a file name relative to the second document's folder, so the picture must
			// exist beside it.
			Assert.True(File.Exists(second.Substring(0, second.LastIndexOf('\\') + 1) + copy.BiblioDatas.Fields.GetField("ANH", "NOI_DUNG_VAN_BAN", 1).Value));
			// The temporary picture is removed only when every assert above has passed.
			File.Delete(picture);
		}
	}
}
