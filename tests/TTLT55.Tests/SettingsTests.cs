/*
 * Drives the settings, abbreviation, font and reference-list windows by showing them non-modally,
 * setting their designer fields by reflection and calling their handlers. Each test then checks
 * both the controls and the business objects that reread the stored data. Dialogs.Answer presses
 * buttons on message boxes, and OnDialog runs steps on a window that a handler opens modally and
 * closes it so that the handler returns. Select imitates a click on a grid row. The font tests go
 * through Fonts, which saves item 1 back at size 13 in a finally block. Records that the tests add
 * are deleted again through the same windows, and the configuration test restores the
 * configuration and the year's folder in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Document.Business;
using Xunit;

namespace TTLT55.Tests
{
	/// <summary>System > settings, abbreviations, font settings and the reference lists, driven through the windows' own handlers on the tests' copy of the data files.</summary>
	[Collection("Program")]
	public class SettingsTests
	{
		public SettingsTests(ProgramFixture program) { }

		/// <summary>
		/// Showing the form runs its Load, which fills the grids and boxes before any handler is
		/// called.
		/// </summary>
		static T Open<T>(T form) where T : Form { form.Show(); return form; }

		/// <summary>Runs the action, which opens a T as a dialog; takes the given steps in it, then closes it if they did not.</summary>
		static void OnDialog<T>(Action open, Action<T> steps) where T : Form
		{
			// This failure stays set if no T ever appears, so a handler that opens nothing fails
			// the test instead of passing.
			Exception failure = new Exception("No " + typeof(T).Name + " was opened.");
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				// Polls every 50 ms for a visible modal T; the timer's ticks keep running while
				// the handler's modal loop blocks open().
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
				if (dialog == null) return;
				// Stopping first keeps later ticks from running the steps again on the same dialog
				// while they pump messages.
				timer.Stop();
				failure = null;
				try { steps(dialog); }
				catch (Exception e) { failure = e; }
				// Closing the dialog ends its modal loop, which lets open() return.
				if (!dialog.IsDisposed) dialog.Close();
			};
			timer.Start();
			try { open(); }
			finally { timer.Stop(); timer.Dispose(); }
			if (failure != null) throw failure;
		}

		/// <summary>Clicks the grid's row that shows the value in the column: selects it and calls the form's CellClick handler where it has one.</summary>
		static DataGridViewRow Select(Form form, string grid, int column, string value)
		{
			DataGridView view = Dialogs.Get<DataGridView>(form, grid);
			// The string is compared with the cell's value through Equals, so only a cell holding
			// that string matches; the method returns null when no row does.
			DataGridViewRow row = view.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => value.Equals(r.Cells[column].Value));
			if (row == null) return null;
			view.CurrentCell = row.Cells[column];
			// Only forms that have a non-public CellClick handler for the grid get it, called with
			// the grid as sender and this cell's column and row index.
			if (form.GetType().GetMethod(grid + "_CellClick", BindingFlags.Instance | BindingFlags.NonPublic) != null)
				Dialogs.Call(form, grid + "_CellClick", view, new DataGridViewCellEventArgs(column, row.Index));
			return row;
		}

		static TextBox Box(Form form, string name) => Dialogs.Get<TextBox>(form, name);

		static void Fill(Form form, string code, string name)
		{
			Box(form, "txtCode").Text = code;
			Box(form, "txtName").Text = name;
		}

		/// <summary>
		/// Selects the item's row in column 0, types the size into the size box and saves.
		/// </summary>
		static void SaveSize(frmDocumentConfig form, string item, string size)
		{
			Select(form, "TTLT5503_grdCharacterConfig", 0, item);
			Dialogs.Get<ComboBox>(form, "cboCoChu").Text = size;
			Dialogs.Click(form, "TTLT5504_cmdSave_Click");
		}

		/// <summary>Takes the steps in the font settings window, then saves the shipped size 13 of item 1 (and so of 2-4) back.</summary>
		static void Fonts(Action<frmDocumentConfig> steps)
		{
			frmDocumentConfig form = Open(new frmDocumentConfig());
			try { steps(form); }
			finally { SaveSize(form, "1", "13"); form.Close(); }
		}

		/// <summary>
		/// Sizes of items 1 to 4, read from the store again on each call.
		/// </summary>
		static int[] Sizes() => new[] { "1", "2", "3", "4" }.Select(c => new DocumentConfig().GetDocumentConfig(c).CharacterSize).ToArray();

		[Fact]
		public void SettingsSaveEachTabsValuesAndTheYearsFolderForEveryTypeAndReopeningShowsThem()
		{
			Configuration before = new Configuration();
			string oldPath = new DocumentPath(before.CurrentYear).Path;
			// An absolute folder: Mono maps the code's "\" separators only on absolute (or ".\") paths.
			string folder = Path.Combine(Path.GetTempPath(), "ttlt55-settings-" + Guid.NewGuid().ToString("N"));
			frmConfiguration form = Open(new frmConfiguration());
			try
			{
				// An empty top margin makes the save show exactly one box.
				Box(form, "txtMarginTop").Text = "";
				Assert.Single(Dialogs.Answer("OK", () => Dialogs.Click(form, "TTLT5504_cmdSave_Click")));
				Dialogs.Get<RadioButton>(form, "rbtnNgang").Checked = true;
				Box(form, "txtMarginTop").Text = "25";
				Box(form, "txtAfterMarginRight").Text = "30";
				Dialogs.Get<CheckBox>(form, "chkMirrorMargins").Checked = true;
				ComboBox year = Dialogs.Get<ComboBox>(form, "cboCurrentYear");
				year.Text = (before.CurrentYear + 1).ToString();
				Dialogs.Click(form, "TTLT5504_cmdSave_Click");
				Assert.Equal(before.CurrentYear + 1, new Configuration().CurrentYear);
				year.Text = before.CurrentYear.ToString();
				Dialogs.Get<TabControl>(form, "TTLT5504_tbctrConfiguration").SelectedTab = Dialogs.Get<TabPage>(form, "tbpDocumentPath");
				Box(form, "txtBrowserPath").Text = folder;
				// The padded agency name must come back trimmed after reopening.
				Box(form, "txtTenCoquanCaptren").Text = " BỘ NỘI VỤ ";
				Box(form, "txtDiaDanh").Text = "Hà Nội";
				Box(form, "txtPhone").Text = "024 3824 0000";
				Dialogs.Click(form, "TTLT5504_cmdSave_Click");
				form.Close();
				form = Open(new frmConfiguration());
				Assert.True(Dialogs.Get<RadioButton>(form, "rbtnNgang").Checked);
				Assert.Equal(new[] { "25", "30" }, new[] { Box(form, "txtMarginTop").Text, Box(form, "txtAfterMarginRight").Text });
				Assert.True(Dialogs.Get<CheckBox>(form, "chkMirrorMargins").Checked);
				// Fax was not touched, so it must still hold the value from before the test.
				Assert.Equal(new[] { folder, "BỘ NỘI VỤ", "Hà Nội", "024 3824 0000", before.Fax },
					new[] { "txtBrowserPath", "txtTenCoquanCaptren", "txtDiaDanh", "txtPhone", "txtFax" }.Select(name => Box(form, name).Text));
				// Saving the folder created one subfolder per document type code under the year:
				// the same codes as GetDocumentTypes, 23 in all.
				string[] made = Directory.GetDirectories(Path.Combine(folder, before.CurrentYear.ToString())).Select(Path.GetFileName).ToArray();
				Assert.Equal(new DocumentType().GetDocumentTypes().Select(type => type.Code).OrderBy(c => c), made.OrderBy(c => c));
				Assert.Equal(23, made.Length);
			}
			finally
			{
				form.Close();
				// Restores the configuration read at the start, then the year's old folder, then
				// removes the temporary folder with its contents.
				before.Save();
				new DocumentPath { YearPath = before.CurrentYear, Path = oldPath }.Save();
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AbbreviationsListByGroupAndGroupOneAddsEditsAndDeletes()
		{
			frmShortCharacter list = Open(new frmShortCharacter());
			ComboBox group = Dialogs.Get<ComboBox>(list, "cboDocGroup");
			DataGridView grid = Dialogs.Get<DataGridView>(list, "dtgShortChar");
			// Group 3 hides the New button and lists exactly the codes ShortChars("3") returns, in
			// order; group 1 shows New.
			group.SelectedValue = "3";
			Assert.False(Dialogs.Get<ToolStripButton>(list, "TTLT5508_cmdNew").Visible);
			Assert.Equal(new ShortChar().ShortChars("3").Select(s => s.Code), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
			group.SelectedValue = "1";
			Assert.True(Dialogs.Get<ToolStripButton>(list, "TTLT5508_cmdNew").Visible);
			// No message box may appear while the add dialog saves.
			Assert.Empty(Dialogs.Answer("OK", () => OnDialog<frmAddShortCharacter>(() => Dialogs.Click(list, "TTLT5508_cmdNew_Click"), add =>
			{
				Dialogs.Get<ComboBox>(add, "cboDocType").SelectedValue = "1.5";
				Fill(add, "TNgh", "Thử nghiệm");
				Dialogs.Click(add, "TTLT5508_cmdSave_Click");
			})));
			// The new code is listed and stored with the type chosen in the dialog; selecting it
			// here makes it the row that Edit opens.
			Assert.NotNull(Select(list, "dtgShortChar", 0, "TNgh"));
			Assert.Equal("1.5", new ShortChar().GetShortChar("TNgh").DocumentType);
			// The edit dialog opens filled from the selected abbreviation.
			Assert.Empty(Dialogs.Answer("OK", () => OnDialog<frmAddShortCharacter>(() => Dialogs.Click(list, "TTLT5508_cmdEdit_Click"), edit =>
			{
				Assert.Equal("Thử nghiệm", Box(edit, "txtName").Text);
				Assert.Equal("1.5", Dialogs.Get<ComboBox>(edit, "cboDocType").SelectedValue);
				Box(edit, "txtName").Text = "Thử nghiệm sửa";
				Dialogs.Click(edit, "TTLT5508_cmdSave_Click");
			})));
			Assert.Equal("Thử nghiệm sửa", Select(list, "dtgShortChar", 0, "TNgh").Cells[1].Value);
			// One confirmation is answered Yes; a lookup of a deleted code returns an object whose
			// Code is empty.
			Assert.Single(Dialogs.Answer("Yes", () => Dialogs.Click(list, "TTLT5508_cmdDel_Click")));
			Assert.Equal("", new ShortChar().GetShortChar("TNgh").Code);
			list.Close();
		}

		[Fact]
		public void FontSettingsSaveAnItemsSizeWithinItsRangeAndTheLinkedItemsFollow()
		{
			Fonts(form =>
			{
				Select(form, "TTLT5503_grdCharacterConfig", 0, "1");
				// Item 1 offers only sizes 13 and 14, stored as the range "13-14".
				Assert.Equal(new[] { "13", "14" }, Dialogs.Get<ComboBox>(form, "cboCoChu").Items.Cast<string>());
				SaveSize(form, "1", "14");
				// Saving 14 for item 1 stores 14, 15, 14, 14 for items 1 to 4: item 2 one larger
				// and items 3 and 4 equal to item 1.
				Assert.Equal(new[] { 14, 15, 14, 14 }, Sizes());
				Assert.Equal("13-14", new DocumentConfig().GetDocumentConfig("1").SizeRange);
				Assert.Equal("14", Dialogs.Get<ComboBox>(form, "cboCoChu").Text);
			});
		}

		[Fact]
		public void RecipientListAddsEditsAndDeletes()
		{
			// New clears the form's own code and name boxes; the save shows no box and the record
			// appears in the grid.
			frmManageNoiDen form = Open(new frmManageNoiDen());
			Dialogs.Click(form, "TTLT5508_cmdNew_Click");
			Fill(form, "UBND xã Thử", "Ủy ban nhân dân xã Thử");
			Assert.Empty(Dialogs.Answer("OK", () => Dialogs.Click(form, "TTLT5508_cmdSave_Click")));
			Assert.NotNull(Select(form, "dtgNoiDen", 0, "UBND xã Thử"));
			Dialogs.Click(form, "TTLT5508_cmdEdit_Click");
			Box(form, "txtName").Text = "Ủy ban nhân dân xã Thử Nghiệm";
			Assert.Empty(Dialogs.Answer("OK", () => Dialogs.Click(form, "TTLT5508_cmdSave_Click")));
			Assert.Equal("Ủy ban nhân dân xã Thử Nghiệm", new Noiden().GetNoiden("UBND xã Thử").Name);
			Select(form, "dtgNoiDen", 0, "UBND xã Thử");
			// No keeps the record; Yes removes it, after which the lookup returns an empty Code.
			Assert.Single(Dialogs.Answer("No", () => Dialogs.Click(form, "TTLT5508_cmdDel_Click")));
			Assert.Equal("UBND xã Thử", new Noiden().GetNoiden("UBND xã Thử").Code);
			Assert.Single(Dialogs.Answer("Yes", () => Dialogs.Click(form, "TTLT5508_cmdDel_Click")));
			Assert.Equal("", new Noiden().GetNoiden("UBND xã Thử").Code);
			form.Close();
		}

		[Fact]
		public void RecipientPickerEditsAndDeletesTheSelectedRecipientByItsCode()
		{
			// Seeds a recipient directly in the store, with code first and name second.
			new Noiden().Save("Sở Thử", "Sở Thử nghiệm");
			frmDanhMucNoiDen form = Open(new frmDanhMucNoiDen(new Document.Business.Document()));
			// Column 1 holds the name; clicking the row puts the recipient's code into txtCode.
			Select(form, "grvNoiDen", 1, "Sở Thử nghiệm");
			Assert.Equal("Sở Thử", Box(form, "txtCode").Text);
			Dialogs.Click(form, "TTLT5508_cmdEdit_Click");
			Box(form, "txtName").Text = "Sở Thử nghiệm mới";
			Assert.Empty(Dialogs.Answer("OK", () => Dialogs.Click(form, "TTLT5508_cmdSave_Click")));
			Assert.Equal("Sở Thử nghiệm mới", new Noiden().GetNoiden("Sở Thử").Name);
			// The rename kept the code, and no record exists under the old name as code.
			Assert.Equal("", new Noiden().GetNoiden("Sở Thử nghiệm").Code);
			Select(form, "grvNoiDen", 1, "Sở Thử nghiệm mới");
			Assert.Single(Dialogs.Answer("Yes", () => Dialogs.Click(form, "TTLT5508_cmdDel_Click")));
			Assert.Equal("", new Noiden().GetNoiden("Sở Thử").Code);
			form.Close();
		}

		[Fact]
		public void PositionAndSigningAuthorityListsShowTheirTables()
		{
			frmDanhMuc_Chucvu positions = Open(new frmDanhMuc_Chucvu());
			DataGridView grid = Dialogs.Get<DataGridView>(positions, "TTLT5503_grdChucdanh");
			// The positions grid lists every stored position's code and name, in the store's
			// order.
			Assert.Equal(new ChucVu().ChucVus().Select(c => c.Code + "|" + c.Name), grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value));
			positions.Close();
			frmDanhmuc_QuyenHan authorities = Open(new frmDanhmuc_QuyenHan());
			grid = Dialogs.Get<DataGridView>(authorities, "TTLT5503_grdQuyenHan");
			// The signing authority grid lists exactly these four codes.
			Assert.Equal(new[] { "KT.", "Q.", "TL.", "TUQ." }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
			authorities.Close();
		}

		[Fact]
		public void AnAbbreviationOrRecipientWithAnExistingCodeIsRefusedAndTheStoredOneKept()
		{
			frmShortCharacter list = Open(new frmShortCharacter());
			string[] boxes = null;
			// The duplicate message box appears while the add dialog is modal, so it is answered
			// inside the steps, and its texts are kept for the asserts after the dialog closes.
			OnDialog<frmAddShortCharacter>(() => Dialogs.Click(list, "TTLT5508_cmdNew_Click"), add =>
			{
				Fill(add, "NQ", "Nghị quyết khác");
				boxes = Dialogs.Answer("OK", () => Dialogs.Click(add, "TTLT5508_cmdSave_Click")).ToArray();
			});
			Assert.Equal(new[] { "Đã tồn tại từ viết tắt này" }, boxes);
			// The refused save leaves the stored name of NQ unchanged.
			Assert.Equal("Nghị quyết", new ShortChar().GetShortChar("NQ").Name);
			list.Close();
			frmManageNoiDen recipients = Open(new frmManageNoiDen());
			// The count is taken before, so the refused save can be shown to add no record.
			int count = new Noiden().Noidens().Length;
			Dialogs.Click(recipients, "TTLT5508_cmdNew_Click");
			Fill(recipients, "Bộ Nội vụ", "Bộ Nội vụ khác");
			Assert.Equal(new[] { "Đã tồn tại nơi đến" }, Dialogs.Answer("OK", () => Dialogs.Click(recipients, "TTLT5508_cmdSave_Click")));
			Assert.Equal("Bộ Nội vụ", new Noiden().GetNoiden("Bộ Nội vụ").Name);
			Assert.Equal(count, new Noiden().Noidens().Length);
			recipients.Close();
		}

		[Fact]
		public void SavingTheNationalTitleSizeSetsTheDocumentTypeNameOneSmallerAndLeavesTheOthers()
		{
			Fonts(form =>
			{
				SaveSize(form, "2", "15");
				// Saving 15 for item 2 stores 14, 15, 13, 13: item 1 one smaller, and items 3 and
				// 4 left at 13.
				Assert.Equal(new[] { 14, 15, 13, 13 }, Sizes());
				// After the save the detail box shows the selected item's code.
				Assert.Equal("2", Box(form, "txtMaChitiet").Text);
			});
		}

		[Fact]
		public void RecipientPickerPassesTheTickedCodesBackAndAConfirmedUntickDropsOnlyThatOne()
		{
			Document.Business.Document document = new Document.Business.Document();
			Document.Business.Document returned = null;
			frmDanhMucNoiDen form = Open(new frmDanhMucNoiDen(document));
			// The window hands back its document through EndWizard; Assert.Same then requires the
			// same instance that was passed in.
			form.EndWizard += (sender, e) => returned = (Document.Business.Document)e.WinParameter.GetPara();
			// Column 0 is the tick box; Select returns the row found by its name in column 1.
			Select(form, "grvNoiDen", 1, "Thường trực Tỉnh ủy").Cells[0].Value = true;
			Select(form, "grvNoiDen", 1, "Bộ Nội vụ").Cells[0].Value = true;
			Dialogs.Click(form, "TTLT5504_cmdGhi_Click");
			Assert.Same(document, returned);
			// Each NOI_DEN field as Name=Value; the value is the recipient's code, not the name
			// shown in column 1.
			Func<string[]> codes = () => document.BiblioDatas.Fields.GetFields("NOI_DEN").Cast<schema.Field>().Select(f => f.Name + "=" + f.Value).ToArray();
			Assert.Equal(new[] { "TEN_NOI_DEN=TT Tỉnh ủy", "TEN_NOI_DEN=Bộ Nội vụ" }, codes());
			form.Close();
			// Reopening with the same document ticks the rows whose codes it already holds, in
			// column 2.
			form = Open(new frmDanhMucNoiDen(document));
			DataGridView grid = Dialogs.Get<DataGridView>(form, "grvNoiDen");
			Assert.Equal(new object[] { "TT Tỉnh ủy", "Bộ Nội vụ" }, grid.Rows.Cast<DataGridViewRow>().Where(r => true.Equals(r.Cells[0].Value)).Select(r => r.Cells[2].Value));
			// Unticking one row and saving removes only its field from the document.
			Select(form, "grvNoiDen", 1, "Bộ Nội vụ").Cells[0].Value = false;
			Dialogs.Click(form, "TTLT5504_cmdGhi_Click");
			Assert.Equal(new[] { "TEN_NOI_DEN=TT Tỉnh ủy" }, codes());
			form.Close();
		}
	}
}
