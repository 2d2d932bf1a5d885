/*
 * Colors SQL words in a WinForms RichTextBox by selecting each match and setting its selection
 * color. InitalizeKeywords runs from the constructor and fills Words with lowercased entries:
 * statement keywords blue, aggregate names green and data types gray. ColorSintaxisRtb walks every
 * line, while ColorLineasVisibles covers only the lines estimated to be on screen. Both pass
 * ColorLineNumber a line index and the character offset where that line starts. ColorLineNumber
 * moves the control's selection, so it saves the caret and locks repainting through user32 while
 * it works.
 */
namespace Orathor.Reports.Interfaz
{
    using System;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Windows.Forms;

    public class ColorSintaxisSQLBx
    {
        /// <summary>
        /// Edit-control message codes passed to SendMessage to query line and character positions.
        /// </summary>
        public enum EditMessagesBx
        {
            LineIndex = 187,
            LineFromChar = 201,
            GetFirstVisibleLine = 206,
            CharFromPos = 215,
            PosFromChar = 1062
        }

        /// <summary>
        /// Keyword/color pair; because it is a struct, Words[cont].Word = ... in InitalizeKeywords
        /// writes straight into the array element, since array indexing yields the element itself
        /// and not a copy.
        /// </summary>
        public struct KeyWordsBx
        {
            private string word;
            private System.Drawing.Color color;

            public string Word
            {
                get { return word; }
                set { word = value; }
            }

            public System.Drawing.Color Color
            {
                get { return color; }
                set { color = value; }
            }
        }

        /// <summary>
        /// Lowercased keywords in search order. When a word is listed twice with different colors
        /// the later entry wins: cursor is painted blue from the statement list, then gray from the
        /// type list. It must be filled before any coloring call.
        /// </summary>
        private KeyWordsBx[] Words;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hWnd, int wMsg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern int LockWindowUpdate(int hWnd);

        public ColorSintaxisSQLBx()
        {
            InitalizeKeywords();
        }

        private int getIndicePrimeraLineaVisible(RichTextBox rtb)
        {
            // The control gives the first visible display line; the text line that contains it
            // is returned.
            int displayLine = SendMessage(rtb.Handle.ToInt32(), (int)EditMessagesBx.GetFirstVisibleLine, 0, 0);
            int charIndex = SendMessage(rtb.Handle.ToInt32(), (int)EditMessagesBx.LineIndex, displayLine, 0);
            // A negative index from the control falls back to the first line.
            if (charIndex < 0)
                return 0;
            return rtb.Text.Substring(0, Math.Min(charIndex, rtb.Text.Length)).Split('\n').Length - 1;
        }

        /// <summary>
        /// Estimates the exclusive end of the visible range as the first visible line plus the
        /// number of font-height rows that fit in the control: first 10, height 200 and font height
        /// 16 give 10 + 12 = 22. The result is clamped to Lines.Length, and a result of 0 also
        /// becomes Lines.Length, so callers can index rtb.Lines below it.
        /// </summary>
        private int getIndiceUltimaLineaVisible(RichTextBox rtb)
        {
            int lineIndex = getIndicePrimeraLineaVisible(rtb) + rtb.Height / rtb.Font.Height;
            if ((lineIndex > rtb.Lines.Length) || (lineIndex == 0))
            { lineIndex = rtb.Lines.Length; }

            return lineIndex;
        }

        /// <summary>
        /// Offset of a line's first character, adding each earlier line plus one for its '\n':
        /// lines "ab" and "cde" give 7 for index 2. Indexes past the end stop at the total length.
        /// </summary>
        private int getCharDesdeLineaIndice(RichTextBox rtb, int lineIndex)
        {
            string[] lines = rtb.Lines;
            int start = 0;
            for (int k = 0; k < lineIndex && k < lines.Length; k++)
                start += lines[k].Length + 1;
            return start;
        }

