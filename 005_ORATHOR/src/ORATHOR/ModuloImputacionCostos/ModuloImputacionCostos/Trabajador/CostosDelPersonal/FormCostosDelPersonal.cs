using System;
using System.Data;
using System.Windows.Forms;
using ORATHOR.Comunicacion;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.CostosDelPersonal
{
    /// <summary>
    /// Generación de novedades de personal (menu key 0700157): the personnel news of a company and period for the
    /// payroll. Generar totals per worker the worker reports (PARTRA) not yet settled, or shows the news already
    /// generated (INTWINLA, state GENERADO) when none is left; the user types the diets, kilometres and concepts;
    /// Guardar writes them to INTWINLA and marks the reports settled. Archivo Winlab opens the Winlab file screen
    /// (0700160) with the news generated.
    /// </summary>
    public class FormCostosDelPersonal : FormKey, IScreenId
    {
        private BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
        /// <summary>
        /// This stays null until Generar runs, and Guardar does nothing while it is null.
        /// </summary>
        private DataTable dtNovedades;

        // The columns the user types into; the rest come from the reports.
        private static readonly string[] asEditables = { "WLADIETAS", "DIEFORM", "WLAKILMS", "KMFORM",
            "WLACONC1", "CON1FORM", "WLACONC2", "CON2FORM", "WLACONC3", "CON3FORM", "WLACONC4", "CON4FORM", "WLACONC5", "CON5FORM",
            "WLACONC6", "CON6FORM", "WLACONC7", "CON7FORM", "WLACONC8", "CON8FORM", "WLACONC9", "CON9FORM", "WLACONC10", "CON10FORM" };

        public FormCostosDelPersonal()
        {
            InitializeComponent();
            Regionalizar.recorrerControles(this, "0700157", DatosUser.Idioma);
            setScreenId();
            objZalvovexTextEditorEmpresa.Text = DatosUser.Empresa;
            // The default period runs from the first of the current month to today; on day 17, for
            // example, it covers days 1 to 17.
            objZalvovexDateTimeEditorDesde.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            objZalvovexDateTimeEditorHasta.Value = DateTime.Today;
        }

        public void setScreenId()
        {
            VelvoRia.WinForms.Util.ScreenId objScreenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700157");
            this.Text = this.Text + objScreenId;
        }

        private string Empresa
        {
            get { return objZalvovexTextEditorEmpresa.Text.Trim(); }
        }

        private DateTime Desde
        {
            // .Date drops the time, so the comparisons and queries use whole days.
            get { return Convert.ToDateTime(objZalvovexDateTimeEditorDesde.Value).Date; }
        }

        private DateTime Hasta
        {
            get { return Convert.ToDateTime(objZalvovexDateTimeEditorHasta.Value).Date; }
        }

        /// <summary>
        /// The company must exist and the period must not end before it starts.
        /// </summary>
        private bool DatosValidos()
        {
            string sError = null;
            // The company is trimmed first, so a blank entry counts as none.
            if (Empresa.Equals(""))
                sError = "Introduzca una empresa";
            else if (!Tablas.Empresa.Existe(Empresa, objBBDD))
                sError = "La empresa seleccionada no existe";
            else if (Desde > Hasta)
                sError = "La fecha desde no puede ser posterior a la fecha hasta";
            if (sError == null) return true;
            ZalvovexMessageBox.Show(this, sError, "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
            return false;
        }

        private void objZalvovexButtonGenerar_Click(object sender, EventArgs e)
        {
            if (!DatosValidos()) return;
            try
            {
                objZalvovexTextEditorDescripcionEmpresa.Text = Tablas.Empresa.Descripcion(Empresa, objBBDD);
                DataSet dsNovedades = Tablas.Partra.ArmarDataSet(Desde, Hasta, Empresa, objBBDD);
                // When no unsettled reports are left, the news already generated are shown instead
                // so they can be modified.
                if (dsNovedades.Tables[0].Rows.Count == 0)
                    dsNovedades = Tablas.Partra.ArmarDataSetParaModificar(Desde, Hasta, Empresa, objBBDD);
                dtNovedades = dsNovedades.Tables[0];
                objZalvovexWinGridNovedades.DataSource = dtNovedades;
                // Only the columns in asEditables can be edited. ToUpper makes the match ignore
                // the case of the column keys.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn objColumna in objZalvovexWinGridNovedades.DisplayLayout.Bands[0].Columns)
                    objColumna.CellActivation = Array.IndexOf(asEditables, objColumna.Key.ToUpper()) >= 0 ? Infragistics.Win.UltraWinGrid.Activation.AllowEdit : Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                // Guardar stays disabled while there are no rows to write.
                objZalvovexButtonGuardar.Enabled = dtNovedades.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Writes each worker's news (dated the period's last day) and marks the period's reports settled today, in one
        /// transaction.
        /// </summary>
        private void objZalvovexButtonGuardar_Click(object sender, EventArgs e)
        {
            // Validation runs again because the company or dates may have changed since Generar.
            // The rows are written under the current fields.
            if (dtNovedades == null || !DatosValidos()) return;
            // This commits any cell still being edited into dtNovedades before its rows are read.
            objZalvovexWinGridNovedades.UpdateData();
            try
            {
                // All the INTWINLA writes and the settling of the reports commit together or not
                // at all.
                objBBDD.beginTransaction();
                foreach (DataRow drNovedad in dtNovedades.Rows)
                {
                    // Each worker's news is dated Hasta, the last day of the period, and stored as
                    // GENERADO.
                    Tablas.Partra.InsertUpdateInToIntwla(Hasta, Convert.ToInt64(drNovedad["Codigo"]), Empresa,
                        Convert.ToString(drNovedad["Nombre"]), Convert.ToInt64(drNovedad["Dias"]),
                        Importe(drNovedad, "HNormales"), Importe(drNovedad, "HExtras"), Importe(drNovedad, "HFestivas"), Importe(drNovedad, "HNocturnas"),
                        Importe(drNovedad, "Dietas"), Importe(drNovedad, "MediasDietas"), Importe(drNovedad, "DietasExtranjero"), Importe(drNovedad, "Km"),
                        Importe(drNovedad, "Gastos"), Importe(drNovedad, "Unidades"), "GENERADO",
                        Valor(drNovedad, "WLADIETAS"), Formula(drNovedad, "DIEFORM"), Valor(drNovedad, "WLAKILMS"), Formula(drNovedad, "KMFORM"),
                        Valor(drNovedad, "WLACONC1"), Formula(drNovedad, "CON1FORM"), Valor(drNovedad, "WLACONC2"), Formula(drNovedad, "CON2FORM"),
                        Valor(drNovedad, "WLACONC3"), Formula(drNovedad, "CON3FORM"), Valor(drNovedad, "WLACONC4"), Formula(drNovedad, "CON4FORM"),
                        Valor(drNovedad, "WLACONC5"), Formula(drNovedad, "CON5FORM"), Valor(drNovedad, "WLACONC6"), Formula(drNovedad, "CON6FORM"),
                        Valor(drNovedad, "WLACONC7"), Formula(drNovedad, "CON7FORM"), Valor(drNovedad, "WLACONC8"), Formula(drNovedad, "CON8FORM"),
                        Valor(drNovedad, "WLACONC9"), Formula(drNovedad, "CON9FORM"), Valor(drNovedad, "WLACONC10"), Formula(drNovedad, "CON10FORM"),
                        objBBDD);
                }
                // The reports of the period are marked settled with today's date, inside the same
                // transaction as the inserts.
                Tablas.Partra.MarcarProcesoRegEnPaTra(Desde, Hasta, DateTime.Today, Empresa, objBBDD);
                objBBDD.commitTransaction();
                ZalvovexMessageBox.Show(this, "Se han generado las novedades de " + dtNovedades.Rows.Count + " trabajador(es)", "Información", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Info);
                // Running Generar again shows the news just written: the reports are now settled,
                // so the first query comes back empty.
                objZalvovexButtonGenerar_Click(sender, e);
            }
            catch (Exception ex)
            {
                // The rollback also undoes the writes already made for earlier workers.
                objBBDD.rollbackTransaction();
                using (FormException formException = new FormException(ex))
                {
                    formException.ShowDialog();
                }
            }
        }

        private void objZalvovexButtonArchivoWinlab_Click(object sender, EventArgs e)
        {
            if (!DatosValidos()) return;
            // The Winlab screen receives the INTWINLA news of the period and opens non-modal.
            Form frmArchivo = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormGeneracionDeArchivoParaWinlab(
                Empresa, Tablas.Empresa.Descripcion(Empresa, objBBDD), Desde.ToShortDateString(), Hasta.ToShortDateString(),
                Tablas.Intwinla.ArmarDataSet(Desde, Hasta, Empresa, objBBDD));
            frmArchivo.Show();
        }

        private static decimal Importe(DataRow drNovedad, string sColumna)
        {
            // A NULL amount is written as 0.
            return drNovedad.IsNull(sColumna) ? 0 : Convert.ToDecimal(drNovedad[sColumna]);
        }

        private static decimal? Valor(DataRow drNovedad, string sColumna)
        {
            // A NULL or blank value becomes null rather than 0. Text that is not numeric throws,
            // and that rolls back the whole save.
            if (drNovedad.IsNull(sColumna) || Convert.ToString(drNovedad[sColumna]).Trim().Equals("")) return null;
            return Convert.ToDecimal(drNovedad[sColumna]);
        }

        private static string Formula(DataRow drNovedad, string sColumna)
        {
            // A NULL formula stays null rather than becoming an empty string.
            return drNovedad.IsNull(sColumna) ? null : Convert.ToString(drNovedad[sColumna]);
        }

        protected override bool F2()
        {
            // F2 skips the button's Enabled state, so the handler's null check is what stops it
            // before Generar.
            objZalvovexButtonGuardar_Click(this, EventArgs.Empty);
            return true;
        }

        protected override bool Escape()
        {
            this.Close();
            return true;
        }

        #region Designer

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorEmpresa;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionEmpresa;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorDesde;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorHasta;
        private WelriTor.ZalvovexButton objZalvovexButtonGenerar;
        private WelriTor.ZalvovexButton objZalvovexButtonGuardar;
        private WelriTor.ZalvovexButton objZalvovexButtonArchivoWinlab;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGridNovedades;

        private void InitializeComponent()
        {
            this.objZalvovexTextEditorEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionEmpresa = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexDateTimeEditorDesde = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexDateTimeEditorHasta = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexButtonGenerar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonGuardar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonArchivoWinlab = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridNovedades = new WelriTor.ZalvovexWinGrid();
            this.SuspendLayout();
            // 
            // Empresa and period
            // 
            this.Controls.Add(new WelriTor.ZalvovexLabel { Text = "Empresa", Location = new System.Drawing.Point(12, 15), Size = new System.Drawing.Size(80, 18) });
            this.objZalvovexTextEditorEmpresa.Name = "objZalvovexTextEditorEmpresa";
            this.objZalvovexTextEditorEmpresa.Location = new System.Drawing.Point(96, 12);
            this.objZalvovexTextEditorEmpresa.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.Name = "objZalvovexTextEditorDescripcionEmpresa";
            this.objZalvovexTextEditorDescripcionEmpresa.Location = new System.Drawing.Point(182, 12);
            this.objZalvovexTextEditorDescripcionEmpresa.Size = new System.Drawing.Size(300, 21);
            this.objZalvovexTextEditorDescripcionEmpresa.Enabled = false;
            this.Controls.Add(new WelriTor.ZalvovexLabel { Text = "Desde", Location = new System.Drawing.Point(12, 43), Size = new System.Drawing.Size(80, 18) });
            this.objZalvovexDateTimeEditorDesde.Name = "objZalvovexDateTimeEditorDesde";
            this.objZalvovexDateTimeEditorDesde.Location = new System.Drawing.Point(96, 40);
            this.objZalvovexDateTimeEditorDesde.Size = new System.Drawing.Size(110, 21);
            this.Controls.Add(new WelriTor.ZalvovexLabel { Text = "Hasta", Location = new System.Drawing.Point(226, 43), Size = new System.Drawing.Size(60, 18) });
            this.objZalvovexDateTimeEditorHasta.Name = "objZalvovexDateTimeEditorHasta";
            this.objZalvovexDateTimeEditorHasta.Location = new System.Drawing.Point(290, 40);
            this.objZalvovexDateTimeEditorHasta.Size = new System.Drawing.Size(110, 21);
            // 
            // Buttons
            // 
            this.objZalvovexButtonGenerar.Name = "objZalvovexButtonGenerar";
            this.objZalvovexButtonGenerar.Text = "Generar";
            this.objZalvovexButtonGenerar.Location = new System.Drawing.Point(500, 10);
            this.objZalvovexButtonGenerar.Size = new System.Drawing.Size(100, 26);
            this.objZalvovexButtonGenerar.Click += new EventHandler(this.objZalvovexButtonGenerar_Click);
            this.objZalvovexButtonGuardar.Name = "objZalvovexButtonGuardar";
            this.objZalvovexButtonGuardar.Text = "Guardar";
            this.objZalvovexButtonGuardar.Location = new System.Drawing.Point(606, 10);
            this.objZalvovexButtonGuardar.Size = new System.Drawing.Size(100, 26);
            this.objZalvovexButtonGuardar.Enabled = false;
            this.objZalvovexButtonGuardar.Click += new EventHandler(this.objZalvovexButtonGuardar_Click);
            this.objZalvovexButtonArchivoWinlab.Name = "objZalvovexButtonArchivoWinlab";
            this.objZalvovexButtonArchivoWinlab.Text = "Archivo Winlab";
            this.objZalvovexButtonArchivoWinlab.Location = new System.Drawing.Point(712, 10);
            this.objZalvovexButtonArchivoWinlab.Size = new System.Drawing.Size(110, 26);
            this.objZalvovexButtonArchivoWinlab.Click += new EventHandler(this.objZalvovexButtonArchivoWinlab_Click);
            // 
            // objZalvovexWinGridNovedades: one row per worker
            // 
            this.objZalvovexWinGridNovedades.Name = "objZalvovexWinGridNovedades";
            this.objZalvovexWinGridNovedades.Location = new System.Drawing.Point(12, 72);
            this.objZalvovexWinGridNovedades.Size = new System.Drawing.Size(836, 380);
            this.objZalvovexWinGridNovedades.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.objZalvovexWinGridNovedades.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridNovedades.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // FormCostosDelPersonal
            // 
            this.Controls.Add(this.objZalvovexTextEditorEmpresa);
            this.Controls.Add(this.objZalvovexTextEditorDescripcionEmpresa);
            this.Controls.Add(this.objZalvovexDateTimeEditorDesde);
            this.Controls.Add(this.objZalvovexDateTimeEditorHasta);
            this.Controls.Add(this.objZalvovexButtonGenerar);
            this.Controls.Add(this.objZalvovexButtonGuardar);
            this.Controls.Add(this.objZalvovexButtonArchivoWinlab);
            this.Controls.Add(this.objZalvovexWinGridNovedades);
            this.ClientSize = new System.Drawing.Size(860, 464);
            this.Name = "FormCostosDelPersonal";
            this.Text = "Generación de novedades de personal";
            this.FormClosed += delegate { ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(Name); };
            this.ResumeLayout(false);
        }

        #endregion
    }
}
