// Stand-in for Word's Range and Find (Microsoft.Office.Interop.Word) over the plain-text document of Word.cs.
using System;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Ranges are start and end offsets into the document's text and are registered with the
    /// document when created. Setting Text goes through Document.Replace, and Find searches that
    /// text up to the range's end, either selecting the match or replacing matches.
    /// </summary>
    public class Range
    {
        private readonly Document document;
        private Find find;
        /// <summary>The table whose cell this range is, if any.</summary>
        internal Table cellOf;

        internal Range(Document document, int start, int end)
        {
            this.document = document;
            Start = start;
            End = end;
            document.ranges.Add(this);
        }

        public int Start { get; set; }
        public int End { get; set; }
        public Document Document { get { return document; } }
        public Find Find { get { return find ?? (find = new Find(this)); } }
        public Tables Tables { get { return new Tables(document, this); } }
        public Font Font { get; set; } = new Font();
        public ParagraphFormat ParagraphFormat { get; set; } = new ParagraphFormat();
        public WdColorIndex HighlightColorIndex { get; set; }

        /// <summary>
        /// Setting the text replaces the range and the range then holds the new text; the end-of-cell mark
        /// "\r\a" of a cell range stays, as in Word.
        /// </summary>
        public string Text
        {
            get { return document.text.ToString(Start, End - Start); }
            set
            {
                int end = End - Start >= 2 && document.text[End - 1] == '\a' ? End - 2 : End;
                document.Replace(Start, end, (value ?? "").Replace("\r\a", "").Replace("\a", ""), this, cellOf);
            }
        }

        /// <summary>Moves the end forward by Count characters, sentences or paragraphs; returns the units moved.</summary>
        public int MoveEnd(ref object Unit, ref object Count)
        {
            WdUnits unit = Unit == null || Unit == Type.Missing ? WdUnits.wdCharacter : (WdUnits)Convert.ToInt32(Unit);
            int count = Count == null || Count == Type.Missing ? 1 : Convert.ToInt32(Count);
            int moved = 0;
            // A zero or negative Count moves nothing and returns 0 here, whereas Word moves the
            // end backwards for a negative Count.
            for (; moved < count && End < document.text.Length; moved++)
            {
                if (unit == WdUnits.wdCharacter)
                {
                    End++;
                    continue;
                }
                while (End < document.text.Length)
                {
                    char c = document.text[End++];
                    if (c == '\r' || c == '\a') break;
                    if (unit == WdUnits.wdWord && c == ' ') break;
                    if (unit == WdUnits.wdSentence && (c == '.' || c == '!' || c == '?'))
                    {
                        while (End < document.text.Length && document.text[End] == ' ') End++;
                        break;
                    }
                }
            }
            return moved;
        }
    }

    public class Replacement
    {
        public string Text { get; set; } = "";
        public void ClearFormatting() { }
    }

    /// <summary>Finds text inside its range: without Replace the range becomes the match, with it the matches are replaced.</summary>
    public class Find
    {
        private readonly Range range;

        internal Find(Range range) { this.range = range; }

        public string Text { get; set; } = "";
        public Replacement Replacement { get; } = new Replacement();

        public void ClearFormatting() { }

        public bool Execute(object FindText = null, object MatchCase = null, object MatchWholeWord = null,
            object MatchWildcards = null, object MatchSoundsLike = null, object MatchAllWordForms = null,
            object Forward = null, object Wrap = null, object Format = null, object ReplaceWith = null,
            object Replace = null, object MatchKashida = null, object MatchDiacritics = null,
            object MatchAlefHamza = null, object MatchControl = null)
        {
            // MatchWildcards, MatchSoundsLike, Forward, Wrap and Format are ignored here, unlike
            // Word, which honours them.
            string findText = FindText as string ?? Text;
            string replaceWith = ReplaceWith as string ?? Replacement.Text;
            bool matchCase = MatchCase is bool && (bool)MatchCase;
            bool wholeWord = MatchWholeWord is bool && (bool)MatchWholeWord;
            WdReplace replace = Replace == null || Replace == Type.Missing ? WdReplace.wdReplaceNone : (WdReplace)Convert.ToInt32(Replace);
            if (string.IsNullOrEmpty(findText)) return false;

            bool found = false;
            int from = range.Start;
            int at;
            while ((at = IndexOf(findText, from, matchCase, wholeWord)) >= 0)
            {
                found = true;
                if (replace == WdReplace.wdReplaceNone)
                {
                    range.Start = at;
                    range.End = at + findText.Length;
                    break;
                }
                range.Document.Replace(at, at + findText.Length, replaceWith);
                from = at + replaceWith.Length;
                if (replace == WdReplace.wdReplaceOne) break;
            }
            return found;
        }

        private int IndexOf(string findText, int from, bool matchCase, bool wholeWord)
        {
            string text = range.Document.text.ToString(0, range.End);
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int at = text.IndexOf(findText, from, comparison); at >= 0; at = text.IndexOf(findText, at + 1, comparison))
            {
                int after = at + findText.Length;
                if (!wholeWord || ((at == 0 || !char.IsLetterOrDigit(text[at - 1])) && (after == text.Length || !char.IsLetterOrDigit(text[after]))))
                    return at;
            }
            return -1;
        }
    }
}
