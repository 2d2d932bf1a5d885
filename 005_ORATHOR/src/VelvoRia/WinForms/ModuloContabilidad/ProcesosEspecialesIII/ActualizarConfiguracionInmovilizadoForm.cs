/*
 * Window for a process that updates fixed-asset configurations for the company chosen in a combo
 * box. The button click runs validate(), which chains checks and confirmations through the core
 * object held by the form. Only when every step passes does it call
 * updateConfiguracionInmovilizados with the user and session data. An empty list of discarded
 * accounts gives a success message. Otherwise the core builds a report and the file name it
 * returns is shown. Any exception resets the cursor and is shown in a FormException dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Util;
using GarlaVan;

namespace VelvoRia.WinForms.ModuloContabilidad.ProcesosEspecialesIII
{
    using Orathor = VelvoRia; // the same classes, named Orathor where this file was written
    public class ActualizarConfiguracionInmovilizadoForm : FormKey, NormalWindow
    {
        private System.ComponentModel.IContainer components;
        private ZalvovexGroupBox objZalvovexGroupBoxFiltro;
        private ZalvovexGroupBox objZalvovexGroupBoxAcciones;
        private ZalvovexButton actualizarInmoviButton;
        private ErrorProvider errorProvider;
        private Label label1;
        private ZalvovexDomainComboBox empresaComboBox;

        /// <summary>
        /// Atributo que instancia del core del ZALVOVEX, la clase cuel posibilita una
        /// u otra implementación del negocio.
        /// </summary>
        private Orathor.Core.ICore coreFactory = Orathor.Core.CoreFactory.createCore();

        /// <summary>
        /// Constructor de la ventana que realiza el proceso especial actualizar configuración 
        /// inmovilizado.
        /// </summary>
        public ActualizarConfiguracionInmovilizadoForm()
        {
            // Controls must exist before Regionalizar walks them. setScreenId runs last, so its
            // suffix goes onto the title as it stands after that pass.
            InitializeComponent();
            // The same "0400249" id is passed to ScreenId in setScreenId; keep the two literals
            // matched.
            Regionalizar.recorrerControles(this, "0400249", LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

        /// <summary>
        /// Este método, usado normalmente desde el constructor de la ventana, permite añadir
        /// el id del componente al texto del título de la misma.
        /// </summary>
        public void setScreenId()
        {
            WinForms.Util.ScreenId screenId = new WinForms.Util.ScreenId("04", "0400249");
            // The method appends rather than replaces, so each extra call adds the suffix to the
            // title again.
            this.Text = this.Text + screenId;
        }


        /// <summary>
        /// Este método permite acceder desde otras clases a la variable local coreFactory
        /// que se instancia en esta clase para poder usar el core de ZALVOVEX.
        /// </summary>
        /// <returns>Devuelve la variable local coreFactory.</returns>
        public Orathor.Core.ICore getCore()
        {
            return coreFactory;
        }

        /// <summary>
        /// Este método permite acceder desde otras clases a la propiedad errorProvider
        /// de este formulario.
        /// </summary>
        /// <returns>Devuelve la propiedad errorProvider.</returns>
        public ErrorProvider getErrorProvider()
        {
            return this.errorProvider;
        }

        #region Ciclo vida registro

        #region Acciones

        private void actualizarInmoviButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result means validate has already shown its own message or error marker,
                // so nothing more is reported here.
                if (validate())
                {
                    this.Cursor = Cursors.WaitCursor;

                    // The list is positional: user name, application in use, machine name, then
                    // session name. Whatever reads it on the core side depends on this order.
                    ArrayList datosProceso = new ArrayList();
                    datosProceso.Add(BrariTor.DatosUserGeneral.Nombre);
                    datosProceso.Add(VelvoRia.LogicaNegocio.DatosUser.AplicacionEnUso);
                    datosProceso.Add(BrariTor.DatosUserGeneral.NombreMaquina);
                    datosProceso.Add(BrariTor.DatosUserGeneral.NombreSesion);
                    // The returned list holds the accounts the update left out; its Count decides
                    // which message follows.
                    ArrayList cuentasDescartadas = coreFactory.updateConfiguracionInmovilizados(
                        empresaComboBox.Code, BrariTor.DatosUserGeneral.Nombre, datosProceso);
                    // The cursor is restored before any message box so the dialogs do not show a
                    // wait cursor.
                    this.Cursor = Cursors.Default;

                    if (cuentasDescartadas.Count == 0)
                    {
                        ZalvovexMessageBox.Show("Actualizacion de Configuraciones realizada con exito !", "Información",
                        ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                    else
                    {
                        string nombreFichero = coreFactory.generarReporteCtasDescartadas(empresaComboBox.Code,
                            BrariTor.DatosUserGeneral.Nombre, string.Empty, cuentasDescartadas);
                        ZalvovexMessageBox.Show(nombreFichero, "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
                    }
                }
            }
            catch (Exception exp)
            {
                // The cursor is reset here too, because an exception from the core skips the reset
                // above.
                this.Cursor = Cursors.Default;
                FormException fwr = new FormException(exp);
                fwr.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Each check runs only while esValido is still true, so after the first failure the later
        /// core calls and dialogs are skipped. For example, an empty company code only sets the
        /// error marker and makes no core call.
        /// </summary>
        private bool validate()
        {
            bool esValido = true;

            if (empresaComboBox.Code.Equals(string.Empty))
            {
                errorProvider.SetError(empresaComboBox, "Código de empresa vacío.");
                esValido = false;
            }
            if (esValido)
            {
                DateTime fechaEjecucionOrathor = new DateTime(2008, 1, 1);
                // The conversion check uses a fixed date and the "ES" code; a false result blocks
                // the process with an error message.
                if (!coreFactory.aplicarConversionPlanContable(empresaComboBox.Code, fechaEjecucionOrathor, "ES"))
                {
                    ZalvovexMessageBox.Show("No se actualizarán las configuraciones " +
                        "para la Empresa seleccionada", "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                    esValido = false;
                }
            }
            if (esValido)
            {
                Orathor.Core.Comunes.EmpresaOrathor empresaOrathor = coreFactory.readEmpresaOrathor(empresaComboBox.Code);
                // An empty ActualizaEjercicio is read as "the provisional opening entry has not
                // been run yet" and stops validation.
                if (empresaOrathor.ActualizaEjercicio.Equals(""))
                {
                    string msg = "Antes de actualizar las configuraciones de los inmovilizados " +
                    "\npara la Empresa, debe lanzar el Asiento Provisional de Apertura";
                    ZalvovexMessageBox.Show(msg, "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                    esValido = false;
                }
            }

            if (esValido)
            {
                // Missing depreciation does not stop the process by itself: answering Yes
                // continues, and only No sets esValido to false.
                if (!coreFactory.tieneAmortizacionInmovilizado(empresaComboBox.Code))
                {
                    string msg = "No ha generado la Amortización al " + coreFactory.getFechaUltAmortizacion(empresaComboBox.Code).ToShortDateString()
                        + " para la " +
                                    "\nEmpresa seleccionada, ¿desea de todas formas realizar la Actualización " +
                                    "\nde las cuentas de Inmovilizados estipuladas en el PGC2007?";
                    // The message includes the last depreciation date from
                    // getFechaUltAmortizacion, shown in short date format.
                    DialogResult continua = ZalvovexMessageBox.Show(msg, "Error",
                        ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Error);

                    if (continua == DialogResult.No)
                    {
                        esValido = false;
                    }
                }
                if (esValido)
                {
                    string msg = "Este proceso debe lanzarse una única por Empresa vez, si ya lo " +
                                "\nha ejecutado anteriormente para esta Empresa ahora debe cancelarlo.";
                    // This confirmation is shown whether or not depreciation exists.
                    DialogResult confirm =
                        ZalvovexMessageBox.Show(msg, "Error", ZalvovexMessageBox.ZalvovexButtons.OKCancel, ZalvovexMessageBox.ZalvovexIcon.Error);

                    // Cancel is the last chance to stop; OK leaves esValido true and lets the
                    // update run.
                    if (confirm == DialogResult.Cancel)
                    {
                        esValido = false;
                    }
                }
            }

            return esValido;
        }

        #endregion

        #region Modificaciones de Objetos

        private void empresaComboBox_ValueChanged(object sender, ValidationEventArgs e)
        {
            // Any change of company clears the empty-code marker set by validate.
            errorProvider.SetError(empresaComboBox, string.Empty);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The error provider was created with components, so disposing the container also
            // releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout code for two group boxes, one holding the company combo and its label and one
        /// holding the action button. It also wires the combo's ValueChanged and the button's Click
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActualizarConfiguracionInmovilizadoForm));
            this.objZalvovexGroupBoxFiltro = new ZalvovexGroupBox();
            this.label1 = new Label();
            this.empresaComboBox = new ZalvovexDomainComboBox();
            this.objZalvovexGroupBoxAcciones = new ZalvovexGroupBox();
            this.actualizarInmoviButton = new ZalvovexButton();
            this.errorProvider = new ErrorProvider(this.components);
            this.objZalvovexGroupBoxFiltro.SuspendLayout();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxFiltro
            // 
            this.objZalvovexGroupBoxFiltro.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexGroupBoxFiltro.Clave = false;
            this.objZalvovexGroupBoxFiltro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxFiltro.Controls.Add(this.label1);
            this.objZalvovexGroupBoxFiltro.Controls.Add(this.empresaComboBox);
            this.objZalvovexGroupBoxFiltro.Location = new System.Drawing.Point(12, 9);
            this.objZalvovexGroupBoxFiltro.ModificableDiseño = true;
            this.objZalvovexGroupBoxFiltro.ModificableHabilitado = true;
            this.objZalvovexGroupBoxFiltro.ModificableVisible = true;
            this.objZalvovexGroupBoxFiltro.Name = "objZalvovexGroupBoxFiltro";
            this.objZalvovexGroupBoxFiltro.ZalvovexVisible = true;
            this.objZalvovexGroupBoxFiltro.Size = new System.Drawing.Size(503, 55);
            this.objZalvovexGroupBoxFiltro.SoloLectura = false;
            this.objZalvovexGroupBoxFiltro.TabIndex = 0;
            this.objZalvovexGroupBoxFiltro.TabStop = false;
            this.objZalvovexGroupBoxFiltro.Text = "Filtro";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Empresa";
            // 
            // empresaComboBox
            // 
            this.empresaComboBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.empresaComboBox.FormattingEnabled = true;
            this.empresaComboBox.Location = new System.Drawing.Point(96, 17);
            this.empresaComboBox.Name = "empresaComboBox";
            this.empresaComboBox.Predecessor = null;
            this.empresaComboBox.Size = new System.Drawing.Size(376, 22);
            this.empresaComboBox.TabIndex = 0;
            this.empresaComboBox.ValueChanged += new ControllerEventHandler(this.empresaComboBox_ValueChanged);
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.actualizarInmoviButton);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(12, 70);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(503, 57);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 2;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // actualizarInmoviButton
            // 
            this.actualizarInmoviButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.actualizarInmoviButton.Clave = false;
            this.actualizarInmoviButton.ColorDeFondo = System.Drawing.Color.Empty;
            this.actualizarInmoviButton.Location = new System.Drawing.Point(226, 17);
            this.actualizarInmoviButton.ModificableDiseño = true;
            this.actualizarInmoviButton.ModificableHabilitado = true;
            this.actualizarInmoviButton.ModificableVisible = true;
            this.actualizarInmoviButton.Name = "actualizarInmoviButton";
            this.actualizarInmoviButton.ZalvovexVisible = true;
            this.actualizarInmoviButton.Size = new System.Drawing.Size(261, 26);
            this.actualizarInmoviButton.SoloLectura = false;
            this.actualizarInmoviButton.TabIndex = 0;
            this.actualizarInmoviButton.Text = "Actualización Configuración de Inmovilizados";
            this.actualizarInmoviButton.Click += new System.EventHandler(this.actualizarInmoviButton_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ActualizarConfiguracionInmovilizadoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 134);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxFiltro);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ActualizarConfiguracionInmovilizadoForm";
            this.Text = "Actualización de Configuración de Inmovilizados";
            this.objZalvovexGroupBoxFiltro.ResumeLayout(false);
            this.objZalvovexGroupBoxFiltro.PerformLayout();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
