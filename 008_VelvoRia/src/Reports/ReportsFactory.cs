/*
 * Draws report charts into a 600 by 360 bitmap. ReportsFactory hands out a Graficos, whose
 * getGrafico writes the title and draws a pie when tipo is "%" or grouped bars for any other tipo
 * inside a plot area. It then puts a legend to the right with one colour square and first-column
 * label per row. Row i takes COLORES[i % 5] both in the plot and in the legend, so the two agree,
 * and from the sixth row on the colours repeat. Empty cells count as 0, and negative values are
 * drawn by their absolute value.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VelvoRia.Reports
{
    /// <summary>
    /// Charts merged into the Word reports (image fields of the project cost report).
    /// </summary>
    public interface IReports
    {
        /// <summary>
        /// Draws the chart of a table whose first column names each row. Types "CC1", "CC2" and
        /// "I" give grouped bars (one group per numeric column, one bar per row); "%" gives a pie
        /// of the rows' values in the second column. The image is returned as an object.
        /// </summary>
        object getGrafico(DataTable datos, string titulo, string tipo, string moneda);
    }

    public static class ReportsFactory
    {
        public static IReports createReports()
        {
            return new Graficos();
        }
    }

    internal class Graficos : IReports
    {
        private static readonly Color[] COLORES = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.SlateGray };
        /// <summary>
        /// The plot area is 600 − 2·40 − 120 = 400 wide, which leaves 120 pixels for the legend,
        /// and 360 − 80 = 280 high, set 40 in from the top left corner.
        /// </summary>
        private const int ANCHO = 600, ALTO = 360, MARGEN = 40;

        public object getGrafico(DataTable datos, string titulo, string tipo, string moneda)
        {
            // The Bitmap is returned undisposed; the caller owns it.
            Bitmap imagen = new Bitmap(ANCHO, ALTO);
            using (Graphics g = Graphics.FromImage(imagen))
            using (Font fuente = new Font(FontFamily.GenericSansSerif, 8f))
            using (Font fuenteTitulo = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                g.DrawString(titulo, fuenteTitulo, Brushes.Black, MARGEN, 8);
                Rectangle area = new Rectangle(MARGEN, MARGEN, ANCHO - 2 * MARGEN - 120, ALTO - 2 * MARGEN);
                if (tipo == "%")
                {
                    dibujarTarta(g, fuente, datos, area);
                }
                else
                {
                    dibujarBarras(g, fuente, datos, area, moneda);
                }
                // Legend rows sit 16 pixels apart from the plot's top edge; the square is at x =
                // 440 + 10 = 450 and the label at 464.
                for (int i = 0; i < datos.Rows.Count; i++)
                {
                    using (Brush b = new SolidBrush(COLORES[i % COLORES.Length]))
                    {
                        g.FillRectangle(b, area.Right + 10, area.Top + i * 16, 10, 10);
                    }
                    g.DrawString(Convert.ToString(datos.Rows[i][0]), fuente, Brushes.Black, area.Right + 24, area.Top + i * 16 - 2);
                }
            }
            return imagen;
        }

        private static decimal valor(DataRow fila, int columna)
        {
            // DBNull becomes 0; any other value goes through Convert.ToDecimal, which throws for
            // text that is not a number.
            return fila[columna] == DBNull.Value ? 0 : Convert.ToDecimal(fila[columna]);
        }

        private static void dibujarTarta(Graphics g, Font fuente, DataTable datos, Rectangle area)
        {
            decimal total = 0;
            // Sum of absolute values of column 1; for example, 30 and 10 give 40, so the slices
            // are 270 and 90 degrees.
            foreach (DataRow fila in datos.Rows) total += Math.Abs(valor(fila, 1));
            // A square of side min(400, 280) = 280 keeps the pie round.
            int lado = Math.Min(area.Width, area.Height);
            Rectangle circulo = new Rectangle(area.Left, area.Top, lado, lado);
            // An angle of −90 starts the first slice at twelve o'clock; GDI+ sweeps clockwise.
            float inicio = -90f;
            for (int i = 0; i < datos.Rows.Count; i++)
            {
                // When the total is 0 every slice sweeps 0 degrees, so nothing is filled.
                float angulo = total == 0 ? 0f : (float)(Math.Abs(valor(datos.Rows[i], 1)) / total * 360m);
                using (Brush b = new SolidBrush(COLORES[i % COLORES.Length]))
                {
                    g.FillPie(b, circulo, inicio, angulo);
                }
                inicio += angulo;
            }
        }

        private static void dibujarBarras(Graphics g, Font fuente, DataTable datos, Rectangle area, string moneda)
        {
            // Every column after the first forms one group.
            int grupos = datos.Columns.Count - 1;
            decimal maximo = 0;
            foreach (DataRow fila in datos.Rows)
                for (int c = 1; c <= grupos; c++) maximo = Math.Max(maximo, Math.Abs(valor(fila, c)));
            g.DrawLine(Pens.Black, area.Left, area.Bottom, area.Right, area.Bottom);
            g.DrawString(moneda, fuente, Brushes.Black, 2, area.Top);
            // The axis and currency label are still drawn when there is nothing to plot.
            if (grupos <= 0 || datos.Rows.Count == 0) return;
            float anchoGrupo = (float)area.Width / grupos;
            // Bars fill 80% of a group, with 10% left on each side; for example, 2 groups and 4
            // rows give groups 200 wide and bars 40 wide, starting 20 in.
            float anchoBarra = anchoGrupo * 0.8f / datos.Rows.Count;
            for (int c = 1; c <= grupos; c++)
            {
                float x = area.Left + (c - 1) * anchoGrupo + anchoGrupo * 0.1f;
                for (int i = 0; i < datos.Rows.Count; i++)
                {
                    // The largest value reaches area.Height − 20 = 260 pixels; bars grow upward
                    // from the axis line.
                    float alto = maximo == 0 ? 0f : (float)(Math.Abs(valor(datos.Rows[i], c)) / maximo) * (area.Height - 20);
                    using (Brush b = new SolidBrush(COLORES[i % COLORES.Length]))
                    {
                        g.FillRectangle(b, x + i * anchoBarra, area.Bottom - alto, anchoBarra, alto);
                    }
                }
                // The group label is the column name, placed just under the axis.
                g.DrawString(datos.Columns[c].ColumnName, fuente, Brushes.Black, x, area.Bottom + 4);
            }
        }
    }
}
