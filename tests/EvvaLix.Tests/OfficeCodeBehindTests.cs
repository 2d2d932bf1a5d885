/*
 * Tests for OfficeCodeBehind against Word objects built in memory. Each test creates a temporary
 * profile and points XDG_CONFIG_HOME to its ".config" subfolder. It writes the DataSet as
 * ParametrosWord.xml under ZALVOVEX/temp next to that subfolder, builds a document, calls _Startup
 * and then raises Open. Then it checks the document's whole text. A finally block restores the
 * variable and deletes the profile whether the assertions pass or not.
 */
using System;
using System.Data;
using System.IO;
using EvvaLix;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace EvvaLix.Tests
{
    public class OfficeCodeBehindTests
    {
        /// <summary>
        /// Does Word's part: the code-behind is loaded with the document, ParametrosWord.xml holds the DataSet,
        /// and Open is fired. The text label and the ##IDTBL_ table are replaced from the DataSet.
        /// </summary>
        [Fact]
        public void AlAbrirSustituyeEtiquetasYTablaDelDataSet()
        {
            // A GUID per test keeps the profiles of different runs apart.
            string perfil = Path.Combine(Path.GetTempPath(), "EvvaLixTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(perfil, "ZALVOVEX", "temp"));
            // The variable is process-wide, so its old value is kept here and restored in finally;
            // otherwise later tests would read the deleted profile.
            string configAnterior = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Mono places ApplicationData at $XDG_CONFIG_HOME; the code reads the file from its parent folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(perfil, ".config"));
            try
            {
                DataSet datos = new DataSet();
                datos.Tables.Add("ParametrosGenerales").Columns.Add("AplicarCambios", typeof(bool));
                // ParametrosGenerales has a single row with AplicarCambios set to true.
                datos.Tables["ParametrosGenerales"].Rows.Add(true);
                DataTable etiquetas = datos.Tables.Add("EtiquetasSustitucion");
                etiquetas.Columns.Add("Etiqueta");
                etiquetas.Columns.Add("Valor");
                // Each row pairs a label found in the text with the value that replaces it.
                etiquetas.Rows.Add("##CLIENTE##", "Acme S.L.");
                DataTable ventas = datos.Tables.Add("Ventas");
                ventas.Columns.Add("Importe");
                ventas.Rows.Add("10");
                ventas.Rows.Add("25");
                DataTable cabeceras = datos.Tables.Add("VentasDesc");
                // VentasDesc is keyed by column name and maps Importe to the header "Importe (€)".
                cabeceras.PrimaryKey = new[] { cabeceras.Columns.Add("EtiquetaCol") };
                cabeceras.Columns.Add("NombreDescriptivoCol");
                cabeceras.Rows.Add("Importe", "Importe (€)");
                // WriteSchema stores the column types and the primary key with the data, so the
                // bool column and the key are read back intact.
                datos.WriteXml(Path.Combine(perfil, "ZALVOVEX", "temp", "ParametrosWord.xml"), XmlWriteMode.WriteSchema);

                Word.Application word = new Word.Application();
                Word.Document documento = new Word.Document(word, "Cliente: ##CLIENTE##\r##IDTBL_Ventas\r");
                // fin is the character count, so the 2×1 template table is added at the end, after
                // the "##IDTBL_Ventas" paragraph.
                object fin = documento.Characters.Count, omitido = Type.Missing;
                Word.Table plantilla = documento.Tables.Add(documento.Range(ref fin, ref fin), 2, 1, ref omitido, ref omitido);
                plantilla.Cell(1, 1).Range.Text = "##IDCOL_Importe";

                // _Startup is given the application and the document before Open is raised, the
                // same order in which Word runs them.
                new OfficeCodeBehind()._Startup(word, documento);
                documento.RaiseOpen();

                // The label is replaced and the tag paragraph is gone. The header cell shows the
                // descriptive name, and the table grows to one row per Ventas row. Each cell ends
                // in "\r\a" and each row adds one more "\r\a", so "10" appears as "10\r\a\r\a".
                Assert.Equal("Cliente: Acme S.L.\rImporte (€)\r\a\r\a10\r\a\r\a25\r\a\r\a", documento.Content.Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configAnterior);
                Directory.Delete(perfil, true);
            }
        }

        /// <summary>
        /// A table with no ##IDTBL_ tag before it is left alone, and so is the text before it, even
        /// when that text starts with "##".
        /// </summary>
        [Fact]
        public void UnaTablaSinEtiquetaNoBorraElTextoQueLaPrecede()
        {
            string perfil = Path.Combine(Path.GetTempPath(), "EvvaLixTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(perfil, "ZALVOVEX", "temp"));
            string configAnterior = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(perfil, ".config"));
            try
            {
                DataSet datos = new DataSet();
                datos.Tables.Add("ParametrosGenerales").Columns.Add("AplicarCambios", typeof(bool));
                datos.Tables["ParametrosGenerales"].Rows.Add(true);
                DataTable etiquetas = datos.Tables.Add("EtiquetasSustitucion");
                etiquetas.Columns.Add("Etiqueta");
                etiquetas.Columns.Add("Valor");
                // The labels table is empty and no data tables are added, so nothing can be
                // replaced.
                datos.WriteXml(Path.Combine(perfil, "ZALVOVEX", "temp", "ParametrosWord.xml"), XmlWriteMode.WriteSchema);

                Word.Application word = new Word.Application();
                // The text starts with "##" but not with "##IDTBL_", so it must not be taken as a
                // table tag.
                Word.Document documento = new Word.Document(word, "##Resumen de obra\r");
                object fin = documento.Characters.Count, omitido = Type.Missing;
                Word.Table tabla = documento.Tables.Add(documento.Range(ref fin, ref fin), 1, 1, ref omitido, ref omitido);
                tabla.Cell(1, 1).Range.Text = "Importe";

                new OfficeCodeBehind()._Startup(word, documento);
                documento.RaiseOpen();

                // Both the paragraph and the cell text must stay in place.
                Assert.StartsWith("##Resumen de obra\rImporte", documento.Content.Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configAnterior);
                Directory.Delete(perfil, true);
            }
        }
    }
}
