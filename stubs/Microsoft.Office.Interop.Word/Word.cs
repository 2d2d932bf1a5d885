// Stand-in for Microsoft Word (Microsoft.Office.Interop.Word): the host of the EvvaLix code-behind is not rebuilt.
// A Document is held as plain text laid out as Word's character stream: paragraphs end in "\r", each table cell
// and each table row end in "\r\a". Range, Find and Table work on that text; formatting and printing are only kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdReplace { wdReplaceNone = 0, wdReplaceOne = 1, wdReplaceAll = 2 }
    public enum WdUnits { wdCharacter = 1, wdWord = 2, wdSentence = 3, wdParagraph = 4 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1, wdPromptToSaveChanges = -2 }
    public enum WdInlineShapeType { wdInlineShapePicture = 3, wdInlineShapeOLEControlObject = 5 }
    public enum WdColorIndex { wdAuto = 0 }

    public delegate void DocumentEvents2_OpenEventHandler();
    public delegate void DocumentEvents2_CloseEventHandler();

    public interface DocumentEvents2_Event
    {
        event DocumentEvents2_OpenEventHandler Open;
        event DocumentEvents2_CloseEventHandler Close;
    }

    public class Application
    {
        public bool Visible { get; set; } = true;
        /// <summary>Set by Quit; the host ends when it is.</summary>
        public bool HasQuit { get; private set; }

        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            HasQuit = true;
        }
    }

    public class Document : DocumentEvents2_Event
    {
        internal readonly StringBuilder text;
        internal readonly List<Range> ranges = new List<Range>();
        internal readonly List<Table> tables = new List<Table>();

        public event DocumentEvents2_OpenEventHandler Open;
        public event DocumentEvents2_CloseEventHandler Close;

        /// <summary>Builds a document from its text; like every Word document it ends with a paragraph mark.</summary>
        public Document(Application application, string content)
        {
            Application = application;
            text = new StringBuilder(content.EndsWith("\r") ? content : content + "\r");
        }

        public Application Application { get; private set; }
        public Characters Characters { get { return new Characters(this); } }
        public Range Content { get { return new Range(this, 0, text.Length); } }
        public Tables Tables { get { return new Tables(this, null); } }
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public Shapes Shapes { get; } = new Shapes();
        /// <summary>Copies sent to the printer by PrintOut.</summary>
        public int PrintedCopies { get; private set; }

        public Range Range(ref object Start, ref object End)
        {
            int start = Start == null || Start == Type.Missing ? 0 : Convert.ToInt32(Start);
            int end = End == null || End == Type.Missing ? text.Length : Convert.ToInt32(End);
            return new Range(this, start, Math.Min(end, text.Length));
        }

        public void PrintOut(object Background = null, object Append = null, object Range = null, object OutputFileName = null,
            object From = null, object To = null, object Item = null, object Copies = null, object Pages = null,
            object PageType = null, object PrintToFile = null, object Collate = null, object ActivePrinterMacGX = null,
            object ManualDuplexPrint = null, object PrintZoomColumn = null, object PrintZoomRow = null,
            object PrintZoomPaperWidth = null, object PrintZoomPaperHeight = null)
        {
            PrintedCopies += Copies == null || Copies == Type.Missing ? 1 : Convert.ToInt32(Copies);
        }

        /// <summary>The host's part: Word fires Open once the document is loaded.</summary>
        public void RaiseOpen() { if (Open != null) Open(); }
        /// <summary>The host's part: Word fires Close when the document is closed.</summary>
        public void RaiseClose() { if (Close != null) Close(); }

        /// <summary>
        /// Replaces the text between start and end; ranges and tables after it move as in Word. The range
        /// being edited keeps its start, and so does the table the edit is made inside.
        /// </summary>
        internal void Replace(int start, int end, string value, Range editing = null, Table inside = null)
        {
            text.Remove(start, end - start).Insert(start, value);
            int delta = value.Length - (end - start);
            foreach (Range range in ranges)
            {
                if (range != editing) range.Start = Move(range.Start, start, end, value.Length, delta);
                range.End = Move(range.End, start, end, value.Length, delta);
            }
            foreach (Table table in tables)
            {
                if (table != inside) table.start = Move(table.start, start, end, value.Length, delta);
            }
        }

        private static int Move(int position, int start, int end, int length, int delta)
        {
            if (position >= end) return position + delta;
            return position > start ? Math.Min(position, start + length) : position;
        }
    }

    public class Characters
    {
        private readonly Document document;
        internal Characters(Document document) { this.document = document; }
        public int Count { get { return document.text.Length; } }
    }

    public class OLEFormat
    {
        public object Object { get; set; }
    }

    public class InlineShape
    {
        public WdInlineShapeType Type { get; set; }
        public OLEFormat OLEFormat { get; set; }
    }

    public class Shape
    {
        public Microsoft.Office.Core.MsoShapeType Type { get; set; }
        public OLEFormat OLEFormat { get; set; }
    }

    /// <summary>Controls and pictures laid inline; the plain-text document holds none unless the host adds them.</summary>
    public class InlineShapes : List<InlineShape> { }
    public class Shapes : List<Shape> { }

    public class Font { }
    public class ParagraphFormat { }
    public class Borders { }
}