        /// <summary>
        /// Matching ignores case because both the line and Words are lowercased. The whole line is
        /// reset to black first, so text that is no longer a keyword loses its color. Then every
        /// valid occurrence of each keyword is painted in Words order, so later entries overwrite
        /// earlier ones.
        /// </summary>
        private void ColorLineNumber(RichTextBox rtb, int LineIndex, int lStart)
        {

            string line = rtb.Lines[LineIndex].ToLower();
            int i = 0;
            int instance = 0;

            int OriginalStart = rtb.SelectionStart;

            // no repainting for a while
            LockWindowUpdate(rtb.Handle.ToInt32());

            rtb.SelectionStart = lStart;
            rtb.SelectionLength = line.Length;
            rtb.SelectionColor = Color.Black;

            int start = 0;
            for (; i < this.Words.Length; i++)
            {
                start = 0;
                instance = 0;
                // The scan for one keyword ends when IndexOf finds nothing or start reaches the
                // end of the line; an empty line ends it on the first search.
                while (instance != -1)
                {
                    // Search for KeyWord
                    instance = line.IndexOf(Words[i].Word, start);
                    // A hit counts only when it stands alone: "(select" fails esPrefijo because
                    // '(' is not whitespace, and "select," fails esValida.
                    if (instance > -1 && esPrefijo(line, instance, i) && esValida(line, instance, i))
                    {
                        // If keyword found Change Color
                        rtb.SelectionStart = lStart + instance;
                        rtb.SelectionLength = Words[i].Word.Length;
                        rtb.SelectionColor = Words[i].Color;

                        start += Words[i].Word.Length; // length of keyword

                    }
                    else {
                        start += 1;
                    }

                    if (start >= line.Length)
                    {
                        instance = -1;
                    }
                }
            }


            // The caret returns to its saved position and any earlier selection length is dropped,
            // before repainting is unlocked.
            rtb.SelectionStart = OriginalStart;
            rtb.SelectionLength = 0;

            // Finished repainting, refresh display
            LockWindowUpdate(0);
        }

        /// <summary>
        /// True when the match starts the line or follows a whitespace character.
        /// </summary>
        private bool esPrefijo(string line, int instance, int i)
        {
            // Si esta al principio de la línea seguro que es válida
            if (instance == 0)
                return true;

            return (Char.IsWhiteSpace(line[instance - 1]) && line.Substring(instance, Words[i].Word.Length).StartsWith(Words[i].Word));
        }

        /// <summary>
        /// True when the match ends the line or is followed by a space, '(' or ')'; so "count(" is
        /// colored, but a tab, comma or semicolon after the word blocks it.
        /// </summary>
        private bool esValida(string line, int instance, int i)
        {
            //Si está al final de la línea
            if (instance + Words[i].Word.Length == line.Length)
                return true;

            if ((instance + Words[i].Word.Length + 1) <= line.Length)
            {
                char charSiguiente = line[instance + Words[i].Word.Length];
                return ((charSiguiente.Equals(' ')) ||
                        charSiguiente.Equals('(') ||
                        charSiguiente.Equals(')'));
            }
            return false;
        }

        /// <summary>
        /// Colors every line; the work grows with line count times keyword count, and each match
        /// moves the selection.
        /// </summary>
        public void ColorSintaxisRtb(RichTextBox rtb)
        {
            int i = 0;
            int charIndex = 0;

            for (; i < rtb.Lines.Length; i++)
            {
                // Logical lines are separated by a single '\n' in the RichTextBox text, so the
                // offset of each line's first character is the running sum of the previous lines,
                // which ColorLineNumber needs to place selections.
                ColorLineNumber(rtb, i, charIndex);
                charIndex += rtb.Lines[i].Length + 1;
            }
        }

        public void ColorLineasVisibles(RichTextBox rtb)
        {
            int primeraLineaVisible = getIndicePrimeraLineaVisible(rtb);
            int ultimaLineaVisible = getIndiceUltimaLineaVisible(rtb);
            // Both being 0 means the control holds no lines, so there is nothing to color.
            if ((primeraLineaVisible == 0) && (ultimaLineaVisible == 0))
                return;

            int charIndex;
            // i and j advance together; j stops at the exclusive end from
            // getIndiceUltimaLineaVisible, which keeps rtb.Lines[i] in range.
            for (int i = primeraLineaVisible, j = primeraLineaVisible; j < ultimaLineaVisible; i++, j++)
            {
                charIndex = getCharDesdeLineaIndice(rtb, i);
                ColorLineNumber(rtb, i, charIndex);
            }
        }

