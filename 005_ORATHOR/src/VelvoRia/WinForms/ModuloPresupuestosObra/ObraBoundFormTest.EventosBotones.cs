/*
 * Handles the buttons and the closing of a form that edits one construction work record along with
 * its budgets, levels, documents and files. The confirm handler creates the work object and its
 * four grids on first use, copies the editors into the object, validates it and passes it to the
 * core to save, then shows either the returned code or the errors. Each "new" handler appends a
 * child item to one of the work's collections and restarts the matching grid manager, and each
 * refuses to act until a work object exists. Closing the form releases the core that the save
 * handler obtained.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Infragistics;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using VelvoRia.Core.PresupuestosObra.Obras;
using Zalvovex.WinForms.Util;
using WelriTor;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid.ExcelExport;


namespace VelvoRia.WinForms.ModuloPresupuestosObra
{
    public partial class ObraBoundFormTest : FormKey, IScreenId
    {
        /// <summary>
        /// Copies the stored fields of this.obra back into their editors and requires obra to be
        /// non-null. Description fields that are looked up rather than stored (postal area, town,
        /// province, country, client name, payment descriptions) are blanked instead of filled. The
        /// date editors are only refreshed, so they show whatever their own binding supplies.
        /// </summary>
        private void LimpiarFormulario()
        {
            this.objZalvovexTextEditorCodObra.Text = this.obra.Codigo;
            this.objZalvovexTextEditorDesObra.Text = this.obra.Descripcion;
            this.objZalvovexTextEditorDescDB.Text = this.obra.CodigoBD;
            this.objZalvovexTextEditorCodEmp.Text = this.obra.Empresa;
            this.objZalvovexTextEditorDirec.Text = this.obra.Direccion;
            this.objZalvovexNumericEditorCodPos.Value = this.obra.CodigoPostal;
            this.objZalvovexTextEditorDesCodPos.Text = "";
            this.objZalvovexTextEditorDesPob.Text = "";
            this.objZalvovexTextEditorProv.Text = "";
            this.objZalvovexTextEditorPais.Text = "";
            this.objZalvovexTextEditorTel.Text = this.obra.Telefono;
            this.objZalvovexTextEditorFax.Text = this.obra.Fax;
            this.objZalvovexTextEditorMail.Text = this.obra.EMail;
            this.objZalvovexTextEditorNroContrato.Text = this.obra.NumeroContrato;
            this.objZalvovexTextEditorJefe.Text = this.obra.JefeObra;
            this.objZalvovexTextEditorAyud.Text = this.obra.Ayudante;
            this.objZalvovexTextEditorAdmi.Text = this.obra.Administrativo;
            this.objZalvovexTextEditorTecnico.Text = this.obra.Tecnico;
            this.objZalvovexDateTimeEditorAlta.Refresh();
            this.objZalvovexDateTimeEditorAdj.Refresh();
            this.objZalvovexDateTimeEditorRech.Refresh();
            this.objZalvovexDateTimeEditorPres.Refresh();
            this.objZalvovexDateTimeEditorFin.Refresh();
            this.objZalvovexNumericEditorCodCli.Value = this.obra.CodigoClientes;
            this.objZalvovexTextEditorNomCli.Text = "";
            this.objZalvovexTextEditorFPago.Text = this.obra.CodigoFormaPago;
            this.objZalvovexTextEditorDesFPago.Text = "";
            this.objZalvovexTextEditorFPagoRet.Text = this.obra.FormaPagoRetencion;
            this.objZalvovexTextEditorDesFPagoRet.Text = "";
            this.objZalvovexComboEditorEntrega.Value = this.obra.ObrEnt;
            this.objZalvovexComboEditorImputacion.Value = this.obra.TipoParteTrabajo;
            this.objZalvovexComboEditorTipoIva.Value = this.obra.TipoIVA;
        }

        private void objZalvovexButtonCerrar_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosing, so the core is released on this path as well.
            this.Close();
        }

        private void objZalvovexButtonConfirmarObra_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The grids are set up only when the first work object is created, and that object
                // is what the "new" handlers check before adding rows.
                if (this.obra == null)
                {
                    this.obra = new ObraBCtl();
                    this.iniciarGridNiveles();
                    this.iniciarGridDocumentos();
                    this.iniciarGridArchivos();
                    this.iniciarGridPresupuestos();
                }
                // The object must be filled before validation, because ValidarDatos reads the
                // object and not the controls.
                this.LeerDatosObra();

                if (ValidarDatos())
                {
                    // The controller writes a work not stored yet under the next work code and
                    // updates one that is.
                    VelvoRia.Utils.BusinessResult resultado = this.getCore().processSaveObraBCtl(this.obra);

                    // A failed save or any Error text is shown to the user as the reason the save
                    // failed.
                    if (!resultado.IsSuccess || !this.obra.Error.Equals(""))
                    {
                        MessageBox.Show("No se pudo guardar la obra. Errores: " + this.obra.Error + resultado.getMessageErrors());
                    }
                    else
                    {
                        // The code is copied back after saving so that a code assigned by the save
                        // shows in the editor.
                        this.objZalvovexTextEditorCodObra.Text = this.obra.Codigo;
                        MessageBox.Show("La obra se guardó correctamente");
                    }
                }
            }
            catch (Exception ex)
            {
                // Source is replaced with a fixed caption before the exception dialog shows it.
                ex.Source = "Error al grabar los datos";
                FormException fe = new FormException(ex);
                fe.ShowDialog();
            }
        }

        /// <summary>
        /// Evaluates every rule instead of stopping at the first failure, so one click can raise
        /// several message boxes. It returns false if any rule failed.
        /// </summary>
        private bool ValidarDatos()
        {
            bool ret = true;
            if (this.obra.Empresa.Trim().Equals(""))
            {
                MessageBox.Show("Debe ingresar el código de empresa");
                ret = false;
            }
            if (this.obra.Codigo.Trim().Equals(""))
            {
                MessageBox.Show("Debe ingresar el código de obra");
                ret = false;
            }

            if (this.obra.Descripcion.Trim().Equals(""))
            {
                MessageBox.Show("Debe ingresar la descripción de la obra");
                ret = false;
            }
            if (this.obra.Direccion.Trim().Equals(""))
            {
                MessageBox.Show("Debe ingresar la direccion de obra");
                ret = false;
            }
            if (this.obra.CodigoBD.Trim().Equals(""))
            {
                MessageBox.Show("Debe ingresar el codigo de DB maestro de precios");
                ret = false;
            }
            // For numeric codes, zero counts as "not entered".
            if (this.obra.CodigoPostal == 0)
            {
                MessageBox.Show("Debe ingresar el código postal de la obra");
                ret = false;
            }
            if (this.obra.CodigoClientes == 0)
            {
                MessageBox.Show("Debe ingresar el código de cliente");
                ret = false;
            }

            // valDec gathers the result over every budget and all five decimal fields, so the
            // range message appears at most once. For example, two budgets that each have
            // ObrCosDec = 7 still produce a single message. The allowed range is 0 to 6 inclusive.
            bool valDec = true;
            foreach (Presupuesto pre in this.obra.Presupuestos)
            {
                if (pre.ObrCerDec < 0 || pre.ObrCerDec > 6)
                {
                    valDec = false;
                }
                if (pre.ObrCosDec < 0 || pre.ObrCosDec > 6)
                {
                    valDec = false;
                }
                if (pre.ObrCanDec < 0 || pre.ObrCanDec > 6)
                {
                    valDec = false;
                }
                if (pre.ObrPCosDe < 0 || pre.ObrPCosDe > 6)
                {
                    valDec = false;
                }
                if (pre.ObrPVenDe < 0 || pre.ObrPVenDe > 6)
                {
                    valDec = false;
                }
            }

            if (!valDec)
            {
                MessageBox.Show("El rango de decimales permitido es 0-6");
                ret = false;
            }

            return ret;
        }

        private void ObraBoundFormTest_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Releases the core fetched by getCore in the save handler.
            this.releaseCore();
        }

        private void objZalvovexButtonNuevoPresupuesto_Click(object sender, System.EventArgs e)
        {
            if (this.obra != null)
            {
                // The new budget takes the work's code as it is at this moment. Its defaults are
                // type "1", two decimals for most fields and three for ObrCanDec, all inside the
                // 0-6 range that ValidarDatos accepts.
                Presupuesto pre = new Presupuesto();
                pre.ObrCod = this.obra.Codigo;
                pre.TPreCod = "1";
                pre.ObrCerDec = 2;
                pre.ObrCosDec = 2;
                pre.ObrCanDec = 3;
                pre.ObrPCosDe = 2;
                pre.ObrPVenDe = 2;
                this.obra.Presupuestos.Add(pre);
                // Start is called after each Add so the budgets grid manager runs again once the
                // collection has changed.
                this.objZalvovexUltraGridManagerPresupuestos.Start();
            }
            else
            {
                MessageBox.Show("Debe confirmar la obra primero");
            }
        }

        private void objZalvovexButtonNuevoNivel_Click(object sender, System.EventArgs e)
        {
            if (this.obra != null)
            {
                NivelObra nivel = new NivelObra();
                nivel.CodObra = this.obra.Codigo;
                // The level number comes from the rows currently in the grid, not from the
                // collection. With 3 rows shown, the new level gets number 4.
                nivel.NroNivel = this.objZalvovexWinGridNiveles.Rows.Count + 1;
                this.obra.Niveles.Add(nivel);
                this.objZalvovexUltraGridManagerNiveles.Start();
            }
            else
            {
                MessageBox.Show("Debe confirmar la obra primero");
            }
        }

        private void objZalvovexButtonNuevoDoc_Click(object sender, System.EventArgs e)
        {
            if (this.obra != null)
            {
                DocumentoObra doc = new DocumentoObra();
                doc.CodObra = this.obra.Codigo;
                doc.NroLinea = this.objZalvovexWinGridDocumentos.Rows.Count + 1;
                this.obra.Documentos.Add(doc);
                this.objZalvovexUltraGridManagerDocumentos.Start();
            }
            else
            {
                MessageBox.Show("Debe confirmar la obra primero");
            }
        }

        private void objZalvovexButtonNuevoArchivo_Click(object sender, System.EventArgs e)
        {
            if (this.obra != null)
            {
                ArchivoObra archivo = new ArchivoObra();
                archivo.CodObra = this.obra.Codigo;
                // The file id follows the same row-count-plus-one rule against the files grid.
                archivo.IdArchivo = this.objZalvovexWinGridArchivos.Rows.Count + 1;
                this.obra.Archivos.Add(archivo);
                this.objZalvovexUltraGridManagerArchivos.Start();
            }
            else
            {
                MessageBox.Show("Debe confirmar la obra primero");
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true, but the base class is
            // always given the call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
