/*
 * Fills a Word document, created from a template through Office interop, with values from a
 * Document's BiblioDatas field set, then saves the result to a temporary .doc file. The
 * constructor starts Word, creates the document and applies page setup from Configuration.
 * Transform then runs in order: it expands bookmarked repeat rows in tables, fills the remaining
 * body fields with data row 1, fills header and footer tables, turns all fields into plain text
 * and saves. Each placeholder is a Word field whose result text reads «TABLE#NAME"», which is
 * split on '#' and looked up by table, name and row index. ReplaceField writes found values with
 * per-type and per-name formatting, and ReplaceEmptyField handles placeholders with no data.
 * Instance fields carry state between these steps; intSTT, isHaskinhGui and intDiVaDen are never
 * reset.
 */
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Word;
using schema;
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
namespace Document.Business
{
    /// <summary>
    /// Owns one Word application and one document for its whole lifetime. Construction, one
    /// Transform, then Save and Dispose or CloseWordObject is the order the members rely on.
    /// </summary>
    public class DocumentWordTemplate 
    {
        /// <summary>
        /// Bookmark names are searched for this marker. Text before it names the data table to
        /// repeat, and the number after it is the first row index to fill.
        /// </summary>
        private const string repeatAttribute = "WMLRepeat";
        /// <summary>
        /// Created in the constructor. CloseWordObject and Dispose call Quit on it, and nothing
        /// else starts or stops Word.
        /// </summary>
        private Word.ApplicationClass oWordApp;
        /// <summary>
        /// The document created from the template. Every transform step edits this one object in
        /// place.
        /// </summary>
        private Word.Document oTemplateDoc;
        private string strWordTemplateFile;
        /// <summary>
        /// Typed as object because SaveAs takes the file name by ref as object. It stays null until
        /// Transform saves, and CloseWordObject sets it back to null.
        /// </summary>
        private object strWordFile;
        /// <summary>
        /// Source of all field values through BiblioDatas.Fields, and of DocumentType and
        /// DocumentID.
        /// </summary>
        private Document oDocument;
        /// <summary>
        /// Set to true while a CHUONG block is expanded, and cleared at the start of each bookmark.
        /// While true, ReplaceField looks up TEN_DIEU in oFieldsDieuTemp instead of the full data
        /// set.
        /// </summary>
        private bool isChuongDieu = false;
        /// <summary>
        /// Becomes true after the first GLOBAL "KINH_GUI" label is written, so later labels of that
        /// name are blanked.
        /// </summary>
        private bool isHaskinhGui = false;
        /// <summary>
        /// Full path of the temporary .doc written by Transform. It is null before Transform runs
        /// and after CloseWordObject.
        /// </summary>
        public object WordFile
        {
            get { return strWordFile; }
        }
        /// <summary>
        /// Starts a separate Word instance for each object, so each object must end with Dispose or
        /// CloseWordObject to end that process. On any failure, Word is quit and a new Exception is
        /// thrown that carries only the original message.
        /// </summary>
        public DocumentWordTemplate(Document oDocument, string strWordTemplateFile)
        {
            try
            {
                this.strWordTemplateFile = strWordTemplateFile;
                this.oDocument = oDocument;
                oWordApp = new Word.ApplicationClass();
                // Documents.Add takes its arguments by ref as objects, so each value is boxed into
                // a local first.
                object oTemplate = strWordTemplateFile;
                // The arguments are the template path, false to create a document rather than a
                // template, 0 for a blank document type, and true for a visible window.
                object oNewTemplate = false;
                object oDocumentType = 0;
                object oVisible = true;
                object oMissing = Missing.Value;
                // When Word or its Documents collection is null, construction ends without a
                // document. In that case oTemplateDoc stays null and every later step fails.
                if (oWordApp != null && oWordApp.Documents != null)
                {
                    oTemplateDoc = oWordApp.Documents.Add(ref oTemplate, ref oNewTemplate, ref oDocumentType, ref oVisible);
                    // A4 is forced whatever paper size the template has. Orientation then comes
                    // from the KhoGiay setting.
                    oTemplateDoc.PageSetup.PaperSize = WdPaperSize.wdPaperA4;
                    Word.Global app = new Global();
                    global::Document.Business.Configuration config = new global::Document.Business.Configuration();
                    // KhoGiay 1 gives portrait. Any other value, including 0, gives landscape.
                    if (config.KhoGiay == 1)
                     oTemplateDoc.PageSetup.Orientation = WdOrientation.wdOrientPortrait;
                    else
                        oTemplateDoc.PageSetup.Orientation = WdOrientation.wdOrientLandscape;

                    // 1.27 cm is half an inch, converted to points as PageSetup expects.
                    oTemplateDoc.DefaultTabStop = app.CentimetersToPoints(1.27f);
                    // Configuration values are divided by 10 before CentimetersToPoints, so they
                    // count tenths of a centimetre. For example, 20 gives 2 cm, or about 56.7
                    // points.
                    oTemplateDoc.PageSetup.TopMargin = app.CentimetersToPoints(config.AfterMarginTop / 10F);
                    oTemplateDoc.PageSetup.BottomMargin = app.CentimetersToPoints(config.AfterMarginBottom / 10F);
                    // The left margin is the configured value minus 2 and the right minus 1.5,
                    // divided by 10 into centimetres. For example, MarginLeft 30 gives 2.8 cm. The
                    // "After" values are overwritten by the four lines below.
                    oTemplateDoc.PageSetup.LeftMargin = app.CentimetersToPoints((config.AfterMarginLeft - 2) / 10F);
                    oTemplateDoc.PageSetup.RightMargin = app.CentimetersToPoints((config.AfterMarginRight - 1.5F) / 10F);
                    // These margins are the ones left in effect. For example, MarginRight 20 gives
                    // (20 − 1.5) / 10 = 1.85 cm.
                    oTemplateDoc.PageSetup.TopMargin = app.CentimetersToPoints(config.MarginTop / 10F);
                    oTemplateDoc.PageSetup.BottomMargin = app.CentimetersToPoints(config.MarginBottom / 10F);
                    oTemplateDoc.PageSetup.LeftMargin = app.CentimetersToPoints((config.MarginLeft-2) / 10F);
                    oTemplateDoc.PageSetup.RightMargin = app.CentimetersToPoints((config.MarginRight - 1.5F) / 10F);
                    // Word's interop uses -1 for true, so mirror margins are switched on only when
                    // the setting is -1. Any other value leaves the template's own setting
                    // unchanged.
                    if (config.MirrorMargins == -1)
                    {
                        oTemplateDoc.PageSetup.MirrorMargins = config.MirrorMargins;
                    }
                }
            }
            catch (Exception exp)
            {
                // Word is quit before rethrowing, so a failed construction does not leave a Word
                // process running.
                CloseWordObject();
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// Copies the temporary .doc written by Transform to strFileName and overwrites any file
        /// already there. Any failure returns false instead of throwing, including a call before
        /// Transform, when strWordFile is still null.
        /// </summary>
        public bool Save(string strFileName) {
            try
            {
                File.Copy(strWordFile.ToString(), strFileName, true);
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Must be called once, after construction and before Save or WordFile. A second call would
        /// refill fields that are already plain text and would continue the never-reset counters.
        /// </summary>
        public void Transform()
        { 
            // Repeated tables are expanded first, because their cloned rows are filled with row
            // indexes. Single fields are filled afterwards with index 1, and the footer is handled
            // last.
            this.TransformTableWithBookmark();            
            this.ReplaceFieldDataNoRepeat();
            this.ReplaceHeaderFooter();
            // Unlink turns every field into plain text, so the saved document keeps no merge
            // fields.
            oTemplateDoc.Fields.Unlink();
            // Missing.Value makes each optional SaveAs argument use Word's default.
            object oMissing = System.Reflection.Missing.Value;
            // GetTempFileName creates an empty temp file and ".doc" is appended to its name; the
            // empty file is deleted once the name is taken.
            string strTempFile = System.IO.Path.GetTempFileName();
            strWordFile = strTempFile + ".doc";
            System.IO.File.Delete(strTempFile);
            // Only the file name is passed. The format and the other save options are left to
            // Word.
            oTemplateDoc.SaveAs(ref strWordFile,
                ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                ref oMissing, ref oMissing, ref oMissing);
            // The document stays open, with Word hidden, after saving. Dispose closes it, while
            // CloseWordObject only quits Word.
            oTemplateDoc.Activate();
            oWordApp.Visible = false;
        }

        /// <summary>
        /// Clears the data reference and the saved path, then quits Word without closing the
        /// document first. Afterwards Save returns false. Every exception is swallowed, so a second
        /// call, or a call after Dispose, does nothing visible.
        /// </summary>
        public void CloseWordObject()
        {
            try
            {
                    object oMissing = null;
                    oDocument = null;
                    strWordFile = null;     
                    oWordApp.Quit(ref oMissing, ref oMissing, ref oMissing);
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each bookmark whose name holds the repeat marker, the first row of the bookmarked
        /// range is the template row. The number of rows comes from the data. The bookmark then
        /// falls into one of four cases: no rows, the NGUOI_KY signer grid, the CHUONG chapter
        /// block that uses the template row and the two rows after it, or a simple row repeat. New
        /// rows are inserted above an anchor row, and the template rows are deleted last.
        /// </summary>
        private void TransformTableWithBookmark() {
            foreach (Bookmark oBookmark in oTemplateDoc.Bookmarks)
            {
                this.isChuongDieu = false;
                // The marker must follow a nonempty prefix, since IndexOf must be greater than 0.
                // For example, "KINH_GUIWMLRepeat1" gives prefix "KINH_GUI" and start index 1. A
                // suffix that is not a number falls back to 1.
                if (oBookmark.Name.IndexOf(DocumentWordTemplate.repeatAttribute) > 0)
                {
                    // Tables[1] of the bookmark range is the table that holds the bookmark.
                    // Rows[1] is the first row the bookmark covers, which is the row that gets
                    // copied.
                    Table oTable = oBookmark.Range.Tables[1];
                    Word.Row oRow = oBookmark.Range.Rows[1];
                    Word.Row oRowPart=null;
                    int intCell = oBookmark.Range.Rows[1].Cells.Count;
                    string strBookmarkName = oBookmark.Name.Trim();
                    int intRepeatIndex=1;
                    string strRepeatIndex = strBookmarkName.Substring(strBookmarkName.IndexOf(DocumentWordTemplate.repeatAttribute) + DocumentWordTemplate.repeatAttribute.Length);
                    if (!int.TryParse(strRepeatIndex, out intRepeatIndex))
                    { 
                       intRepeatIndex=1;
                    }
                    //Bieu mau WMLRepeat1 xac dinh max row dua vao table:FIELDE.DATA
                    int intMaxRow = 0;
                    // The signer table counts its rows with MaxRowIndex, while the general case
                    // uses MaxRowIndexForPrint on the same prefix.
                    if (strBookmarkName.Equals("NGUOI_KYWMLRepeat1"))
                    {
                        intMaxRow = oDocument.BiblioDatas.Fields.MaxRowIndex(strBookmarkName.Substring(0, strBookmarkName.IndexOf(DocumentWordTemplate.repeatAttribute)));
                    }
                    else if (strBookmarkName.Equals("NOI_DI_VA_DENWMLRepeat1"))
                    {
                        // The NOI_DI_VA_DEN count is read from the SO_NOI_DI_DEN value rather than
                        // from counted rows. A missing field leaves 0, and a non-numeric value
                        // also gives 0, because TryParse writes 0 on failure.
                        schema.Field field= oDocument.BiblioDatas.Fields.GetField("SO_NOI_DI_DEN", "NOI_DI_VA_DEN");
                        if (field !=null)
                        {
                            int.TryParse(field.Value,out intMaxRow);
                            // Two rows per entry, an outgoing and an incoming one. For example,
                            // SO_NOI_DI_DEN "3" gives 6 rows.
                            intMaxRow *= 2;
                        }
                    }
                    else
                    {
                        // The prefix before the marker is the data table name. For example,
                        // "CAN_CUWMLRepeat1" counts rows of "CAN_CU".
                        intMaxRow = (oDocument.BiblioDatas.Fields.MaxRowIndexForPrint(strBookmarkName.Substring(0, strBookmarkName.IndexOf(DocumentWordTemplate.repeatAttribute))));
                    }
                    // Type "1.9" with exactly one recipient drops the repeat row, and the
                    // recipient is then written through NGUOI_DEN_1 in ReplaceEmptyField.
                    if (oDocument.DocumentType.Equals("1.9") && strBookmarkName.Equals("KINH_GUIWMLRepeat1") && intMaxRow == 1) {
                        intMaxRow = 0;
                    }
                    //xu ly neu intMaxRow == 0
                    if (intMaxRow <= 0)
                    {
                        // With no rows, CHUONG still expands every CHUONG_DIEU entry, because
                        // articles can exist without chapters. The three template rows are removed
                        // afterwards.
                        if (!strBookmarkName.Equals("CHUONGWMLRepeat1"))
                        {
                            // The template row is removed, so no row with unfilled placeholders
                            // stays in the table.
                            oRow.Delete();
                        }
                        else 
                        {
                            // The two rows after the chapter row serve as templates. The first is
                            // the article row that gets copied; the second is the anchor that new
                            // rows are inserted above.
                            Word.Row oRowPart1 = oTable.Rows[((oRow.Index) + 1)];
                            Word.Row oRowPart2 = oTable.Rows[((oRowPart1.Index) + 1)];
                            // A new collection is made for this block, so TEN_DIEU lookups in
                            // ReplaceField see only the articles gathered here.
                            this.oFieldsDieuTemp = new schema.Fields();
                            this.isChuongDieu = true;
                            //lay NOI_DUNG_CHUONG                            
                            schema.Fields oFieldsRepeat = new schema.Fields();
                            foreach (schema.Field field in oDocument.BiblioDatas.Fields.GetFields("CHUONG_DIEU"))
                            {
                                // Each CHUONG_DIEU field is fetched again by name, table and index
                                // and added to both collections. Lookups by index then give the
                                // same rows as the full data set.
                                schema.Field cloneField = oDocument.BiblioDatas.Fields.GetField(field.Name, field.TableName,field.Index);
                                oFieldsRepeat.Add(cloneField);
                                this.oFieldsDieuTemp.Add(cloneField);
                            }
                            // isEndSession marks the ND_CHUONG field with this index as the last
                            // article, so "./" is added after it.
                            this.intMaxChuongDieu = oDocument.BiblioDatas.Fields.MaxRowIndexForPrint("CHUONG_DIEU");
                            
                            // Each call inserts one copy of the article row above oRowPart2 and
                            // fills it from oFieldsRepeat with index intIndexCD.
                            for (int intIndexCD = 1; intIndexCD <= this.intMaxChuongDieu; intIndexCD++)
                            {
                                this.TransformDataRowPartContents(oTable, oRowPart2, oRowPart1, intIndexCD, oFieldsRepeat);
                            }
                            // The three template rows are deleted only after all inserts, because
                            // they are the copy sources and the insertion anchor.
                            oRow.Delete();
                            oRowPart1.Delete();
                            oRowPart2.Delete();
                        }
                    }
                    else if (strBookmarkName.Equals("NGUOI_KYWMLRepeat1"))
                    {
                        // The signer table is a 2×3 grid of slots. Each slot is a name cell with a
                        // second cell in the row below. Signers 1-3 fill rows 1-2 and signers 4-6
                        // fill rows 3-4.
                        int intRowIndex = 1;
                        int intCellIndex = 1;

                        // Recomputes the same MaxRowIndex count with the literal table name. This
                        // value, not intMaxRow, drives both loops below.
                        int intRepeatDefault = oDocument.BiblioDatas.Fields.MaxRowIndex("NGUOI_KY");
                            

                        for (int intIndex = 1; intIndex <= intRepeatDefault; intIndex++)
                        {
                            // Each signer uses the cell at intCellIndex in two stacked rows,
                            // intRowIndex and the row below it.
                            Word.Row templateRow = oTable.Rows[intRowIndex];
                            Word.Row templateRow2 = oTable.Rows[intRowIndex + 1];
                            Word.Cell oCell = templateRow.Cells[intCellIndex];
                            Word.Cell oCell2 = templateRow2.Cells[intCellIndex];

                            // Only fields whose text splits into at least two parts on '#' are
                            // filled. The data row is the signer's number intIndex.
                            foreach (Word.Field field in oCell.Range.Fields)
                            {
                                if (field.Result.Text != null)
                                {
                                    string strFieldText = field.Result.Text.Trim();
                                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                                    schema.Field oField = new schema.Field();
                                    if (strTemp.Length > 1)
                                    {
                                        oField.TableName = strTemp[0].Trim();
                                        oField.Name = strTemp[1].Trim();
                                        oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, intIndex);
                                        this.ReplaceField(field, oField);
                                    }
                                }
                            }
                            // The cell below the name cell is filled the same way with the same
                            // signer index.
                            foreach (Word.Field field in oCell2.Range.Fields)
                            {
                                if (field.Result.Text != null)
                                {
                                    string strFieldText = field.Result.Text.Trim();
                                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                                    schema.Field oField = new schema.Field();
                                    if (strTemp.Length > 1)
                                    {
                                        oField.TableName = strTemp[0].Trim();
                                        oField.Name = strTemp[1].Trim();
                                        oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, intIndex);
                                        this.ReplaceField(field, oField);
                                    }
                                }
                            }
                            // Moves to the next slot across. After the third signer, the position
                            // jumps to row 3, cell 1.
                            intCellIndex++;
                           
                            if (intIndex == 3)
                            {
                                intRowIndex = 3;
                                intCellIndex = 1;
                            }
                        }
                        // Collects the cells of unused slots, so they can be deleted after all
                        // positions have been worked out.
                        List<Cell> lstCell = new List<Cell>(0);
                        // Unused slots up to six are collected and deleted in reverse order, so
                        // earlier deletions do not move the cells still to be deleted.
                        for (int intIndex = (intRepeatDefault + 1); intIndex <= 6; intIndex++)
                        {
                            // Continues from the position where the fill loop stopped. For
                            // example, with 2 signers this collects cell 3 of rows 1 and 2, then
                            // cells 1 to 3 of rows 3 and 4, which is 8 cells in all.
                            Word.Row templateRow = oTable.Rows[intRowIndex];
                            Word.Cell oCell = templateRow.Cells[intCellIndex];
                            lstCell.Add(oCell);
                            Row templateRow2 = oTable.Rows[intRowIndex + 1];
                            Cell oCell2 = templateRow2.Cells[intCellIndex];
                            lstCell.Add(oCell2);
                            intCellIndex++;
                            if (intIndex == 3)
                            {
                                intRowIndex = 3;
                                intCellIndex = 1;
                            }
                        }
                        for (int i = lstCell.Count - 1; i >= 0; i--)
                        {
                            Word.Cell oCell = lstCell[i];
                            // Shift-left deletion closes the gap inside the row instead of leaving
                            // empty cells.
                            object oDeleteCell = Word.WdDeleteCells.wdDeleteCellsShiftLeft;
                            oCell.Delete(ref oDeleteCell);
                        }
                        // After cells are removed, the table is stretched to 98 percent of the
                        // page width, so the remaining slots spread across the page.
                        oTable.PreferredWidthType = WdPreferredWidthType.wdPreferredWidthPercent;
                        oTable.PreferredWidth = 98;
                    }
                    else if (!strBookmarkName.Equals("CHUONGWMLRepeat1"))
                    {
                        int intHeadRow = oRow.Index;
                        // intMaxDieu is overwritten for each simple-repeat bookmark. The last one
                        // processed sets it for the STT, TEN_DIEU and DIEU checks that run later
                        // in this object.
                        intMaxDieu = intMaxRow;
                        // New rows are inserted before the template row, so entries come out in
                        // order. The template row is deleted last.
                        for (int intIndex = intRepeatIndex; intIndex <= intMaxRow; intIndex++)
                        {
                            //dieu khoan diem not table
                            this.TransformDataRow(oTable, oRow, intIndex);
                        }
                        // Deleting the template row after the loop keeps it available as the copy
                        // source and as the anchor for every insert.
                        oRow.Delete();
                    }
                    else
                    {
                        int intHeadRow = oRow.Index;
                        // In the CHUONG case, oRow is the chapter row, oRowPart1 the article row
                        // and oRowPart2 the anchor. Every new row is inserted above the anchor, so
                        // chapters and their articles come out in order between the templates.
                        Word.Row oRowPart1 = oTable.Rows[((oRow.Index) + 1)];
                        Word.Row oRowPart2 = oTable.Rows[((oRowPart1.Index) + 1)];

                        //dieu khoan diem not table
                        for (int intIndex = intRepeatIndex; intIndex <= intMaxRow; intIndex++)
                        {
                            // The chapter's CHUONG_SO value is compared with each article's
                            // CHUONG_SO to decide which articles belong to this chapter.
                            schema.Field oField = oDocument.BiblioDatas.Fields.GetField("CHUONG_SO", "CHUONG", intIndex);
                            schema.Fields oFieldsRepeat = new schema.Fields();
                            this.isChuongDieu = true;
                            this.oFieldsDieuTemp = new schema.Fields();
                            // Inserts and fills one copy of the chapter row above the anchor for
                            // chapter intIndex, before its articles are inserted below it.
                            this.TransformDataRowPart(oTable, oRowPart2, oRow, intIndex);
                            foreach (schema.Field field in oDocument.BiblioDatas.Fields.GetFields("CHUONG_DIEU"))
                            {
                              // Gathers the content and title of each article whose CHUONG_SO
                              // matches this chapter, so the rows below hold only that chapter's
                              // articles.
                              if ((field.Name.Equals("CHUONG_SO")) && (field.Value.Equals(oField.Value)))
                              {
                                   // The copies keep the article's original Index, and the loop
                                   // below looks them up in oFieldsRepeat by that index.
                                   schema.Field field2 = oDocument.BiblioDatas.Fields.GetField("ND_CHUONG", "CHUONG_DIEU", field.Index);
                                   if (field2 != null)
                                   {
                                       schema.Field cloneField = new schema.Field(field2);
                                       cloneField.Index = field2.Index;
                                       cloneField.Value = field2.Value;
                                       oFieldsRepeat.Add(cloneField);
                                       this.oFieldsDieuTemp.Add(cloneField);
                                   }
                                    //lay field TEN_DIEU
                                    field2 = oDocument.BiblioDatas.Fields.GetField("TEN_DIEU", "CHUONG_DIEU", field.Index);
                                    if (field2 != null)
                                    {                                        
                                        schema.Field cloneField = new schema.Field(field2);
                                        cloneField.Index = field2.Index;
                                        cloneField.Value = field2.Value;
                                        oFieldsRepeat.Add(cloneField);
                                        this.oFieldsDieuTemp.Add(cloneField);
                                    }
                               }
                            }
                            this.intMaxChuongDieu = -1;
                            // The chapter-end mark from isEndSession applies only to the last
                            // article of the last chapter; -1 matches no index.
                            if (intIndex == intMaxRow)
                            {
                                this.intMaxChuongDieu = oFieldsRepeat.MaxRowIndex();
                            }
                            // Each pass inserts one copy of the article row above the anchor and
                            // fills it from oFieldsRepeat for index intIndexCD.
                            for (int intIndexCD = 1; intIndexCD <=oFieldsRepeat.MaxRowIndex(); intIndexCD++)
                            {
                                //lay field dieu trong CHUONG, macdinh la 1
                                this.TransformDataRowPartContents(oTable, oRowPart2, oRowPart1, intIndexCD, oFieldsRepeat);
                            }
                            
                        }
                        // The template rows are removed after all chapters are written. The table
                        // then holds only filled rows.
                        oRow.Delete();
                        oRowPart1.Delete();
                        oRowPart2.Delete();
                    } 
                }
            }
        }

        /// <summary>
        /// Inserts a copy of templateRow above it and fills that copy's fields for data row Index.
        /// STT fields get the number "Index. ", and every other field is looked up by its table and
        /// name at Index.
        /// </summary>
        private void TransformDataRow(Word.Table tbl, Word.Row templateRow, int Index)
        { 
            //them row ke waf
            object BeforeRow = templateRow;
            // Rows.Add with a row inserts above it, so the template stays the last row of the
            // block.
            Word.Row myRow = tbl.Rows.Add(ref BeforeRow);
            //copy cells
            for (int i = 1; i <= templateRow.Cells.Count; i++)
            {
                // Each cell is copied through the system clipboard, which keeps its formatting and
                // its merge fields. Any other program using the clipboard at the same time can
                // disturb this.
                templateRow.Cells.Item(i).Range.Copy();
                myRow.Cells.Item(i).Range.Paste();
            }
            //Replace
            foreach (Word.Field field in myRow.Range.Fields)
            {
                // A pasted field still shows its placeholder text, which is what the '#' test and
                // the split read.
                string strFieldText = field.Result.Text.Trim();
                if (strFieldText.IndexOf('#') > -1)
                {
                    schema.Field oField = new schema.Field();
                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                    // For example, Index 3 gives "3. ". The number is blank only when the document
                    // is type "1.1" and intMaxDieu is 1.
                    if (strTemp[1].Trim().Equals("STT"))
                    {
                        if ((this.intMaxDieu == 1) && (oDocument.DocumentType == "1.1"))
                        {
                            field.Result.Text = string.Empty;
                        }
                        else
                        {
                            field.Result.Text = Index.ToString()+". ";
                        }
                    }
                    else
                    {
                        oField.TableName = (strTemp[0].Trim());
                        oField.Name = (strTemp[1].Trim());
                        // The lookup result may be null. ReplaceField then handles the field as a
                        // GLOBAL label or as an empty field.
                        oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName,Index);
                        this.ReplaceField(field, oField);
                        

                    }
                }
            }

        }
        /// <summary>
        /// Works like TransformDataRow, but the row that is copied (templateRowpart) is not the
        /// anchor row (templateRow). The copy is inserted above the anchor, so the copy source can
        /// sit anywhere in the table.
        /// </summary>
        private void TransformDataRowPart(Word.Table tbl, Word.Row templateRow, Word.Row templateRowpart, int Index)
        {
            //them row ke waf
            object BeforeRow = templateRow;
            Word.Row myRow = tbl.Rows.Add(ref BeforeRow);
           
            //copy cells
            for (int i = 1; i <= templateRowpart.Cells.Count; i++)
            {
                templateRowpart.Cells.Item(i).Range.Copy();
                myRow.Cells.Item(i).Range.Paste();
            }
            //Replace
            foreach (Word.Field field in myRow.Range.Fields)
            {
               // Fields without '#' in their text, such as fields already filled, are left
               // unchanged.
               string strFieldText = field.Result.Text.Trim();
               if (strFieldText.IndexOf('#') > -1)
               {
                   string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                   if (strTemp[1].Trim().Equals("STT"))
                   {
                       if ((this.intMaxDieu == 1) && (oDocument.DocumentType == "1.1"))
                       {
                           field.Result.Text = string.Empty;
                       }
                       else
                       {
                           field.Result.Text = Index.ToString() + ". ";
                       }
                   }
                   else
                   {
                       schema.Field oField = new schema.Field();
                       oField.TableName = (strTemp[0].Trim());
                       oField.Name = (strTemp[1].Trim());
                       oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, Index);
                       this.ReplaceField(field, oField);
                   }
               }
            }

        }
        /// <summary>
        /// intSTT numbers articles across all chapters and is never reset, so numbering continues
        /// from chapter to chapter.
        /// </summary>
        private int intSTT = 1;
        /// <summary>
        /// Index of the last article in the current CHUONG block, which isEndSession compares
        /// against. It is -1 for chapters other than the last, and the article count in the
        /// no-chapter case.
        /// </summary>
        private int intMaxChuongDieu = 1;
        /// <summary>
        /// Row count of the most recent simple repeat. A value of 1 with type "1.1" blanks STT,
        /// TEN_DIEU and the GLOBAL DIEU label.
        /// </summary>
        private int intMaxDieu = 1;
        /// <summary>
        /// The article fields gathered for the current CHUONG block, which ReplaceField reads while
        /// isChuongDieu is true.
        /// </summary>
        private schema.Fields oFieldsDieuTemp = new schema.Fields();

        /// <summary>
        /// Like TransformDataRowPart, but values come from the given oFieldsDieu collection instead
        /// of the full data set, and STT comes from the running intSTT instead of Index.
        /// </summary>
        private void TransformDataRowPartContents(Word.Table tbl, Word.Row templateRow, Word.Row templateRowpart, int Index, schema.Fields oFieldsDieu)
        {
            //them row ke waf
            object BeforeRow = templateRow;
            Word.Row myRow = tbl.Rows.Add(ref BeforeRow);

            //copy cells
            for (int i = 1; i <= templateRowpart.Cells.Count; i++)
            {
                templateRowpart.Cells.Item(i).Range.Copy();
                myRow.Cells.Item(i).Range.Paste();
            }
            //Replace
            foreach (Word.Field field in myRow.Range.Fields)
            {
                string strFieldText = field.Result.Text.Trim();
                if (strFieldText.IndexOf('#') > -1)
                {
                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                    if (strTemp[1].Trim().Equals("STT"))
                    {
                        if ((this.intMaxDieu == 1) && (oDocument.DocumentType == "1.1"))
                        {
                            field.Result.Text = string.Empty;
                        }
                        else
                        {
                            // Uses the running intSTT rather than Index, so articles in the second
                            // chapter continue the count from the first.
                            field.Result.Text = this.intSTT.ToString() + ". ";
                        }
                        // intSTT goes up even when the number is blanked for type "1.1", and it
                        // goes up once for each STT field in the row.
                        this.intSTT++;
                    }
                    else
                    {
                        schema.Field oField = new schema.Field();
                        oField.TableName = (strTemp[0].Trim());
                        oField.Name = (strTemp[1].Trim());
                        // A field missing from oFieldsDieu gives null. ReplaceField then handles
                        // it as a GLOBAL label or an empty field.
                        oField = oFieldsDieu.GetField(oField.Name, oField.TableName, Index);
                        this.ReplaceField(field, oField);
                    }
                }
            }

        }
        /// <summary>
        /// For each section, the first table row of the first-page, even-page and primary headers
        /// has its placeholders filled with data row 1. This happens only when DocumentType is not
        /// empty. For type "1.5", the first table in each footer is then filled from
        /// PHAN_CUOI_VAN_BAN.
        /// </summary>
        private void ReplaceHeaderFooter()
        {
            if (!string.IsNullOrEmpty(this.oDocument.DocumentType))
            {
                global::Document.Business.Configuration config = new global::Document.Business.Configuration();
                foreach (Word.Section section in oTemplateDoc.Sections)
                {
                    // Header ranges are taken by index, whether or not the section has a separate
                    // first-page or even-page header turned on.
                    Word.Range headerRange = section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range;
                    if (headerRange != null)
                    {
                        try
                        {
                            // Tables.Item(1) throws when the header has no table. The empty catch
                            // then skips only this header.
                            Word.Table tblHeader = headerRange.Tables.Item(1);
                            Word.Row oRow = tblHeader.Rows[1];
                            foreach (Word.Field field in oRow.Range.Fields)
                            {
                                string strFieldText = field.Result.Text.Trim();
                                if (strFieldText.IndexOf('#') > -1)
                                {
                                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                                    schema.Field oField = new schema.Field();
                                    oField.TableName = (strTemp[0].Trim());
                                    oField.Name = (strTemp[1].Trim());
                                    // Header placeholders always use row 1, because a header has
                                    // no repeat rows.
                                    oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, 1);
                                    this.ReplaceField(field, oField);

                                    // Locked so that the later Fields.Unlink and any update keep
                                    // the filled text.
                                    field.Locked = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    // The even-page header gets the same filling as the first-page header.
                    Word.Range headerRange1 = section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range;
                    if (headerRange1 != null)
                    {
                        try
                        {
                            Word.Table tblHeader = headerRange1.Tables.Item(1);
                            Word.Row oRow = tblHeader.Rows[1];
                            foreach (Word.Field field in oRow.Range.Fields)
                            {
                                string strFieldText = field.Result.Text.Trim();
                                if (strFieldText.IndexOf('#') > -1)
                                {
                                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                                    schema.Field oField = new schema.Field();
                                    oField.TableName = (strTemp[0].Trim());
                                    oField.Name = (strTemp[1].Trim());
                                    oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, 1);
                                    this.ReplaceField(field, oField);

                                    field.Locked = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The primary header, used on all other pages, gets the same filling.
                    Word.Range headerRange2 = section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                    if (headerRange2 != null)
                    {
                        try
                        {
                            Word.Table tblHeader = headerRange2.Tables.Item(1);
                            Word.Row oRow = tblHeader.Rows[1];
                            foreach (Word.Field field in oRow.Range.Fields)
                            {
                                string strFieldText = field.Result.Text.Trim();
                                if (strFieldText.IndexOf('#') > -1)
                                {
                                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                                    schema.Field oField = new schema.Field();
                                    oField.TableName = (strTemp[0].Trim());
                                    oField.Name = (strTemp[1].Trim());
                                    oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, 1);
                                    this.ReplaceField(field, oField);

                                    field.Locked = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                }
            }

            // Type "1.5" fills the first-row footer table with PHAN_CUOI_VAN_BAN and deletes the
            // table when that value is empty. Missing tables are skipped by the empty catch.
            if (this.oDocument.DocumentType == "1.5")
            {
                global::Document.Business.Configuration config = new global::Document.Business.Configuration();
                foreach (Word.Section section in oTemplateDoc.Sections)
                {
                    // Each of the three footer kinds is handled on its own, so a footer without a
                    // table does not stop the others.
                    Word.Range footerRange = section.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range;
                    if (footerRange != null)
                    {
                        try
                        {
                            Word.Table tblFooter = footerRange.Tables.Item(1);
                            Word.Row oRow = tblFooter.Rows[1];
                            schema.Field oField = new schema.Field();
                            oField.TableName = ("PHAN_CUOI_VAN_BAN");
                            oField.Name = ("NOI_DUNG");
                            oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, 1);
                            // The whole first row is overwritten with the value, so any
                            // placeholders in it are removed. A null field from GetField throws
                            // here and the catch skips that footer.
                            oRow.Range.Text = oField.Value;
                            if (string.IsNullOrEmpty(oField.Value))
                            {
                                tblFooter.Delete();
                            }
                        }
                        catch
                        {
                        }
                    }

                    Word.Range footerRange1 = section.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range;
                    if (footerRange1 != null)
                    {
                        try
                        {
                            Word.Table tblFooter = footerRange1.Tables.Item(1);
                            Word.Row oRow = tblFooter.Rows[1];

                            schema.Field oField = new schema.Field();
                            oField.TableName = ("PHAN_CUOI_VAN_BAN");
                            oField.Name = ("NOI_DUNG");
                            oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, 1);
                            oRow.Range.Text = oField.Value;
                            if (string.IsNullOrEmpty(oField.Value))
                            {
                                tblFooter.Delete();
                            }

                        }
                        catch
                        {
                        }
                    }

                    Word.Range footerRange2 = section.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
                    if (footerRange2 != null)
                    {
                        try
                        {
                            Word.Table tblFooter = footerRange2.Tables.Item(1);
                            Word.Row oRow = tblFooter.Rows[1];


                            schema.Field oField = new schema.Field();
                            oField.TableName = ("PHAN_CUOI_VAN_BAN");
                            oField.Name = ("NOI_DUNG");
                            oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, 1);
                            oRow.Range.Text = oField.Value;
                            if (string.IsNullOrEmpty(oField.Value))
                            {
                                tblFooter.Delete();
                            }

                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills every field still in the document's main text with data row 1. A field is filled
        /// only if its text splits on '#' into at least two parts, so fields already filled by the
        /// table step are skipped unless their value holds a '#'.
        /// </summary>
        private void ReplaceFieldDataNoRepeat() {
            foreach (Word.Field field in oTemplateDoc.Fields)
            {
                if (field.Result.Text != null)
                {
                    string strFieldText = field.Result.Text.Trim();
                    string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
                    schema.Field oField = new schema.Field();
                    if (strTemp.Length > 1)
                    {
                        oField.TableName = (strTemp[0].Trim());
                        oField.Name = (strTemp[1].Trim());
                        oField = oDocument.BiblioDatas.Fields.GetField(oField.Name, oField.TableName, 1);
                        this.ReplaceField(field, oField);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Writes one data value into one Word field. When oField is found, the type-specific
        /// branches write text only if the field's untrimmed text is exactly «TABLE#NAME»;
        /// name-based rules follow, then font settings from CharacterMapping for fields of 2048
        /// characters or fewer. When oField is null, GLOBAL labels come from CharacterMapping and
        /// every other placeholder goes to ReplaceEmptyField.
        /// </summary>
        private void ReplaceField(Word.Field field, schema.Field oField)
        {
            string strFieldText = field.Result.Text.Trim();
            string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
            // i serves only as the loop counter in the RTF list-number cleanup.
            int i = 0 ;
            if (oField != null)
            { 
                FieldType oType = oField.Type;
                switch (oType)
                {
                    case  FieldType.IMAGE:
                        // The exact placeholder match stops a field whose text has already changed
                        // from being filled twice.
                        if (field.Result.Text.Equals("«" + oField.TableName + "#" + oField.Name + "»"))
                        {
                            // The field result range is the anchor for the picture, which is
                            // inserted there after the text is cleared.
                            object oRange = field.Result;
                            object oFalse = false;
                            object oTrue = true;
                            object strNullable = string.Empty;
                            field.Result.Text = string.Empty;
                            string strFileImage = string.Empty;
                            // Unless the field state is Edited, the value is a file name beside
                            // the document, and the folder is DocumentID up to its last backslash.
                            // For example, DocumentID "C:\d\a.xml" with value "s.png" gives
                            // "C:\d\s.png". An Edited value is used as the path itself.
                            if (oField.State != FieldState.Edited)
                            {
                                strFileImage = oDocument.DocumentID.Substring(0, oDocument.DocumentID.LastIndexOf('\\')) + "\\" + oField.Value;
                            }
                            else
                            {
                                strFileImage = oField.Value;
                            }
                            // When the file does not exist, no picture is added and the field
                            // stays empty.
                            if(System.IO.File.Exists(strFileImage))
                            oTemplateDoc.InlineShapes.AddPicture(strFileImage, ref oFalse, ref oTrue, ref oRange);
                        }
                        break;    
                    case FieldType.DECIMAL:
                        if (field.Result.Text.Equals("«" + oField.TableName + "#" + oField.Name + "»"))
                        {
                            // The value is parsed and printed with the current culture. For
                            // example, with '.' as the decimal separator, "12.50" prints as
                            // "12.5". A non-numeric value leaves the field empty.
                            double value=0;
                            if (double.TryParse(oField.Value, out value))
                            {
                                string strvalue = value.ToString();
                                if (!strvalue.Equals(string.Empty))
                                {
                                    field.Result.Text = strvalue;
                                }
                                else
                                {
                                    field.Result.Text = "0";
                                }
                            }
                            else
                            {
                                field.Result.Text = string.Empty; 
                            }
                        }
                        break;                            
                    case FieldType.DATE:
                        if (field.Result.Text.Equals("«" + oField.TableName + "#" + oField.Name + "»"))
                        {
                            // Both branches write the raw value text with a midnight time suffix
                            // removed, so the date keeps the form it was entered in. The parsed
                            // DateTime is not used for the output.
                            DateTime value = DateTime.Now;
                            if (DateTime.TryParse(oField.Value, out value))
                            {
                               
                                string strvalue = oField.Value.Replace("12:00:00 AM","").Replace("0:00:00","").Trim();
                                if (!strvalue.Equals(string.Empty))
                                {
                                    field.Result.Text = strvalue;
                                }
                                else
                                {
                                    field.Result.Text = string.Empty;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(oField.Value.Replace("12:00:00 AM", "").Replace("0:00:00", "").Trim()))
                                {
                                    field.Result.Text = oField.Value.Replace("12:00:00 AM", "").Replace("0:00:00", "").Trim();
                                }
                                else
                                {
                                    field.Result.Text = string.Empty;
                                }
                            }
                            
                        }
                        break;
                    default:
                        if (field.Result.Text.Equals("«" + oField.TableName + "#" + oField.Name + "»"))
                        {
                            // Fields longer than 2048 characters are treated as RTF content.
                            // Shorter ones get plain text plus the font settings applied at line
                            // 1148.
                            if (oField.MaxLenght > 2048)
                            {
                                try
                                {
                                    // The editor holds the RTF so the text can be edited by
                                    // selection and then copied as formatted text into Word.
                                    ExtendedRichText.AdvancedTextEditor richTextField = new ExtendedRichText.AdvancedTextEditor();
                                    string strRtf = oField.Value.Trim();
                                    // The last 10 characters of the value are cut off here and
                                    // appended again unchanged after all rewrites, so the edits
                                    // never touch the RTF tail. A value shorter than 10 characters
                                    // throws, and the catch then leaves the field empty.
                                    string strRtfEnd = strRtf.Substring(strRtf.Length - 10, 10);
                                    // The remaining text is what all the rewrites below work on.
                                    strRtf = strRtf.Substring(0, strRtf.Length - strRtfEnd.Length);
                                    
                                    // "\pard" is replaced by a temporary token first, so the
                                    // "\par" rewrites below cannot match inside it. The token is
                                    // turned back into "\pard" after the list-number cleanup.
                                    strRtf = strRtf.Replace("\\pard", "\\$P$A$R$D$");
                                    strRtf = strRtf.Replace("f2\\fs17\\par", "");
                                    // Each paragraph break gains a tab. The replacements below then remove
                                    // the tab again after "\f0", "." and ")", so numbered items
                                    // such as "1." or "a)" stay followed by a plain space.
                                    strRtf = strRtf.Replace("\\par", "\\par\\tab");
                                    strRtf = strRtf.Replace("\\par\\\\tab\\r\\n", "\\par");
                                    
                                    // When the data set has CHUONG_DIEU titles and this row's
                                    // TEN_DIEU is not empty, the font-size control words "\fs17"
                                    // and "\fs24" become tabs.
                                    if (oDocument.BiblioDatas.Fields.Contains("TEN_DIEU", "CHUONG_DIEU"))
                                    {
                                        schema.Field oFieldTemp = oDocument.BiblioDatas.Fields.GetField("TEN_DIEU", "CHUONG_DIEU",oField.Index);
                                        if (oFieldTemp.Value != "")
                                        {
                                            strRtf = strRtf.Replace("\\fs17", "\\tab").Replace("\\fs24","\\tab");
                                        }
                                    }

                                    strRtf = strRtf.Replace("\\f0\\fs17", "");                                    
                                    strRtf = strRtf.Replace("\\f0\\tab", "");
                                    strRtf = strRtf.Replace(".\\tab", ". ");
                                    strRtf = strRtf.Replace(")\\tab", ") ");

                                    // Both escape swaps apply only when the escape follows the
                                    // protected paragraph token directly and the token is not at
                                    // position 0.
                                    if (strRtf.IndexOf("$P$A$R$D$\\'f4ng") > 0)
                                        strRtf = strRtf.Replace("$P$A$R$D$\\'f4ng", "$P$A$R$D$\\'d4ng");

                                    if (strRtf.IndexOf("$P$A$R$D$\\u273?") > 0)
                                        strRtf = strRtf.Replace("$P$A$R$D$\\u273?", "$P$A$R$D$\\u272?");


                                    if (strRtf.IndexOf("fs26 ") > 0)
                                    {
                                        // Only the first occurrence of "fs26 " is handled: the
                                        // character right after it is upper-cased and the rest is
                                        // trimmed, so a value whose text starts after that control
                                        // word begins with a capital.
                                        string strBefore = strRtf.Substring(0, strRtf.IndexOf("fs26 ") + 5);
                                        string strAfter = strRtf.Substring(strRtf.IndexOf("fs26 ") + 5);
                                        strAfter = strAfter.Substring(0, 1).ToUpper()
                                                 + strAfter.Substring(1).Trim();
                                        strRtf = strBefore + strAfter;
                                    }

                                    // The first token followed by a space has the character after
                                    // it upper-cased. The offset 10 is the nine-character token
                                    // plus the space.
                                    if (strRtf.IndexOf("$P$A$R$D$ ") > 0)
                                    {
                                        string strBefore = strRtf.Substring(0, strRtf.IndexOf("$P$A$R$D$ ") + 10);
                                        string strAfter = strRtf.Substring(strRtf.IndexOf("$P$A$R$D$ ") + 10);
                                       
                                        strAfter = strAfter.Substring(0, 1).ToUpper()
                                                 + strAfter.Substring(1);
                                        strRtf = strBefore + strAfter;
                                    }

                                    // Drops the list-number text for font indexes 0 to 50; a list
                                    // run in a higher font number keeps its "\pntext" prefix.
                                    for (i = 0; i <= 50; i++)
                                    {
                                        strRtf = strRtf.Replace("\\pntext\\f" + i.ToString()+" ", "");
                                    }
                                    
                                    // The protected token is turned back into "\pard", so the RTF
                                    // is valid again before the TEN_DIEU handling below searches
                                    // for "\pard".
                                    strRtf = strRtf.Replace("\\$P$A$R$D$", "\\pard");

                                    if (oDocument.BiblioDatas.Fields.Contains("TEN_DIEU", "CHUONG_DIEU"))
                                    {
                                        // While a CHUONG block is being expanded, TEN_DIEU is
                                        // looked up in the clones collected for that block
                                        // (oFieldsDieuTemp), because their indexes belong to that
                                        // block and not to the full data set.
                                        if (isChuongDieu)
                                        {
                                            schema.Field oFieldTemp = oFieldsDieuTemp.GetField("TEN_DIEU", "CHUONG_DIEU", oField.Index);
                                            if (oFieldTemp.Value != "")
                                            {
                                                // Replaces only the first "\pard" with a tab and
                                                // upper-cases the next character. IndexOf must be
                                                // greater than 0, so a "\pard" at position 0 is
                                                // ignored.
                                                int intPard = strRtf.IndexOf("\\pard");
                                                if (intPard > 0)
                                                {
                                                    string strAfterPard = strRtf.Substring(intPard + 5);
                                                    strRtf = strRtf.Substring(0, intPard) + "\\tab" + strAfterPard.Substring(0, 1).ToUpper() + strAfterPard.Substring(1);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Outside a CHUONG block, TEN_DIEU is looked up in the
                                            // full data set by this field's own index.
                                            schema.Field oFieldTemp = oDocument.BiblioDatas.Fields.GetField("TEN_DIEU", "CHUONG_DIEU",oField.Index);
                                            if (oFieldTemp.Value != "")
                                            {
                                                int intPard = strRtf.IndexOf("\\pard");
                                                if (intPard > 0)
                                                {
                                                    string strAfterPard = strRtf.Substring(intPard + 5);
                                                    strRtf = strRtf.Substring(0, intPard) + "\\tab" + strAfterPard.Substring(0, 1).ToUpper() + strAfterPard.Substring(1);
                                                }
                                            }
                                        }
                                    }
                                    // The untouched last 10 characters, cut off earlier, are
                                    // appended again.
                                    strRtf = strRtf + strRtfEnd;

                                    richTextField.Rtf = strRtf;
                                    // Replace runs one pass over the RTF, so each pair of spaces
                                    // becomes one. For example, three spaces become two.
                                    richTextField.Rtf = richTextField.Rtf.Replace("  ", " ");

                                    TextBox tempText;
                                    // The Windows clipboard is the only way text moves between the
                                    // rich-text editor, the TextBox and Word here. It is cleared
                                    // before and after each copy so that stale content is never
                                    // pasted; other programs using the clipboard at the same time
                                    // can change the result.
                                    Clipboard.Clear();

                                    // Leading spaces are cut one at a time. After that, spaces
                                    // just after a leading tab are removed so that the first real
                                    // character lands at index 0 or 1 for the upper-casing below.
                                    while (richTextField.TextEditor.Text.StartsWith(" "))
                                    {
                                        richTextField.TextEditor.SelectionStart = 0;
                                        richTextField.TextEditor.SelectionLength = 1;
                                        richTextField.TextEditor.Cut();
                                    }
                                    while (richTextField.TextEditor.Text.StartsWith("\t "))
                                    {
                                        richTextField.TextEditor.SelectionStart = 1;
                                        richTextField.TextEditor.SelectionLength = 1;
                                        richTextField.TextEditor.Cut();
                                    }
                                    // After the leading spaces are trimmed, the first real
                                    // character is at index 1 when the text starts with a tab, and
                                    // at index 0 otherwise. That single character is the one
                                    // selected and copied.
                                    if (richTextField.TextEditor.Text.StartsWith("\t"))
                                    {
                                        richTextField.TextEditor.SelectionStart = 1;
                                        richTextField.TextEditor.SelectionLength = 1;
                                        richTextField.TextEditor.Copy();
                                    }
                                    else
                                    {
                                        richTextField.TextEditor.SelectionStart = 0;
                                        richTextField.TextEditor.SelectionLength = 1;
                                        richTextField.TextEditor.Copy();
                                    }
                                    
                                    // Upper-cases the one selected character through a TextBox
                                    // round trip, so the RTF formatting of the rest of the editor
                                    // text is kept.
                                    tempText = new TextBox(); tempText.Paste(); tempText.Text = tempText.Text.ToUpper(); tempText.SelectAll();
                                    Clipboard.Clear();
                                    tempText.Copy(); richTextField.TextEditor.Paste(); tempText = null; Clipboard.Clear();
                                  

                                    int intFind = 0;
                                    while (richTextField.TextEditor.Text.IndexOf("\t", intFind) >= 0)
                                    {
                                        Clipboard.Clear();
                                        // intFind points just past each tab, so the search always
                                        // moves forward and the loop ends. Inside, the character
                                        // at intFind+1 is checked for ")" or "." so that numbered
                                        // forms like "a) x" capitalise the letter at intFind+3.
                                        intFind = richTextField.TextEditor.Text.IndexOf("\t", intFind) + 1;
                                        // This check keeps Substring at intFind + 1 inside the
                                        // text when a tab is at or near the end.
                                        if (richTextField.TextEditor.Text.Length>(intFind+1))
                                        {
                                            // Other text after a tab has its first character
                                            // capitalised, unless that character is blank.
                                            if (richTextField.TextEditor.Text.Substring(intFind + 1, 1) != ")" &&
                                            richTextField.TextEditor.Text.Substring(intFind + 1, 1) != ".")
                                            {
                                                // For example, in "\tthe rule" the character after
                                                // the tab is 't', which is not followed by ')' or
                                                // '.', so it becomes 'T'. Paste replaces the one
                                                // selected character.
                                                if (!string.IsNullOrEmpty(richTextField.TextEditor.Text.Substring(intFind, 1).Trim()))
                                                {
                                                    richTextField.TextEditor.SelectionStart = intFind;
                                                    richTextField.TextEditor.SelectionLength = 1;
                                                    richTextField.TextEditor.Copy();
                                                    tempText = new TextBox(); tempText.Paste();
                                                    Clipboard.Clear();
                                                    tempText.Text = tempText.Text.ToUpper(); 
                                                    tempText.SelectAll();
                                                    Clipboard.Clear();
                                                    tempText.Copy(); 
                                                    richTextField.TextEditor.Paste(); tempText = null;Clipboard.Clear();
                                                }
                                            }
                                        }
    
                                        // For example, in "\ta) b" the tab is at 0 and intFind is
                                        // 1. Position 2 holds ')', so position 4, 'b', is
                                        // upper-cased.
                                        if (richTextField.TextEditor.Text.Length > intFind + 3)
                                        {
                                            if (richTextField.TextEditor.Text.Substring(intFind + 1, 1) == ")" ||
                                            richTextField.TextEditor.Text.Substring(intFind + 1, 1) == ".")
                                            {
                                                richTextField.TextEditor.SelectionStart = intFind + 3;
                                                richTextField.TextEditor.SelectionLength = 1;
                                                richTextField.TextEditor.Copy();
                                                tempText = new TextBox(); tempText.Paste();
                                                Clipboard.Clear();
                                                tempText.Text = tempText.Text.ToUpper(); 
                                                tempText.SelectAll();
                                                Clipboard.Clear();
                                                tempText.Copy(); 
                                                richTextField.TextEditor.Paste(); tempText = null;Clipboard.Clear();
                                            }
                                        }
                                    }


                                    // Trailing spaces are removed first and trailing tabs second,
                                    // one character at a time through the selection.
                                    while (richTextField.TextEditor.Text.EndsWith(" "))
                                    {
                                        richTextField.TextEditor.SelectionStart = (richTextField.TextEditor.Text.Length - 1);
                                        richTextField.TextEditor.SelectionLength = 1;
                                        richTextField.TextEditor.Cut();
                                    }

                                    while (richTextField.TextEditor.Text.EndsWith("\t"))
                                    {
                                        richTextField.TextEditor.SelectionStart = (richTextField.TextEditor.Text.Length - 1);
                                        richTextField.TextEditor.SelectionLength = 1;
                                        richTextField.TextEditor.Cut();
                                    }

                                    // The last numbered clause of a decision, decree or chapter
                                    // gets "./" appended, with trailing spaces and tabs removed
                                    // first so the mark sits right after the text.
                                    if (isEndSession(oField))
                                    {
                                        tempText = new TextBox();
                                        tempText.Text = "./";
                                        tempText.SelectAll();
                                        Clipboard.Clear();
                                        tempText.Copy();
                                        // Putting the selection start at the text length places
                                        // the paste at the very end of the text.
                                        richTextField.TextEditor.SelectionStart = (richTextField.TextEditor.Text.Length);
                                        richTextField.TextEditor.Paste();
                                        tempText = null;Clipboard.Clear();
                                    }
                                    
                                    // The whole text is set to Times New Roman at 13 pt. The
                                    // mapped size below, when there is one, replaces only the
                                    // size.
                                    richTextField.TextEditor.SelectAll();
                                    richTextField.ChangeFont("Times New Roman");
                                    richTextField.ChangeFontSize(13f);
                                    //Kiem tra size va jusity field

                                    CharacterMapping oCharMapping = new CharacterMapping().GetCharacterMapping(oField.TableName, oField.Name);
                                    // An ItemCode mapped for this field overrides the 13 pt
                                    // default with the configured size.
                                    if (!string.Concat("", oCharMapping.ItemCode).Equals(string.Empty))
                                    {
                                        DocumentConfig oConfig = new DocumentConfig().GetDocumentConfig(oCharMapping.ItemCode);
                                        
                                        richTextField.ChangeFontSize(oConfig.CharacterSize);
                                    }
                                    // The finished formatted text moves into Word through the
                                    // clipboard as rich text.
                                    richTextField.TextEditor.SelectAll();
                                    Clipboard.Clear();
                                    richTextField.TextEditor.Copy();
                                    // The formatted text replaces the field result via paste.
                                    // Spacing of 6 pt before and 0 after is set and Word list
                                    // numbering is removed, because the numbers already sit in the
                                    // text.
                                    field.Result.Paste();
                                    field.Result.Paragraphs.SpaceAfter = 0;
                                    field.Result.Paragraphs.SpaceBefore = 6;
                                    object numType = Word.WdNumberType.wdNumberParagraph;
                                    // Removing list numbering keeps Word from adding its own
                                    // numbers in front of the numbers already in the text.
                                    field.Result.ListFormat.RemoveNumbers(ref numType);
                                    Clipboard.Clear();                             
                                }
                                catch
                                {
                                    // Any failure in the rich-text path blanks the field rather
                                    // than leaving the placeholder text.
                                    field.Result.Text = string.Empty; 
                                }
                            }
                            else if(oField.TableName.Equals("CO_QUAN_BAN_HANH"))
                            {
                                // The values from all CO_QUAN_BAN_HANH rows are joined, not just
                                // row oField.Index. For example, names "A" and "B" give "A-B", and
                                // short names "X" and "Y" give "-X-Y".
                                string strTenCQ="";
                                string strTenTatCQ = "";
                                foreach(schema.Field fieldCoQuan in  oDocument.BiblioDatas.Fields .GetFields("CO_QUAN_BAN_HANH"))
                                {
                                    if (fieldCoQuan.Name.Equals("TEN_CO_QUAN"))
                                    {
                                        // Every TEN_CO_QUAN row is joined with a leading "-", and
                                        // Substring(1) drops only the first dash. The short names
                                        // keep their leading dash.
                                        strTenCQ = strTenCQ + "-" + fieldCoQuan.Value;
                                    }
                                    else if(fieldCoQuan.Name.Equals("TEN_TAT_CO_QUAN"))
                                    {
                                        strTenTatCQ = strTenTatCQ + "-" + fieldCoQuan.Value ;
                                    }
                                }
                                if (oField.Name.Equals("TEN_CO_QUAN"))
                                    field.Result.Text = strTenCQ.Substring(1);
                                else if (oField.Name.Equals("TEN_TAT_CO_QUAN"))
                                    field.Result.Text = strTenTatCQ;
                            }
                            else 
                            {
                                // When the mapping has a nonempty FieldDes, the value is a code,
                                // and LoadMappingValue turns it into its display name.
                                FieldMapping oMap = new FieldMapping().GetFieldMapping(oField.Name, oField.TableName);
                                if (!oMap.FieldDes.Equals(string.Empty))
                                {
                                    field.Result.Text = this.LoadMappingValue(oMap, oField.Value.Trim());
                                }                                
                                else if ((oField.TableName.Equals("CHUONG_DIEU")) && (oField.Name.Equals("TEN_DIEU")) & (string.Concat(oField.Value, "") != ""))
                                {
                                    // With a single article in type "1.1", the title is left
                                    // blank.
                                    if ((intMaxDieu == 1) && (oDocument.DocumentType == "1.1"))
                                    {
                                        field.Result.Text = string.Empty;
                                    }
                                    else
                                    {
                                        // The "\n" puts the article title on its own line ahead of
                                        // the content. With only one article in type "1.1", the
                                        // title is left blank.
                                        field.Result.Text = oField.Value.Trim().Substring(0, 1).ToUpper() + oField.Value.Trim().Substring(1)+ "\n";
                                    }
                                }
                                else if ((oField.TableName.Equals("PHAN_DAU_NGHI_QUYET")) && (oField.Name.Equals("TEN_CO_QUAN_CAP_TREN")) & (string.Concat(oField.Value, "") != ""))
                                {                                    
                                        // The higher-level agency name in these four header tables
                                        // gets a trailing newline, so the text after it starts on
                                        // the next line.
                                        field.Result.Text = oField.Value.Trim() + "\n";
                                }
                                else if ((oField.TableName.Equals("PHAN_DAU_QUYET_DINH")) && (oField.Name.Equals("TEN_CO_QUAN_CAP_TREN")) & (string.Concat(oField.Value, "") != ""))
                                {               
                                        field.Result.Text = oField.Value.Trim() + "\n";
                                }
                                else if ((oField.TableName.Equals("PHAN_DAU_VAN_BAN")) && (oField.Name.Equals("TEN_CO_QUAN_CAP_TREN")) & (string.Concat(oField.Value, "") != ""))
                                {
                                    field.Result.Text = oField.Value.Trim() + "\n";
                                }
                                else if ((oField.TableName.Equals("PHAN_DAU_QUY_CHE")) && (oField.Name.Equals("TEN_CO_QUAN_CAP_TREN")) & (string.Concat(oField.Value, "") != ""))
                                {
                                    field.Result.Text = oField.Value.Trim() + "\n";
                                }
                                else if (oField.Value.Trim().Length > 1)
                                {
                                    // Values of two or more characters get their first letter
                                    // upper-cased, except for the three type-specific fields
                                    // below, which are written exactly as entered. ND_CAN_CU also
                                    // has its runs of spaces collapsed.
                                    if ((oField.TableName.Equals("CAN_CU")) && (oField.Name.Equals("ND_CAN_CU")))
                                    {
                                         // Collapses runs of spaces to single spaces after
                                         // upper-casing the first letter.
                                         field.Result.Text = CutStandardString(oField.Value.Trim().Substring(0, 1).ToUpper() + oField.Value.Trim().Substring(1));
                                    }
                                    else if ((oField.TableName.Equals("PHAN_DAU_QUYET_DINH")) && (oField.Name.Equals("TEN_QUYET_DINH")) && (this.oDocument.DocumentType == "1.2"))
                                    {
                                        field.Result.Text = oField.Value.Trim() ;
                                    }
                                    else if ((oField.TableName.Equals("PHAN_DAU_VAN_BAN")) && (oField.Name.Equals("TRICH_YEU_NOI_DUNG_23")) && (this.oDocument.DocumentType == "1.5"))
                                    {
                                        field.Result.Text = oField.Value.Trim() ;
                                    }
                                    else if ((oField.TableName.Equals("NOI_DUNG_VAN_BAN")) && (oField.Name.Equals("HO_SO")) && (this.oDocument.DocumentType == "1.13"))
                                    {
                                        field.Result.Text = oField.Value.Trim() ;
                                    }
                                    else
                                    {
                                        field.Result.Text = oField.Value.Trim().Substring(0, 1).ToUpper() + oField.Value.Trim().Substring(1);
                                    }
                                }
                                else 
                                {
                                    // Empty and one-character values are written trimmed, with no
                                    // change of case.
                                    field.Result.Text = oField.Value.Trim();
                                }
                            }

                            // An empty PHAM_VI_LUU_HANH removes the whole table that holds the
                            // field.
                            if (oField.Name.Equals("PHAM_VI_LUU_HANH") && oField.Value.Trim().Equals(string.Empty) && field.Result.Tables.Item(1)!=null)
                            {
                                field.Result.Tables.Item(1).Delete();
                            }
                           
                            // For example, a page count of "5" is written as "(5)", and an empty
                            // result stays empty.
                            if (oField.TableName.Equals("LUU") && oField.Name.Equals("SO_TRANG") && field.Result.Text != null)
                            {
                                field.Result.Text = !field.Result.Text.Trim().Equals(string.Empty) ? "(" + field.Result.Text + ")" : string.Empty;
                            }

                            // A nonempty short name gets ", " in front, so it joins the text
                            // before it. An empty one is written as empty.
                            if (oField.TableName.Equals("LUU") && oField.Name.Equals("TEN_TAT_CO_QUAN_SOAN_THAO") && field.Result.Text != null)
                            {
                                field.Result.Text = !string.Concat("", field.Result.Text).Trim().Equals(string.Empty) ? ", " + field.Result.Text : string.Empty;
                            }

                            if (oField.TableName.Equals("KINH_GUI"))
                            {
                                if (oField.Name.Equals("NGUOI_DEN") || oField.Name.Equals("NOI_NHAN"))
                                {
                                    // For several recipients, the last row is written from the
                                    // data value with its first letter upper-cased, while the
                                    // others wrap the text the field already has.
                                    int intMaxRowKinhGui = this.oDocument.BiblioDatas.Fields.MaxRowIndex("KINH_GUI");
                                    if (intMaxRowKinhGui > 1)
                                    {
                                        if (oField.Index == 1)
                                        {
                                            if (oDocument.DocumentType.Equals("1.9"))
                                            {
                                                // With more than one recipient, each one becomes a
                                                // "- " line ending in ";" and the last one ends in
                                                // ".". For example, 3 rows give "- A;", "- B;", "-
                                                // C.". In all types but "1.9", the first line is
                                                // pushed down with "\n".
                                                field.Result.Text = "- " + field.Result.Text + ";";
                                            }
                                            else
                                            {
                                                field.Result.Text = "\n- " + field.Result.Text + ";";
                                            }
                                        }
                                        else if (oField.Index == intMaxRowKinhGui)
                                        {
                                            field.Result.Text = "- " + (oField.Value != "" ? oField.Value.Substring(0, 1).ToUpper() + oField.Value.Substring(1) : "") + ".";
                                        }
                                        else
                                        {
                                            field.Result.Text = "- " + field.Result.Text + ";";
                                        }
                                    }
                                    else if (oField.Value != "")
                                    {
                                        // A single recipient is written without a dash, with its
                                        // first letter upper-cased.
                                        field.Result.Text = oField.Value.Substring(0, 1).ToUpper() + oField.Value.Substring(1);
                                    }
                                }
                            }

                            // For type "1.9", the sender is written all in capitals, replacing any
                            // earlier capitalisation.
                            if (oField.TableName.Equals("PHAN_DAU_VAN_BAN") && oField.Name.Equals("NGUOI_GUI") && this.oDocument.DocumentType.Equals("1.9"))
                            {
                                field.Result.Text = oField.Value.ToUpper();
                            } 

                            // Names, places and similar fields are title-cased from the raw value
                            // through UpperFirstChars. This replaces whatever the branches above
                            // wrote for these fields.
                            if (oField.Name.Equals("TEN_NGUOI_KY")
                                || oField.Name.Equals("DIA_DANH")
                                || oField.Name.Equals("DIA_DANH_NHAN")
                                || oField.Name.Equals("CHU_TRI")
                                || oField.Name.Equals("THU_KY")
                                || oField.Name.Equals("CAN_BO_PHU_TRACH")
                                || oField.Name.Equals("KE_TOAN_TRUONG")
                                || oField.Name.Equals("HO_TEN")
                                || oField.Name.Equals("KINH_MOI")
                                || oField.Name.Equals("ONG_BA"))
                            {
                                field.Result.Text = UpperFirstChars(oField.Value);
                            }

                            //Kiem giua
                            if (oField.TableName.Equals("LUU"))
                            {
                                // Only the drafter's initials and the page count in LUU get a ". "
                                // joiner, and only when they have a value.
                                if (oField.Name.Equals("NGUOI_SOAN")
                                        || oField.Name.Equals("SO_TRANG"))
                                {
                                    if (oField.Name.Equals("NGUOI_SOAN") && string.Concat("", oField.Value) != "")
                                    {
                                        // The ". " joiner is put before the drafter's initials, or
                                        // before the page count only when the drafter is empty, so
                                        // two fields never both start with a dot.
                                        field.Result.Text = ". " + field.Result.Text;
                                    }
                                    else if (oField.Name.Equals("SO_TRANG") && string.Concat("", oField.Value) != "" &&
                                        string.Concat("", oDocument.BiblioDatas.Fields.GetField("NGUOI_SOAN","LUU",1).Value)=="")
                                    {
                                        field.Result.Text = ". " + field.Result.Text;
                                    }
                                }                                            
                            }
                        }
                        break;
                }

                // Rich-text fields already got their font in the rich-text path, so only fields of
                // 2048 characters or fewer are formatted here. Any error in this step is swallowed
                // and leaves the text as written.
                if ((oField != null) && (oField.MaxLenght <= 2048 ))
                {
                    CharacterMapping oCharMapping = new CharacterMapping().GetCharacterMapping(oField.TableName, oField.Name);
                    if (!string.Concat("", oCharMapping.ItemCode).Equals(string.Empty))
                    {
                        try
                        {
                            
                            DocumentConfig oConfig = new DocumentConfig().GetDocumentConfig(oCharMapping.ItemCode);
                            // The font is always Times New Roman. Bold and size come from the
                            // DocumentConfig of the mapped ItemCode.
                            field.Result.Font.Name = "Times New Roman";
                            field.Result.Font.Bold = oConfig.Bold ? 1 : 0;
                            field.Result.Font.Size = oConfig.CharacterSize;

                            // A field's casing rule depends on the fixed label text in the first
                            // cell of its table; a field that is not in a table has no label.
                            string strLabel = string.Empty;
                            try
                            {
                                // The label is the text of the first cell in the first row of the
                                // table that holds the field. Outside a table the inner catch
                                // leaves it empty.
                                strLabel = field.Result.Rows.Item(1).Cells.Item(1).Range.Text;
                            }
                            catch
                            {
                            }
                            // CharacterType 0 normally upper-cases the whole text. Some labels and
                            // the short forms "TTg" and "TTr" are exceptions. For example, a value
                            // "ttr" is written as "TTr".
                            if (oConfig.CharacterType == 0)
                            {
                               
                                // Under this label, HDND_KHOA is upper-cased and HOI_DONG_NHAN_DAN
                                // is title-cased, both without bold. Other fields under this label
                                // keep their text.
                                if (strLabel.IndexOf("Nghị quyết này đã được")>=0)
                                {
                                    if (oField.Name.Equals("HDND_KHOA"))
                                    {
                                        field.Result.Text = string.Concat("", field.Result.Text).ToUpper();
                                        field.Result.Font.Bold = 0 ;
                                    }
                                    else if (oField.Name.Equals("HOI_DONG_NHAN_DAN"))
                                    {
                                        field.Result.Text = UpperFirstChars(string.Concat("", field.Result.Text));
                                        field.Result.Font.Bold = 0;
                                    }
                                }
                                else if (strLabel.IndexOf("Ban hành kèm theo") >= 0)
                                {
                                    if (oField.Name.Equals("TEN_CO_QUAN"))
                                    {
                                        // Under this label, the full agency name keeps its case
                                        // and only the short name is upper-cased. Bold is turned
                                        // off for every field here.
                                        field.Result.Text = string.Concat("", field.Result.Text);
                                    }
                                    else if (oField.Name.Equals("TEN_TAT_CO_QUAN"))
                                    {
                                        // The short form "TTg" keeps its mixed case even though
                                        // CharacterType 0 otherwise upper-cases the text.
                                        if (oField.Value.Trim().ToUpper().Equals("TTG"))
                                        {
                                            field.Result.Text = "TTg";
                                        }
                                        else
                                        {
                                            field.Result.Text = string.Concat("", field.Result.Text).ToUpper();
                                        }
                                    }
                                    field.Result.Font.Bold = 0;
                                }
                                else if (strLabel.IndexOf("Ban hành (phê duyệt) kèm theo") >= 0)
                                {
                                    if (oField.Name.Equals("TEN_CO_QUAN"))
                                    {
                                        field.Result.Text = string.Concat("", field.Result.Text);
                                    }
                                    else if (oField.Name.Equals("TEN_TAT_CO_QUAN"))
                                    {
                                        field.Result.Text = string.Concat("", field.Result.Text).ToUpper();
                                    }
                                    field.Result.Font.Bold = 0;
                                }
                                else if(oField.Value.Trim().ToUpper().Equals("TTG"))
                                {
                                    field.Result.Text = "TTg";
                                }
                                else if (oField.Value.Trim().ToUpper().Equals("TTR"))
                                {
                                    field.Result.Text = "TTr";
                                }
                                else
                                {
                                    field.Result.Text = string.Concat("", field.Result.Text).ToUpper();
                                }
                            }
                            else if (oConfig.CharacterType == 1)
                            {
                                // CharacterType 1 leaves the text as written. Only under a "V/v "
                                // label is bold turned off. Other CharacterType values change only
                                // the font.
                                if (strLabel.IndexOf("V/v ")>=0)
                                {
                                    if (oField.Name.Equals("TRICH_YEU_NOI_DUNG"))
                                    {
                                        field.Result.Text = string.Concat("", field.Result.Text);
                                    }
                                    field.Result.Font.Bold = 0;
                                }
                            }


                        }
                        catch
                        {
                        }
                    }

                }
            }
            else if ( strTemp[0].Equals("GLOBAL"))
            {
                // A GLOBAL label gets its text from the mapping's GlobalString, not from the data.
                // Without a mapping the placeholder text is left, except for DONG_TRONG below.
                CharacterMapping oCharMapping = new CharacterMapping().GetCharacterMapping(strTemp[0].Trim(), strTemp[1].Trim());
                if (!string.Concat("", oCharMapping.ItemCode).Equals(string.Empty))
                {
                    DocumentConfig oConfig = new DocumentConfig().GetDocumentConfig(oCharMapping.ItemCode);
                    field.Result.Text = oCharMapping.GlobalString;
                    // Only the first GLOBAL "KINH_GUI" label in the document keeps its text; later
                    // ones are blanked, since isHaskinhGui is never reset for the life of this
                    // object.
                    if (strTemp[1].Trim() == ("KINH_GUI"))
                    {
                        if (isHaskinhGui)
                        {
                            field.Result.Text = "";
                        }
                        isHaskinhGui = true;
                    }
                    field.Result.Font.Bold = oConfig.Bold ? 1 : 0;
                    field.Result.Font.Size = oConfig.CharacterSize;
                    // CharacterType 0 upper-cases and trims the label, which can turn the fixed
                    // text into capitals.
                    if (oConfig.CharacterType == 0)
                    {
                        field.Result.Text = field.Result.Text.ToUpper().Trim();
                    }
                    
                    // The article label is blanked in the same single-article case as STT and
                    // TEN_DIEU.
                    if((strTemp[1].Trim().Equals("DIEU")) && (this.intMaxDieu == 1) && (oDocument.DocumentType == "1.1"))
                    {
                         field.Result.Text =  string.Empty;
                    }

                    // With a single recipient whose value is empty, the label is removed as well.
                    if (strTemp[1].Trim().Equals("KINH_GUI")&& ( this.oDocument.BiblioDatas.Fields.MaxRowIndex("KINH_GUI")==1) )
                    {
                        // NGUOI_DEN is read first and NOI_NHAN is the fallback, so both recipient
                        // layouts are covered.
                        schema.Field oFieldKinhGui = this.oDocument.BiblioDatas.Fields.GetField("NGUOI_DEN", "KINH_GUI", 1);
                        if (oFieldKinhGui == null)
                        {
                            oFieldKinhGui = this.oDocument.BiblioDatas.Fields.GetField("NOI_NHAN", "KINH_GUI", 1);
                        }
                        if (string.IsNullOrEmpty(oFieldKinhGui.Value))
                        {
                            field.Result.Text = string.Empty;
                        }
                    }
                }

                // DONG_TRONG is never left showing. It either deletes its row or blanks itself.
                // With several recipients it is always only blanked.
                if(strTemp[1].Trim().Equals("DONG_TRONG"))
                {
                    if (this.oDocument.BiblioDatas.Fields.MaxRowIndex("KINH_GUI") == 1)
                    {
                        schema.Field oFieldKinhGui = this.oDocument.BiblioDatas.Fields.GetField("NGUOI_DEN", "KINH_GUI", 1);
                        if (oFieldKinhGui == null)
                        {
                            oFieldKinhGui = this.oDocument.BiblioDatas.Fields.GetField("NOI_NHAN", "KINH_GUI", 1);
                        }
                        if (string.IsNullOrEmpty(oFieldKinhGui.Value))
                        {
                            // DONG_TRONG deletes its table row when the only recipient is empty,
                            // and otherwise just blanks itself.
                            field.Result.Rows[1].Delete();
                        }
                        else
                        {
                            field.Result.Text = string.Empty;
                        }
                    }
                    else 
                    {
                        field.Result.Text = string.Empty;
                    }
                }
            }
            else
            {
                // This is reached when the data set has no value for the field and it is not a
                // GLOBAL label. The placeholder is blanked, then some type-specific fields are
                // filled from other fields.
                ReplaceEmptyField(field);
            }
        }

        /// <summary>
        /// Returns true for the last ND_QUYET_DINH row of QUYET_NGHI (except in type "1.2"), the
        /// last ND_QUYET_DINH row of QUYET_DINH, the last ND_NGHI_DINH row, or the ND_CHUONG row at
        /// intMaxChuongDieu. For example, with 4 QUYET_DINH rows only Index 4 is true. ReplaceField
        /// adds "./" after text for which this returns true.
        /// </summary>
        private bool isEndSession(schema.Field oField)
        {
            bool result = false;
            if (oField.TableName.Equals("QUYET_NGHI") && oField.Name.Equals("ND_QUYET_DINH") && (oField.Index == this.oDocument.BiblioDatas.Fields.MaxRowIndex("QUYET_NGHI")) && !this.oDocument.DocumentType.Equals("1.2"))
            {
                result = true;
            }
            if (oField.TableName.Equals("QUYET_DINH") && oField.Name.Equals("ND_QUYET_DINH") && (oField.Index == this.oDocument.BiblioDatas.Fields.MaxRowIndex("QUYET_DINH")))
            {
                result = true;
            }
            if (oField.TableName.Equals("NGHI_DINH") && oField.Name.Equals("ND_NGHI_DINH") && (oField.Index == this.oDocument.BiblioDatas.Fields.MaxRowIndex("NGHI_DINH")))
            {
                result = true;
            }
            if (oField.TableName.Equals("CHUONG_DIEU") && oField.Name.Equals("ND_CHUONG") && (oField.Index == this.intMaxChuongDieu))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Called when the data has no value for a field that is not a GLOBAL label. The text must
        /// split on '#' into at least two parts. The field is blanked, some type-specific fields
        /// are derived from other fields, and mapped fonts are applied.
        /// </summary>
        private void ReplaceEmptyField(Word.Field field)
        {
            string strFieldText = field.Result.Text.Trim();
            string[] strTemp = strFieldText.Replace("«", string.Empty).Replace("»", string.Empty).Split('#');
            // An "STT" field with no data is left untouched, so the text stays as the placeholder.
            if (!strTemp[1].Trim().Equals("STT"))
            {
                field.Result.Text =  string.Empty;
                // Fields ending in "_P", "_TQ" or "_CN", and similar ones, copy another field's
                // value when the document type matches. GetField is called here without an index.
                if (strTemp[0].Equals("PHAN_DAU_NGHI_QUYET") && strTemp[1].Equals("HOI_DONG_NHAN_DAN_P") && this.oDocument.DocumentType.Equals("1.1.1"))
                {
                    field.Result.Text = oDocument.BiblioDatas.Fields.GetField("HOI_DONG_NHAN_DAN","PHAN_DAU_NGHI_QUYET").Value; 
                } 
                if (strTemp[0].Equals("PHAN_DAU_NGHI_QUYET") && strTemp[1].Equals("TEN_CO_QUAN_P") && this.oDocument.DocumentType.Equals("1.1.2"))
                {
                    field.Result.Text = oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN_MAU_112", "PHAN_DAU_NGHI_QUYET").Value;
                }
                if (strTemp[0].Equals("PHAN_DAU_QUYET_DINH") && strTemp[1].Equals("TEN_CO_QUAN_P") && this.oDocument.DocumentType.Equals("1.2"))
                {
                    field.Result.Text = oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN", "PHAN_DAU_QUYET_DINH").Value;
                }
                if (strTemp[0].Equals("PHAN_DAU_QUYET_DINH") && strTemp[1].Equals("TEN_CO_QUAN_TQ") && this.oDocument.DocumentType.Equals("1.3"))
                {
                    field.Result.Text = oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN", "PHAN_DAU_QUYET_DINH").Value;
                }
                if (strTemp[0].Equals("PHAN_DAU_NGHI_QUYET") && strTemp[1].Equals("HOI_DONG_NHAN_DAN_P") && this.oDocument.DocumentType.Equals("1.6"))
                {
                    field.Result.Text = oDocument.BiblioDatas.Fields.GetField("HOI_DONG_NHAN_DAN", "PHAN_DAU_NGHI_QUYET").Value;
                }
                if (strTemp[0].Equals("KINH_GUI") && strTemp[1].Equals("NGUOI_DEN_1") && this.oDocument.DocumentType.Equals("1.9"))
                {
                    // The expression inside the call evaluates to "KINH_GUI".
                    int intMaxRowKinhGui = this.oDocument.BiblioDatas.Fields.MaxRowIndexForPrint("KINH_GUIWMLRepeat1".Substring(0, "KINH_GUIWMLRepeat1".IndexOf(DocumentWordTemplate.repeatAttribute)));
                    // This works with the KINH_GUI repeat row that TransformTableWithBookmark
                    // drops for one recipient: the single recipient is written here. A value of
                    // one character or less is written as empty, and with two or more recipients
                    // this field stays empty.
                    if (intMaxRowKinhGui <= 1)
                    {
                        schema.Field oFieldKinhGui = this.oDocument.BiblioDatas.Fields.GetField("NGUOI_DEN", "KINH_GUI",1);
                        if (oFieldKinhGui != null)
                        {
                            if (oFieldKinhGui.Value.Length > 1)
                            {
                                field.Result.Text = oFieldKinhGui.Value.Substring(0, 1).ToUpper() + oFieldKinhGui.Value.Substring(1);
                            }
                            else
                            {
                                field.Result.Text = "";
                            }
                        }
                        else
                        {
                            field.Result.Text = "";
                        }
                    }
                    else 
                    {
                        field.Result.Text = "";
                    }
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("TEN_CO_QUAN_P") && this.oDocument.DocumentType.Equals("1.10"))
                {
                    string strTenCoQuan= oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN", "PHAN_DAU_VAN_BAN").Value;
                    // A name longer than two characters gets its first letter upper-cased. Shorter
                    // names are written as they are.
                    if (strTenCoQuan.Length > 2)
                    {
                        field.Result.Text = strTenCoQuan.Substring(0, 1).ToUpper() + strTenCoQuan.Substring(1);
                    }
                    else
                    {
                        field.Result.Text =  strTenCoQuan;
                    }
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("TEN_CQ_BAN_HANH_GGT") && this.oDocument.DocumentType.Equals("1.11"))
                {
                    string strTenCoQuan = oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN", "PHAN_DAU_VAN_BAN").Value;
                    if (strTenCoQuan.Length > 2)
                    {
                        field.Result.Text = strTenCoQuan.Substring(0, 1).ToUpper() + strTenCoQuan.Substring(1);
                    }
                    else
                    {
                        field.Result.Text = strTenCoQuan;
                    }
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("NGAY_KET_THUC") && this.oDocument.DocumentType.Equals("1.12"))
                {
                    string strKetThuc = oDocument.BiblioDatas.Fields.GetField("THOI_GIAN_KET_THUC", "NOI_DUNG_VAN_BAN").Value;
                    if (!string.IsNullOrEmpty(strKetThuc))
                    {
                        // THOI_GIAN_KET_THUC is split on "/" as day/month/year. Parts 0, 1 and 2
                        // fill the day, month and year fields, and a missing part gives empty
                        // text.
                        if (strKetThuc.Split('/').Length > 0)
                        {
                            field.Result.Text = strKetThuc.Split('/')[0];
                        }
                        else
                        {
                            field.Result.Text = "";
                        }
                    }
                    else
                    {
                        field.Result.Text = "";
                    }
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("THANG_KET_THUC") && this.oDocument.DocumentType.Equals("1.12"))
                {
                    string strKetThuc = oDocument.BiblioDatas.Fields.GetField("THOI_GIAN_KET_THUC", "NOI_DUNG_VAN_BAN").Value;
                    if (!string.IsNullOrEmpty(strKetThuc))
                    {
                        if (strKetThuc.Split('/').Length > 1)
                        {
                            field.Result.Text = strKetThuc.Split('/')[1];
                        }
                        else
                        {
                            field.Result.Text = "";
                        }
                    }
                    else
                    {
                        field.Result.Text = "";
                    }
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("NAM_KET_THUC") && this.oDocument.DocumentType.Equals("1.12"))
                {
                    string strKetThuc = oDocument.BiblioDatas.Fields.GetField("THOI_GIAN_KET_THUC", "NOI_DUNG_VAN_BAN").Value;
                    if (!string.IsNullOrEmpty(strKetThuc))
                    {
                        if (strKetThuc.Split('/').Length > 2)
                        {
                            field.Result.Text = strKetThuc.Split('/')[2];
                        }
                        else
                        {
                            field.Result.Text = "";
                        }
                    }
                    else
                    {
                        field.Result.Text = "";
                    }
                }

                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("TEN_CO_QUAN") && this.oDocument.DocumentType.Equals("1.16"))
                {
                    string strTenCoQuan = oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN", "PHAN_DAU_VAN_BAN").Value;
                    if (strTenCoQuan.Length > 2)
                    {
                        field.Result.Text = strTenCoQuan.Substring(0, 1).ToUpper() + strTenCoQuan.Substring(1);
                    }
                    else
                    {
                        field.Result.Text = strTenCoQuan;
                    }
                }

                if (strTemp[0].Equals("NOI_DEN") && strTemp[1].Equals("ONG_BA") && this.oDocument.DocumentType.Equals("1.16"))
                {
                    field.Result.Text = UpperFirstChars(oDocument.BiblioDatas.Fields.GetField("ONG_BA", "NOI_DUNG_VAN_BAN").Value);
                }


                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("TEN_CO_QUAN") && this.oDocument.DocumentType.Equals("1.18"))
                {
                    string strTenCoQuan = oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN", "PHAN_DAU_VAN_BAN").Value;
                    if (strTenCoQuan.Length > 2)
                    {
                        field.Result.Text = strTenCoQuan.Substring(0, 1).ToUpper() + strTenCoQuan.Substring(1);
                    }
                    else
                    {
                        field.Result.Text = strTenCoQuan;
                    }
                }

                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("THU_KY_KY") && this.oDocument.DocumentType.Equals("1.12"))
                {
                    // The secretary, chair, signer and person fields are title-cased through
                    // UpperFirstChars from their source fields.
                    field.Result.Text = UpperFirstChars(oDocument.BiblioDatas.Fields.GetField("THU_KY", "NOI_DUNG_VAN_BAN").Value);
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("CHU_TRI_KY") && this.oDocument.DocumentType.Equals("1.12"))
                {
                    field.Result.Text = UpperFirstChars(oDocument.BiblioDatas.Fields.GetField("CHU_TRI", "NOI_DUNG_VAN_BAN").Value);
                }
                if (strTemp[0].Equals("NGUOI_KY") && strTemp[1].Equals("TEN_NGUOI_KY") && this.oDocument.DocumentType.Equals("1.13"))
                {
                    field.Result.Text = UpperFirstChars(oDocument.BiblioDatas.Fields.GetField("HO_TEN", "NOI_DUNG_VAN_BAN").Value);
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("ONG_BA_KY") && this.oDocument.DocumentType.Equals("1.15"))
                {
                    field.Result.Text = UpperFirstChars(oDocument.BiblioDatas.Fields.GetField("ONG_BA", "NOI_DUNG_VAN_BAN").Value);
                }
                if (strTemp[0].Equals("NOI_DUNG_VAN_BAN") && strTemp[1].Equals("TEN_CO_QUAN_CN") && this.oDocument.DocumentType.Equals("1.14"))
                {
                    field.Result.Text = UpperFirstChars(oDocument.BiblioDatas.Fields.GetField("TEN_CO_QUAN", "PHAN_DAU_VAN_BAN").Value);
                }

                if (strTemp[0].Equals("NOI_DI_VA_DEN") && strTemp[1].Equals("DI") && this.oDocument.DocumentType.Equals("1.15"))
                {
                    // This counter alternates "Đi..." and "Đến..." for successive empty DI fields.
                    // It starts at 1, so the first one is "Đi...". This pairs with the doubled row
                    // count in TransformTableWithBookmark.
                    if (this.intDiVaDen % 2 == 0)
                    {
                        field.Result.Text = "Đến...";
                    }
                    else
                    {
                        field.Result.Text = "Đi...";
                    }
                    this.intDiVaDen++;
                }

                // The mapped font and case rules also apply to derived values, so a CharacterType
                // 0 mapping upper-cases them.
                CharacterMapping oCharMapping = new CharacterMapping().GetCharacterMapping(strTemp[0].Trim(), strTemp[1].Trim());
                if (!string.Concat("", oCharMapping.ItemCode).Equals(string.Empty))
                {
                    DocumentConfig oConfig = new DocumentConfig().GetDocumentConfig(oCharMapping.ItemCode);
                    field.Result.Font.Bold = oConfig.Bold ? 1 : 0;
                    field.Result.Font.Size = oConfig.CharacterSize;
                    if (oConfig.CharacterType == 0)
                    {
                        if(field.Result.Text!=null)
                        field.Result.Text = field.Result.Text.ToUpper().Trim();
                    }
                }
            }
            
        }
        /// <summary>
        /// Alternation state for the "Đi..."/"Đến..." fields of ReplaceEmptyField, kept for the life of this object.
        /// </summary>
        private int intDiVaDen = 1;

        /// <summary>
        /// Closes the document, then quits Word, and clears both references. Errors are swallowed.
        /// The class declares no IDisposable, so callers must call this themselves.
        /// </summary>
        public void Dispose()
        {
            try
            {
                object missing = null;
                oTemplateDoc.Close(ref missing, ref missing, ref missing);
                oWordApp.Quit(ref missing, ref missing, ref missing);

                oWordApp = null;
                oTemplateDoc = null;
            }
            catch
            {   
            }
        }

        


        #region private funcs
        /// <summary>
        /// The TableDes of the mapping chooses the lookup class, and the item's Name is returned
        /// for the code. For example, a ChucVu mapping returns the ChucVu name for that code.
        /// </summary>
        private string LoadMappingValue(FieldMapping oMap ,string strCode)
        { 
            // A code with no known table is returned unchanged.
            string result = strCode ;
            switch (oMap.TableDes)
            { 
                case "LoaiQuyetDinh" :
                    global::Document.Business.LoaiQuyetDinh oLoaiQD= new global::Document.Business.LoaiQuyetDinh().GetLoaiQuyetDinh(strCode);
                    result = oLoaiQD.Name;
                    break;               
                case "Quyche":
                    global::Document.Business.ShortChar oQuyChe = new global::Document.Business.ShortChar().GetShortChar(strCode);
                    result = oQuyChe.Name ;
                    break;
                case "ChucVu":
                    global::Document.Business.ChucVu oLoaiCV = new global::Document.Business.ChucVu().GetChucVu(strCode);
                    result = oLoaiCV.Name ;
                    break;             
                
            }
            return result;
        }

        

        /// <summary>
        /// Each word's first letter is upper-cased and the rest lower-cased, so "HÀ NỘI" also
        /// becomes "Hà Nội". Empty or all-blank input returns an empty string.
        /// </summary>
        private string UpperFirstChars(string strSource)
        {
            // Title-cases each word and collapses spaces. For example, "hà  nội" becomes "Hà Nội".
            // The fixed city name keeps a lowercase "phố".
            if (strSource.Trim() == "")
                return string.Empty;
            string strResult = "";
            foreach (string s in strSource.Split(' '))
            {
                string str = s.Trim();
                if (str.Trim() != "")
                    strResult = strResult + " " + str.Substring(0, 1).ToUpper() + str.Substring(1).ToLower();
                
            }
            if (strResult.Trim() == "Thành Phố Hồ Chí Minh")
            {
                strResult = "Thành phố Hồ Chí Minh";
            }
            return strResult.Trim();
        }
        /// <summary>
        /// Splits on single spaces and joins the non-blank parts with one space. For example, " a
        /// b " becomes "a b", and all-blank input returns an empty string.
        /// </summary>
        private string CutStandardString(string strSource)
        {
            if (strSource.Trim() == "")
                return string.Empty;
            string strResult = "";
            foreach (string s in strSource.Split(' '))
            {
                string str = s.Trim();
                if (str.Trim() != "")
                    strResult = strResult + " " + str;
                
            }
            return strResult.Trim();
        }
        #endregion
    }
}
