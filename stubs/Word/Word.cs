// Word's stand-in: Microsoft Word does not run here and its interop assembly is not served.
// Only the members that Global_calculations.word_file_option5 calls. A document keeps its text,
// a range is a span of that text, and, as the visible Word window, every text placed into a
// document is written to standard output in that order.
using System;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1 }

    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2, wdAlignParagraphJustify = 3 }

    public class _Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; private set; }
        public _Document ActiveDocument { get { return Documents.active; } }

        public _Application()
        {
            Documents = new Documents(this);
        }
    }

    public class ApplicationClass : _Application
    {
    }

    public class Documents
    {
        _Application application;
        internal _Document active;

        internal Documents(_Application application)
        {
            this.application = application;
        }

        public _Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            active = new _Document(application);
            return active;
        }
    }

    public class _Document
    {
        _Application application;
        internal StringBuilder text = new StringBuilder();
        public PageSetup PageSetup { get; private set; }

        internal _Document(_Application application)
        {
            this.application = application;
            PageSetup = new PageSetup();
        }

        // The whole document.
        public Range Content { get { return new Range(this, 0, text.Length); } }

        public Range Range(ref object Start, ref object End)
        {
            return new Range(this, Convert.ToInt32(Start), Convert.ToInt32(End));
        }

        // Replaces a span of the text and shows the new text in the visible window.
        internal void replace(int start, int end, string value)
        {
            text.Remove(start, end - start);
            text.Insert(start, value);
            if (application.Visible)
            {
                Console.Out.Write(value.Replace('\r', '\n'));
            }
        }
    }

    public class PageSetup
    {
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
    }

    public class Range
    {
        _Document document;
        int end;
        public int Start { get; private set; }
        public Font Font { get; private set; }
        public WdUnderline Underline { get; set; }

        internal Range(_Document document, int start, int end)
        {
            this.document = document;
            Start = start;
            this.end = end;
            Font = new Font();
        }

        public string Text
        {
            get { return document.text.ToString(Start, end - Start); }
            set
            {
                document.replace(Start, end, value);
                end = Start + value.Length;
            }
        }

        public Paragraphs Paragraphs { get { return new Paragraphs(document); } }

        // Adds a paragraph mark after the range, which then holds it.
        public void InsertParagraphAfter()
        {
            document.replace(end, end, "\r");
            end = end + 1;
        }
    }

    public class Paragraphs
    {
        _Document document;

        internal Paragraphs(_Document document)
        {
            this.document = document;
        }

        // Starts a new, empty paragraph at the end of the document.
        public Paragraph Add(ref object Range)
        {
            int end = document.text.Length;
            return new Paragraph(new Range(document, end, end));
        }
    }

    public class Paragraph
    {
        public Range Range { get; private set; }
        public ParagraphFormat Format { get; private set; }

        internal Paragraph(Range range)
        {
            Range = range;
            Format = new ParagraphFormat();
        }
    }

    public class ParagraphFormat
    {
        public float SpaceAfter { get; set; }
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public WdUnderline Underline { get; set; }
    }
}
