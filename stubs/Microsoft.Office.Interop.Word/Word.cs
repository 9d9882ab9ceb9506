// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word). Word is a host program these
// machines lack; this plain stand-in offers only the members the project calls and does their work on a Word 2003
// XML (WordprocessingML) document held as an XDocument: Documents.Add reads the template, SaveAs writes the result.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdPaperSize { wdPaperA4 = 7 }
    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }
    public enum WdDeleteCells { wdDeleteCellsShiftLeft = 0 }
    public enum WdPreferredWidthType { wdPreferredWidthPercent = 2 }
    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3 }
    public enum WdNumberType { wdNumberParagraph = 1 }

    public class Application
    {
        private readonly Documents documents;
        public Application() { documents = new Documents(this); }
        /// <summary>
        /// A plain flag in this stub, since no window exists to show or hide, unlike Word, where
        /// Visible shows its window.
        /// </summary>
        public bool Visible { get; set; }
        public Documents Documents { get { return documents; } }
        /// <summary>
        /// Only forgets the open documents; SaveChanges and the other arguments are ignored and
        /// nothing is saved, unlike Word, which acts on SaveChanges and ends its process.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { documents.List.Clear(); }
    }

    public class ApplicationClass : Application { }

    public class Global
    {
        public float CentimetersToPoints(float Centimeters) { return Centimeters * 72f / 2.54f; }
    }

    public class Documents
    {
        internal readonly List<Document> List = new List<Document>();
        private readonly Application app;
        internal Documents(Application app) { this.app = app; }
        /// <summary>Opens the template file (Word 2003 XML) as a new document.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            // Template must name a Word 2003 XML file and NewTemplate, DocumentType and Visible
            // are ignored; without a template the load fails, unlike Word, which then starts from
            // its Normal template.
            Document doc = new Document(app, Convert.ToString(Template));
            List.Add(doc);
            return doc;
        }
    }

    public class Document
    {
        internal readonly XDocument Xml;
        internal readonly XElement Body;
        internal int Pictures;
        private readonly Application app;
        private readonly PageSetup pageSetup;

        internal Document(Application app, string file)
        {
            this.app = app;
            Xml = XDocument.Load(file, LoadOptions.PreserveWhitespace);
            Body = Xml.Root.Element(X.W + "body");
            pageSetup = new PageSetup(this);
        }

        internal XElement SectPr
        {
            get
            {
                XElement s = Body.Descendants(X.W + "sectPr").LastOrDefault(e => e.Parent.Name != X.W + "pPr");
                if (s == null) Body.Add(s = new XElement(X.W + "sectPr"));
                return s;
            }
        }

        internal XElement DocPr { get { return X.Prop(Xml.Root, "docPr", X.RootOrder); } }

        public Application Application { get { return app; } }
        public PageSetup PageSetup { get { return pageSetup; } }
        public Range Content { get { return new Range(Body); } }
        public Bookmarks Bookmarks { get { return new Bookmarks(this); } }
        public Sections Sections { get { return new Sections(this); } }
        public InlineShapes InlineShapes { get { return new InlineShapes(this); } }

        /// <summary>Fields of the main story (headers and footers keep theirs, as in Word).</summary>
        public Fields Fields
        {
            get { return new Fields(Body.Descendants(X.W + "fldSimple").Where(f => !f.Ancestors(X.W + "sectPr").Any())); }
        }

        public float DefaultTabStop
        {
            get { return X.Twips(DocPr.Element(X.W + "defaultTabStop"), "val") / 20f; }
            set { X.Prop(DocPr, "defaultTabStop", X.DocPrOrder).SetAttributeValue(X.W + "val", X.Tw(value)); }
        }

        /// <summary>
        /// Always writes Word 2003 XML to FileName; FileFormat, the passwords and the other options
        /// are ignored, unlike Word, which honours them.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
        {
            if (!Xml.Nodes().OfType<XProcessingInstruction>().Any())
                Xml.Root.AddBeforeSelf(new XProcessingInstruction("mso-application", "progid=\"Word.Document\""));
            // Word always writes a styles part; readers such as LibreOffice's import keep direct formatting only with one.
            X.Prop(Xml.Root, "styles", X.RootOrder);
            Xml.Declaration = new XDeclaration("1.0", "UTF-8", "yes");
            using (XmlWriter w = XmlWriter.Create(Convert.ToString(FileName), new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                Xml.Save(w);
        }

        /// <summary>
        /// Empty in this stub; Word brings the document's window to the front.
        /// </summary>
        public void Activate() { }

        /// <summary>
        /// Only drops the document from the list; SaveChanges is ignored and nothing is written,
        /// unlike Word, which can save or prompt.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            app.Documents.List.Remove(this);
        }
    }

    public class PageSetup
    {
        private readonly Document doc;
        private WdPaperSize paperSize = WdPaperSize.wdPaperA4;
        internal PageSetup(Document doc) { this.doc = doc; }
        private XElement PgSz { get { return X.Prop(doc.SectPr, "pgSz", X.SectPrOrder); } }
        private XElement PgMar { get { return X.Prop(doc.SectPr, "pgMar", X.SectPrOrder); } }

        public WdPaperSize PaperSize
        {
            get { return paperSize; }
            // Any value writes A4 dimensions through SetSize while the getter echoes the value
            // set; Word applies the chosen paper size.
            set { paperSize = value; SetSize(Orientation == WdOrientation.wdOrientLandscape); }
        }

        public WdOrientation Orientation
        {
            get { return (string)PgSz.Attribute(X.W + "orient") == "landscape" ? WdOrientation.wdOrientLandscape : WdOrientation.wdOrientPortrait; }
            set { SetSize(value == WdOrientation.wdOrientLandscape); }
        }

        // A4 is 11906 x 16838 twentieths of a point; landscape swaps the sides.
        private void SetSize(bool landscape)
        {
            XElement sz = PgSz;
            sz.SetAttributeValue(X.W + "w", landscape ? 16838 : 11906);
            sz.SetAttributeValue(X.W + "h", landscape ? 11906 : 16838);
            sz.SetAttributeValue(X.W + "orient", landscape ? "landscape" : null);
        }

        public float TopMargin { get { return Margin("top"); } set { Margin("top", value); } }
        public float BottomMargin { get { return Margin("bottom"); } set { Margin("bottom", value); } }
        public float LeftMargin { get { return Margin("left"); } set { Margin("left", value); } }
        public float RightMargin { get { return Margin("right"); } set { Margin("right", value); } }
        private float Margin(string side) { return X.Twips(PgMar, side) / 20f; }
        private void Margin(string side, float points) { PgMar.SetAttributeValue(X.W + side, X.Tw(points)); }

        /// <summary>-1 (true) writes w:docPr/w:mirrorMargins, 0 removes it.</summary>
        public int MirrorMargins
        {
            get { return doc.DocPr.Element(X.W + "mirrorMargins") != null ? -1 : 0; }
            set
            {
                if (value != 0) X.Prop(doc.DocPr, "mirrorMargins", X.DocPrOrder);
                else doc.DocPr.Elements(X.W + "mirrorMargins").Remove();
            }
        }
    }

    public class Bookmark
    {
        private readonly XElement start;
        internal Bookmark(XElement start) { this.start = start; }
        public string Name { get { return (string)start.Attribute(X.W + "name"); } }

        public Range Range
        {
            get
            {
                string id = (string)start.Attribute(X.Aml + "id");
                XElement end = start.ElementsAfterSelf().Concat(start.Document.Root.Descendants()).FirstOrDefault(e => e.Name == X.Aml + "annotation"
                    && (string)e.Attribute(X.W + "type") == "Word.Bookmark.End" && (string)e.Attribute(X.Aml + "id") == id);
                return new Range(start, end ?? start);
            }
        }
    }

    /// <summary>The document's bookmarks in alphabetical order, as Word lists them; deleted ones are skipped.</summary>
    public class Bookmarks : IEnumerable
    {
        private readonly List<XElement> starts;
        internal Bookmarks(Document doc)
        {
            starts = doc.Xml.Root.Descendants(X.Aml + "annotation").Where(e => (string)e.Attribute(X.W + "type") == "Word.Bookmark.Start")
                .OrderBy(e => (string)e.Attribute(X.W + "name"), StringComparer.OrdinalIgnoreCase).ToList();
        }
        public IEnumerator GetEnumerator()
        {
            foreach (XElement s in starts)
                if (s.Document != null) yield return new Bookmark(s);
        }
    }

    /// <summary>A merge field: a w:fldSimple whose runs are its result.</summary>
    public class Field
    {
        private readonly XElement fld;
        internal Field(XElement fld) { this.fld = fld; }
        public Range Result { get { return new Range(fld); } }
        public bool Locked
        {
            get { return (string)fld.Attribute(X.W + "fldLock") == "on"; }
            set { fld.SetAttributeValue(X.W + "fldLock", value ? "on" : null); }
        }
    }

    public class Fields : IEnumerable
    {
        private readonly List<XElement> list;
        internal Fields(IEnumerable<XElement> fields) { list = fields.ToList(); }
        public IEnumerator GetEnumerator()
        {
            foreach (XElement f in list)
                if (f.Document != null) yield return new Field(f);
        }

        /// <summary>Replaces every field by its result runs.</summary>
        public void Unlink()
        {
            foreach (XElement f in list)
                if (f.Document != null) f.ReplaceWith(f.Nodes().ToList());
        }
    }

    /// <summary>The one section of the document (the body's w:sectPr).</summary>
    public class Section
    {
        private readonly Document doc;
        internal Section(Document doc) { this.doc = doc; }
        public HeadersFooters Headers { get { return new HeadersFooters(doc, "hdr"); } }
        public HeadersFooters Footers { get { return new HeadersFooters(doc, "ftr"); } }
    }

    public class Sections : IEnumerable
    {
        private readonly Document doc;
        internal Sections(Document doc) { this.doc = doc; }
        /// <summary>
        /// Always yields one section, built on the body's last sectPr; Word yields one per section
        /// of the document.
        /// </summary>
        public IEnumerator GetEnumerator() { yield return new Section(doc); }
    }

    public class HeadersFooters
    {
        private readonly Document doc;
        private readonly string kind;
        internal HeadersFooters(Document doc, string kind) { this.doc = doc; this.kind = kind; }

        /// <summary>w:hdr/w:ftr of type odd (Primary), even or first; a missing one is an empty detached story.</summary>
        public HeaderFooter this[WdHeaderFooterIndex Index]
        {
            get
            {
                string type = Index == WdHeaderFooterIndex.wdHeaderFooterFirstPage ? "first" : Index == WdHeaderFooterIndex.wdHeaderFooterEvenPages ? "even" : "odd";
                XElement e = doc.SectPr.Elements(X.W + kind).FirstOrDefault(h => (string)h.Attribute(X.W + "type") == type);
                // A missing header or footer comes back as a new element outside the document, so
                // text written to it is not saved; Word creates the story when it is written.
                return new HeaderFooter(e ?? new XElement(X.W + kind, new XElement(X.W + "p")));
            }
        }
    }

    public class HeaderFooter
    {
        private readonly XElement story;
        internal HeaderFooter(XElement story) { this.story = story; }
        public Range Range { get { return new Range(story); } }
    }

    public class InlineShape { }

    public class InlineShapes
    {
        private readonly Document doc;
        internal InlineShapes(Document doc) { this.doc = doc; }

        /// <summary>Embeds the image as w:pict/w:binData at the range (a field result: inside the field).</summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            // The picture is always embedded; LinkToFile and SaveWithDocument are ignored, unlike
            // Word, which can link it instead.
            byte[] data = File.ReadAllBytes(FileName);
            float w = 72, h = 72;
            try
            {
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(new MemoryStream(data)))
                {
                    w = img.Width * 72f / img.HorizontalResolution;
                    h = img.Height * 72f / img.VerticalResolution;
                }
            }
            catch { }
            Range r = Range as Range;
            XElement at = r != null ? r.Anchor : doc.Body.Descendants(X.W + "p").First();
            // Like Word in a table cell, a picture wider than the cell is scaled down to its width.
            XElement tcW = at.AncestorsAndSelf(X.W + "tc").Select(tc => tc.Element(X.W + "tcPr")).Where(p => p != null).Select(p => p.Element(X.W + "tcW")).FirstOrDefault();
            float max = tcW != null && (string)tcW.Attribute(X.W + "type") == "dxa" ? X.Twips(tcW, "w") / 20f - 11f : 0;
            if (max > 0 && w > max) { h = h * max / w; w = max; }
            string name = "wordml://" + (++doc.Pictures).ToString("00000000") + Path.GetExtension(FileName).ToLowerInvariant();
            XElement run = new XElement(X.W + "r", new XElement(X.W + "pict",
                new XElement(X.W + "binData", new XAttribute(X.W + "name", name), Convert.ToBase64String(data)),
                new XElement(X.V + "shape", new XAttribute("id", "_x0000_i" + (1024 + doc.Pictures)),
                    new XAttribute("style", "width:" + w.ToString("0.##", CultureInfo.InvariantCulture) + "pt;height:" + h.ToString("0.##", CultureInfo.InvariantCulture) + "pt"),
                    new XElement(X.V + "imagedata", new XAttribute("src", name), new XAttribute(X.O + "title", "")))));
            if (at.Name == X.W + "fldSimple" || at.Name == X.W + "p") at.Add(run);
            else at.Descendants(X.W + "p").First().Add(run);
            return new InlineShape();
        }
    }

    public class Tables
    {
        private readonly List<XElement> list;
        internal Tables(IEnumerable<XElement> tables) { list = tables.ToList(); }
        [IndexerName("Items")]
        public Table this[int Index] { get { return Item(Index); } }
        public Table Item(int Index) { return new Table(X.At(list, Index)); }
    }

    public class Table
    {
        private readonly XElement tbl;
        internal Table(XElement tbl) { this.tbl = tbl; }
        public Rows Rows { get { return new Rows(tbl, null); } }
        private XElement TblW { get { return X.Prop(X.Props(tbl, "tblPr"), "tblW", X.TblPrOrder); } }

        public WdPreferredWidthType PreferredWidthType
        {
            // The getter answers percent whatever tblW holds, and the setter writes pct for any
            // value; Word reports and applies the actual type.
            get { return WdPreferredWidthType.wdPreferredWidthPercent; }
            set { TblW.SetAttributeValue(X.W + "type", "pct"); }
        }

        /// <summary>Percent width, written as fiftieths of a percent.</summary>
        public float PreferredWidth
        {
            get { return X.Twips(TblW, "w") / 50f; }
            set { TblW.SetAttributeValue(X.W + "w", (int)Math.Round(value * 50)); TblW.SetAttributeValue(X.W + "type", "pct"); }
        }

        public void Delete() { X.DeleteBlock(tbl); }
    }

    public class Rows
    {
        private readonly XElement tbl;
        private readonly List<XElement> fixedRows;
        internal Rows(XElement tbl, List<XElement> rows) { this.tbl = tbl; fixedRows = rows; }
        private List<XElement> List { get { return fixedRows ?? tbl.Elements(X.W + "tr").ToList(); } }
        [IndexerName("Items")]
        public Row this[int Index] { get { return Item(Index); } }
        public Row Item(int Index) { return new Row(X.At(List, Index)); }

        /// <summary>Inserts an empty row shaped like BeforeRow above it (or like the last row, at the end).</summary>
        public Row Add(ref object BeforeRow)
        {
            Row before = BeforeRow as Row;
            XElement model = before != null ? before.Tr : List.Last();
            XElement tr = new XElement(model.Name, model.Elements().Where(e => e.Name != X.W + "tc").Select(e => new XElement(e)),
                model.Elements(X.W + "tc").Select(tc => new XElement(tc.Name, X.Clone(tc.Element(X.W + "tcPr")),
                    new XElement(X.W + "p", X.Clone(tc.Elements(X.W + "p").Select(p => p.Element(X.W + "pPr")).FirstOrDefault())))));
            if (before != null) model.AddBeforeSelf(tr); else model.AddAfterSelf(tr);
            return new Row(tr);
        }
    }

    public class Row
    {
        internal readonly XElement Tr;
        internal Row(XElement tr) { Tr = tr; }
        public int Index { get { return Tr.ElementsBeforeSelf(X.W + "tr").Count() + 1; } }
        public Cells Cells { get { return new Cells(Tr); } }
        public Range Range { get { return new Range(Tr); } }
        public void Delete() { X.DeleteBlock(Tr); }
    }

    public class Cells
    {
        private readonly XElement tr;
        internal Cells(XElement tr) { this.tr = tr; }
        private List<XElement> List { get { return tr.Elements(X.W + "tc").ToList(); } }
        public int Count { get { return List.Count; } }
        [IndexerName("Items")]
        public Cell this[int Index] { get { return Item(Index); } }
        public Cell Item(int Index) { return new Cell(X.At(List, Index)); }
    }

    public class Cell
    {
        private readonly XElement tc;
        internal Cell(XElement tc) { this.tc = tc; }
        public Range Range { get { return new Range(tc); } }

        /// <summary>Removes the cell; the cells to its right move left (wdDeleteCellsShiftLeft).</summary>
        public void Delete(ref object ShiftCells) { X.DeleteBlock(tc); }
    }

    public class Font
    {
        private readonly Range range;
        internal Font(Range range) { this.range = range; }
        private XElement First(string name) { return range.RunProps().Select(p => p.Element(X.W + name)).FirstOrDefault(e => e != null); }

        public string Name
        {
            get { XElement f = First("rFonts"); return f == null ? null : (string)f.Attribute(X.W + "ascii"); }
            set
            {
                foreach (XElement p in range.RunProps())
                {
                    XElement f = X.Prop(p, "rFonts", X.RPrOrder);
                    foreach (string a in new[] { "ascii", "h-ansi", "cs" }) f.SetAttributeValue(X.W + a, value);
                }
            }
        }

        /// <summary>-1 (true) or 0, as Word returns it; any nonzero value sets bold.</summary>
        public int Bold
        {
            // Reads only the first run that has w:b; for mixed bold Word returns wdUndefined
            // (9999999), this stub the first run's value.
            get { XElement b = First("b"); return b != null && (string)b.Attribute(X.W + "val") != "off" ? -1 : 0; }
            set { foreach (XElement p in range.RunProps()) X.Prop(p, "b", X.RPrOrder).SetAttributeValue(X.W + "val", value != 0 ? null : "off"); }
        }

        /// <summary>Points, written as half-points in w:sz.</summary>
        public float Size
        {
            // A range without w:sz gives 0 and mixed sizes give the first run's; Word gives the
            // size inherited from styles, or wdUndefined when sizes are mixed.
            get { return X.Twips(First("sz"), "val") / 2f; }
            set
            {
                foreach (XElement p in range.RunProps())
                    foreach (string n in new[] { "sz", "sz-cs" }) X.Prop(p, n, X.RPrOrder).SetAttributeValue(X.W + "val", (int)Math.Round(value * 2));
            }
        }
    }

    public class Paragraphs
    {
        private readonly Range range;
        internal Paragraphs(Range range) { this.range = range; }
        public float SpaceAfter { get { return Space("after"); } set { Space("after", value); } }
        public float SpaceBefore { get { return Space("before"); } set { Space("before", value); } }
        private float Space(string side) { return X.Twips(range.Paras().Select(p => p.Element(X.W + "pPr")).Where(p => p != null).Select(p => p.Element(X.W + "spacing")).FirstOrDefault(), side) / 20f; }
        private void Space(string side, float points)
        {
            foreach (XElement p in range.Paras()) X.Prop(X.Props(p, "pPr"), "spacing", X.PPrOrder).SetAttributeValue(X.W + side, X.Tw(points));
        }
    }

    public class ListFormat
    {
        private readonly Range range;
        internal ListFormat(Range range) { this.range = range; }
        /// <summary>Takes the paragraphs out of their list (removes w:listPr).</summary>
        public void RemoveNumbers(ref object NumberType)
        {
            // NumberType is ignored and every w:listPr in the range's paragraphs is removed,
            // unlike Word, which removes only the given kind of numbering.
            foreach (XElement p in range.Paras()) p.Elements(X.W + "pPr").Elements(X.W + "listPr").Remove();
        }
    }
}
