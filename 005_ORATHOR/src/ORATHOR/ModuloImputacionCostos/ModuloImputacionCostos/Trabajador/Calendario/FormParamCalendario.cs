/*
 * Lets the user pick a company code and edit its standard working hours for each weekday, then
 * stores them through CalEmpParam. Picking a company, by search or by leaving the code editor,
 * checks that it exists, fills its description and loads any stored hours through Refrescar.
 * Grabar gathers the seven editors into iArrayDias and inserts or updates them in one transaction;
 * Aceptar, F2 and Festivos each reach Grabar only after ComprobacionesErrorProvider passes. Borrar
 * deletes the stored parameters after a Yes/No prompt, and closing the form releases its reference
 * by name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador.Calendario
{
    public partial class FormParamCalendario : Zalvovex.WinForms.Util.FormKey,Zalvovex.WinForms.Util.IScreenId
    {
        /// <summary>
        /// Seven hour values indexed 0 = Domingo through 6 = Sábado, the same column order
        /// Refrescar reads from HorasEstandar, so a change to one order must be made in both;
        /// rebuilt on every Grabar.
        /// </summary>
        private double[] iArrayDias;

        /// <summary>
        /// True when the last call to Grabar committed the parameters.
        /// </summary>
        private bool iGrabadoOk;

        public FormParamCalendario()
        {
            // InitializeForm must follow InitializeComponent because it sets images and error
            // settings on the designer-created controls.
            InitializeComponent();

            InitializeForm();

            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700149", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Runs last, so the screen id is appended to whatever title the earlier calls leave.
            this.setScreenId();
        }

        #region Inicializar y configurar formulario

        /// <summary>
        /// Leaves the form with no company selected; the day editors keep their designer values, 8
        /// for Lunes to Viernes, with none set for Sábado and Domingo.
        /// </summary>
        private void InitializeForm()
        {
            objZalvovexButtonBuscarEmp.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButtonBorrar.Appearance.Image = IxraRex.Imagenes.GetBotonEliminar();
            objZalvovexButtonCancelar.Appearance.Image = IxraRex.Imagenes.GetBotonSalir();

            ConfigurarErrorProviders();
                       
            this.objZalvovexTextEditorEmpresa.Text = String.Empty;
            this.objZalvovexTextEditorEmpDesc.Text = String.Empty;
        }

        private void ConfigurarErrorProviders()
        {
            objErrorProviderEmp.SetIconAlignment(objZalvovexTextEditorEmpresa, ErrorIconAlignment.MiddleRight);
            objErrorProviderEmp.SetIconPadding(objZalvovexTextEditorEmpresa, 2);
        }

        /// <summary>
        /// Reports the company editor's state through objErrorProviderEmp and returns whether a
        /// save may go ahead. The empty check uses the untrimmed text, so a code of only spaces
        /// goes on to the existence check.
        /// </summary>
        private Boolean ComprobacionesErrorProvider()
        {
            Zalvovex.BasesDatos.BBDD tmpBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            Boolean tmpComprobacion = true;
            if (this.objZalvovexTextEditorEmpresa.Text.Equals(""))
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "Debe seleccionar un código de empresa");
                tmpComprobacion = false;
            }
            else if (!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(this.objZalvovexTextEditorEmpresa.Text, tmpBBDD))
            {
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                tmpComprobacion = false;
            }
            else
            {
                // An empty message clears any icon left by an earlier failed check.
                objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
            }
            return tmpComprobacion;
        }

        #endregion

        #region Funciones para refrescar los datos del calendario        

        private void Grabar()
        {
            // Reset first, so an invalid code or a failed write leaves the flag false for the
            // caller.
            iGrabadoOk = false;
            // The editors are read before validation, so iArrayDias is refreshed even when nothing
            // is written.
            iArrayDias = new double[7];
            iArrayDias[0] = double.Parse(objZalvovexNumericEditorDom.Value.ToString());
            iArrayDias[1] = double.Parse(objZalvovexNumericEditorLun.Value.ToString());
            iArrayDias[2] = double.Parse(objZalvovexNumericEditorMar.Value.ToString());
            iArrayDias[3] = double.Parse(objZalvovexNumericEditorMier.Value.ToString());
            iArrayDias[4] = double.Parse(objZalvovexNumericEditorJue.Value.ToString());
            iArrayDias[5] = double.Parse(objZalvovexNumericEditorVie.Value.ToString());
            iArrayDias[6] = double.Parse(objZalvovexNumericEditorSab.Value.ToString());

            if (ComprobacionesErrorProvider())
            {
                Zalvovex.BasesDatos.BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                try
                {
                    String idEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();
                    // The existence check and the write share one transaction on the main
                    // connection, so the Insert/Update choice and the write are committed or
                    // rolled back together.
                    conexionBBDD.beginTransaction();
                    // With no stored row the values are inserted, otherwise the existing row is
                    // updated.
                    if (!VelvoRia.SQLOrathor.Tablas.CalEmpParam.Existe(idEmpresa, conexionBBDD))
                    {
                        VelvoRia.SQLOrathor.Tablas.CalEmpParam.Insert(idEmpresa, iArrayDias, conexionBBDD);
                    }
                    else
                    {
                        VelvoRia.SQLOrathor.Tablas.CalEmpParam.Update(idEmpresa, iArrayDias, conexionBBDD);
                    }
                    conexionBBDD.commitTransaction();
                    iGrabadoOk = true;
                }
                catch (Exception ex)
                {
                    // On any failure nothing is kept; the error is logged and shown, and the
                    // caller is told only through iGrabadoOk.
                    conexionBBDD.rollbackTransaction();
                    BrariTor.Log.LogException(ex);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
                }
            }
        }

        /// <summary>
        /// Only the first returned row is used, columns 0 to 6 mapping to Domingo to Sábado. With
        /// no row the editors keep their current values, which may still be those of a previously
        /// selected company.
        /// </summary>
        private void Refrescar()
        {
            Zalvovex.BasesDatos.BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataTable dtTabla = VelvoRia.SQLOrathor.Tablas.CalEmpParam.HorasEstandar(this.objZalvovexTextEditorEmpresa.Text, conexionBBDD);
            if (dtTabla.Rows.Count > 0)
            {
                objZalvovexNumericEditorDom.Value = dtTabla.Rows[0][0];
                objZalvovexNumericEditorLun.Value = dtTabla.Rows[0][1];
                objZalvovexNumericEditorMar.Value = dtTabla.Rows[0][2];
                objZalvovexNumericEditorMier.Value = dtTabla.Rows[0][3];
                objZalvovexNumericEditorJue.Value = dtTabla.Rows[0][4];
                objZalvovexNumericEditorVie.Value = dtTabla.Rows[0][5];
                objZalvovexNumericEditorSab.Value = dtTabla.Rows[0][6];
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The hours are saved before the holidays form opens, but iGrabadoOk is not checked here,
        /// so the form opens even when Grabar has shown an error.
        /// </summary>
        private void objZalvovexButtonFestivos_Click(object sender, EventArgs e)
        {
            if (ComprobacionesErrorProvider())
            {
                Grabar();
                FormFestivos frmFestivos = Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormFestivos(this.objZalvovexTextEditorEmpresa.Text);
                frmFestivos.Show();
            }
        }

        private void objZalvovexButtonBuscarEmp_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable tmpTabla;

                // Only the first row of the search result is used: column 0 is the company code
                // and column 1 its description. An empty result leaves both editors unchanged.
                tmpTabla = Busquedas.Empresas();
                if (tmpTabla.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorEmpresa.Text = Convert.ToString(tmpTabla.Rows[0][0]);
                    this.objZalvovexTextEditorEmpDesc.Text = Convert.ToString(tmpTabla.Rows[0][1]);
                    Refrescar();
                }
            }
            catch (GarlaVan.BrariTorException BrariTorException)
            {
                BrariTor.Log.LogException(BrariTorException);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(BrariTorException);
            }
            catch (Exception ErrorGeneral)
            {
                BrariTor.Log.LogException(ErrorGeneral);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ErrorGeneral);
            }
        }

        private void objZalvovexButtonAceptar_Click(object sender, EventArgs e)
        {
            // Validation also runs inside Grabar; here it keeps the success message from showing
            // for an invalid code. A database error inside Grabar is shown too, and then the
            // success message is skipped.
            if (ComprobacionesErrorProvider())
            {
                Grabar();
                if (iGrabadoOk)
                Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Los parametros del calendario se guardaron satisfactoriamente"),
                    Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()),
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK,
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
            }
        }

        private void objZalvovexButtonCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void objZalvovexButtonBorrar_Click(object sender, EventArgs e)
        {
            // No company check runs here; the trimmed code goes straight to Existe.
            Zalvovex.BasesDatos.BBDD conexionBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();

            String idEmpresa = objZalvovexTextEditorEmpresa.Text.Trim();
            try
            {
                // The prompt is shown while the transaction is open. When no row exists or the
                // user answers No, the transaction still commits with nothing changed.
                conexionBBDD.beginTransaction();
                if (VelvoRia.SQLOrathor.Tablas.CalEmpParam.Existe(idEmpresa, conexionBBDD))
                {
                    DialogResult eleccion = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("¿Desea eliminar todos los calendarios\nasociados a la empresa?","Información:",
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo,
                        Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
                    if (eleccion.Equals(DialogResult.Yes))
                    {
                        VelvoRia.SQLOrathor.Tablas.CalEmpParam.Delete(idEmpresa, conexionBBDD);
                    }
                }
                conexionBBDD.commitTransaction();
            }
            catch (Exception ex)
            {
                conexionBBDD.rollbackTransaction();
                BrariTor.Log.LogException(ex);
                LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        private void FormParamCalendario_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the registration kept under the form's Name, "FormParamCalendario", so the
            // module can hand out this form again.
            Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        #endregion

        /// <summary>
        /// Validates the code when focus leaves the editor. An empty code does nothing, and an
        /// unknown code sets the error and returns without clearing the description or the hours. A
        /// known code fills the description and loads the stored hours.
        /// </summary>
        private void objZalvovexTextEditorEmpresa_Leave(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorEmpresa.Text.Trim().Equals(""))
            {
                Zalvovex.BasesDatos.BBDD tmpBBDD = Comunicacion.BBDDOrathor.GetConexionPrincipal();
                if (!VelvoRia.SQLOrathor.Tablas.Empresa.Existe(this.objZalvovexTextEditorEmpresa.Text, tmpBBDD))
                {
                    objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "El código de empresa seleccionado no existe");
                    return;
                }
                else
                {
                    objZalvovexTextEditorEmpDesc.Text = VelvoRia.SQLOrathor.Tablas.Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text, tmpBBDD);
                    Refrescar();
                }
            }
        }

        private void objZalvovexTextEditorEmpresa_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Clears a stale error icon as soon as the user starts editing the code again.
            objErrorProviderEmp.SetError(objZalvovexTextEditorEmpresa, "");
        }

        #region Métodos de Teclado
        /// <summary>
        /// The Escape key closes the form the same way the Cancelar button does.
        /// </summary>
        protected override bool Escape()
        {
            this.Close();
            return true;
        }

        protected override bool F2()
        {
            // The F2 key runs the full Aceptar path, validation and success message included.
            objZalvovexButtonAceptar_Click(objZalvovexButtonAceptar, new EventArgs());
            return true;
        }
        #endregion


        #region IScreenId Members

        public void setScreenId()
        {
            // Uses the same screen code that the constructor passes to
            // Regionalizar.recorrerControles.
            VelvoRia.WinForms.Util.ScreenId ID = new VelvoRia.WinForms.Util.ScreenId("07", "0700149");
            // Appends the screen id to the title; the confirmation in objZalvovexButtonAceptar_Click
            // uses the lowered title, id included.
            this.Text = this.Text + ID;
        }

        #endregion
    }
}
