using System;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

using BrariTor;
using IxraRex;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;

using ORATHOR.Comunicacion;

using VelvoRia.SQLOrathor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.Trabajador
{
    /// <summary>
    /// FormTrabajadorDatosPersonales
    /// Descripción:    Clase del formulario FormTrabajadorDatosPersonales.
    /// </summary>
    public partial class FormTrabajadorDatosPersonales : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {

        #region ENUM

        #endregion
        #region DECLARACIONES

        #endregion
        #region CONSTRUCTOR
        // A second copy of the constructor: the one in FormTrabajadorDatosPersonales.cs builds (it also loads the header and tabs).
#if REPETIDO
        /// <summary>
        /// bTrabajador marks that a new worker is being entered. It starts false before the
        /// controls are created.
        /// </summary>
        public FormTrabajadorDatosPersonales()
        {
            bTrabajador = false;
            Management.RegisterForm(FormManager.IndexOf(this.Text));
            InitializeComponent();
        }
#endif
        #endregion
        #region EVENTOS DEL FORMULARIO

        // Another version of the closing, confirm and revert handlers, for a header class with modes (ClassCabecera.EnumModo)
        // and an ERP worker sync (SincroErp) no part holds; nothing wires them. The handlers that build are
        // FormTrabajadorDatosPersonales_FormClosing (.4.cs), objZalvovexButtonConfirmarTrabajador_Click and
        // objZalvovexButtonRefrescarTrabajador_Click (.3.cs).
#if REPETIDO
        /// <summary>
        /// A Dirty or New record prompts to save. Only the header is confirmed here, and closing is
        /// never cancelled.
        /// </summary>
        private void Trabajador_FormClosing(object sender, FormClosingEventArgs e)
        {

            switch (objClassCabecera.ComprobarModo())
            {
                case ClassCabecera.EnumModo.Dirty:
                case ClassCabecera.EnumModo.New:
                    if (ZalvovexMessageBox.Show("Los datos han sido modificados pero no se han guardado, ¿desea guardar los cambios ahora?", "Atención", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Exclamacion) == DialogResult.Yes)
                    {
                        objClassCabecera.Confirmar();
                    }
                    break;
            }

        }


        /// <summary>
        /// Grabar datos en la BBDD. En este evento se actualizan los registros que han sido cambiados.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trabajador_Confirm(object sender, Zalvovex.WinForms.Eventos.ESConfirmar e)
        {
            // For an existing worker, markers are cleared, all tabs are validated, and then the
            // header and grids are confirmed together.
            if (!objClassCabecera.EsAlta())
            {
                LimpiarErrorProvidersFormulario();
                if (!ComprobacionErrorProvidersTab())
                {
                    // desactiva cambio de tab

                    ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)objZalvovexTabControlTrabajador).Enabled = false;
                    e.Cancel = true;
                    ZalvovexMessageBox.Show("No se pudo guardar los datos , porque existen errores", "ERROR", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
                else
                {
                    ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)objZalvovexTabControlTrabajador).Enabled = true;
                    ConfirmaCambios();
                }

            }
            else
            {
                // si es un nuevo registro primero cancelamos ya que todavía no se ha creado la cabecera para referenciar los grids
                e.Cancel = true;

                // primero da de alta el formulario
                if (!ComprobacionErrorProvidersTab())
                {
                    ZalvovexMessageBox.Show("No se pudo guardar los datos , porque existen errores. Revise los tabs", "ERROR", ZalvovexMessageBox.ZalvovexButtons.Aceptar, ZalvovexMessageBox.ZalvovexIcon.Error);
                    // desactiva cambio de tab
                    ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)objZalvovexTabControlTrabajador).Enabled = false;

                }
                else
                {
                    ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)objZalvovexTabControlTrabajador).Enabled = true;
                    // Creating a worker asks the user for confirmation first.
                    if (ZalvovexMessageBox.Show("Se dispone a crear un registro con los datos informados, ¿está seguro?", "Atención", ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Exclamacion) == DialogResult.Yes)
                    {
                        // confirma datos de la cabecera solamente, y toma la cabecera como si fuera una modificacion
                        // coge el código de la clave
                        String iCoden = Convert.ToString(objZalvovexNumericEditorCodigo.Value);
                        // The code is read before Confirmar. The header must be saved and re-read
                        // before the ERP worker is created and the grids are confirmed, because
                        // the grids reference the new key.
                        objClassCabecera.Confirmar();
                        // refrescamos cabecera que ya tiene la clave
                        objClassCabecera.RefrescarPorPosicionClave();

                        // primero: necesarimente tiene que crearse el trabajador en la tabla del ERP

                        Models.BIE cp = SincroErp.CrearTrabajadorERP(Convert.ToDecimal(iCoden));

                        // confirma cambios grid
                        objZalvovexGridSoloClassTelefonos.Confirmar();
                        objZalvovexGridSoloClassObservaciones.Confirmar();
                        objZalvovexGridSoloClassRecMedico.Confirmar();
                        objZalvovexGridSoloClassCursillos.Confirmar();

                     

                        LimpiarErrorProvidersFormulario();

                        // tabula para ir a la siguiente pestaña
                        objClassCabecera.TabularClave();
                    }
                }
            }
        }
        /// <summary>
        /// The header edit is cancelled only while a new worker is being entered; the screen is
        /// then cleared and reloaded.
        /// </summary>
        private void Trabajador_Revert(object sender, Zalvovex.WinForms.Eventos.ESAnular e)
        {
            if (bTrabajador == true)
            {
                objClassCabecera.Cancelar();
                bTrabajador = false;
            }
            LimpiarCamposExternos();
            Refrescar();
        }
