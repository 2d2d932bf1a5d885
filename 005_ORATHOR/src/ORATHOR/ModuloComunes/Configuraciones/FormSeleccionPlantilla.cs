/*
 * Lists Word templates from NetPlantillasWord in a read-only grid where one row is selected at a
 * time, and lets the user pick a row by double-click, the Aceptar button or Enter. The constructor
 * picks the query, binds its first table and wires the buttons. Aceptar copies Codigo and
 * Descripcion from the current row into the fields, sets OK and closes. The caller shows the form
 * as a dialog and reads getCodigo, CodigoTipoPlantilla and getDescripcion after OK. After Cancel
 * those values stay 0 and empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using VelvoRia.SQLOrathor.Tablas;
using TipoPlantilla = VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla;

namespace ORATHOR.ModuloComunes.Configuraciones
{
    /// <summary>
    /// Picks a Word template: lists the NetPlantillasWord templates of one type, or the templates
    /// of a promotion and sales group when those are given. After OK the caller reads the chosen
    /// template's code (getCodigo, CodigoTipoPlantilla) and description.
    /// </summary>
    public class FormSeleccionPlantilla : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private long codigo;
        private string descripcion = string.Empty;

        /// <summary>
        /// Passes no promotion or group, so the list is always by template type and Externa is
        /// false.
        /// </summary>
        public FormSeleccionPlantilla(TipoPlantilla eTipoPlantilla, string sNombreFormLlamante)
            : this(eTipoPlantilla, sNombreFormLlamante, null, null, false)
        {
        }

        public FormSeleccionPlantilla(TipoPlantilla eTipoPlantilla, string sNombreFormLlamante, string sCodPromocion, string sCodGrupo, bool bExterna)
        {
            Name = "FormSeleccionPlantilla";
            Text = "Selección de plantilla: " + eTipoPlantilla;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 320);
            Externa = bExterna;
            // A null or empty promotion code uses the by-type query. Otherwise the list comes from
            // the promotion and group, and the template type appears only in the title.
            DataSet plantillas = string.IsNullOrEmpty(sCodPromocion)
                ? NetPlantillasWord.dsGetPlantillasTipo(eTipoPlantilla, BBDDOrathor.GetConexionPrincipal())
                : NetPlantillasWord.dsGetPlantillasPromocion(sCodPromocion, sCodGrupo, BBDDOrathor.GetConexionPrincipal());
            grid.DataSource = plantillas.Tables[0];
            // Hides the Documento column after each binding if the table has one. The Contains
            // check stops a table without that column from failing.
            grid.DataBindingComplete += delegate { if (grid.Columns.Contains("Documento")) grid.Columns["Documento"].Visible = false; };
            grid.CellDoubleClick += delegate { Aceptar(); };
            Panel botones = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            Button aceptar = new Button { Text = "Aceptar", Left = 340, Top = 8 };
            // Cancel closes the dialog through its DialogResult without calling Aceptar, so codigo
            // and descripcion keep their earlier values.
            Button cancelar = new Button { Text = "Cancelar", Left = 425, Top = 8, DialogResult = DialogResult.Cancel };
            aceptar.Click += delegate { Aceptar(); };
            botones.Controls.Add(aceptar);
            botones.Controls.Add(cancelar);
            Controls.Add(grid);
            Controls.Add(botones);
            AcceptButton = aceptar;
            CancelButton = cancelar;
            FormClosed += delegate { Comunicacion.ModuloComunes.liberarReferencia(Name); };
        }

        /// <summary>Whether the list was asked for the templates of a promotion sold by outside agents.</summary>
        public bool Externa { get; }

        /// <summary>The code of the chosen template, 0 while none is chosen.</summary>
        public int CodigoTipoPlantilla => (int)codigo;

        public long getCodigo() => codigo;

        public string getDescripcion() => descripcion;

        private void Aceptar()
        {
            // With no current row, as in an empty list, nothing is stored and the dialog stays
            // open.
            if (grid.CurrentRow == null)
            {
                return;
            }
            DataRowView fila = (DataRowView)grid.CurrentRow.DataBoundItem;
            codigo = Convert.ToInt64(fila["Codigo"]);
            // Trim drops padding from the stored text, e.g. "Modelo A   " becomes "Modelo A".
            descripcion = Convert.ToString(fila["Descripcion"]).Trim();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
