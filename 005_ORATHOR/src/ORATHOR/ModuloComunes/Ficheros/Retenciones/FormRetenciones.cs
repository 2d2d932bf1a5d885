/*
 * A Windows Forms maintenance screen for withholding records: one header record from table
 * Retencio is edited through four text editors, and its detail lines from Retenci2 are edited in a
 * grid. InitializeForm builds a ZalvovexGridClass for the grid and a ClassCabecera that binds the
 * editors, grid, shared DataSet and record counter, and takes over the delete, navigation, refresh
 * and confirm buttons. Navigation, new record, refresh and closing all ask VerificarSiHayCambios
 * first: on Yes they run comprobacionesErrorProvider and confirm only if it passes, and on No or
 * None they act without saving. Validation writes its messages into five ErrorProviders, which
 * ValueChanged handlers and LimpiarErrorProvider clear again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Infragistics.Win.UltraWinGrid;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;

using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloComunes.Ficheros.Retenciones 
{
	/// <summary>
	/// Summary description for FormRetenciones.
	/// </summary>
	public class FormRetenciones : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Members


		//Members IMPORTANTE: las tablas tienen que estar en el orden en el que se definen en la BBDD ya que se relacionan por referencia
		#region bilboteca Presentacion
		private WelriTor.ZalvovexButton objZalvovexButtonNuevoRegistro;
		private WelriTor.ZalvovexLabel objZalvovexLabelDe;
		private WelriTor.ZalvovexButton objZalvovexButtonNuevaLinea;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
		private WelriTor.ZalvovexButton objZalvovexButtonUltimo;
		private WelriTor.ZalvovexButton objZalvovexButtonAdelante;
		private WelriTor.ZalvovexButton objZalvovexButtonAtras;
		private WelriTor.ZalvovexButton objZalvovexButtonPrimero;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumeroRegistro;
		/// <summary>
		/// Disabled, right-aligned counter editor that is passed by reference, with the label after
		/// "de", to ClassCabecera, which fills them as the user moves between records.
		/// </summary>
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
		/// <summary>
		/// Shows all grid-row messages from comprobacionesErrorProvider joined into one text, with
		/// an icon at the grid's top-right corner.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderGridRetenciones;
		#endregion

        #region Presentacion
        /// <summary>
        /// Owns the ErrorProviders created in InitializeComponent, so Dispose releases them through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Units
        /// <summary>
        /// Header controller created near the end of InitializeForm; every button and key handler
        /// calls into it, so none of them may run before the constructor finishes.
        /// </summary>
        private Zalvovex.Interfaces.ClassCabecera objClassCabecera;
		/// <summary>
		/// Helper for the Retenci2 detail grid; it is handed by reference to ClassCabecera, so both
		/// objects work on the same grid and DataSet.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClass;
        /// <summary>
        /// Roles of the current user, read once in InitializeForm to decide which role code the
        /// grid helper receives.
        /// </summary>
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private VelvoRia.Core.ICore objCore;
        #endregion
        #region Controles
        /// <summary>
        /// Detail grid whose columns, formats and lookup column are all defined in InitializeForm
        /// rather than in InitializeComponent.
        /// </summary>
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Retenciones;
		private WelriTor.ZalvovexLabel objZalvovexLabelDesciprcion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoRetencion;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionRetencion;
		private WelriTor.ZalvovexLabel objZalvovexLabelCodigo;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCuentaRetencionClienteRetencion;
		private WelriTor.ZalvovexLabel objZalvovexLabelCuentaRetencionCliente;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCuentaRetencionProveedorRetecion;
		/// <summary>
		/// Each header editor has its own ErrorProvider, so clearing one field's message never
		/// hides another field's message.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderCodigoRetencion;
		private System.Windows.Forms.ErrorProvider objErrorProviderDescripcion;
		private WelriTor.ZalvovexButton objZalvovexButtonBusquedaRetecion;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaRetecionCuentaProveedor;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaRetecionCuentaCliente;
        private System.Windows.Forms.ErrorProvider objErrorProviderCuentaCliente;
        private System.Windows.Forms.ErrorProvider objErrorProviderCuentaProveedor;
        private WelriTor.ZalvovexPanel objZalvovexPanelRetencion;
        private WelriTor.ZalvovexLabel objZalvovexLabelCuentaRetencionProveedor;
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// The order matters: InitializeComponent must create the controls before InitializeForm
        /// passes them by reference, and setScreenId appends its suffix to whatever title the form
        /// has once regionalization has run.
        /// </summary>
        public FormRetenciones()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            InitializeForm();	// Initialization_

            //Regionalizar
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200097", DatosUser.Idioma);
            setScreenId();
        }
		#endregion

        #region Methods

        #region Presentacion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes the ErrorProviders registered with it in
			// InitializeComponent.
			if (disposing && (components != null))
			{
				components.Dispose();				
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Generated Code
        /// <summary>
        /// Besides layout, this sets the input limits the validation relies on (code 2 characters,
        /// description 60, each account 15) and wires the grid events, editor ValueChanged and
        /// Leave handlers, and the form's Closing, Closed and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.objZalvovexButtonNuevoRegistro = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexWinGrid_Retenciones = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexPanelRetencion = new WelriTor.ZalvovexPanel();
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonBusquedaRetecionCuentaCliente = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCuentaRetencionProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCuentaRetencionCliente = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDesciprcion = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoRetencion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionRetencion = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaRetecion = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
            this.objErrorProviderGridRetenciones = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDescripcion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCodigoRetencion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCuentaCliente = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderCuentaProveedor = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Retenciones)).BeginInit();
            this.objZalvovexPanelRetencion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCuentaRetencionProveedorRetecion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCuentaRetencionClienteRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridRetenciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoRetencion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuentaCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuentaProveedor)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonNuevoRegistro
            // 
            this.objZalvovexButtonNuevoRegistro.Clave = false;
            this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
            this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
            this.objZalvovexButtonNuevoRegistro.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 14;
            this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
            // 
            // objZalvovexLabelDe
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance1;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(593, 12);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 22;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(118, 8);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(124, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 15;
            this.objZalvovexButtonNuevaLinea.Text = "Nueva Retencion";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(407, 8);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 18;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(322, 8);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 17;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(243, 8);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.ZalvovexVisible = true;
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 16;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(663, 8);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 25;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(638, 8);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 24;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(527, 8);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 20;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(493, 8);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 19;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance2;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(613, 12);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 23;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance3;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(552, 9);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 21;
            // 
            // objZalvovexWinGrid_Retenciones
            // 
            this.objZalvovexWinGrid_Retenciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Retenciones.Clave = false;
            this.objZalvovexWinGrid_Retenciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Retenciones.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid_Retenciones.Location = new System.Drawing.Point(6, 136);
            this.objZalvovexWinGrid_Retenciones.ModificableDiseño = true;
            this.objZalvovexWinGrid_Retenciones.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Retenciones.ModificableVisible = false;
            this.objZalvovexWinGrid_Retenciones.Name = "objZalvovexWinGrid_Retenciones";
            this.objZalvovexWinGrid_Retenciones.ZalvovexVisible = true;
            this.objZalvovexWinGrid_Retenciones.Size = new System.Drawing.Size(738, 368);
            this.objZalvovexWinGrid_Retenciones.SoloLectura = false;
            this.objZalvovexWinGrid_Retenciones.TabIndex = 26;
            this.objZalvovexWinGrid_Retenciones.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Retenciones.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridRetenciones_ClickCellButton);
            this.objZalvovexWinGrid_Retenciones.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_Retenciones_AfterRowInsert);
            this.objZalvovexWinGrid_Retenciones.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_Retenciones_BeforeCellDeactivate);
            this.objZalvovexWinGrid_Retenciones.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGrid_Retenciones_AfterEnterEditMode);
            this.objZalvovexWinGrid_Retenciones.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Retenciones_AfterRowsDeleted);
            // 
            // objZalvovexPanelRetencion
            // 
            this.objZalvovexPanelRetencion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelRetencion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelRetencion.Clave = false;
            this.objZalvovexPanelRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexButtonBusquedaRetecionCuentaProveedor);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexButtonBusquedaRetecionCuentaCliente);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorCuentaRetencionProveedorRetecion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelCuentaRetencionProveedor);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorCuentaRetencionClienteRetencion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelCuentaRetencionCliente);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelDesciprcion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorCodigoRetencion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorDescripcionRetencion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexButtonBusquedaRetecion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexPanelRetencion.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexPanelRetencion.ModificableDiseño = true;
            this.objZalvovexPanelRetencion.ModificableHabilitado = true;
            this.objZalvovexPanelRetencion.ModificableVisible = false;
            this.objZalvovexPanelRetencion.Name = "objZalvovexPanelRetencion";
            this.objZalvovexPanelRetencion.ZalvovexVisible = true;
            this.objZalvovexPanelRetencion.Size = new System.Drawing.Size(680, 80);
            this.objZalvovexPanelRetencion.SoloLectura = false;
            this.objZalvovexPanelRetencion.TabIndex = 27;
            // 
            // objZalvovexButtonBusquedaRetecionCuentaProveedor
            // 
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.Clave = false;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.Location = new System.Drawing.Point(568, 40);
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.ModificableVisible = true;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.Name = "objZalvovexButtonBusquedaRetecionCuentaProveedor";
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.SoloLectura = false;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.TabIndex = 11;
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.Text = "B";
            this.objZalvovexButtonBusquedaRetecionCuentaProveedor.Click += new System.EventHandler(this.objZalvovexButtonBusquedaRetecionCuentaProveedor_Click);
            // 
            // objZalvovexButtonBusquedaRetecionCuentaCliente
            // 
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.Clave = false;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.Location = new System.Drawing.Point(256, 40);
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.ModificableVisible = true;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.Name = "objZalvovexButtonBusquedaRetecionCuentaCliente";
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.SoloLectura = false;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.TabIndex = 10;
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.Text = "B";
            this.objZalvovexButtonBusquedaRetecionCuentaCliente.Click += new System.EventHandler(this.objZalvovexButtonBusquedaRetecionCuentaCliente_Click);
            // 
            // objZalvovexTextEditorCuentaRetencionProveedorRetecion
            // 
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.AutoSize = false;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.Clave = false;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.Location = new System.Drawing.Point(432, 44);
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.MaxLength = 15;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.ModificableDiseño = true;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.ModificableVisible = false;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.Name = "objZalvovexTextEditorCuentaRetencionProveedorRetecion";
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.SoloLectura = false;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.TabIndex = 9;
            this.objZalvovexTextEditorCuentaRetencionProveedorRetecion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCuentaRetencionProveedorRetecion_ValueChanged);
            // 
            // objZalvovexLabelCuentaRetencionProveedor
            // 
            this.objZalvovexLabelCuentaRetencionProveedor.Clave = false;
            this.objZalvovexLabelCuentaRetencionProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCuentaRetencionProveedor.Location = new System.Drawing.Point(312, 40);
            this.objZalvovexLabelCuentaRetencionProveedor.ModificableDiseño = true;
            this.objZalvovexLabelCuentaRetencionProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelCuentaRetencionProveedor.ModificableVisible = true;
            this.objZalvovexLabelCuentaRetencionProveedor.Name = "objZalvovexLabelCuentaRetencionProveedor";
            this.objZalvovexLabelCuentaRetencionProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelCuentaRetencionProveedor.Size = new System.Drawing.Size(112, 24);
            this.objZalvovexLabelCuentaRetencionProveedor.SoloLectura = false;
            this.objZalvovexLabelCuentaRetencionProveedor.TabIndex = 8;
            this.objZalvovexLabelCuentaRetencionProveedor.Text = "Cuenta de  Retención Proveedor";
            // 
            // objZalvovexTextEditorCuentaRetencionClienteRetencion
            // 
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.AutoSize = false;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.Clave = false;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.Location = new System.Drawing.Point(120, 44);
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.MaxLength = 15;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.ModificableVisible = false;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.Name = "objZalvovexTextEditorCuentaRetencionClienteRetencion";
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.SoloLectura = false;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.TabIndex = 7;
            this.objZalvovexTextEditorCuentaRetencionClienteRetencion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCuentaRetencionClienteRetencion_ValueChanged);
            // 
            // objZalvovexLabelCuentaRetencionCliente
            // 
            this.objZalvovexLabelCuentaRetencionCliente.Clave = false;
            this.objZalvovexLabelCuentaRetencionCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCuentaRetencionCliente.Location = new System.Drawing.Point(16, 40);
            this.objZalvovexLabelCuentaRetencionCliente.ModificableDiseño = true;
            this.objZalvovexLabelCuentaRetencionCliente.ModificableHabilitado = true;
            this.objZalvovexLabelCuentaRetencionCliente.ModificableVisible = true;
            this.objZalvovexLabelCuentaRetencionCliente.Name = "objZalvovexLabelCuentaRetencionCliente";
            this.objZalvovexLabelCuentaRetencionCliente.ZalvovexVisible = true;
            this.objZalvovexLabelCuentaRetencionCliente.Size = new System.Drawing.Size(109, 24);
            this.objZalvovexLabelCuentaRetencionCliente.SoloLectura = false;
            this.objZalvovexLabelCuentaRetencionCliente.TabIndex = 6;
            this.objZalvovexLabelCuentaRetencionCliente.Text = "Cuenta de Retención Cliente";
            // 
            // objZalvovexLabelDesciprcion
            // 
            this.objZalvovexLabelDesciprcion.Clave = false;
            this.objZalvovexLabelDesciprcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesciprcion.Location = new System.Drawing.Point(184, 14);
            this.objZalvovexLabelDesciprcion.ModificableDiseño = true;
            this.objZalvovexLabelDesciprcion.ModificableHabilitado = true;
            this.objZalvovexLabelDesciprcion.ModificableVisible = true;
            this.objZalvovexLabelDesciprcion.Name = "objZalvovexLabelDesciprcion";
            this.objZalvovexLabelDesciprcion.ZalvovexVisible = true;
            this.objZalvovexLabelDesciprcion.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelDesciprcion.SoloLectura = false;
            this.objZalvovexLabelDesciprcion.TabIndex = 5;
            this.objZalvovexLabelDesciprcion.Text = "Descripción";
            // 
            // objZalvovexTextEditorCodigoRetencion
            // 
            this.objZalvovexTextEditorCodigoRetencion.AutoSize = false;
            this.objZalvovexTextEditorCodigoRetencion.Clave = false;
            this.objZalvovexTextEditorCodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorCodigoRetencion.Location = new System.Drawing.Point(72, 8);
            this.objZalvovexTextEditorCodigoRetencion.MaxLength = 2;
            this.objZalvovexTextEditorCodigoRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoRetencion.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoRetencion.Name = "objZalvovexTextEditorCodigoRetencion";
            this.objZalvovexTextEditorCodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoRetencion.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexTextEditorCodigoRetencion.SoloLectura = false;
            this.objZalvovexTextEditorCodigoRetencion.TabIndex = 2;
            this.objZalvovexTextEditorCodigoRetencion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorCodigoRetencion_ValueChanged);
            this.objZalvovexTextEditorCodigoRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditorCodigoRetencion_Leave);
            // 
            // objZalvovexTextEditorDescripcionRetencion
            // 
            this.objZalvovexTextEditorDescripcionRetencion.AutoSize = false;
            this.objZalvovexTextEditorDescripcionRetencion.Clave = false;
            this.objZalvovexTextEditorDescripcionRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionRetencion.Location = new System.Drawing.Point(256, 8);
            this.objZalvovexTextEditorDescripcionRetencion.MaxLength = 60;
            this.objZalvovexTextEditorDescripcionRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionRetencion.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionRetencion.Name = "objZalvovexTextEditorDescripcionRetencion";
            this.objZalvovexTextEditorDescripcionRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionRetencion.Size = new System.Drawing.Size(392, 20);
            this.objZalvovexTextEditorDescripcionRetencion.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionRetencion.TabIndex = 4;
            this.objZalvovexTextEditorDescripcionRetencion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDescripcionRetencion_ValueChanged);
            // 
            // objZalvovexButtonBusquedaRetecion
            // 
            this.objZalvovexButtonBusquedaRetecion.Clave = false;
            this.objZalvovexButtonBusquedaRetecion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaRetecion.Location = new System.Drawing.Point(144, 4);
            this.objZalvovexButtonBusquedaRetecion.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaRetecion.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaRetecion.ModificableVisible = true;
            this.objZalvovexButtonBusquedaRetecion.Name = "objZalvovexButtonBusquedaRetecion";
            this.objZalvovexButtonBusquedaRetecion.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaRetecion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaRetecion.SoloLectura = false;
            this.objZalvovexButtonBusquedaRetecion.TabIndex = 3;
            this.objZalvovexButtonBusquedaRetecion.Text = "B";
            this.objZalvovexButtonBusquedaRetecion.Click += new System.EventHandler(this.objZalvovexButtonBusquedaRetecion_Click);
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(16, 12);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(59, 16);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 1;
            this.objZalvovexLabelCodigo.Text = "Código";
            // 
            // objErrorProviderGridRetenciones
            // 
            this.objErrorProviderGridRetenciones.ContainerControl = this;
            // 
            // objErrorProviderDescripcion
            // 
            this.objErrorProviderDescripcion.ContainerControl = this;
            // 
            // objErrorProviderCodigoRetencion
            // 
            this.objErrorProviderCodigoRetencion.ContainerControl = this;
            // 
            // objErrorProviderCuentaCliente
            // 
            this.objErrorProviderCuentaCliente.ContainerControl = this;
            // 
            // objErrorProviderCuentaProveedor
            // 
            this.objErrorProviderCuentaProveedor.ContainerControl = this;
            // 
            // FormRetenciones
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 509);
            this.Controls.Add(this.objZalvovexPanelRetencion);
            this.Controls.Add(this.objZalvovexWinGrid_Retenciones);
            this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Name = "FormRetenciones";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Retenciones";
            this.Closed += new System.EventHandler(this.FormRetenciones_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormRetenciones_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormRetenciones_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Retenciones)).EndInit();
            this.objZalvovexPanelRetencion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCuentaRetencionProveedorRetecion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCuentaRetencionClienteRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridRetenciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoRetencion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuentaCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCuentaProveedor)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        #endregion

        #region Logica Negocio
        /// <summary>
        /// Initializes the form data.
        /// </summary>
        private void InitializeForm()
        {
            // A single main connection is shared by the grid helper and the header controller; the
            // validation and lookup code requests the main connection again on each call.
            BBDD objBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            string sqlUniGridRetenciones = "";
            string SqlMultiGridRetenciones = "";

            //Inicializamos los errorProvider
            InicializarErrorProvider();

            // The DataSet and the deleted-rows table are shared by reference between the grid
            // helper and ClassCabecera, so both objects read and write the same data.
            System.Data.DataSet DataSetRetenciones = new System.Data.DataSet();
            System.Data.DataTable dtBorradosRetenciones = new System.Data.DataTable();
            // Selects exactly the four columns that the editors are bound to below (RETECOD,
            // RETEDES, RETECTACLI, RETECTAPRO).
            sqlUniGridRetenciones = "select RETECOD,RETEDES,RETECTACLI,RETECTAPRO from Retencio";
            // The detail query returns real Retenci2 columns only; the Denominacion column added
            // to the grid is filled by a lookup, not by this query.
            SqlMultiGridRetenciones = "select RETECOD,RETEPROV,RETEPOR,RETEFECI,RETEFECF,RETEMODD  from Retenci2";

            #region Detalle
            // The grid helper is bound to the Retenci2 table only; the header table is handled by
            // ClassCabecera.
            objZalvovexGridClass = new Zalvovex.Interfaces.ZalvovexGridClass(
                        ref objZalvovexWinGrid_Retenciones,
                        ref DataSetRetenciones,
                        false,
                        objBBDD,
                        new string[] { "Retenci2" });

            // Inicializar Eventos
            objZalvovexGridClass.inicializarEventos();

            // Cargar columnas

            objZalvovexGridClass.InsertarColumnaGrid("RETECOD", "Código", 50, 30, 100, 2, false, true, false, "Derecha", 0);
            // These column keys must match the detail query and the names used by
            // comprobacionesErrorProvider, AfterRowInsert and ClickCellButton (RETEPROV, RETEPOR,
            // RETEFECI, RETEFECF).
            objZalvovexGridClass.InsertarColumnaGrid("RETEPROV", "Provincia", 80, 30, 500, 2, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("RETEPOR", "%", 60, 50, 500, 6, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("RETEFECI", "Fecha Inicio", 110, 50, 500, 30, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("RETEFECF", "Fecha Fin", 110, 50, 500, 30, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("RETEMODD", "Mod. de Declaración", 190, 50, 726, 5, false, false, true, "Izquierda", 0);
            // Denominacion has no source column in Retenci2; setColumnaExterna and
            // setParametrosColExterna below make it a lookup column.
            objZalvovexGridClass.InsertarColumnaGrid("Denominacion", "Denominación", 140, 50, 726, 300, false, true, true, "Izquierda", 0);

            //Formateos
            objZalvovexGridClass.setFecha("RETEFECI", "dd/MM/yyyy");
            // Both dates are given the same format; AfterRowInsert fills both with today's date on
            // each new row.
            objZalvovexGridClass.setFecha("RETEFECF", "dd/MM/yyyy");
            // Percent column mask for the RETEPOR value, which defaults to 0 on a new row.
            objZalvovexGridClass.setDecimal("RETEPOR", "nnn.nn");

            // Form and grid ids tie the grid helper to this screen; IdGrid is read back from the
            // Tag, giving "0200097-1".
            objZalvovexGridClass.IdFormulario = "0200097";
            objZalvovexWinGrid_Retenciones.Tag = "0200097-1";
            objZalvovexGridClass.IdGrid = objZalvovexWinGrid_Retenciones.Tag.ToString();
           
            #region Botones Derechos
            // Finds the first role of the user that has permission on "0200097" and gives its code
            // to the grid helper.
            bool esAdministrador = false;
            RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // The loop stops at the first role with permission, so rol then holds that role.
            // Example: roles A (no), B (yes), C gives IdRol = B's code, and C is never checked.
            for (int z = 0; z < roles.getSize() && !esAdministrador; z++)
            {
                rol = roles.getAt(z);
                esAdministrador = rol.tienePermisos("0200097");
            }

            // If no role has permission, or the user has no roles, IdRol is left unset; rol may
            // then be null, but it is only dereferenced when esAdministrador is true.
            if (esAdministrador)
            {
                objZalvovexGridClass.IdRol = rol.Codigo;
            }
            #endregion

            // Marks Denominacion as an external column, filled from another table rather than from
            // the detail query.
            objZalvovexGridClass.setColumnaExterna("Denominacion", true, 2);
            ArrayList arrClaveRemota = new ArrayList();
            ArrayList arrClaveLocal = new ArrayList();
            // The remote and local key lists are paired by position: Provinci.RegiCod is matched
            // to the row's RETEPROV, and REGIDEN is shown as Denominacion.
            arrClaveRemota.Add("RegiCod");
            arrClaveLocal.Add("RETEPROV");
            objZalvovexGridClass.setParametrosColExterna("Denominacion", "REGIDEN", "Provinci", arrClaveRemota, arrClaveLocal);

            // Puts a search button on the province cell; clicks on it reach
            // objZalvovexWinGridRetenciones_ClickCellButton.
            objZalvovexGridClass.setBotonEditar("RETEPROV", IxraRex.Imagenes.GetBotonBuscarConcreto());

            #endregion

            //Inicializar ClassCabecera
            objClassCabecera = new Zalvovex.Interfaces.ClassCabecera("Retencio", "Retenci2", sqlUniGridRetenciones, SqlMultiGridRetenciones, ref dtBorradosRetenciones, ref DataSetRetenciones,
                                      ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro,
                                      ref objZalvovexGridClass, objBBDD);

			// ClassCabecera is created with both table names, both queries and the shared objects.
			// The anularBoton calls are then made on it before SetBotones hands over the seven
			// buttons; the new-record and new-line buttons stay with this form's handlers.
			objClassCabecera.anularBotonAnterior_Click();
			objClassCabecera.anularBotonBorrar_Click();
			objClassCabecera.anularBotonConfirmar_Click();
			objClassCabecera.anularBotonPrimero_Click();
			objClassCabecera.anularBotonRefrescar_Click();
			objClassCabecera.anularBotonSiguiente_Click();
			objClassCabecera.anularBotonUltimo_Click();
			objClassCabecera.SetBotones( ref objZalvovexButtonEliminar,
				ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante,
				ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo,
				ref objZalvovexButtonRefrescar, ref objZalvovexButtonConfirmar);

            //Añadir controles a la clase
            objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigoRetencion, "RETECOD", "System.String");
            // The code editor is registered as the key through InsertarClaveEditor, and these
            // three as plain fields; each column name must match the header query above.
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDescripcionRetencion, "RETEDES", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCuentaRetencionClienteRetencion, "RETECTACLI", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorCuentaRetencionProveedorRetecion, "RETECTAPRO", "System.String");

			// Inicializar runs last, once every control and button has been registered with the
			// header controller.
			objClassCabecera.Inicializar();
		}
        /// <summary>
        /// Lazy accessor: the core is built on the first call and the same instance is returned
        /// after that.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

		/// <summary>
		/// Clears the screen through the header controller and puts the cursor on the code, the
		/// field whose Leave handler decides between a new and an existing record.
		/// </summary>
		private void NuevoRegistro()
		{
            objClassCabecera.LimpiarPantalla();
            objZalvovexTextEditorCodigoRetencion.Focus();
        }

        /// <summary>
        /// Passing an empty string to SetError removes the icon, so this clears every message shown
        /// by comprobacionesErrorProvider.
        /// </summary>
        private void LimpiarErrorProvider()
        {
            objErrorProviderDescripcion.SetError(objZalvovexTextEditorDescripcionRetencion, "");
            objErrorProviderCodigoRetencion.SetError(objZalvovexTextEditorCodigoRetencion, "");

            objErrorProviderCuentaCliente.SetError(objZalvovexTextEditorCuentaRetencionClienteRetencion, "");
            objErrorProviderCuentaProveedor.SetError(objZalvovexTextEditorCuentaRetencionProveedorRetecion, "");

            objErrorProviderGridRetenciones.SetError(objZalvovexWinGrid_Retenciones, "");
        }

        /// <summary>
        /// <caso>LÓGICA</caso>
        /// Inicializar ErrorProvider
        /// </summary>
        private void InicializarErrorProvider()
        {
            // Called at the start of InitializeForm; grid messages appear at the top-right corner,
            // field messages at the top-left corner of each editor.
            objErrorProviderGridRetenciones.SetIconAlignment(objZalvovexWinGrid_Retenciones, ErrorIconAlignment.TopRight);
            objErrorProviderGridRetenciones.SetIconPadding(objZalvovexWinGrid_Retenciones, 2);

            objErrorProviderCodigoRetencion.SetIconAlignment(objZalvovexTextEditorCodigoRetencion, ErrorIconAlignment.TopLeft);
            objErrorProviderCodigoRetencion.SetIconPadding(objZalvovexTextEditorCodigoRetencion, 2);

            objErrorProviderDescripcion.SetIconAlignment(objZalvovexTextEditorDescripcionRetencion, ErrorIconAlignment.TopLeft);
            objErrorProviderDescripcion.SetIconPadding(objZalvovexTextEditorDescripcionRetencion, 2);

            objErrorProviderCuentaProveedor.SetIconAlignment(objZalvovexTextEditorCuentaRetencionProveedorRetecion, ErrorIconAlignment.TopLeft);
            objErrorProviderCuentaProveedor.SetIconPadding(objZalvovexTextEditorCuentaRetencionProveedorRetecion, 2);

            objErrorProviderCuentaCliente.SetIconAlignment(objZalvovexTextEditorCuentaRetencionClienteRetencion, ErrorIconAlignment.TopLeft);
            objErrorProviderCuentaCliente.SetIconPadding(objZalvovexTextEditorCuentaRetencionClienteRetencion, 2);
        }

        /// <summary>
        /// Saves only when validation passes, even when the caller has already validated; if it
        /// fails, the error icons stay visible and nothing is written.
        /// </summary>
        private void Confirmar()
        {
            if (comprobacionesErrorProvider())
            {
                objClassCabecera.Confirmar();
            }
        }

        /// <summary>
        /// Adds an empty detail line through the grid helper; objZalvovexButtonNuevaLinea_Click
        /// only calls this once the header record exists in the database.
        /// </summary>
        private void CrearFilaVacia()
        {
            objZalvovexGridClass.CrearFilaVacia();
        }

        /// <summary>
        /// Wipe out the current record
        /// </summary>
        private void LimpiarControles()
        {
            // Blanks only the four header editors; it leaves the grid and the error icons
            // unchanged.
            objZalvovexTextEditorCodigoRetencion.Text = String.Empty;
            objZalvovexTextEditorDescripcionRetencion.Text = String.Empty;
            objZalvovexTextEditorCuentaRetencionClienteRetencion.Text = String.Empty;
            objZalvovexTextEditorCuentaRetencionProveedorRetecion.Text = String.Empty;
        }

		/// <summary>
		/// Validates the header and the grid, sets or clears the error icons, and returns false if
		/// any check fails. The header code and description are required; the accounts are optional
		/// but must exist in the chart of accounts when filled in. The grid checks each row's
		/// province for duplicates and for existence, and grid messages are joined into one text on
		/// the grid's error provider.
		/// </summary>
		private bool comprobacionesErrorProvider()
		{
			bool Retorno = true;
			string Mensaje = "";
            string sCampo = string.Empty;
            Int64 Iterador = 0;
            Int64 IterarorFila = 0;
            Int64 NumerosDuplicados = 0;

			//Comprobaciones de errorProvider de la cabecera
			if (objZalvovexTextEditorDescripcionRetencion.Text.Equals(""))
			{
				objErrorProviderDescripcion.SetError(objZalvovexTextEditorDescripcionRetencion, "Introduzca una descripción");
				Retorno = false;
			}
			if (objZalvovexTextEditorCodigoRetencion.Text.Equals(""))
			{
				objErrorProviderCodigoRetencion.SetError(objZalvovexTextEditorCodigoRetencion, "Introduzca un código de retención");
				Retorno = false;
			}
            if (!objZalvovexTextEditorCuentaRetencionClienteRetencion.Text.Equals(""))
            {
                // The trimmed account text is checked against the main connection; a found account
                // clears any old message on that field.
                if (PlanCtas.ExisteCuenta(Convert.ToString(objZalvovexTextEditorCuentaRetencionClienteRetencion.Text.Trim()), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderCuentaCliente.SetError(objZalvovexTextEditorCuentaRetencionClienteRetencion, "");
                }
                else
                {
                    objErrorProviderCuentaCliente.SetError(objZalvovexTextEditorCuentaRetencionClienteRetencion, "Cuenta de retención del cliente no existe");
                    Retorno = false;
                }
            }
            if (!objZalvovexTextEditorCuentaRetencionProveedorRetecion.Text.Equals(""))
            {
                if (PlanCtas.ExisteCuenta(Convert.ToString(objZalvovexTextEditorCuentaRetencionProveedorRetecion.Text.Trim()), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderCuentaProveedor.SetError(objZalvovexTextEditorCuentaRetencionProveedorRetecion, "");
                }
                else
                {
                    objErrorProviderCuentaProveedor.SetError(objZalvovexTextEditorCuentaRetencionProveedorRetecion, "Cuenta de retención del proveedor no existe");
                    Retorno = false;
                }
            }

            #region ComprobacionesMultiGridRetenciones
            // Iterador is the 1-based number of the outer row and is used in the province
            // messages.
            foreach (UltraGridRow uRow in objZalvovexWinGrid_Retenciones.Rows)
            {
                Iterador++;
                sCampo = uRow.Cells["RETEPROV"].Text;
                
                #region ControlRepetidos
                // The duplicate check runs only while nothing has failed so far, so a header error
                // or an earlier duplicate skips it for this row and every later row.
                if (Retorno)
                {
                    foreach (UltraGridRow uRows in objZalvovexWinGrid_Retenciones.Rows)
                    {
                        IterarorFila++;
                        // Province text is compared trimmed and case-insensitive, so " 5" and "5"
                        // count as the same province.
                        if (uRows.Cells["RETEPROV"].Text.Trim().ToUpper() == sCampo.Trim().ToUpper())
                        {
                            NumerosDuplicados++;
                            // The first match is the row itself, so only the second and later
                            // matches are reported. Example: provinces 5, 5, 7 give "Fila 2
                            // Registro Duplicado" on the first pass, after which the check stops
                            // because Retorno is false.
                            if (NumerosDuplicados > 1)
                            {
                                Mensaje = Mensaje + "Fila " + IterarorFila + "   Registro Duplicado" + " \n";
                                Retorno = false;
                            }
                        }
                    }
                    
                }
                
                // The counters are reset so that each outer row starts counting its matches from
                // zero.
                NumerosDuplicados = 0;
                IterarorFila = 0;
                #endregion

                #region ControlProvincias
                // An empty province cell is reported; otherwise the cell value is converted to
                // Int64 and looked up in Provinci. Neither message sets Retorno here; the final
                // check on Mensaje makes the result false.
                if (uRow.Cells["RETEPROV"].Value == System.DBNull.Value)
                {
                    Mensaje = Mensaje + "Fila " + Convert.ToString(Iterador) + "  Columna \\Provincia\\: Debe introducir una provincia" + "\n";
                }
                else if (!Provinci.ExisteProvincia(Convert.ToInt64(uRow.Cells["RETEPROV"].Value), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    Mensaje = Mensaje + "Fila " + Convert.ToString(Iterador) + "  Columna \\Provincia\\: " + uRow.Cells["RETEPROV"].Text + " Código Inválido" + "\n";
                }
                #endregion

            }
            #endregion

            // Any collected grid message makes the whole validation fail, even when the header
            // fields were valid.
            if (!Mensaje.Equals(""))
            {
                objErrorProviderGridRetenciones.SetError(objZalvovexWinGrid_Retenciones, Mensaje);
                Retorno = false;
            }
            else
            {
                objErrorProviderGridRetenciones.SetError(objZalvovexWinGrid_Retenciones, "");
            }

			return Retorno;
		}

        /// <summary>
        /// Metodo para Comprobar si el registro actual y confirmar=>SI antes de salir del registro
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            //Preguntar por si se han realizado cambios
            if (!objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !objClassCabecera.IsDatosGuardadosEnBaseDatos())
            {
                // Asks only when the grid or the header has unsaved data, stores the answer in the
                // form's DialogResult property and returns it; with nothing pending it returns
                // None, which callers treat the same as No.
                DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }
            else
            {
                return DialogResult.None;
            }
        }
        #endregion

        #region Eventos

        #region Botones
        /// <summary>
        /// Yes saves and starts a new record only if validation passes; Cancel, or Yes with failed
        /// validation, leaves the current record and its error icons as they are; No or None starts
        /// the new record without saving.
        /// </summary>
        private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
		{
            DialogResult Resultado = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (Resultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    NuevoRegistro();
                    LimpiarErrorProvider();
                }
            }
            else if (Resultado == DialogResult.No || Resultado == DialogResult.None)
            {
                NuevoRegistro();
                LimpiarErrorProvider();
            }
        }
		/// <summary>
		/// A detail line can only be added under a header code that already exists in Retencio,
		/// because the lines are saved by reference to it.
		/// </summary>
		private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
		{
            string SCodigo = objZalvovexTextEditorCodigoRetencion.Text;

            // Para evitar errores
            objErrorProviderGridRetenciones.SetError(objZalvovexWinGrid_Retenciones, "");


            // An empty code stops here with an information message and adds no line.
            if (SCodigo.Equals(""))
            {
                ZalvovexMessageBox.Show("Para adjuntar retenciones debe tener una retencion seleccionada", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            else
            {
                if (VelvoRia.SQLOrathor.Tablas.Retencio.ExisteRetencion(Convert.ToString(SCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    CrearFilaVacia();
                }
                else
                {
                    // For a header not yet saved, the user may confirm it now; a line is added
                    // only if validation passes, and answering No adds nothing.
                    DialogResult resultado = ZalvovexMessageBox.Show("Para adjuntar retenciones debe estar en base de datos, si esta usted creándola por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);
                    if (resultado.Equals(DialogResult.Yes))
                    {
                        if (comprobacionesErrorProvider())
                        {
                            Confirmar();
                            CrearFilaVacia();
                        }
                    }
                }
            }
           
        }
		/// <summary>
		/// Deletion is left entirely to the header controller; afterwards the error icons are
		/// cleared.
		/// </summary>
		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			objClassCabecera.Borrar();
            LimpiarErrorProvider();
        }
		/// <summary>
		/// Validates first; Confirmar then runs the same checks again before saving.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
            
			if (comprobacionesErrorProvider())
			{
				Confirmar();
            }
		}
		/// <summary>
		/// Same pattern as the navigation buttons, but it reloads the record whose key is in the
		/// code editor.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
            DialogResult Resultado = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (Resultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.RefrescarPorClave();
                    LimpiarErrorProvider();
                }
            }
            else if (Resultado == DialogResult.No || Resultado == DialogResult.None)
            {
                objClassCabecera.RefrescarPorClave();
                LimpiarErrorProvider();
            }
        }
        /// <summary>
        /// The search returns a table; the first row's first two columns are used as code and
        /// description, and then the record for that code is loaded. An empty result changes
        /// nothing.
        /// </summary>
        private void objZalvovexButtonBusquedaRetecion_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable BusquedaRetenciones = Busquedas.Retencion();
                if (BusquedaRetenciones.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoRetencion.Text = Convert.ToString(BusquedaRetenciones.Rows[0][0]).Trim();
                    objZalvovexTextEditorDescripcionRetencion.Text = Convert.ToString(BusquedaRetenciones.Rows[0][1]).Trim();
                    objClassCabecera.RefrescarPorClave();
                }
            }
            catch (GarlaVan.BrariTorException exception)
            {
                // BrariTorException is caught before System.Exception because C# requires the more
                // specific catch to come first; both are shown in FormException.
                FormException Presentacion = new FormException(exception);
                Presentacion.ShowDialog();
            }
            catch (System.Exception Error)
            {
                FormException Presentacion = new FormException(Error);
                Presentacion.ShowDialog();
            }
           
        }
        private void objZalvovexButtonBusquedaRetecionCuentaCliente_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The account comes from column 1 of the first result row, not column 0 as in the
                // withholding search.
                DataTable BusquedaUsuarios = Busquedas.PlanCtas();
                if (BusquedaUsuarios.Rows.Count > 0)
                {
                    objZalvovexTextEditorCuentaRetencionClienteRetencion.Text = Convert.ToString(BusquedaUsuarios.Rows[0][1]).Trim();
                }
            }
            catch (GarlaVan.BrariTorException exception)
            {
                FormException Presentacion = new FormException(exception);
                Presentacion.ShowDialog();
            }
            catch (System.Exception Error)
            {
                FormException Presentacion = new FormException(Error);
                Presentacion.ShowDialog();
            }            

        }
        private void objZalvovexButtonBusquedaRetecionCuentaProveedor_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same lookup as the client account button, but the result is written to the
                // supplier account editor.
                DataTable BusquedaUsuarios = Busquedas.PlanCtas();
                if (BusquedaUsuarios.Rows.Count > 0)
                {
                    objZalvovexTextEditorCuentaRetencionProveedorRetecion.Text = Convert.ToString(BusquedaUsuarios.Rows[0][1]).Trim();
                }
            }
            catch (GarlaVan.BrariTorException exception)
            {
                FormException Presentacion = new FormException(exception);
                Presentacion.ShowDialog();
            }
            catch (System.Exception Error)
            {
                FormException Presentacion = new FormException(Error);
                Presentacion.ShowDialog();
            }
            
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Move to the first record, asking first whether pending changes should be saved.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
		{
            DialogResult Resultado = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (Resultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.PrimerRegistro();
                    LimpiarErrorProvider();
                }
            }
            else if (Resultado == DialogResult.No || Resultado == DialogResult.None)
            {
                objClassCabecera.PrimerRegistro();
                LimpiarErrorProvider();
            }
        }
		/// <summary>
		/// Move to the previous record with the same save prompt.
		/// </summary>
		private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
		{
            DialogResult Resultado = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (Resultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Anterior();
                    LimpiarErrorProvider();
                }
            }
            else if (Resultado == DialogResult.No || Resultado == DialogResult.None)
            {
                objClassCabecera.Anterior();
                LimpiarErrorProvider();
            }
        }
		/// <summary>
		/// Move to the next record with the same save prompt.
		/// </summary>
		private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
		{
            DialogResult Resultado = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (Resultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();
                    LimpiarErrorProvider();
                }
            }
            else if (Resultado == DialogResult.No || Resultado == DialogResult.None)
            {
                objClassCabecera.Siguiente();
                LimpiarErrorProvider();
            }
        }
		/// <summary>
		/// Move to the last record with the same save prompt.
		/// </summary>
		private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
		{
            DialogResult Resultado = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (Resultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.UltimoRegistro();
                    LimpiarErrorProvider();
                }
            }
            else if (Resultado == DialogResult.No || Resultado == DialogResult.None)
            {
                objClassCabecera.UltimoRegistro();
                LimpiarErrorProvider();
            }
        }

        /// <summary>
        /// Releases the reference kept for this form under its Name, "FormRetenciones".
        /// </summary>
        private void FormRetenciones_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
        }

        private void FormRetenciones_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key value 13 is Enter and 9 is Tab; either one reloads the record for the key
            // currently typed in the code editor.
            if ((e.KeyValue == 13) | (e.KeyValue == 9))
            {
                objClassCabecera.RefrescarPorClave();
            }
        }
		#endregion
        #endregion

        /// <summary>
        /// Closing is cancelled on Cancel, or on Yes when validation fails, and the form is brought
        /// back to the front. Yes with valid data saves and moves to the next record before
        /// closing. No or None closes without saving.
        /// </summary>
        private void FormRetenciones_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DialogResult Resultado = this.VerificarSiHayCambios(e);
            if (Resultado == DialogResult.Yes)
            {
                if (comprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();
                }
                else
                {
                    Activate();
                    e.Cancel = true;
                }
            }
            else if (Resultado == DialogResult.Cancel)
            {
                Activate();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// TabularClave is called before the lookup. If the typed code is not in Retencio, the
        /// description is blanked and focused so a new record can be entered; if it exists, old
        /// error icons are cleared.
        /// </summary>
        private void objZalvovexTextEditorCodigoRetencion_Leave(object sender, EventArgs e)
        {
            //Donde establecemos el primary key ante de confirmar
            objClassCabecera.TabularClave();
            if (!Retencio.ExisteRetencion(objZalvovexTextEditorCodigoRetencion.Text.Trim(),ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objZalvovexTextEditorDescripcionRetencion.Text = string.Empty;
                objZalvovexTextEditorDescripcionRetencion.Focus();
            }
            else
            {
                LimpiarErrorProvider();
            }
            
        }

        #region controlCambios ErrorProvider
        private void objZalvovexTextEditorDescripcionRetencion_ValueChanged(object sender, System.EventArgs e)
        {
            // Editing a field removes its own error icon at once, without waiting for the next
            // validation.
            objErrorProviderDescripcion.SetError(objZalvovexTextEditorDescripcionRetencion, "");
        }

        private void objZalvovexTextEditorCodigoRetencion_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderCodigoRetencion.SetError(objZalvovexTextEditorCodigoRetencion, "");
        }

        private void objZalvovexTextEditorCuentaRetencionClienteRetencion_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderCuentaCliente.SetError(objZalvovexTextEditorCuentaRetencionClienteRetencion, "");
        }

        private void objZalvovexTextEditorCuentaRetencionProveedorRetecion_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderCuentaProveedor.SetError(objZalvovexTextEditorCuentaRetencionProveedorRetecion, "");
        }
        #endregion

        private void objZalvovexWinGridRetenciones_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the province column has a cell button; clicks on any other column are ignored.
            if (e.Cell.Column.Key.ToUpper().Equals("RETEPROV"))
            {
                DataTable BusquedaProvinci = Busquedas.Provincia();
                if (BusquedaProvinci.Rows.Count > 0)
                {
                    // The first result column is written to the clicked row's RETEPROV cell as
                    // trimmed text, and the external columns are then refreshed so Denominacion
                    // shows the matching province.
                    objZalvovexWinGrid_Retenciones.Rows[e.Cell.Row.Index].Cells["RETEPROV"].Value = Convert.ToString(BusquedaProvinci.Rows[0][0]).Trim();
                    objZalvovexGridClass.RefrescarColumnasExternas();

                }
            }
        }

        /// <summary>
        /// Sets defaults on the row that has just been inserted: percent 0, and start and end dates
        /// both today. The dates are written as short date strings in the current culture.
        /// </summary>
        private void objZalvovexWinGrid_Retenciones_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {
                //inicializar valores por defecto al añadir una fila nueva
                objZalvovexWinGrid_Retenciones.ActiveRow.Cells["RETEPOR"].Value = 0;
                objZalvovexWinGrid_Retenciones.ActiveRow.Cells["RETEFECI"].Value = DateTime.Now.ToShortDateString();
                objZalvovexWinGrid_Retenciones.ActiveRow.Cells["RETEFECF"].Value = DateTime.Now.ToShortDateString();
            }
            catch ( GarlaVan.BrariTorException exception )
            {
                FormException Presentacion = new FormException( exception );
                Presentacion.ShowDialog();
            }
            catch ( System.Exception Error )
            {
                FormException Presentacion = new FormException( Error );
                Presentacion.ShowDialog();
            }
        }

        private void objZalvovexWinGrid_Retenciones_AfterRowsDeleted(object sender, EventArgs e)
        {
            // Deleting rows removes the grid's combined message, even if it described rows that
            // are still present.
            objErrorProviderGridRetenciones.SetError(objZalvovexWinGrid_Retenciones, "");

        }

        private void objZalvovexWinGrid_Retenciones_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // Refreshing the external columns whenever a cell loses focus keeps Denominacion in
            // step with a province typed by hand.
            objZalvovexGridClass.RefrescarColumnasExternas();
        }

        private void objZalvovexWinGrid_Retenciones_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Starting to edit any cell clears the grid's error message.
            objErrorProviderGridRetenciones.SetError(objZalvovexWinGrid_Retenciones, "");
        }

        #region IScreenId Members

        public void setScreenId()
        {
            // Appends the text of the screen id for module "02" and form "0200097" to the current
            // title, so calling this twice would add the suffix twice.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("02", "0200097");
            this.Text = this.Text + screenId.ToString();
        }

        #endregion
    }
}