#endif
        /// <summary>
        /// A form loaded with no data opens straight into a new worker.
        /// </summary>
        private void Load_Empty(object sender, EventArgs e)
        {
            NuevoRegistro();
            Refrescar();
        }

        #region "TabDatosPersonales"
        private void objZalvovexTextEditorNombre_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // comprueba que no sea vacío
            if (objZalvovexTextEditorNombre.Text.Equals(""))
            {
                objErrorProviderNombre.SetError(objZalvovexTextEditorNombre, "Debe introducir un nombre");
            }
            else
            {
                objErrorProviderNombre.SetError(objZalvovexTextEditorNombre, "");
            }
        }

        private void objZalvovexTextEditorApellido1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // comprueba que no sea vacío
            if (objZalvovexTextEditorApellido1.Text.Equals(""))
            {
                objErrorProviderApellido1.SetError(objZalvovexTextEditorApellido1, "Debe introducir un apellido1");
            }
            else
            {
                objErrorProviderApellido1.SetError(objZalvovexTextEditorApellido1, "");
            }
        }

        private void objZalvovexTextEditorApellido2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // comprueba que no sea vacío
            if (objZalvovexTextEditorApellido2.Text.Equals(""))
            {
                objErrorProviderApellido2.SetError(objZalvovexTextEditorApellido2, "Debe introducir un apellido2");
            }
            else
            {
                objErrorProviderApellido2.SetError(objZalvovexTextEditorApellido2, "");
            }
        }
        #endregion
        #endregion

        #region "METODOS PRIVADOS"

        // A second copy of InitializeTabsSecundarios: the one in FormTrabajadorDatosPersonales.cs builds.
#if REPETIDO
        /// <summary>
        /// Inicializa todos los campos adjuntos del form
        /// </summary>
        private void InitializeTabsSecundarios(Int64 iCodTrabajador)
        {
            InicializeTabDatosPersonales(iCodTrabajador);
            InicializeTabRecoMedico(iCodTrabajador);
            InicializeTabCursillos(iCodTrabajador);
            InicializeTabListados();

        }
#endif

        /// <summary>
        /// An empty code or 0 is ignored. An existing code loads the worker. An unknown code offers
        /// to create one, but only when not already in new-worker mode.
        /// </summary>
        private void CodigoTrabajadorSeleccionado()
        {

            string iTrCod = objZalvovexNumericEditorCodigo.Value.ToString();
            LimpiarCamposExternos();
            if (!iTrCod.Equals("") && !iTrCod.Equals("0"))
            {
                Int64 iTraOrd = Convert.ToInt64(objZalvovexNumericEditorCodigo.Value);

                // busca/carga/confirma el registro  
                if (Trabajad.Existe(iTraOrd, BBDDOrathor.GetConexionPrincipal()))
                {
                    bTrabajador = false;
                    objClassCabecera.TabularClave();
                    // carga los grid secundarios
                    InitializeTabsSecundarios(iTraOrd);
                    ActualizarCamposExternos();
                  
                    LimpiarErrorProvidersFormulario();

                }
                else
                {
                    if (!bTrabajador)
                    {
                        // ofrece la posibilidad de dar de alta un nuevo registro
                        DialogResult Ret = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El Trabajador introducido no existe \n¿desea dar de alta un nuevo trabajador?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.SiNo, ZalvovexMessageBox.ZalvovexIcon.Pregunta);
                        // nuevo registro
                        if (Ret == DialogResult.Yes)
                        {
                            NuevoRegistro();
                            // NuevoRegistro clears the screen, so the typed code is set again
                            // afterwards.
                            this.objZalvovexNumericEditorCodigo.Value = iTraOrd;
                        }
                        else
                            if (Ret == DialogResult.No)
                            {
                                // último registro
                                objClassCabecera.UltimoRegistro();
                            }
                    }
                }

            }

        }

        /// <summary>
        /// Order matters: first tab, clear the header, rebuild the grids with code 0, clear
        /// external fields and markers, then set the new-worker flag and reset the combos to index
        /// 0.
        /// </summary>
        private void NuevoRegistro()
        {
          
          
            ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)objZalvovexTabControlTrabajador).Tabs[0].Selected = true;
            objClassCabecera.LimpiarPantalla();

            InicializeTabDatosPersonales(0);

            InicializeTabRecoMedico(0);

            InicializeTabCursillos(0);

            InicializeTabListados();

            LimpiarCamposExternos();

            LimpiarErrorProvidersFormulario();
            // el cursor en codigo
            objZalvovexNumericEditorCodigo.Focus();
            // activa para añadir trabajador
            bTrabajador = true;
            objZalvovexComboEditorFormacion.SelectedIndex = 0; 
            objZalvovexComboEditorSituacionFam.SelectedIndex = 0; 
        }



        #endregion
    }

}
