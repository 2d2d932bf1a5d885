/*
 * Generic attachment browser that works directly on a BBDD connection and its current transaction.
 * The public constructors pass their arguments to the private one, which stores the table, key
 * column and filter description, builds the buttons and loads the grid at once. Refrescar either
 * runs the caller's query or builds a parameterised SELECT from the file type and each filter
 * pair. Before binding it drops any Fichero column, so file contents do not go into the grid.
 * Abrir and Eliminar work on the key of the current row, and Anadir inserts the row's values and
 * the file bytes in two separate calls.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Zalvovex.BasesDatos;
using TipoFichero = VelvoRia.LogicaNegocio.Enumerados.TipoFichero;

namespace Zalvovex.Interfaces
{
    /// <summary>
    /// Files attached to one record: lists the rows that the caller's query returns from the
    /// attachments table, adds a file from disk, opens the chosen one and deletes it. Every row of
    /// the table carries the record's key fields (the filter fields and values given), the file type,
    /// the file name, a description and the file itself in the Fichero column; the code column is
    /// numbered one above the highest code in the table.
    /// </summary>
    public class FormFicherosAdjuntos : Form
    {
        /// <summary>
        /// Key column: Anadir numbers it, and Abrir and Eliminar read it from the current row to
        /// build their WHERE clause.
        /// </summary>
        private readonly string sCampoCodigo;
        /// <summary>
        /// Paired by index with aFiltrosValores: value i belongs to field i.
        /// </summary>
        private readonly ArrayList aFiltrosCampos;
        private readonly ArrayList aFiltrosValores;
        private readonly string sTabla;
        /// <summary>
        /// When null, Refrescar builds its own query from the filters and the file type.
        /// </summary>
        private readonly string sConsulta;
        private readonly string sTipoFichero;
        private readonly BBDD objBBDD;
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        /// <summary>
        /// The file type stored is the enum value's name as given by ToString.
        /// </summary>
        public FormFicherosAdjuntos(string sCampoCodigo, ArrayList aFiltrosCampos, ArrayList aFiltrosValores, string sTabla, string sConsulta, TipoFichero eTipoFichero, BBDD objBBDD)
            : this(sCampoCodigo, aFiltrosCampos, aFiltrosValores, sTabla, sConsulta, eTipoFichero.ToString(), objBBDD)
        {
        }

        /// <summary>
        /// The documents or the mails ("Documento" or "Mail") of a CRM client, in NET14ARCHIVOS.
        /// </summary>
        public FormFicherosAdjuntos(long iCodigoCliente, string sTipoFichero)
            : this("ArchivoCodigo", new ArrayList { "ClientesCodigo" }, new ArrayList { iCodigoCliente }, "NET14ARCHIVOS", null, sTipoFichero, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())
        {
        }

        /// <summary>
        /// With no query given, the rows shown are those of the filter values and the file type.
        /// </summary>
        private FormFicherosAdjuntos(string sCampoCodigo, ArrayList aFiltrosCampos, ArrayList aFiltrosValores, string sTabla, string sConsulta, string sTipoFichero, BBDD objBBDD)
        {
            this.sCampoCodigo = sCampoCodigo;
            this.aFiltrosCampos = aFiltrosCampos;
            this.aFiltrosValores = aFiltrosValores;
            this.sTabla = sTabla;
            this.sConsulta = sConsulta;
            this.sTipoFichero = sTipoFichero;
            this.objBBDD = objBBDD;
            Text = "Ficheros adjuntos (" + sTipoFichero + ")";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 320);
            Panel botones = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            botones.Controls.Add(Boton("Añadir", 10, delegate { Anadir(); }));
            botones.Controls.Add(Boton("Abrir", 95, delegate { Abrir(); }));
            botones.Controls.Add(Boton("Eliminar", 180, delegate { Eliminar(); }));
            botones.Controls.Add(Boton("Salir", 465, delegate { Close(); }));
            Controls.Add(grid);
            Controls.Add(botones);
            // The grid is filled while the form is still being constructed, so a database error
            // surfaces from the constructor.
            Refrescar();
        }

        private static Button Boton(string texto, int left, EventHandler click)
        {
            Button boton = new Button { Text = texto, Left = left, Top = 8 };
            boton.Click += click;
            return boton;
        }

        /// <summary>Reads the caller's query again into the grid.</summary>
        public void Refrescar()
        {
            DataTable dtFicheros = new DataTable(sTabla);
            // The caller's query is run as given; neither the filters nor the file type are added
            // to it.
            if (sConsulta != null)
            {
                objBBDD.CargarDataTable(dtFicheros, sConsulta);
            }
            else
            {
                // With two filters this becomes "SELECT * FROM T WHERE TipoFichero = :codigo AND
                // F0 = :filtro0 AND F1 = :filtro1", where :codigo carries the file type.
                IDbCommand comando = Comando("SELECT * FROM " + sTabla + " WHERE TipoFichero = :codigo", sTipoFichero);
                for (int i = 0; i < aFiltrosCampos.Count; i++)
                {
                    comando.CommandText += " AND " + aFiltrosCampos[i] + " = :filtro" + i;
                    IDbDataParameter parametro = comando.CreateParameter();
                    parametro.ParameterName = ":filtro" + i;
                    parametro.Value = aFiltrosValores[i];
                    comando.Parameters.Add(parametro);
                }
                using (IDataReader lector = comando.ExecuteReader())
                {
                    dtFicheros.Load(lector);
                }
            }
            // Removing the column drops file bytes from the bound table; Abrir fetches them one
            // row at a time.
            if (dtFicheros.Columns.Contains("Fichero"))
            {
                dtFicheros.Columns.Remove("Fichero");
            }
            grid.DataSource = dtFicheros;
        }

        private object CodigoSeleccionado()
        {
            if (grid.CurrentRow == null)
            {
                return null;
            }
            // Key value of the current row, boxed as read from the table.
            return ((DataRowView)grid.CurrentRow.DataBoundItem)[sCampoCodigo];
        }

        private IDbCommand Comando(string sSQL, object codigo)
        {
            IDbCommand comando = objBBDD.GetConexion().CreateCommand();
            // Each command joins the transaction objBBDD currently holds.
            comando.Transaction = objBBDD.getTransaction();
            comando.CommandText = sSQL;
            IDbDataParameter parametro = comando.CreateParameter();
            parametro.ParameterName = ":codigo";
            parametro.Value = codigo;
            comando.Parameters.Add(parametro);
            return comando;
        }

        private void Anadir()
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                if (dialogo.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The new code is one above the highest in the whole table, not only among the
                // filtered rows; if the highest is 41, the new row gets 42.
                long codigo = objBBDD.ExecuteInt64("SELECT MAX(" + sCampoCodigo + ") FROM " + sTabla) + 1;
                DataTable dtFila = new DataTable(sTabla);
                dtFila.Columns.Add(sCampoCodigo, typeof(long));
                for (int i = 0; i < aFiltrosCampos.Count; i++)
                {
                    // Each filter column takes the runtime type of its value, so the row accepts
                    // it; the client constructor gives Int64.
                    dtFila.Columns.Add((string)aFiltrosCampos[i], aFiltrosValores[i].GetType());
                }
                dtFila.Columns.Add("TipoFichero", typeof(string));
                dtFila.Columns.Add("NombreFichero", typeof(string));
                dtFila.Columns.Add("Descripcion", typeof(string));
                DataRow fila = dtFila.NewRow();
                fila[sCampoCodigo] = codigo;
                for (int i = 0; i < aFiltrosCampos.Count; i++)
                {
                    fila[(string)aFiltrosCampos[i]] = aFiltrosValores[i];
                }
                fila["TipoFichero"] = sTipoFichero;
                fila["NombreFichero"] = Path.GetFileName(dialogo.FileName);
                // Description defaults to the name without extension, so "informe.pdf" becomes
                // "informe".
                fila["Descripcion"] = Path.GetFileNameWithoutExtension(dialogo.FileName);
                dtFila.Rows.Add(fila);
                objBBDD.InsertarDataRow(sTabla, fila);
                // The bytes go in a second call into the Fichero column of the row just inserted,
                // found by its new code.
                objBBDD.InsertarFichero(sTabla, "Fichero", File.ReadAllBytes(dialogo.FileName), new ArrayList { sCampoCodigo }, new ArrayList { codigo });
            }
            Refrescar();
        }

        private void Abrir()
        {
            object codigo = CodigoSeleccionado();
            if (codigo == null)
            {
                return;
            }
            // The name is trimmed; an empty name makes the temp file take the code, so code 42 is
            // written as "42".
            string sNombre = Convert.ToString(((DataRowView)grid.CurrentRow.DataBoundItem)["NombreFichero"]).Trim();
            // Anything other than a byte array, such as no row or a null column, becomes null, and
            // nothing is opened.
            byte[] abFichero = Comando("SELECT Fichero FROM " + sTabla + " WHERE " + sCampoCodigo + " = :codigo", codigo).ExecuteScalar() as byte[];
            if (abFichero == null)
            {
                return;
            }
            string sRuta = Path.Combine(Path.GetTempPath(), sNombre.Length > 0 ? sNombre : codigo.ToString());
            // A temp file with the same name is overwritten.
            File.WriteAllBytes(sRuta, abFichero);
            // The file opens with whatever program the system associates with its extension.
            Process.Start(sRuta);
        }

        private void Eliminar()
        {
            object codigo = CodigoSeleccionado();
            // With no row chosen, or any answer but Yes, nothing is deleted.
            if (codigo == null || MessageBox.Show(this, "¿Desea eliminar el fichero seleccionado?", "Confirmación", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // The row is deleted by its key alone; the filters are not part of the WHERE clause.
            Comando("DELETE FROM " + sTabla + " WHERE " + sCampoCodigo + " = :codigo", codigo).ExecuteNonQuery();
            Refrescar();
        }
    }
}
