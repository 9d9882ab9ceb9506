// Stand-in for Microsoft Word's interop assembly: the Range of the plain Word stand-in (Word is a host program
// these machines lack), a thin wrapper over nodes of the WordprocessingML tree, plus the stand-in's XML helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// A range is either a whole story element (cell, row, table, header/footer, body), the result of a merge field
    /// (the runs of its w:fldSimple, plus the paragraphs a multi-paragraph paste added after it) or the span between
    /// a bookmark's start and end annotations.
    /// </summary>
    public class Range
    {
        private readonly XElement box, start, end;
        internal Range(XElement box) { this.box = box; }
        internal Range(XElement start, XElement end) { this.start = start; this.end = end; }

        private bool IsField { get { return box != null && box.Name == X.W + "fldSimple"; } }
        internal XElement Anchor { get { return box ?? start; } }

        // Paragraphs a paste added after a field's paragraph, and the nodes that followed the field, moved to the last one.
        private class Tail { public List<XElement> Paras = new List<XElement>(); public List<XNode> Moved; }
        private List<XElement> TailParas { get { Tail t = IsField ? box.Annotation<Tail>() : null; return t == null ? new List<XElement>() : t.Paras; } }

        // The pasted content of the added paragraphs (without what moved there from after the field).
        private IEnumerable<XElement> TailContent()
        {
            Tail t = IsField ? box.Annotation<Tail>() : null;
            return t == null ? Enumerable.Empty<XElement>() : t.Paras.Select(p => new XElement("x", p.Elements().Where(e => e.Name != X.W + "pPr" && !t.Moved.Contains(e))));
        }

        private IEnumerable<XElement> Scope(XName name)
        {
            if (box == null)
                return start.Document.Root.Descendants(name).Where(e => e.IsAfter(start) && e.IsBefore(end)).ToList();
            Tail t = IsField ? box.Annotation<Tail>() : null;
            return box.Descendants(name).Concat(t == null ? Enumerable.Empty<XElement>()
                : t.Paras.SelectMany(p => p.Elements().Where(e => !t.Moved.Contains(e)).SelectMany(e => e.DescendantsAndSelf(name)))).ToList();
        }

        public Tables Tables { get { return new Tables(Anchor.Ancestors(X.W + "tbl").Take(1).Concat(Scope(X.W + "tbl"))); } }

        public Rows Rows
        {
            get
            {
                List<XElement> rows = Anchor.AncestorsAndSelf(X.W + "tr").Take(1).ToList();
                return new Rows(null, rows.Count > 0 ? rows : Scope(X.W + "tr").ToList());
            }
        }

        public Fields Fields { get { return new Fields(Scope(X.W + "fldSimple")); } }
        public Font Font { get { return new Font(this); } }
        public Paragraphs Paragraphs { get { return new Paragraphs(this); } }
        public ListFormat ListFormat { get { return new ListFormat(this); } }

        internal List<XElement> Paras()
        {
            if (box != null && !IsField) return box.Descendants(X.W + "p").ToList();
            return Anchor.Ancestors(X.W + "p").Take(1).Concat(IsField ? TailParas : Scope(X.W + "p")).ToList();
        }

        // The w:rPr of every run in the range, created where missing.
        internal IEnumerable<XElement> RunProps() { return Scope(X.W + "r").Select(r => X.Props(r, "rPr")).ToList(); }

        /// <summary>Text as Word gives it: "\r" ends a paragraph, "\a" a cell, "\r\a" a row, "\t" tab, "\v" line break.</summary>
        public string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (box == null)
                    foreach (XElement e in Scope(X.W + "t").Concat(Scope(X.W + "tab")).Concat(Scope(X.W + "br")).Where(e => e.Parent.Name == X.W + "r").OrderBy(e => e, new Order()))
                        sb.Append(e.Name == X.W + "t" ? e.Value : e.Name == X.W + "tab" ? "\t" : "\v");
                else
                {
                    X.Txt(box, sb);
                    foreach (XElement p in TailContent()) { sb.Append('\r'); X.Txt(p, sb); }
                }
                return sb.ToString();
            }
            // A field's result keeps the formatting of its first run; "\r" or "\n" starts a new paragraph, as in Word.
            set
            {
                string text = value ?? string.Empty;
                if (IsField) PasteInField(X.Paras(text, null, null));
                else if (box == null)
                {
                    XElement rPr = FirstRPr();
                    start.NodesAfterSelf().TakeWhile(n => n != end).Where(n => !(n is XElement) || ((XElement)n).Name != X.Aml + "annotation").ToList().Remove();
                    start.AddAfterSelf(X.Run(text, rPr));
                }
                else if (box.Name == X.W + "tr")
                {
                    // The row's text goes into its first cell; the other cells are emptied.
                    List<XElement> cells = box.Elements(X.W + "tc").ToList();
                    for (int i = 0; i < cells.Count; i++) SetBlocks(cells[i], X.Paras(i == 0 ? text : string.Empty, null, null), true);
                }
                else SetBlocks(box, X.Paras(text, null, null), true);
            }
        }

        private XElement FirstRPr() { return Scope(X.W + "r").Select(r => r.Element(X.W + "rPr")).FirstOrDefault(p => p != null); }

        // Replaces the block content (paragraphs, tables) of a story element; with plain text, the new paragraphs and
        // runs take the formatting of the first old paragraph and run.
        private static void SetBlocks(XElement story, List<XElement> blocks, bool plain)
        {
            XElement pPr = story.Elements(X.W + "p").Select(p => p.Element(X.W + "pPr")).FirstOrDefault();
            XElement rPr = story.Descendants(X.W + "r").Select(r => r.Element(X.W + "rPr")).FirstOrDefault(p => p != null);
            story.Elements().Where(e => e.Name == X.W + "p" || e.Name == X.W + "tbl").Remove();
            foreach (XElement p in blocks.Where(b => plain && b.Name == X.W + "p"))
            {
                if (p.Element(X.W + "pPr") == null && pPr != null) p.AddFirst(new XElement(pPr));
                foreach (XElement r in p.Descendants(X.W + "r").Where(r => r.Element(X.W + "rPr") == null && rPr != null)) r.AddFirst(new XElement(rPr));
            }
            story.Add(blocks);
            if (story.Name == X.W + "tc" && (blocks.Count == 0 || blocks.Last().Name != X.W + "p")) story.Add(new XElement(X.W + "p"));
        }

        private void UnTail()
        {
            Tail t = box.Annotation<Tail>();
            if (t == null) return;
            box.RemoveAnnotations<Tail>();
            foreach (XNode n in t.Moved) n.Remove();
            box.AddAfterSelf(t.Moved);
            foreach (XElement p in t.Paras) p.Remove();
        }

        // The range's content as block elements (paragraphs, tables).
        private List<XElement> Blocks()
        {
            if (IsField)
                return new[] { box }.Concat(TailContent()).Select(e => new XElement(X.W + "p", e.Nodes())).ToList();
            if (box == null) return X.Paras(Text, null, FirstRPr());
            IEnumerable<XElement> stories = box.Name == X.W + "tr" ? box.Elements(X.W + "tc") : new[] { box };
            return stories.SelectMany(s => s.Elements().Where(e => e.Name == X.W + "p" || e.Name == X.W + "tbl")).Select(e => new XElement(e)).ToList();
        }

        /// <summary>Copies the range to the stand-in's own buffer (and notes what the system clipboard held then).</summary>
        public void Copy()
        {
            Clip.Own = Blocks();
            Clip.Seen = Clip.Read();
        }

        /// <summary>
        /// Replaces the range by what was copied last: the system clipboard's text (one paragraph a line) when it changed
        /// since the last Range.Copy (the rich-text editor put it there), otherwise the stand-in's own copy.
        /// </summary>
        public void Paste()
        {
            string clip = Clip.Read();
            List<XElement> blocks;
            bool plain = clip != null && (Clip.Own == null || clip != Clip.Seen);
            if (plain) blocks = X.Paras(clip, null, null);
            else if (Clip.Own != null) blocks = Clip.Own.Select(e => new XElement(e)).ToList();
            else return;
            blocks.SelectMany(b => b.Descendants(X.Aml + "annotation")).ToList().Remove();
            if (IsField) PasteInField(blocks);
            else if (box == null)
            {
                XElement rPr = FirstRPr();
                start.AddAfterSelf(X.Inline(blocks.First(), rPr));
            }
            else SetBlocks(box.Name == X.W + "tr" ? box.Element(X.W + "tc") : box, blocks, plain);
        }

        // The first pasted paragraph becomes the field result; further ones become paragraphs after the field's
        // paragraph (with its paragraph formatting), and what followed the field moves to the end of the last one.
        private void PasteInField(List<XElement> blocks)
        {
            XElement rPr = FirstRPr();
            UnTail();
            box.RemoveNodes();
            box.Add(X.Inline(blocks[0], rPr));
            XElement para = box.Parent;
            if (blocks.Count < 2 || para == null || para.Name != X.W + "p") return;
            Tail t = new Tail { Moved = box.NodesAfterSelf().ToList() };
            t.Moved.Remove();
            XElement prev = para;
            foreach (XElement b in blocks.Skip(1))
            {
                XElement p = new XElement(X.W + "p", X.Clone(para.Element(X.W + "pPr")), X.Inline(b, rPr));
                prev.AddAfterSelf(p);
                t.Paras.Add(prev = p);
            }
            prev.Add(t.Moved);
            box.AddAnnotation(t);
        }

        private class Order : IComparer<XElement>
        {
            public int Compare(XElement a, XElement b) { return a == b ? 0 : a.IsBefore(b) ? -1 : 1; }
        }
    }

    /// <summary>Copy buffer of the stand-in; the system clipboard is read only where there is a display.</summary>
    internal static class Clip
    {
        internal static List<XElement> Own;
        internal static string Seen;
        private static bool usable = Environment.OSVersion.Platform != PlatformID.Unix || !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));

        internal static string Read()
        {
            if (!usable) return null;
            try
            {
                if (System.Windows.Forms.Clipboard.ContainsText()) return System.Windows.Forms.Clipboard.GetText();
                string rtf = System.Windows.Forms.Clipboard.GetData(System.Windows.Forms.DataFormats.Rtf) as string;
                if (rtf != null)
                    using (System.Windows.Forms.RichTextBox box = new System.Windows.Forms.RichTextBox())
                    {
                        box.Rtf = rtf;
                        return box.Text;
                    }
            }
            catch
            {
                usable = false;
            }
            return null;
        }
    }

    internal static class X
    {
        internal static readonly XNamespace W = "http://schemas.microsoft.com/office/word/2003/wordml";
        internal static readonly XNamespace Aml = "http://schemas.microsoft.com/aml/2001/core";
        internal static readonly XNamespace V = "urn:schemas-microsoft-com:vml";
        internal static readonly XNamespace O = "urn:schemas-microsoft-com:office:office";

        // Child order of the document and property elements in the WordprocessingML 2003 schema.
        internal static readonly string[] RootOrder = { "ignoreSubtree", "ignoreElements", "docOleData", "docSuppData", "shapeDefaults", "bgPict", "fonts", "lists", "styles", "divs", "docPr", "body" };
        internal static readonly string[] RPrOrder = { "rStyle", "rFonts", "b", "b-cs", "i", "i-cs", "caps", "smallCaps", "strike", "dstrike", "outline", "shadow", "emboss", "imprint", "noProof", "snapToGrid", "vanish", "webHidden", "color", "spacing", "w", "kern", "position", "sz", "sz-cs", "highlight", "u", "effect", "bdr", "shd", "fitText", "vertAlign", "rtl", "cs", "em", "hyphen", "lang", "asianLayout", "specVanish" };
        internal static readonly string[] PPrOrder = { "pStyle", "keepNext", "keepLines", "pageBreakBefore", "framePr", "widowControl", "listPr", "supressLineNumbers", "pBdr", "shd", "tabs", "suppressAutoHyphens", "kinsoku", "wordWrap", "overflowPunct", "topLinePunct", "autoSpaceDE", "autoSpaceDN", "bidi", "adjustRightInd", "snapToGrid", "spacing", "ind", "contextualSpacing", "suppressOverlap", "jc", "textDirection", "textAlignment", "outlineLvl", "divId", "cnfStyle", "rPr", "sectPr", "pPrChange" };
        internal static readonly string[] SectPrOrder = { "hdr", "ftr", "footnotePr", "endnotePr", "type", "pgSz", "pgMar", "paperSrc", "pgBorders", "lnNumType", "pgNumType", "cols", "formProt", "vAlign", "noEndnote", "titlePg", "textFlow", "bidi", "rtlGutter", "docGrid", "sectPrChange" };
        internal static readonly string[] TblPrOrder = { "tblStyle", "tblpPr", "tblOverlap", "bidiVisual", "tblStyleRowBandSize", "tblStyleColBandSize", "tblW", "jc", "tblCellSpacing", "tblInd", "tblBorders", "shd", "tblLayout", "tblCellMar", "tblLook" };
        internal static readonly string[] DocPrOrder = { "view", "zoom", "removePersonalInformation", "dontDisplayPageBoundaries", "displayBackgroundShape", "printPostScriptOverText", "printFractionalCharacterWidth", "printFormsData", "embedTrueTypeFonts", "doNotEmbedSystemFonts", "saveSubsetFonts", "saveFormsData", "mirrorMargins", "alignBordersAndEdges", "bordersDontSurroundHeader", "bordersDontSurroundFooter", "gutterAtTop", "hideSpellingErrors", "hideGrammaticalErrors", "activeWritingStyle", "proofState", "formsDesign", "attachedTemplate", "linkStyles", "stylePaneFormatFilter", "documentType", "mailMerge", "revisionView", "trackRevisions", "documentProtection", "autoFormatOverride", "defaultTabStop", "autoHyphenation", "consecutiveHyphenLimit", "hyphenationZone", "doNotHyphenateCaps", "showEnvelope", "summaryLength", "clickAndTypeStyle", "defaultTableStyle", "evenAndOddHeaders", "bookFoldRevPrinting", "bookFoldPrinting", "bookFoldPrintingSheets", "drawingGridHorizontalSpacing", "drawingGridVerticalSpacing", "displayHorizontalDrawingGridEvery", "displayVerticalDrawingGridEvery", "doNotUseMarginsForDrawingGridOrigin", "drawingGridHorizontalOrigin", "drawingGridVerticalOrigin", "doNotShadeFormData", "punctuationKerning", "characterSpacingControl", "printTwoOnOne", "strictFirstAndLastChars", "noLineBreaksAfter", "noLineBreaksBefore", "webPageEncoding", "optimizeForBrowser", "relyOnVML", "allowPNG", "doNotRelyOnCSS", "doNotSaveWebPagesAsSingleFile", "doNotOrganizeInFolder", "doNotUseLongFileNames", "pixelsPerInch", "targetScreenSz", "savePreviewPicture", "validateAgainstSchema", "saveInvalidXML", "ignoreMixedContent", "alwaysShowPlaceholderText", "doNotUnderlineInvalidXML", "removeWordSchemaInfo", "useXSLTWhenSaving", "saveThroughXSLT", "showXMLTags", "alwaysMergeEmptyNamespace", "footnotePr", "endnotePr", "compat", "docVars", "wordDocumentSchemaInfo" };

        /// <summary>The child w:name of parent, created at its place in the schema order when missing.</summary>
        internal static XElement Prop(XElement parent, string name, string[] order)
        {
            XElement e = parent.Element(W + name);
            if (e != null) return e;
            e = new XElement(W + name);
            int rank = Array.IndexOf(order, name);
            XElement next = parent.Elements().FirstOrDefault(c => c.Name.Namespace == W && Array.IndexOf(order, c.Name.LocalName) > rank);
            if (next != null) next.AddBeforeSelf(e); else parent.Add(e);
            return e;
        }

        /// <summary>The property element (pPr, rPr, tblPr) of owner, created as its first child when missing.</summary>
        internal static XElement Props(XElement owner, string name)
        {
            XElement e = owner.Element(W + name);
            if (e == null) owner.AddFirst(e = new XElement(W + name));
            return e;
        }

        internal static int Tw(float points) { return (int)Math.Round(points * 20); }

        internal static int Twips(XElement e, string attribute)
        {
            int v;
            return e != null && int.TryParse((string)e.Attribute(W + attribute), out v) ? v : 0;
        }

        internal static XElement Clone(XElement e) { return e == null ? null : new XElement(e); }

        /// <summary>Item(i) of a 1-based collection; out of range throws as Word does.</summary>
        internal static XElement At(List<XElement> list, int index)
        {
            if (index < 1 || index > list.Count) throw new COMException("The requested member of the collection does not exist.");
            return list[index - 1];
        }

        /// <summary>Removes a cell, row or table; a row left without cells and a table without rows go too.</summary>
        internal static void DeleteBlock(XElement e)
        {
            XElement parent = e.Parent;
            e.Remove();
            if (parent == null) return;
            if ((parent.Name == W + "tr" && !parent.Elements(W + "tc").Any()) || (parent.Name == W + "tbl" && !parent.Elements(W + "tr").Any()))
                DeleteBlock(parent);
            else if (parent.Name == W + "tc" || parent.Name == W + "hdr" || parent.Name == W + "ftr")
            {
                // A story keeps a paragraph, and a cell ends with one.
                XElement last = parent.Elements().LastOrDefault(c => c.Name == W + "p" || c.Name == W + "tbl");
                if (last == null || (parent.Name == W + "tc" && last.Name != W + "p")) parent.Add(new XElement(W + "p"));
            }
        }

        internal static void Txt(XElement e, StringBuilder sb)
        {
            foreach (XElement c in e.Elements())
            {
                if (c.Name.Namespace != W) { if (c.Name.Namespace != Aml) Txt(c, sb); continue; }
                switch (c.Name.LocalName)
                {
                    case "t": sb.Append(c.Value); break;
                    case "tab": sb.Append('\t'); break;
                    case "br": case "cr": sb.Append('\v'); break;
                    case "p": Txt(c, sb); sb.Append('\r'); break;
                    case "tc": Txt(c, sb); sb.Append('\a'); break;
                    case "tr": Txt(c, sb); sb.Append("\r\a"); break;
                    case "sectPr": case "pPr": case "rPr": case "tcPr": case "trPr": case "tblPr": case "tblGrid": case "pict": case "instrText": break;
                    default: Txt(c, sb); break;
                }
            }
        }

        /// <summary>One run of text: tabs become w:tab, line breaks ("\v") w:br.</summary>
        internal static XElement Run(string s, XElement rPr)
        {
            XElement r = new XElement(W + "r", Clone(rPr));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i <= s.Length; i++)
            {
                char c = i < s.Length ? s[i] : '\0';
                if (c != '\0' && c != '\t' && c != '\r' && c != '\n' && c != '\v') { if (c != '\a') sb.Append(c); continue; }
                if (sb.Length > 0)
                {
                    string t = sb.ToString();
                    r.Add(new XElement(W + "t", t.Trim() != t ? new XAttribute(XNamespace.Xml + "space", "preserve") : null, t));
                    sb.Clear();
                }
                if (c == '\t') r.Add(new XElement(W + "tab"));
                else if (c != '\0' && !(c == '\r' && i + 1 < s.Length && s[i + 1] == '\n')) r.Add(new XElement(W + "br"));
            }
            return r;
        }

        /// <summary>Paragraphs, one a line of the text.</summary>
        internal static List<XElement> Paras(string text, XElement pPr, XElement rPr)
        {
            return Regex.Split(text, "\r\n|\r|\n").Select(l => new XElement(W + "p", Clone(pPr), Run(l, rPr))).ToList();
        }

        /// <summary>The inline content of a block (a table is flattened to its text); runs without formatting get rPr.</summary>
        internal static List<XElement> Inline(XElement block, XElement rPr)
        {
            if (block.Name != W + "p")
            {
                StringBuilder sb = new StringBuilder();
                Txt(new XElement("x", block), sb);
                return new List<XElement> { Run(sb.ToString().Replace("\r\a", "\t").TrimEnd('\t'), rPr) };
            }
            List<XElement> inline = block.Elements().Where(e => e.Name != W + "pPr").Select(e => new XElement(e)).ToList();
            foreach (XElement r in inline.SelectMany(e => e.DescendantsAndSelf(W + "r")).Where(r => r.Element(W + "rPr") == null && rPr != null))
                r.AddFirst(new XElement(rPr));
            return inline;
        }
    }
}