        #region Mis Palabras
        /// <summary>
        /// Called from the constructor, so an override runs before the derived class's constructor
        /// body and must fill Words itself.
        /// </summary>
        protected virtual void InitalizeKeywords()
        {
            string SQLKeyWords = "IDENTITY|ENCRYPTION|ORDER|ADD|END|OUTER|ALL|ERRLVL|OVER|ALTER|ESCAPE|PERCENT|AND|EXCEPT|PLAN|ANY|EXEC|PRECISION|AS|EXECUTE|PRIMARY|EXISTS|PRINT|AUTHORIZATION|EXIT|PROC|EXPRESSION|PROCEDURE|" +
                                 "BACKUP|FETCH|PUBLIC|" +
                                "BEGIN|FILE|RAISERROR|BETWEEN|FILLFACTOR|READ|BREAK|FOR|READTEXT|BROWSE|FOREIGN|RECONFIGURE|BULK|FREETEXT|REFERENCES|" +
                                "BY|FREETEXTTABLE|REPLICATION|CASCADE|FROM|RESTORE|CASE|FULL|RESTRICT|CHECK|FUNCTION|RETURN|" +
                                "CHECKPOINT|GOTO|GO|REVOKE|CLOSE|GRANT|RIGHT|CLUSTERED|GROUP|ROLLBACK|COALESCE|HAVING|ROWCOUNT|COLLATE|HOLDLOCK|ROWGUIDCOL|" +
                                "COLUMN|IDENTITY|RULE|COMMIT|IDENTITY_INSERT|SAVE|COMPUTE|IDENTITYCOL|SCHEMA|CONSTRAINT|IF|SELECT|CONTAINS|IN|SESSION_USER|" +
                                "CONTAINSTABLE|INDEX|SET|CONTINUE|INNER|SETUSER|CONVERT|INSERT|SHUTDOWN|INTERSECT|SOME|CREATE|INTO|STATISTICS|CROSS|IS|" +
                                "CURRENT|JOIN|SYSTEM_USER|CURRENT_DATE|KEY|TABLE|CURRENT_TIME|KILL|TEXTSIZE|CURRENT_TIMESTAMP|LEFT|THEN|CURRENT_USER|LIKE|" +
                                "TO|CURSOR|LINENO|TOP|DATABASE|LOAD|TRAN|DATABASEPASSWORD|TRANSACTION|DATEADD|TRIGGER|DATEDIFF|NATIONAL|TRUNCATE|DATENAME|" +
                                "NOCHECK|TSEQUAL|DATEPART|NONCLUSTERED|UNION|DBCC|NOT|UNIQUE|DEALLOCATE|UPDATE|DECLARE|NULLIF|UPDATETEXT|DEFAULT|OF|USE|" +
                                "DELETE|OFF|USER|DENY|OFFSETS|VALUES|DESC|ON|VARYING|DISK|OPEN|VIEW|DISTINCT|OPENDATASOURCE|WAITFOR|DISTRIBUTED|OPENQUERY|" +
                                "WHEN|DOUBLE|OPENROWSET|WHERE|DROP|OPENXML|WHILE|DUMP|OPTION|WITH|ELSE|OR|WRITETEXT|TIMESTAMP|UNIQUEIDENTIFIER|XML";

            string FuncionesSQL = "SUM|MAX|MIN|COUNT|AVG|ASC";

            string TypeKeyWords = "NULL|BIGINT|INT|SMALLINT|TINYINT|BIT|DECIMAL|NUMERIC|MONEY|SMALLMONEY|FLOAT|REAL|DATETIME|SMALLDATETIME|CHAR|VARCHAR|TEXT|" +
                                  "NCHAR|NVARCHAR|NTEXT|BINARY|VARBINARY|IMAGE|CURSOR|SQL_VARIANT";

            // Sized to the total number of '|'-separated entries across the three lists, so each
            // foreach below writes exactly its share and cont ends at Words.Length.
            Words = new KeyWordsBx[SQLKeyWords.Split('|').Length + FuncionesSQL.Split('|').Length + TypeKeyWords.Split('|').Length];

            int cont = 0;
            foreach (string s in SQLKeyWords.Split('|'))
            {
                Words[cont].Word = s.ToLower();
                Words[cont].Color = Color.Blue;
                cont++;
            }

            foreach (string s in FuncionesSQL.Split('|'))
            {
                Words[cont].Word = s.ToLower();
                Words[cont].Color = Color.Green;
                cont++;
            }

            foreach (string s in TypeKeyWords.Split('|'))
            {
                Words[cont].Word = s.ToLower();
                Words[cont].Color = Color.Gray;
                cont++;
            }
        }
        #endregion Mis Palabras
    }
}
