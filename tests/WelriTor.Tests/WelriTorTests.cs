/*
 * Tests the Zalvovex WinForms controls, the formula calculator over ZalvovexWinGrid, the grid
 * itself, its Excel export, the editors' validation and the rich text editor. Every test builds
 * its controls and hands them to Mostrar, which puts them on a new shown form and pumps messages
 * so their handles exist. The form is disposed when the test's using block ends. The grid tests
 * bind Precios, a two-row table whose Total column starts at zero, so the expected totals can be
 * traced from its prices and quantities. Most formula tests create a ZalvovexCalcManager over the
 * grid, point its Celda at a cell, attach a Formula, confirm it and then calculate.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Hoja = DocumentFormat.OpenXml.Spreadsheet;
using WelriTor;
using WelriTor.CalcManager;
using Xunit;

namespace WelriTor.Tests
{
    // WinForms runs under Xvfb (xvfb-run); every test opens its own form.
    public class WelriTorTests
    {
        /// <summary>
        /// Adds the controls, shows the form and runs Application.DoEvents once, so pending
        /// creation and layout messages are handled before any assertion reads Text or
        /// IsHandleCreated. The caller owns the returned form, and disposing it also disposes the
        /// controls placed on it.
        /// </summary>
        static Form Mostrar(params Control[] controles)
        {
            var form = new Form { Size = new Size(900, 700) };
            form.Controls.AddRange(controles);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Total is zero on both rows, so any nonzero Total a test reads was written by a formula.
        /// Row 0 has Precio 2.5 and Cantidad 4, row 1 has Precio 1 and Cantidad 10, so Precio times
        /// Cantidad is 10 on both rows.
        /// </summary>
        static DataTable Precios()
        {
            var tabla = new DataTable("PRECIOS");
            tabla.Columns.Add("Articulo", typeof(string));
            tabla.Columns.Add("Precio", typeof(decimal));
            tabla.Columns.Add("Cantidad", typeof(decimal));
            tabla.Columns.Add("Total", typeof(decimal));
            tabla.Rows.Add("Tornillo", 2.5m, 4m, 0m);
            tabla.Rows.Add("Tuerca", 1m, 10m, 0m);
            return tabla;
        }

        [Fact]
        public void CadaControlSeCreaEnUnFormularioYMuestraSuValor()
        {
            var texto = new ZalvovexTextEditor { Value = "hola" };
            var numero = new ZalvovexNumericEditor { Value = 42 };
            var moneda = new ZalvovexCurrencyEditor { Value = 12.5m };
            var fecha = new ZalvovexDateTimeEditor { Value = new DateTime(2024, 3, 5) };
            // The four digits of Value fill the two ## groups on either side of the literal dash,
            // which the assertion below reads back as 12-34.
            var mascara = new ZalvovexMaskedEdit { InputMask = "##-##" };
            mascara.Value = "1234";
            var combo = new ZalvovexComboEditor();
            combo.Items.Add(1, "Uno"); combo.Items.Add(2, "Dos");
            combo.Value = 2;
            var opciones = new ZalvovexOptionSet();
            opciones.Items.Add("A", "Alta"); opciones.Items.Add("B", "Baja");
            opciones.Value = "B";
            var check = new ZalvovexCheckEditor { Text = "Activo", Checked = true };
            var etiqueta = new ZalvovexLabel { Text = "Etiqueta" };
            var boton = new ZalvovexButton { Text = "Aceptar", Name = "objZalvovexButtonConfirmar" };
            var lista = new ZalvovexListBox(); lista.Items.Add("uno");
            var color = new ZalvovexColorPicker { Color = Color.Red };
            var fuente = new ZalvovexFontNameEditor();
            var imagen = new ZalvovexUltraPictureBox { Image = new Bitmap(8, 8) };
            var arbol = new ZalvovexUltraTree();
            arbol.Nodes.Add("raiz", "Raíz").Nodes.Add("hoja", "Hoja");
            var pestañas = new ZalvovexTabControl();
            pestañas.Tabs.Add("general", "General"); pestañas.Tabs.Add("otros", "Otros");
            var barra = new ZalvovexStatusBar();
            barra.Panels.Add("estado").Text = "Listo";
            var explorador = new ZalvovexExplorerBar();
            explorador.Groups.Add("ventas", "Ventas").Items.Add("facturas", "Facturas");
            var grupo = new ZalvovexGroupBox { Text = "Grupo" };
            var panel = new ZalvovexPanel();
            // The header shows these two numbers as a numeric editor holding 3 and a label reading
            // "de 10", both checked further down.
            var cabecera = new ZalvovexControlCabecera { Count = 10, Index = 3 };
            var calendario = new Calendar();
            var animacion = new ZalvovexAnimationControl();
            var formateado = new ZalvovexUltraFormattedTextEditor { Value = "<b>negrita</b> normal" };
            var grafico = new ZalvovexWinChart(); grafico.TitleTop.Text = "Ventas";
            var progreso = new ZalvovexProgressBar();
            var barras = new ZalvovexUltraToolbarsManager();
            // The toolbar is built outside the manager. The manager's Tools collection gets the
            // Guardar button and its caption, the toolbar gets a tool with the same key, and only
            // then is the toolbar added to the manager.
            var herramientas = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Principal");
            barras.Tools.Add(new Infragistics.Win.UltraWinToolbars.ButtonTool("Guardar"));
            barras.Tools["Guardar"].SharedProps.Caption = "Guardar";
            herramientas.Tools.Add(new Infragistics.Win.UltraWinToolbars.ButtonTool("Guardar"));
            barras.Toolbars.Add(herramientas);
            string pulsada = null;
            // Captures the key of the clicked tool, so the test can confirm that clicking the
            // generated strip item raises ToolClick on the manager.
            barras.ToolClick += (sender, e) => pulsada = e.Tool.Key;
            var controles = new Control[] { texto, numero, moneda, fecha, mascara, combo, opciones, check, etiqueta, boton, lista, color, fuente, imagen,
                arbol, pestañas, barra, explorador, grupo, panel, cabecera, calendario, animacion, formateado, grafico, progreso };
            // Lays the 26 controls out four per row, 210 pixels apart across and 90 down. For
            // example, index 5 lands at (220, 100), and the last one, index 25, lands at (220,
            // 550), inside the 900 by 700 form.
            for (int i = 0; i < controles.Length; i++) controles[i].Location = new Point(10 + (i % 4) * 210, 10 + (i / 4) * 90);
            using (var form = Mostrar(controles))
            {
                // Docking is done once the form exists. The manager is expected to add one
                // ToolStrip to the form, and excluding StatusStrip keeps the status bar out of the
                // match, so Single fails unless exactly one such strip is found.
                barras.DockWithinContainer = form;
                var tira = form.Controls.OfType<ToolStrip>().Single(t => !(t is StatusStrip));
                tira.Items[0].PerformClick();
                progreso.notifyProgreso(40);
                // No image was given to boton, so the later NotNull check on its Appearance.Image
                // relies on what happens between showing the form and the assertions, this call
                // included. DoEvents afterwards handles any messages it queued.
                Funciones.RecorrerControles(form);
                Application.DoEvents();

                Assert.Equal("hola", texto.Text);
                Assert.Equal("42", numero.Text);
                // The currency and date texts are compared with formatting done in the current
                // culture, so the expectations follow the machine's regional settings rather than
                // a fixed format.
                Assert.Equal(12.5m.ToString("C", CultureInfo.CurrentCulture), moneda.Text);
                Assert.Equal(new DateTime(2024, 3, 5).ToString("d", CultureInfo.CurrentCulture), fecha.Text);
                Assert.Equal("12-34", mascara.Text);
                Assert.Equal("Dos", combo.Text);
                Assert.Equal("Baja", opciones.CheckedItem.DisplayText);
                // The radio button for B was added last, so its being checked shows that Value
                // selected the option on screen as well as in CheckedItem.
                Assert.True(opciones.Controls.OfType<RadioButton>().Last().Checked);
                Assert.Equal("Red", color.Text);
                Assert.Equal("Hoja", arbol.GetNodeByKey("hoja").Text);
                Assert.Equal(new[] { "General", "Otros" }, pestañas.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("Listo", barra.Items[0].Text);
                Assert.Equal("Facturas", explorador.Nodes[0].Nodes[0].Text);
                Assert.Equal("3", cabecera.Controls.OfType<ZalvovexNumericEditor>().Single().Text);
                Assert.Equal("de 10", cabecera.Controls.OfType<ZalvovexLabel>().Single().Text);
                // The calendar's inner text editor must hold only uppercase letters A to Z; the
                // test does not fix the exact text.
                Assert.Matches("^[A-Z]+$", calendario.Controls.OfType<ZalvovexTextEditor>().Single().Text);
                // Text drops the markup, while Value is rewritten as a span with a color style,
                // and the bold part carries font-weight:bold.
                Assert.Equal("negrita normal", formateado.Text);
                Assert.StartsWith("<span style=\"color:", formateado.Value.ToString());
                Assert.Contains("font-weight:bold;", formateado.Value.ToString());
                Assert.Equal(40, progreso.Value);
                Assert.Equal("Guardar", tira.Items[0].Text);
                Assert.Equal("Guardar", pulsada);
                // No DropDownStyle was set, so this checks the combo's default.
                Assert.Equal(Infragistics.Win.DropDownStyle.DropDownList, combo.DropDownStyle);
                Assert.NotNull(boton.Appearance.Image);
                // Each of the 26 controls must be visible and have a created handle, which the
                // Show and DoEvents in Mostrar provide.
                Assert.All(controles, c => Assert.True(c.Visible && c.IsHandleCreated));
            }
        }

        [Fact]
        public void ElEditorDeFormulasCalculaLaFormulaEscritaParaLaCelda()
        {
            var tabla = Precios();
            var grid = new ZalvovexWinGrid { Size = new Size(600, 200) };
            using (Mostrar(grid))
            {
                grid.DataSource = tabla;
                Application.DoEvents();
                var calc = new ZalvovexCalcManager(ref grid);
                // Adding IVA returns true the first time and false for the same name a second
                // time. The totals below show that 21 is kept, since 16 would give 2.5 times 4
                // times 1.16 = 11.6 instead of 12.1.
                Assert.True(calc.AgredraroDorGlobal("IVA", 21));
                Assert.False(calc.AgredraroDorGlobal("IVA", 16));
                // MostrarEditor opens the formula editor for the active cell, here the Total cell
                // of row 0.
                grid.ActiveCell = grid.Rows[0].Cells["Total"];

                calc.MostrarEditor();
                // Single requires exactly one formula editor form to be open.
                var editor = Application.OpenForms.OfType<FormEditorFormulas>().Single();
                // Builds Precio * Cantidad * (1 + IVA / 100) from the references calc.Format
                // produces. On row 0 this is 2.5 * 4 * 1.21 = 12.1, and on row 1 it is 1 * 10 *
                // 1.21 = 12.1.
                editor.Controls["objZalvovexTextEditorFormula"].Text = calc.Format("Precio") + " * " + calc.Format("Cantidad") + " * (1 + " + calc.Format("IVA") + " / 100)";
                ((Button)editor.Controls["objZalvovexButtonAplicarColumna"]).PerformClick();
                Application.DoEvents();

                // Applying to the column closes and disposes the editor and stores a Formula in
                // the Tag of row 1's Total cell as well, not just the active row's.
                Assert.True(editor.IsDisposed);
                Assert.IsType<Formula>(grid.Rows[1].Cells["Total"].Tag);
                // The totals are read back from the bound DataTable after CalcularFormulasEnGrilla
                // runs.
                calc.CalcularFormulasEnGrilla();
                Assert.Equal(12.1m, tabla.Rows[0]["Total"]);
                Assert.Equal(12.1m, tabla.Rows[1]["Total"]);
            }
        }

        [Fact]
        public void UnaFormulaQueNombraOtraCeldaConFormulaLaIncluyeEntreParentesis()
        {
            var tabla = Precios();
            tabla.Columns.Add("ConIva", typeof(decimal));
            foreach (DataRow fila in tabla.Rows) fila["ConIva"] = 0m;
            var grid = new ZalvovexWinGrid();
            using (Mostrar(grid))
            {
                grid.DataSource = tabla;
                var calc = new ZalvovexCalcManager(ref grid);
                // Celda selects the cell that the next Formula and ConfirmarFormula call apply to.
                calc.Celda = grid.Rows[0].Cells["Total"];
                // The Formula is not kept in a variable, yet ConfirmarFormula(false) succeeds for
                // it, so the test relies on the manager reaching it through the
                // ZalvovexCalcManagerGestor assignment.
                new Formula { FormulaDeUsuario = calc.Format("Precio") + " + " + calc.Format("Cantidad"), ZalvovexCalcManagerGestor = calc };
                Assert.True(calc.ConfirmarFormula(false));
                calc.Celda = grid.Rows[0].Cells["ConIva"];
                var conIva = new Formula { FormulaDeUsuario = calc.Format("Total") + " * 2", ZalvovexCalcManagerGestor = calc };
                Assert.True(calc.ConfirmarFormula(false));

                // Naming Total inlines its formula inside parentheses, so the outer multiplication
                // covers the whole sum: (2.5 + 4) * 2 = 13. Without the parentheses it would read
                // 2.5 + 4 * 2 = 10.5.
                Assert.Equal("(" + calc.Format("Precio") + " + " + calc.Format("Cantidad") + ") * 2", conIva.RepresentacionInterna());
                // Total is 2.5 + 4 = 6.5, and ConIva doubles it to 13.
                calc.CalcularFormulasEnGrilla();
                Assert.Equal(6.5m, tabla.Rows[0]["Total"]);
                Assert.Equal(13m, tabla.Rows[0]["ConIva"]);
            }
        }

        [Fact]
        public void DosCeldasCuyasFormulasSeNombranEntreSiSeCalculanSinDesbordarLaPila()
        {
            var tabla = Precios();
            tabla.Columns.Add("ConIva", typeof(decimal));
            foreach (DataRow fila in tabla.Rows) fila["ConIva"] = 0m;
            var grid = new ZalvovexWinGrid();
            using (Mostrar(grid))
            {
                grid.DataSource = tabla;
                var calc = new ZalvovexCalcManager(ref grid);
                calc.Celda = grid.Rows[0].Cells["Total"];
                // Total refers to ConIva and ConIva refers back to Total, forming a cycle; both
                // formulas are still confirmed.
                new Formula { FormulaDeUsuario = calc.Format("ConIva") + " + 1", ZalvovexCalcManagerGestor = calc };
                Assert.True(calc.ConfirmarFormula(false));
                calc.Celda = grid.Rows[0].Cells["ConIva"];
                new Formula { FormulaDeUsuario = calc.Format("Total") + " * 2", ZalvovexCalcManagerGestor = calc };
                Assert.True(calc.ConfirmarFormula(false));

                // Only checks that calculating the grid finishes without an exception; the
                // resulting values are not asserted.
                Assert.Null(Record.Exception(() => calc.CalcularFormulasEnGrilla()));
            }
        }

        /// <summary>
        /// Each case is evaluated on row 0 (Precio 2.5, Cantidad 4) and rounded to two decimals.
        /// First, 2.5 + 4 * 2 ^ 2 = 2.5 + 16 = 18.5, with the power before the product and the
        /// product before the sum. Second, (2.5 + 4) * 50% = 3.25, with % taken as hundredths.
        /// Third, IF picks ROUND(2.5 / 3, 2) = 0.83 because 2.5 is not greater than 4. Fourth, -4 +
        /// MAX(1, 2.5, 3) = -1, using unary minus.
        /// </summary>
        [Theory]
        [InlineData("[\\\\Precio] + [\\\\Cantidad] * 2 ^ 2", 18.5)]
        [InlineData("([\\\\Precio] + [\\\\Cantidad]) * 50%", 3.25)]
        [InlineData("IF([\\\\Precio] > [\\\\Cantidad], 1, ROUND([\\\\Precio] / 3, 2))", 0.83)]
        [InlineData("-[\\\\Cantidad] + MAX(1, [\\\\Precio], 3)", -1)]
        public void LaFormulaSeEvaluaConLaPrecedenciaDeOperadores(string formula, double esperado)
        {
            var grid = new ZalvovexWinGrid();
            using (Mostrar(grid))
            {
                grid.DataSource = Precios();
                var calc = new ZalvovexCalcManager(ref grid);
                calc.Celda = grid.Rows[0].Cells["Total"];
                new Formula { FormulaDeUsuario = formula, ZalvovexCalcManagerGestor = calc };
                // ComprobarFormula checks the syntax before the formula is confirmed and this
                // single cell is calculated.
                Assert.True(calc.ComprobarFormula());
                Assert.True(calc.ConfirmarFormula(false));
                calc.CalcularFormulaEnCelda(grid.Rows[0].Cells["Total"]);
                // The cell value is cast to decimal and rounded, so 0.8333 matches 0.83; the
                // double from InlineData is converted to decimal for the comparison.
                Assert.Equal((decimal)esperado, Math.Round((decimal)grid.Rows[0].Cells["Total"].Value, 2));
            }
        }

        /// <summary>
        /// A trailing operator, an unclosed parenthesis, two operands with no operator between them
        /// and an unknown function name each make ComprobarFormula return false.
        /// </summary>
        [Theory]
        [InlineData("[\\\\Precio] +")]
        [InlineData("([\\\\Precio] * 2")]
        [InlineData("[\\\\Precio] [\\\\Cantidad]")]
        [InlineData("NOEXISTE([\\\\Precio])")]
        public void UnaFormulaMalEscritaNoPasaLaComprobacion(string formula)
        {
            var grid = new ZalvovexWinGrid();
            using (Mostrar(grid))
            {
                grid.DataSource = Precios();
                var calc = new ZalvovexCalcManager(ref grid);
                calc.Celda = grid.Rows[0].Cells["Total"];
                new Formula { FormulaDeUsuario = formula, ZalvovexCalcManagerGestor = calc };
                Assert.False(calc.ComprobarFormula());
            }
        }

        [Fact]
        public void ElGridEnlazaUnaTablaYMuestraSusFilas()
        {
            var tabla = Precios();
            var grid = new ZalvovexWinGrid { Size = new Size(600, 200) };
            using (Mostrar(grid))
            {
                grid.DataSource = tabla;
                // Adds a Nota column that the table does not have, right-aligned, formatted N2 and
                // 80 wide; the value set on row 1 is then shown as 7 with two decimals.
                grid.addColumn("Nota", Infragistics.Win.HAlign.Right, "N2", 80);
                grid.Rows[1].Cells["Nota"].Value = 7m;
                grid.DisplayLayout.Bands[0].Columns["Precio"].Format = "0.00";
                Application.DoEvents();

                // The grid is cast to DataGridView to read what it displays. FormattedValue
                // follows each column's Format, so Precio's 0.00 shows 2.5 with two decimals.
                var vista = (DataGridView)grid;
                Assert.Equal(2, grid.Rows.Count);
                // The add-new template at the bottom corresponds to AllowUserToAddRows on the
                // view, while Rows.Count stays at the two data rows.
                Assert.Equal(Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom, grid.DisplayLayout.Override.AllowAddNew);
                Assert.True(vista.AllowUserToAddRows);
                Assert.Equal("Tuerca", vista[vista.Columns["Articulo"].Index, 1].FormattedValue);
                Assert.Equal(2.5m.ToString("0.00", CultureInfo.CurrentCulture), vista[vista.Columns["Precio"].Index, 0].FormattedValue);
                Assert.Equal(7m.ToString("N2", CultureInfo.CurrentCulture), vista[vista.Columns["Nota"].Index, 1].FormattedValue);

                // Writing the string "8" into a cell stores the decimal 8 in the bound table's
                // row.
                grid.Rows[0].Cells["Cantidad"].Value = "8";
                Assert.Equal(8m, tabla.Rows[0]["Cantidad"]);
            }
        }

        [Fact]
        public void ElCloneCopiaLosDatosYLaDisposicionDeLasColumnas()
        {
            var datos = new DataSet();
            datos.Tables.Add(Precios());
            var grid = new ZalvovexWinGrid();
            using (Mostrar(grid))
            {
                grid.DataSource = datos;
                grid.DisplayLayout.Bands[0].Columns["Total"].Hidden = true;
                grid.DisplayLayout.Bands[0].Columns["Precio"].Header.Caption = "P.V.P.";

                // Clone gives a grid over a different data set holding the same two rows, and it
                // carries over hidden columns and header captions.
                var copia = (ZalvovexWinGrid)grid.Clone();
                Assert.NotSame(datos, copia.DataSource);
                Assert.Equal(2, copia.Rows.Count);
                Assert.True(copia.DisplayLayout.Bands[0].Columns["Total"].Hidden);
                Assert.Equal("P.V.P.", copia.DisplayLayout.Bands[0].Columns["Precio"].Header.Caption);
            }
        }

        [Fact]
        public void LaExportacionAExcelDejaVaciasLasFechasDelAñoUno()
        {
            var datos = new DataSet();
            var tabla = datos.Tables.Add("ALBARANES");
            tabla.Columns.Add("Numero", typeof(int));
            tabla.Columns.Add("Fecha", typeof(DateTime));
            tabla.Rows.Add(1, new DateTime(2024, 1, 15));
            tabla.Rows.Add(2, DateTime.MinValue);
            // A GUID-based name keeps runs apart; despite the .xls extension, the file is read
            // back below as an Open XML workbook.
            string fichero = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            var grid = new ZalvovexWinGrid();
            // The form is disposed as soon as the export returns, so the file is read after the
            // grid is gone.
            using (Mostrar(grid))
                grid.ExportarGrid(datos, 1, fichero);

            using (var libro = SpreadsheetDocument.Open(fichero, false))
            {
                // Three rows are expected: the header and the two data rows. The first date cell
                // holds its OLE Automation serial in invariant culture, and the cell for
                // DateTime.MinValue, which is year one, has no CellValue at all.
                var filas = libro.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Hoja.Row>().ToList();
                Assert.Equal(3, filas.Count);
                Assert.Equal("Fecha", filas[0].Elements<Hoja.Cell>().ElementAt(1).InnerText);
                Assert.Equal(new DateTime(2024, 1, 15).ToOADate().ToString(CultureInfo.InvariantCulture), filas[1].Elements<Hoja.Cell>().ElementAt(1).CellValue.Text);
                Assert.Null(filas[2].Elements<Hoja.Cell>().ElementAt(1).CellValue);
            }
        }

        [Fact]
        public void LosEditoresRechazanLoQueNoEsValidoYFormateanSegunSuMascara()
        {
            // A decimal editor with a thousands mask, two decimal places and a range of 0 to 1000;
            // otro is only there to take focus.
            var numero = new ZalvovexNumericEditor { NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal, MaskInput = "nnn,nnn.nn", MinValue = 0, MaxValue = 1000 };
            var fecha = new ZalvovexDateTimeEditor();
            var otro = new ZalvovexTextEditor();
            using (Mostrar(numero, fecha, otro))
            {
                // A Value assigned from code is displayed with N2 formatting.
                numero.Value = 1234.5m;
                Assert.Equal(1234.5m.ToString("N2", CultureInfo.CurrentCulture), numero.Text);

                // Each edit focuses the editor, changes Text, moves focus to otro and pumps
                // messages, so the editor validates on leaving. Non-numeric text is rejected and
                // Value keeps 1234.5.
                numero.Focus(); numero.Text = "abc"; otro.Focus(); Application.DoEvents();
                Assert.Equal(1234.5m, numero.Value);
                // 2000 lies above MaxValue 1000 and is rejected the same way.
                numero.Focus(); numero.Text = "2000"; otro.Focus(); Application.DoEvents();
                Assert.Equal(1234.5m, numero.Value);
                // 12.5 is in range, so it is accepted and shown again with two decimals.
                numero.Focus(); numero.Text = 12.5m.ToString(CultureInfo.CurrentCulture); otro.Focus(); Application.DoEvents(); // as typed in the current culture
                Assert.Equal(12.5m, numero.Value);
                Assert.Equal(12.5m.ToString("N2", CultureInfo.CurrentCulture), numero.Text);

                fecha.Value = new DateTime(2024, 2, 29);
                // Unparseable date text is rejected when focus leaves, and the earlier Value
                // stays.
                fecha.Focus(); fecha.Text = "31/31/31x"; otro.Focus(); Application.DoEvents();
                Assert.Equal(new DateTime(2024, 2, 29), fecha.Value);
                // Clearing the text sets Value to null immediately, with no change of focus or
                // DoEvents needed.
                fecha.Text = "";
                Assert.Null(fecha.Value);

            }
        }

        [Fact]
        public void ElEditorEnriquecidoSeCreaConSuCintaYDevuelveElTexto()
        {
            // PlainText and Formatted start empty; only FormattedText has content, with "Muro" in
            // bold.
            var texto = new TextObject { PlainText = "", Formatted = "", FormattedText = "<b>Muro</b> de ladrillo" };
            var editor = new ZalvovexRichTextAndRibbon(texto) { Size = new Size(700, 500) };
            using (Mostrar(editor))
            {
                // getTexto returns both forms: PlainText without tags, and FormattedText with the
                // bold kept as a font-weight style.
                TextObject devuelto = editor.getTexto();
                Assert.Equal("Muro de ladrillo", devuelto.PlainText);
                Assert.Contains("font-weight:bold;", devuelto.FormattedText);
                Assert.Contains("Muro", devuelto.FormattedText);
            }
        }
    }
}
