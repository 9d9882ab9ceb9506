/*
 * Tests of Word export. Each test builds a document from "TABLE.FIELD" value pairs with New and
 * usually persists and reopens it with Saved. It then runs DocumentWordTemplate through Export and
 * checks the flattened text with Text and InOrder, or looks at the XML elements directly. Every
 * test deletes what it stored in a finally block, so a failed assertion still cleans up. The tests
 * belong to xUnit's "Program" collection, so they share ProgramFixture and don't run in parallel
 * with each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Document.Business;
using Xunit;

namespace TTLT55.Tests
{
	/// <summary>Word export: DocumentWordTemplate fills the type's template from a saved document and writes the result (Word 2003 XML).</summary>
	[Collection("Program")]
	public class WordTests
	{
		/// <summary>
		/// Every lookup of body, p, t, tbl, tc and binData is qualified with this namespace;
		/// without it Element and Descendants would match nothing.
		/// </summary>
		static readonly XNamespace W = "http://schemas.microsoft.com/office/word/2003/wordml";

		/// <summary>
		/// The fixture is only requested so xUnit sets it up for the collection; it isn't stored.
		/// </summary>
		public WordTests(ProgramFixture program) { }

		/// <summary>A new document of the type with values given as "TABLE.FIELD", value; "TABLE.FIELD.2" fills a second row, added as the data-entry screen adds one.</summary>
		static Document.Business.Document New(string type, params string[] values)
		{
			Document.Business.Document document = new Document.Business.Document(type);
			schema.Fields fields = document.BiblioDatas.Fields;
			// Values come in name/value pairs, so an odd count makes values[i + 1] throw.
			for (int i = 0; i < values.Length; i += 2)
			{
				string[] name = values[i].Split('.');
				// "KINH_GUI.NGUOI_DEN.2" splits into table KINH_GUI, field NGUOI_DEN and row 2; a
				// two-part name means row 1.
				int row = name.Length > 2 ? int.Parse(name[2]) : 1;
				// When the row is absent, a copy of each row-1 field of that table is added.
				// ToList snapshots them first, so Add doesn't change the sequence being iterated.
				if (!fields.Contains(name[1], name[0], row))
					foreach (schema.Field field in fields.GetFields(name[0], 1).Cast<schema.Field>().ToList())
						fields.Add(new schema.Field(field));
				fields.GetField(name[1], name[0], row).Value = values[i + 1];
			}
			return document;
		}

		/// <summary>Saves the document and reads it back, as the document list opens it.</summary>
		static Document.Business.Document Saved(Document.Business.Document document)
		{
			Assert.True(document.Save());
			// Reopening by type and ID makes the export read the stored values rather than the
			// in-memory ones.
			return new Document.Business.Document(document.DocumentType, document.DocumentID);
		}

		/// <summary>Transform as the Word button runs it, then the written file read back; the temporary files go.</summary>
		static XElement Export(Document.Business.Document document)
		{
			// For type "1.18" the template is DocumentTemplate's path plus "/Document-1.18.doc".
			DocumentWordTemplate word = new DocumentWordTemplate(document, new DataLocation.Location().Path("DocumentTemplate") + "/Document-" + document.DocumentType + ".doc");
			word.Transform();
			string file = word.WordFile.ToString();
			// The body is fully loaded before the finally block closes Word and deletes the files,
			// so the returned element stays usable.
			try { return XDocument.Load(file).Root.Element(W + "body"); }
			finally { word.CloseWordObject(); File.Delete(file); File.Delete(file.Substring(0, file.Length - 4)); }
		}

		/// <summary>The text, one line a paragraph, lower-cased (the template upper-cases some fields).</summary>
		static string Text(XElement e)
		{
			// A paragraph holding text "Kính gửi:", a tab and text "X" becomes "kính gửi:\tx".
			// Paragraphs inside table cells are included, joined by newlines.
			return string.Join("\n", e.Descendants(W + "p").Select(p => string.Concat(p.Descendants().Select(d => d.Name == W + "t" ? d.Value : d.Name == W + "tab" ? "\t" : d.Name == W + "br" ? "\n" : "")))).ToLowerInvariant();
		}

		static void InOrder(string text, params string[] parts)
		{
			// Each part must start at or after the end of the previous match. For text "ab cd" and
			// parts "ab", "cd", "ab" is found at 0 so at becomes 2, then "cd" is found at 3.
			int at = 0;
			foreach (string part in parts)
			{
				int next = text.IndexOf(part.ToLowerInvariant(), at, StringComparison.Ordinal);
				Assert.True(next >= 0, "\"" + part + "\" after position " + at + " in:\n" + text);
				at = next + part.Length;
			}
		}

		[Fact]
		public void TransformFillsTheSendingSlipWithItsRecipientsSignersAndDestinationsInTheTemplatesPlaces()
		{
			Document.Business.Document document = Saved(New("1.18",
				"PHAN_DAU_VAN_BAN.TEN_CO_QUAN", "Sở Nội vụ", "PHAN_DAU_VAN_BAN.SO_VAN_BAN", "15", "PHAN_DAU_VAN_BAN.TEN_TAT_CO_QUAN", "SNV",
				"PHAN_DAU_VAN_BAN.DIA_DANH", "Bắc Ninh", "PHAN_DAU_VAN_BAN.NGAY_TAI_LIEU", "05", "PHAN_DAU_VAN_BAN.THANG_TAI_LIEU", "03", "PHAN_DAU_VAN_BAN.NAM_TAI_LIEU", "2026",
				"KINH_GUI.NGUOI_DEN", "Ủy ban nhân dân huyện Tiên Du", "KINH_GUI.NGUOI_DEN.2", "Ủy ban nhân dân huyện Yên Phong",
				"NOI_DUNG_VAN_BAN.TEN_CO_QUAN", "Sở Nội vụ", "NOI_DUNG_VAN_BAN.TAI_LIEU", "Báo cáo tổng kết năm 2025", "NOI_DUNG_VAN_BAN.DIA_DANH_NHAN", "Tiên Du",
				"NGUOI_KY.HINH_THUC_KY", "KT.", "NGUOI_KY.CHUC_VU_NGUOI_KY", "GĐ", "NGUOI_KY.TEN_NGUOI_KY", "Nguyễn Văn An",
				"NGUOI_KY.HINH_THUC_KY.2", "TM.", "NGUOI_KY.CHUC_VU_NGUOI_KY.2", "PGĐ", "NGUOI_KY.TEN_NGUOI_KY.2", "Trần Thị Bình",
				"NOI_DEN.TEN_NOI_DEN", "Sở Tài chính", "NOI_DEN.TEN_NOI_DEN.2", "Sở Tư pháp",
				"LUU.TEN_TAT_CO_QUAN_SOAN_THAO", "VP", "LUU.NGUOI_SOAN", "NVA", "LUU.SO_TRANG", "10"));
			try
			{
				XElement body = Export(document);
				string text = Text(body);
				// Besides the raw values, the expected text requires the template's own wording
				// and formatting, such as "Số: 15/PG-SNV" built from number 15 and short name SNV,
				// and "GĐ" shown as "Giám đốc".
				InOrder(text, "Sở Nội vụ", "Số: 15/PG-SNV", "Bắc Ninh, ngày 05 tháng 03 năm 2026", "PHIẾU GỬI", "Kính gửi:",
					"- Ủy ban nhân dân huyện Tiên Du;", "- Ủy ban nhân dân huyện Yên Phong.", "Sở Nội vụ trân trọng gửi kèm theo", "Báo cáo tổng kết năm 2025",
					"KT. Giám đốc", "TM. Phó Giám đốc", "Nguyễn Văn An", "Trần Thị Bình", "Nơi nhận:", "- Sở Tài chính;", "- Sở Tư pháp;",
					"- Lưu: VT, VP. NVA(10).", "Tiên Du, ngày");
				// No « character may remain, and no fldSimple field element may survive in the
				// body.
				Assert.DoesNotContain("«", text);
				Assert.Empty(body.Descendants(W + "fldSimple"));
				// The signer grid keeps two slots (title row and name row), the four unused ones gone.
				XElement signers = body.Elements(W + "tbl").Single(t => Text(t).Contains("trần thị bình"));
				// Both rows of the signer table must hold exactly two cells.
				Assert.Equal(new[] { 2, 2 }, signers.Elements(W + "tr").Select(r => r.Elements(W + "tc").Count()));
			}
			finally { document.Delete(); }
		}

		[Fact]
		public void ARecipientRowLeftEmptyBeforeAFilledOneDoesNotStopTheExport()
		{
			// Recipient row 1 is saved empty while row 2 is filled.
			Document.Business.Document document = Saved(New("1.18", "PHAN_DAU_VAN_BAN.TEN_CO_QUAN", "Sở Nội vụ",
				"KINH_GUI.NGUOI_DEN", "", "KINH_GUI.NGUOI_DEN.2", "Ủy ban nhân dân huyện Yên Phong", "NOI_DUNG_VAN_BAN.TAI_LIEU", "Báo cáo"));
			try
			{
				string text = Text(Export(document));
				InOrder(text, "Kính gửi:", "- Ủy ban nhân dân huyện Yên Phong.", "Báo cáo");
				Assert.DoesNotContain("«", text);
			}
			finally { document.Delete(); }
		}

		[Fact]
		public void ThePickedPhotoOfACertificateIsEmbeddedBeforeAndAfterSaving()
		{
			// GetTempFileName creates its own empty file, so the cleanup deletes both it and the
			// ".png" path.
			string photo = Path.GetTempFileName() + ".png";
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(30, 40)) bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Png);
			Document.Business.Document document = New("1.14", "PHAN_DAU_VAN_BAN.TEN_CO_QUAN", "Sở Nội vụ", "NOI_DUNG_VAN_BAN.ANH", photo);
			// As the data-entry screen marks a picked picture: the field holds the picked file until Save copies it beside the document.
			document.BiblioDatas.Fields.GetField("ANH", "NOI_DUNG_VAN_BAN", 1).State = schema.FieldState.Edited;
			Document.Business.Document saved = Saved(document);
			// The saved field now holds the copy's name, which is resolved against the document's
			// folder taken from DocumentID.
			string copy = saved.DocumentID.Substring(0, saved.DocumentID.LastIndexOf('\\')) + "\\" + saved.BiblioDatas.Fields.GetField("ANH", "NOI_DUNG_VAN_BAN", 1).Value;
			try
			{
				string data = Convert.ToBase64String(File.ReadAllBytes(photo));
				// The unsaved document, which still points at the picked file, and the saved one
				// must embed the same bytes.
				foreach (Document.Business.Document shown in new[] { document, saved })
					Assert.Equal(data, (string)Export(shown).Descendants(W + "binData").Single());
			}
			finally { saved.Delete(); File.Delete(copy); File.Delete(photo); File.Delete(photo.Substring(0, photo.Length - 4)); }
		}
	}
}
