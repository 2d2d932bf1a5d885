/*
 * Colors SQL keywords, aggregate names and data types in a RichTextBox, either on every line or
 * only on the lines currently in view. For each line, its start offset is worked out from the
 * Lines array. ColorLineNumber then paints the whole line black and recolors each whole-word match
 * from the Words table by moving the control's selection. The constructor builds the Words table
 * through InitalizeKeywords before any coloring call. The visible range is found with Win32
 * edit-control messages sent through SendMessage.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Orathor.Reports.Interfaz
{
	public class ColorSintaxisSQL
	{
		[DllImport("user32.dll")]
		private static extern int SendMessage(int hWnd,
		   int wMsg,
		   int wParam,
		   int lParam);

		/// <summary>
		/// Passing a window handle stops it from repainting; passing 0 turns repainting back on.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int LockWindowUpdate(int hWnd);

		/// <summary>
		/// Lowercase words with their colors, in the order they are applied; a later entry that
		/// paints the same range overrides an earlier one.
		/// </summary>
		private KeyWords[] Words;

		public enum EditMessages : int
		{
			LineIndex = 0x00BB,
			LineFromChar = 0x00C9,
			GetFirstVisibleLine = 0x00CE,
			CharFromPos = 0x00D7,
			PosFromChar = 0x0426
		}

		public ColorSintaxisSQL()
		{
			InitalizeKeywords();
		}

		private int getIndicePrimeraLineaVisible(RichTextBox rtb)
		{
			// Asks the edit control for the first visible display line and returns the text line
			// that contains it.
			int displayLine = SendMessage(rtb.Handle.ToInt32(), 0x00CE, 0, 0);
			int charIndex = SendMessage(rtb.Handle.ToInt32(), 0x00BB, displayLine, 0);
			if (charIndex < 0)
				return 0;
			return rtb.Text.Substring(0, Math.Min(charIndex, rtb.Text.Length)).Split('\n').Length - 1;
		}

		private int getIndiceUltimaLineaVisible(RichTextBox rtb)
		{
			int nLastLine = getIndicePrimeraLineaVisible(rtb) +
			   (rtb.Height / rtb.Font.Height);

			// A result of zero, as with an empty box, also falls back to the line count.
			if (nLastLine > rtb.Lines.Length || nLastLine == 0)
				nLastLine = rtb.Lines.Length;

			return nLastLine;
		}

		private int getCharDesdeLineaIndice(RichTextBox rtb, int lineIndex)
		{
			string[] lines = rtb.Lines;
			int start = 0;
			for (int k = 0; k < lineIndex && k < lines.Length; k++)
				start += lines[k].Length + 1;
			return start;
		}

		private void ColorLineNumber(RichTextBox rtb, int LineIndex, int lStart)
		{
			// Lowercased so that matching against the lowercase Words ignores case, while
			// character offsets stay the same as in the control.
			string line = rtb.Lines[LineIndex].ToLower();

			int i = 0, instance = 0;

			// Coloring moves the selection, so the caret is saved here and restored at the end.
			int ss = rtb.SelectionStart;

			//Bloquea el repintado del control mientras se colorea la línea
			//Esta función se importa de user32.dll
			LockWindowUpdate(rtb.Handle.ToInt32());

			// Resetting the whole line to black first clears colors left from text that no longer
			// forms a keyword.
			rtb.SelectionStart = lStart;
			rtb.SelectionLength = line.Length;
			rtb.SelectionColor = Color.Black;

			for (i = 0; i < Words.Length; i++)
			{
				int findex = 0;
				instance = 0;
				// Every pass advances findex, by the word length on a match or by one otherwise,
				// so the scan ends once findex reaches the line length or no match remains.
				while (instance != -1)
				{
					instance = line.IndexOf(Words[i].Word, findex);

					// A match counts only as a whole word: it must start the line or follow
					// whitespace, and end the line or be followed by a space or parenthesis. So
					// "int" inside "bigint" and "go" inside "goto" stay uncolored.
					if (instance > -1 && esPrefijo(line, instance, i)
						&& esValida(line, instance, i))
					{
						rtb.SelectionStart = lStart + instance;

						rtb.SelectionLength = Words[i].Word.Length;
						rtb.SelectionColor = Words[i].Color;

						findex = findex + Words[i].Word.Length;
					}
					else
					{
						findex = findex + 1;
					}

					if (findex >= line.Length)
					{
						instance = -1;
					}
				}
			}

			// The selection is restored before unlocking, so the control repaints once with the
			// caret where the user left it.
			rtb.SelectionStart = ss;
			rtb.SelectionLength = 0;
			LockWindowUpdate(0);
		}

		private bool esPrefijo(string line, int instance, int i)
		{
			// Position 0 has no preceding character to check.
			if (instance == 0)
			{
				return true;
			}

			if (char.IsWhiteSpace(line[instance - 1])
					&& line.Substring(instance, Words[i].Word.Length)
					.StartsWith(Words[i].Word))
			{
				return true;
			}

			return false;
		}

		private bool esValida(string line, int instance, int i)
		{
			// A word that ends exactly at the end of the line has no following character to test.
			if (instance + Words[i].Word.Length == line.Length)
			{
				return true;
			}
			if (instance + Words[i].Word.Length + 1 <= line.Length)
			{
				char next = line[instance + Words[i].Word.Length];
				if (next.Equals(' ') || next.Equals('(') || next.Equals(')'))
				{
					return true;
				}
			}

			return false;
		}

		public void ColorSintaxisRtb(RichTextBox rtb)
		{
			int ndaicde;

			for (int i = 0; i < rtb.Lines.Length; i++)
			{
				ndaicde = getCharDesdeLineaIndice(rtb, i);
				ColorLineNumber(rtb, i, ndaicde);
			}
		}

		public void ColorLineasVisibles(RichTextBox rtb)
		{
			int ind_prim_vis = getIndicePrimeraLineaVisible(rtb);
			int ind_ult_vic = getIndiceUltimaLineaVisible(rtb);
			int charDesdeLineaIndice;

			int aux = ind_prim_vis;

			// Colors lines from the first visible one up to, but not including, the bound from
			// getIndiceUltimaLineaVisible.
			while (ind_prim_vis < ind_ult_vic)
			{
				if (ind_prim_vis == 0 && ind_ult_vic == 0)
					return;

				charDesdeLineaIndice = getCharDesdeLineaIndice(rtb, ind_prim_vis);

				this.ColorLineNumber(rtb, ind_prim_vis, charDesdeLineaIndice);

				ind_prim_vis = ind_prim_vis + 1;
				aux = aux + 1;
			}
		}

		/// <summary>
		/// Protected and virtual so that a subclass can supply another Words table; the constructor
		/// calls it.
		/// </summary>
		protected virtual void InitalizeKeywords()
		{
			string stKeyWords = "IDENTITY|ENCRYPTION|ORDER|ADD|END|OUTER|ALL|ERRLVL|OVER|"
				+ "ALTER|ESCAPE|PERCENT|AND|EXCEPT|PLAN|ANY|EXEC|PRECISION|AS|"
				+ "EXECUTE|PRIMARY|EXISTS|PRINT|AUTHORIZATION|EXIT|PROC|EXPRESSION|"
				+ "PROCEDURE|BACKUP|FETCH|PUBLIC|BEGIN|FILE|RAISERROR|BETWEEN|"
				+ "FILLFACTOR|READ|BREAK|FOR|READTEXT|BROWSE|FOREIGN|RECONFIGURE|"
				+ "BULK|FREETEXT|REFERENCES|BY|FREETEXTTABLE|REPLICATION|CASCADE|"
				+ "FROM|RESTORE|CASE|FULL|RESTRICT|CHECK|FUNCTION|RETURN|CHECKPOINT|GOTO|GO"
				+ "|REVOKE|CLOSE|GRANT|RIGHT|CLUSTERED|GROUP|ROLLBACK|COALESCE|HAVING|ROWCOUNT|"
				+ "COLLATE|HOLDLOCK|ROWGUIDCOL|COLUMN|IDENTITY|RULE|COMMIT|IDENTITY_INSERT|SAVE|"
				+ "COMPUTE|IDENTITYCOL|SCHEMA|CONSTRAINT|IF|SELECT|CONTAINS|IN|SESSION_USER|"
				+ "CONTAINSTABLE|INDEX|SET|CONTINUE|INNER|SETUSER|CONVERT|INSERT|SHUTDOWN|"
				+ "INTERSECT|SOME|CREATE|INTO|STATISTICS|CROSS|IS|CURRENT|JOIN|SYSTEM_USER|"
				+ "CURRENT_DATE|KEY|TABLE|CURRENT_TIME|KILL|TEXTSIZE|CURRENT_TIMESTAMP|LEFT|THEN|"
				+ "CURRENT_USER|LIKE|TO|CURSOR|LINENO|TOP|"
				+ "DATABASE|LOAD|TRAN|DATABASEPASSWORD|TRANSACTION|DATEADD|TRIGGER|"
				+ "DATEDIFF|NATIONAL|TRUNCATE|DATENAME|NOCHECK|TSEQUAL|DATEPART|NONCLUSTERED|"
				+ "UNION|DBCC|NOT|UNIQUE|DEALLOCATE|UPDATE|DECLARE|NULLIF|UPDATETEXT|"
				+ "DEFAULT|OF|USE|DELETE|OFF|USER|DENY|OFFSETS|VALUES|"
				+ "DESC|ON|VARYING|DISK|OPEN|VIEW|DISTINCT|OPENDATASOURCE|WAITFOR|"
				+ "DISTRIBUTED|OPENQUERY|WHEN|DOUBLE|OPENROWSET|"
				+ "WHERE|DROP|OPENXML|WHILE|DUMP|OPTION|WITH|"
				+ "ELSE|OR|WRITETEXT|TIMESTAMP|UNIQUEIDENTIFIER|XML";

			string stFunctions = "SUM|MAX|MIN|COUNT|AVG|ASC";

			string stSqlDatatypes = "NULL|BIGINT|INT|SMALLINT|TINYINT|BIT|DECIMAL|NUMERIC|MONEY|SMALLMONEY|FLOAT|REAL|"
				+ "DATETIME|SMALLDATETIME|CHAR|VARCHAR|TEXT|NCHAR|NVARCHAR|NTEXT|BINARY|VARBINARY|IMAGE|"
				+ "CURSOR|SQL_VARIANT";

			// The array is sized from the three lists' part counts, so the three loops below fill
			// it with no gaps.
			int keyCount = stKeyWords.Split('|').Length;
			int funcCount = keyCount + stFunctions.Split('|').Length;

			Words = new KeyWords[funcCount + stSqlDatatypes.Split('|').Length];

			int i = 0;
			foreach (string s in stKeyWords.Split('|'))
			{
				Words[i].Word = s.ToLower();
				Words[i].Color = Color.Blue;
				i++;
			}

			foreach (string s in stFunctions.Split('|'))
			{
				Words[i].Word = s.ToLower();
				Words[i].Color = Color.Green;
				i++;
			}

			// Data types are written last, so a word also listed as a keyword, such as cursor,
			// ends up gray: its later entry repaints the same range.
			foreach (string s in stSqlDatatypes.Split('|'))
			{
				Words[i].Word = s.ToLower();
				Words[i].Color = Color.Gray;
				i++;
			}
		}

		/// <summary>
		/// Representa una estructura asociada a las palabras reservadas de sql server, simplemente se guarda el color y la palabra en dicha estructura.
		/// </summary>
		public struct KeyWords
		{
			private string word;
			private Color color;

			public string Word
			{
				get { return word; }
				set { word = value; }
			}

			public Color Color
			{
				get { return color; }
				set { color = value; }
			}
		}
	}
}
