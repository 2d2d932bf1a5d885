/*
 * A Windows Forms screen for editing one header record from RePro together with its line records
 * from ArtPr1, shown in a grid. ClassCabecera moves between header records and fills a key editor,
 * a name editor and the grid. ZalvovexGridClass runs the grid over the same line DataSet and
 * reports whether there are unsaved changes. Every button, refresh and close path follows one
 * sequence: ask whether to save pending changes, validate the grid with
 * ComprobacionesErrorProvider, call Confirmar, then act and refresh the displayed name. The name
 * editor shows RePro.NombreCompleto while browsing, and RePro.Nombre is put back into it just
 * before saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using WelriTor;
using BrariTor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using IxraRex;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;
using GarlaVan;
using Zalvovex.WinForms.Util;
using Zalvovex.WinForms;
using VelvoRia.WinForms.Util;
using ORATHOR.Comunicacion;
using Core = VelvoRia.Core;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Ficheros
{
    /// <summary>
    /// Implements IScreenId through setScreenId, which the constructor calls to add the screen id
    /// to the window title.
    /// </summary>
    public class FormAsignacionProveedor : System.Windows.Forms.Form,IScreenId
    {
        private ZalvovexLabel objZalvovexLabelDe;
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        private ZalvovexPanel objZalvovexPanelRetencion;
        private ZalvovexLabel objZalvovexLabelDesciprcion;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonBusquedaProveedor;
        private ErrorProvider objErrorProviderProveedor;
        private ZalvovexWinGrid objZalvovexWinGridProveedor;
        /// <summary>
        /// Built in InitializeForm over objZalvovexWinGridProveedor. Its
        /// IsDatosGuardadosEnBaseDatos answer decides whether VerificarSiHayCambios prompts at all.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClass;
        /// <summary>
        /// Handles navigation, refresh and saving of the header record and its lines. It shares
        /// objDataSetGridLinea with objZalvovexGridClass.
        /// </summary>
        private ClassCabecera objClassCabecera;
        private ZalvovexButton objZalvovexButtonNuevaLinea;
        private ZalvovexLabel objZalvovexLabelProveedor;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionProveedor;
        private ZalvovexTextEditor objZalvovexTextEditorProveedor;

        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Filled in InitializeForm with the roles of the current user. Only the first role that
        /// has permission on "0700127" is used.
        /// </summary>
        private BusinessContainer<RolOrathor> roles = null;
        /// <summary>
        /// Created lazily by GetCore and then reused for the life of the form.
        /// </summary>
        private Core.ICore objCore = null;

        /// <summary>
        /// The order matters. InitializeComponent creates the controls that InitializeForm binds,
        /// and setScreenId runs last so the id is appended to the title as it stands after the
        /// earlier steps.
        /// </summary>
        public FormAsignacionProveedor()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            InitializeForm();
            Regionalizar.recorrerControles((Control)this, "0700127", DatosUser.Idioma);
            this.setScreenId();
        }

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Contained components are released only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.objZalvovexLabelDe = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonUltimo = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAdelante = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAtras = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonPrimero = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexPanelRetencion = new WelriTor.ZalvovexPanel();
            this.objZalvovexTextEditorProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelDesciprcion = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBusquedaProveedor = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevaLinea = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexWinGridProveedor = new WelriTor.ZalvovexWinGrid();
            this.objErrorProviderProveedor = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            this.objZalvovexPanelRetencion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProveedor)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelDe
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance1;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(394, 10);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.ZalvovexVisible = true;
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 59;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(480, 6);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.ZalvovexVisible = true;
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 62;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(456, 6);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.ZalvovexVisible = true;
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 61;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(325, 6);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.ZalvovexVisible = true;
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 57;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(292, 6);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.ZalvovexVisible = true;
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 56;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance2.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance2;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(416, 10);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(32, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 60;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance3;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(352, 8);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 58;
            // 
            // objZalvovexPanelRetencion
            // 
            this.objZalvovexPanelRetencion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelRetencion.AutoScroll = true;
            this.objZalvovexPanelRetencion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelRetencion.Clave = false;
            this.objZalvovexPanelRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorProveedor);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorDescripcionProveedor);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelDesciprcion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexButtonBusquedaProveedor);
            this.objZalvovexPanelRetencion.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexPanelRetencion.ModificableDiseño = true;
            this.objZalvovexPanelRetencion.ModificableHabilitado = true;
            this.objZalvovexPanelRetencion.ModificableVisible = false;
            this.objZalvovexPanelRetencion.Name = "objZalvovexPanelRetencion";
            this.objZalvovexPanelRetencion.ZalvovexVisible = true;
            this.objZalvovexPanelRetencion.Size = new System.Drawing.Size(720, 40);
            this.objZalvovexPanelRetencion.SoloLectura = false;
            this.objZalvovexPanelRetencion.TabIndex = 55;
            // 
            // objZalvovexTextEditorProveedor
            // 
            this.objZalvovexTextEditorProveedor.Clave = false;
            this.objZalvovexTextEditorProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorProveedor.Location = new System.Drawing.Point(88, 9);
            this.objZalvovexTextEditorProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorProveedor.Name = "objZalvovexTextEditorProveedor";
            this.objZalvovexTextEditorProveedor.ReadOnly = true;
            this.objZalvovexTextEditorProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorProveedor.Size = new System.Drawing.Size(80, 21);
            this.objZalvovexTextEditorProveedor.SoloLectura = true;
            this.objZalvovexTextEditorProveedor.TabIndex = 67;
            // 
            // objZalvovexTextEditorDescripcionProveedor
            // 
            this.objZalvovexTextEditorDescripcionProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTextEditorDescripcionProveedor.Clave = false;
            this.objZalvovexTextEditorDescripcionProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDescripcionProveedor.Location = new System.Drawing.Point(344, 9);
            this.objZalvovexTextEditorDescripcionProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionProveedor.Name = "objZalvovexTextEditorDescripcionProveedor";
            this.objZalvovexTextEditorDescripcionProveedor.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionProveedor.Size = new System.Drawing.Size(352, 21);
            this.objZalvovexTextEditorDescripcionProveedor.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionProveedor.TabIndex = 66;
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(8, 16);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 65;
            this.objZalvovexLabelProveedor.Text = "C. Proveedor";
            // 
            // objZalvovexLabelDesciprcion
            // 
            this.objZalvovexLabelDesciprcion.Clave = false;
            this.objZalvovexLabelDesciprcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesciprcion.Location = new System.Drawing.Point(224, 16);
            this.objZalvovexLabelDesciprcion.ModificableDiseño = true;
            this.objZalvovexLabelDesciprcion.ModificableHabilitado = true;
            this.objZalvovexLabelDesciprcion.ModificableVisible = true;
            this.objZalvovexLabelDesciprcion.Name = "objZalvovexLabelDesciprcion";
            this.objZalvovexLabelDesciprcion.ZalvovexVisible = true;
            this.objZalvovexLabelDesciprcion.Size = new System.Drawing.Size(120, 14);
            this.objZalvovexLabelDesciprcion.SoloLectura = false;
            this.objZalvovexLabelDesciprcion.TabIndex = 5;
            this.objZalvovexLabelDesciprcion.Text = "Descripción Proveedor";
            // 
            // objZalvovexButtonBusquedaProveedor
            // 
            this.objZalvovexButtonBusquedaProveedor.Clave = false;
            this.objZalvovexButtonBusquedaProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaProveedor.Location = new System.Drawing.Point(176, 6);
            this.objZalvovexButtonBusquedaProveedor.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaProveedor.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaProveedor.ModificableVisible = true;
            this.objZalvovexButtonBusquedaProveedor.Name = "objZalvovexButtonBusquedaProveedor";
            this.objZalvovexButtonBusquedaProveedor.ZalvovexVisible = true;
            this.objZalvovexButtonBusquedaProveedor.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaProveedor.SoloLectura = false;
            this.objZalvovexButtonBusquedaProveedor.TabIndex = 3;
            this.objZalvovexButtonBusquedaProveedor.Text = "B";
            this.objZalvovexButtonBusquedaProveedor.Click += new System.EventHandler(this.objZalvovexButtonBusquedaProveedor_Click);
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.ZalvovexVisible = true;
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(112, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 51;
            this.objZalvovexButtonNuevaLinea.Text = "Insertar Línea";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevoProducto_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(205, 6);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 54;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(120, 6);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 53;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexWinGridProveedor
            // 
            this.objZalvovexWinGridProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridProveedor.Clave = false;
            this.objZalvovexWinGridProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridProveedor.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridProveedor.Location = new System.Drawing.Point(8, 88);
            this.objZalvovexWinGridProveedor.ModificableDiseño = true;
            this.objZalvovexWinGridProveedor.ModificableHabilitado = true;
            this.objZalvovexWinGridProveedor.ModificableVisible = false;
            this.objZalvovexWinGridProveedor.Name = "objZalvovexWinGridProveedor";
            this.objZalvovexWinGridProveedor.ZalvovexVisible = true;
            this.objZalvovexWinGridProveedor.Size = new System.Drawing.Size(720, 352);
            this.objZalvovexWinGridProveedor.SoloLectura = false;
            this.objZalvovexWinGridProveedor.TabIndex = 63;
            this.objZalvovexWinGridProveedor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridProveedor.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridProveedor_ClickCellButton);
            this.objZalvovexWinGridProveedor.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridProveedor_AfterRowInsert);
            this.objZalvovexWinGridProveedor.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridProveedor_AfterEnterEditMode);
            this.objZalvovexWinGridProveedor.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridProveedor_AfterExitEditMode);
            // 
            // objErrorProviderProveedor
            // 
            this.objErrorProviderProveedor.ContainerControl = this;
            // 
            // FormAsignacionProveedor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(744, 461);
            this.Controls.Add(this.objZalvovexWinGridProveedor);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexPanelRetencion);
            this.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Name = "FormAsignacionProveedor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Asignación a Proveedor";
            this.Closed += new System.EventHandler(this.FormAsignacionProveedor_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormAsignacionProveedor_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            this.objZalvovexPanelRetencion.ResumeLayout(false);
            this.objZalvovexPanelRetencion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProveedor)).EndInit();
            this.ResumeLayout(false);

        }
      
        #endregion

        /// <summary>
        /// Checks every grid row and returns true only when no message was collected. Messages are
        /// gathered into one text shown as the grid's error. A row is flagged when its article code
        /// is empty, when it is unknown to GArticul.Existe, or when it repeats an earlier code.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool bValido = true;
            string sMensaje = string.Empty;
            string sArticulo = string.Empty;
            long lFila = 0;
            long lFilaComparacion = 0;
            long lTotalRepetidos = 0;

            // lFila is the 1-based row number used in the messages.
            foreach(UltraGridRow objFila in objZalvovexWinGridProveedor.Rows)
            {
                lFila++;
                sArticulo = objFila.Cells["ARTCOD"].Text;
                // The duplicate scan compares this row against every row, itself included, so one
                // match is normal and a second one is a duplicate. Once any duplicate has been
                // found, bValido is false and later rows skip the scan. For rows A, B, a, row 1
                // matches rows 1 and 3, so only "Fila 3" is reported.
                if(bValido == true)
                    foreach(UltraGridRow objFilaComparacion in objZalvovexWinGridProveedor.Rows)
                    {
                        lFilaComparacion++;
                        // Codes are compared trimmed and upper-cased, so "a " and "A" count as the
                        // same article.
                        if(objFilaComparacion.Cells["ARTCOD"].Text.Trim().ToUpper() == sArticulo.Trim().ToUpper())
                        {
                            lTotalRepetidos++;
                            if(lTotalRepetidos > 1)
                            {
                                sMensaje = sMensaje + "Fila "+lFilaComparacion.ToString()+"   Artículo Duplicado \n";
                                bValido = false;
                            }
                        }
                    }
                // The counters are reset so each outer row starts its own count.
                lTotalRepetidos = 0;
                lFilaComparacion = 0;

                // A DBNull cell means no article was entered. Only a non-null code is looked up in
                // the database.
                if(objFila.Cells["ARTCOD"].Value == DBNull.Value)
                    sMensaje = sMensaje + "Fila "+Convert.ToString(lFila)+"  Columna \"Artículo\": Debe introducir Artículo\n";
                else
                    if(!GArticul.Existe(objFila.Cells["ARTCOD"].Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                    sMensaje = sMensaje + "Fila "+System.Convert.ToString(lFila)+"  Columna \"Artículo\": " + objFila.Cells["ARTCOD"].Text + " Código Inválido\n";
            }

            // Any message, duplicate or otherwise, puts the error icon on the grid. Otherwise the
            // grid's error is cleared.
            if(sMensaje.Equals("") == false)
            {
                this.objErrorProviderProveedor.SetError(this.objZalvovexWinGridProveedor,sMensaje);
                bValido = false;
            }
            else
                this.objErrorProviderProveedor.SetError(this.objZalvovexWinGridProveedor,"");

            return bValido;
        }

        /// <summary>
        /// Returns None when the grid reports its data as saved, without showing anything.
        /// Otherwise it asks Yes/No/Cancel and stores the answer in the form's DialogResult before
        /// returning it. Callers treat None the same as No.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (this.objZalvovexGridClass.IsDatosGuardadosEnBaseDatos()==false) 
            {                    
                DialogResult=ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿Desea guardar los cambios?"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
                           return DialogResult;
            }
            else
                return System.Windows.Forms.DialogResult.None;
        }

        /// <summary>
        /// Wires the whole screen. It configures the error icons, creates the grid class and its
        /// four columns, picks a role, builds the header class with its editors bound, and finally
        /// loads the name of the first shown record.
        /// </summary>
        private void InitializeForm()
        {
            Zalvovex.BasesDatos.BBDD objConexion = BBDDOrathor.GetConexionPrincipal();            

            string objSQLCabecera = "select PRRCod,PRRNOM from RePro";
            string objSQLLinea = "select PRRCod, ArtCod, PrDesArt, ArtPrRPrec from ArtPr1";

            this.Location = new System.Drawing.Point(0,0);

            objErrorProviderProveedor.SetIconAlignment(objZalvovexWinGridProveedor,ErrorIconAlignment.TopRight);
            objErrorProviderProveedor.SetIconPadding(objZalvovexWinGridProveedor,2);

            objErrorProviderProveedor.SetIconAlignment(objZalvovexTextEditorProveedor,ErrorIconAlignment.TopRight);
            objErrorProviderProveedor.SetIconPadding(objZalvovexTextEditorProveedor,2);

            System.Data.DataSet objDataSetGridLinea = new System.Data.DataSet();
            System.Data.DataTable objDataTableCabecera = new System.Data.DataTable();

            // The grid class and ClassCabecera both receive objDataSetGridLinea, so they work on
            // the same line data. The table name is "ArtPr1".
            objZalvovexGridClass = new ZalvovexGridClass(ref this.objZalvovexWinGridProveedor
                ,ref objDataSetGridLinea
                ,false
                ,objConexion
                ,new string[] { "ArtPr1" });
            
            objZalvovexGridClass.inicializarEventos();

            // The four column keys match, in order, the four fields selected in objSQLLinea.
            objZalvovexGridClass.InsertarColumnaGrid("PRRCod","C. Tarifa",90,30,100,5,false,true,false,"Izquierda",0);            
            objZalvovexGridClass.InsertarColumnaGrid("ArtCod","C. Artículo",130,30,100,15,false,false,true,"Izquierda",0);
            objZalvovexGridClass.InsertarColumnaGrid("PrDesArt","Descripción Artículo",420,30,400,60,false,true,true,"Izquierda",0);
            objZalvovexGridClass.InsertarColumnaGrid("ArtPrRPrec","Precio",120,30,250,18,false,false,true,"Derecha",0);
            
            objZalvovexGridClass.IdFormulario = "0700127";
            
            objZalvovexWinGridProveedor.Tag = "0700127-1";
            // The grid id is the form id with the suffix "-1", taken from the grid's Tag.
            objZalvovexGridClass.IdGrid = objZalvovexWinGridProveedor.Tag.ToString();
            
            bool encontrado = false;
            RolOrathor rolEncontrado = null;
            this.roles = GetCore().readRolesOrathorByUser (DatosUserGeneral.Nombre);
            // The loop stops at the first role whose tienePermisos returns true. If none does,
            // IdRol is left unset.
            for (int i = 0;i < this.roles.getSize() && !encontrado;i++) {
                rolEncontrado = this.roles.getAt(i);
                encontrado = rolEncontrado.tienePermisos("0700127");
            }                        
            if (encontrado) 
                 objZalvovexGridClass.IdRol = rolEncontrado.Codigo;

            // Gives ArtCod cells a button, whose clicks arrive in
            // objZalvovexWinGridProveedor_ClickCellButton.
            objZalvovexGridClass.setBotonEditar("ArtCod",Imagenes.GetBotonBuscarGenerico());
            objZalvovexGridClass.setMoneda("ArtPrRPrec","nnnnnnnnnnn.nnnnnn");
                       
            objClassCabecera = new ClassCabecera("RePro", "ArtPr1",objSQLCabecera, objSQLLinea, ref objDataTableCabecera,ref objDataSetGridLinea,ref objZalvovexTextEditorNumeroRegistro,ref objZalvovexLabelNumeroRegistro,ref objZalvovexGridClass,objConexion);             
            // Each anularBoton method is called before Inicializar, and the form's own click
            // handlers then drive the header class directly.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();            
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();            
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();
            
            // The key editor is bound to PRRCod as Int64. ActualizarCamposExternos and
            // RestaurarCampoExterno parse it with Convert.ToInt64, which throws on empty or
            // non-numeric text.
            objClassCabecera.InsertarClaveEditor(ref this.objZalvovexTextEditorProveedor, "PRRCod", "System.Int64");
            objClassCabecera.InsertarTextEditor(ref this.objZalvovexTextEditorDescripcionProveedor, "PRRNOM", "System.String");
            
            // Inicializar must run before ActualizarCamposExternos, which reads the key editor it
            // fills.
            objClassCabecera.Inicializar();

            ActualizarCamposExternos();
        }

        /** 
          * Devuelve un objeto CORE para manipular los DAOs 
          */
        private Core.ICore GetCore () {
            // The core is created on first use only, so repeated calls return the same instance.
            if (this.objCore == null) {
                this.objCore = Core.CoreFactory.createCore();
            }
            return this.objCore;
        }

        /// <summary>
        /// RestaurarCampoExterno runs first, so the editor bound to PRRNOM holds RePro.Nombre
        /// rather than the NombreCompleto text when objClassCabecera.Confirmar saves.
        /// </summary>
        private void Confirmar()
        {
            this.RestaurarCampoExterno();
            this.objClassCabecera.Confirmar();
        }

        /// <summary>
        /// Called after every record change, so the name editor shows RePro.NombreCompleto for the
        /// current key.
        /// </summary>
        private void ActualizarCamposExternos()
        {
            this.objZalvovexTextEditorDescripcionProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(this.objZalvovexTextEditorProveedor.Text.Trim()), BBDDOrathor.GetConexionPrincipal());
        }

        private void RestaurarCampoExterno()
        {
            this.objZalvovexTextEditorDescripcionProveedor.Text = RePro.Nombre(Convert.ToInt64(this.objZalvovexTextEditorProveedor.Text.Trim()), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Clears the error icons of both the grid and the key editor. It is called after each
        /// successful move or refresh.
        /// </summary>
        private void LimpiarControlError()
        {
            objErrorProviderProveedor.SetError(objZalvovexWinGridProveedor,"");
            objErrorProviderProveedor.SetError(objZalvovexTextEditorProveedor,"");
        }

        #region Click Botones
        private void objZalvovexButtonBusquedaProveedor_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only the first cell of the first result row is used, as the key. An empty result
                // leaves the form unchanged.
                System.Data.DataTable objTablaBusquedas = Busquedas.Proveedores();
                if(objTablaBusquedas.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorProveedor.Text = objTablaBusquedas.Rows[0][0].ToString().Trim();
                    // TabularClave runs after the key is written and before the name is refreshed
                    // from that key.
                    objClassCabecera.TabularClave();
                    ActualizarCamposExternos();
                }
            }
            catch( BrariTorException excepcionZalvovex )
            {
                FormException ventanaException = new FormException(excepcionZalvovex);
                ventanaException.ShowDialog();
            }	
            catch( System.Exception excepcion )
            {
                FormException ventanaException = new FormException(excepcion);
                ventanaException.ShowDialog();
            }

        }

        private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
        {
            // Yes saves only if validation passes, then moves. If validation fails, the form stays
            // on the record with the errors shown. No, or no pending changes, moves without
            // saving. Cancel does nothing.
            System.Windows.Forms.DialogResult  userRes = VerificarSiHayCambios (new CancelEventArgs ());
            if (userRes == DialogResult.Yes) { 
                if (ComprobacionesErrorProvider()) {
                    Confirmar();
                    objClassCabecera.Siguiente();                
                    ActualizarCamposExternos();    
                    LimpiarControlError();
                }
            }
            else if (userRes == DialogResult.No || userRes == DialogResult.None) {
                objClassCabecera.Siguiente();                
                ActualizarCamposExternos();    
                LimpiarControlError();
            }            
        }

        /// <summary>
        /// Same sequence as objZalvovexButtonAdelante_Click, moving with Anterior.
        /// </summary>
        private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult  userRes = VerificarSiHayCambios (new CancelEventArgs ());
            if (userRes == DialogResult.Yes) { 
                if (ComprobacionesErrorProvider()) {
                    Confirmar();
                    objClassCabecera.Anterior();                
                    ActualizarCamposExternos();             
                    LimpiarControlError();
                }
            }
            else if (userRes == DialogResult.No || userRes == DialogResult.None) {            
                objClassCabecera.Anterior();                
                ActualizarCamposExternos();   
                LimpiarControlError();
            }
        }

        /// <summary>
        /// Same sequence, moving with PrimerRegistro.
        /// </summary>
        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult  userRes = VerificarSiHayCambios (new CancelEventArgs ());
            if (userRes == DialogResult.Yes) { 
                if (ComprobacionesErrorProvider()) {
                    Confirmar();
                    objClassCabecera.PrimerRegistro();
                    ActualizarCamposExternos();  
                    LimpiarControlError();
                }
            }
            else if (userRes == DialogResult.No || userRes == DialogResult.None) {
                objClassCabecera.PrimerRegistro();
                ActualizarCamposExternos();      
                LimpiarControlError();
            }                
        }

        /// <summary>
        /// Same sequence, moving with UltimoRegistro.
        /// </summary>
        private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult  userRes = VerificarSiHayCambios (new CancelEventArgs ());
            if (userRes == DialogResult.Yes) { 
                if (ComprobacionesErrorProvider()) {
                    Confirmar();
                    objClassCabecera.UltimoRegistro();
                    ActualizarCamposExternos();                    
                    LimpiarControlError();
                }
            }
            else if (userRes == DialogResult.No || userRes == DialogResult.None) {  
                objClassCabecera.UltimoRegistro();
                ActualizarCamposExternos();         
                LimpiarControlError();
            }            
        }

        private void objZalvovexButtonNuevoProducto_Click(object sender, System.EventArgs e)
        {
            // Adds an empty row. objZalvovexWinGridProveedor_AfterRowInsert then fills its PRRCod
            // from the key editor.
            this.objZalvovexGridClass.CrearFilaVacia();
        }
        
        /// <summary>
        /// Saves without asking, provided validation passes. Errors are shown in a FormException
        /// dialog.
        /// </summary>
        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.ComprobacionesErrorProvider())
                {
                    Confirmar();                  
                }
            }catch( BrariTorException excepcionZalvovex )
            {
                FormException ventanaException = new FormException(excepcionZalvovex);
                ventanaException.ShowDialog();
            }	
            catch( System.Exception excepcion )
            {
                FormException ventanaException = new FormException(excepcion);
                ventanaException.ShowDialog();
            }
        }

        /// <summary>
        /// Same save prompt as the navigation buttons, then reloads with RefrescarPorClave. The
        /// name editor is not refreshed here.
        /// </summary>
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult  userRes = VerificarSiHayCambios (new CancelEventArgs ());
            if (userRes == DialogResult.Yes) { 
                if (ComprobacionesErrorProvider()) {
                    Confirmar();
                    this.objClassCabecera.RefrescarPorClave();
                    LimpiarControlError();
                }
            }
            else if (userRes == DialogResult.No || userRes == DialogResult.None) {  
                this.objClassCabecera.RefrescarPorClave();
                LimpiarControlError();
            }
        }
        #endregion

        private void objZalvovexWinGridProveedor_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Ties every new line to the header being shown by copying the key editor's text into
            // the active row's PRRCod.
            objZalvovexWinGridProveedor.ActiveRow.Cells["PRRCod"].Value = objZalvovexTextEditorProveedor.Text.Trim();
        }

        private void objZalvovexWinGridProveedor_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Only the ArtCod column's button opens the article search.
            if(e.Cell.Column.Key.ToUpper().Equals("ARTCOD"))
            {
                System.Data.DataTable objSqlDataSetBusquedas = Busquedas.Articulos();
                
                // An empty search result leaves the row unchanged. Otherwise columns 2 and 3 of
                // the first result row go into ArtCod and PrDesArt.
                if(objSqlDataSetBusquedas.Rows.Count > 0)
                {
                    UltraGridRow fila = objZalvovexWinGridProveedor.Rows[e.Cell.Row.Index];
                    fila.Cells["ArtCod"].Value = objSqlDataSetBusquedas.Rows[0][2].ToString();
                    fila.Cells["PrDesArt"].Value = objSqlDataSetBusquedas.Rows[0][3].ToString();
                }
            }
        }

        /// <summary>
        /// Runs after any cell edit. When the active row has an article code, it refreshes PrDesArt
        /// from GArticul, and an unknown code blanks the description.
        /// </summary>
        private void objZalvovexWinGridProveedor_AfterExitEditMode(object sender, System.EventArgs e)
        {
            if(objZalvovexWinGridProveedor.ActiveRow.Cells["ArtCod"].Value != DBNull.Value)
            {
                UltraGridRow fila = objZalvovexWinGridProveedor.ActiveRow;
                
                if(VelvoRia.SQLOrathor.Tablas.GArticul.Existe(fila.Cells["ArtCod"].Value.ToString(), BBDDOrathor.GetConexionPrincipal()) == true)
                    fila.Cells["PrDesArt"].Value = GArticul.DescripcionArticulo(objZalvovexWinGridProveedor.ActiveRow.Cells["ArtCod"].Value.ToString().Trim(), BBDDOrathor.GetConexionPrincipal());
                else
                    fila.Cells["PrDesArt"].Value = string.Empty;
            }
        }

        private void objZalvovexWinGridProveedor_AfterEnterEditMode(object sender, System.EventArgs e)
        {
            // Clears the grid's validation message as soon as the user starts editing a cell.
            objErrorProviderProveedor.SetError(objZalvovexWinGridProveedor,"");
        }

        /// <summary>
        /// Yes with valid data saves and lets the form close. Yes with invalid data, or Cancel,
        /// keeps the form open and brings it forward. No, or no pending changes, closes without
        /// saving.
        /// </summary>
        private void FormAsignacionProveedor_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Windows.Forms.DialogResult  userRes = VerificarSiHayCambios (new CancelEventArgs ());
            if (userRes == DialogResult.Yes) { 
                if (ComprobacionesErrorProvider()) {
                    Confirmar();                
                }
                else {
                    this.Activate();
                    e.Cancel = true;
                }                
            }
            else if (userRes == DialogResult.Cancel) {
                this.Activate();
                e.Cancel = true;
            }
        }

        private void FormAsignacionProveedor_Closed(object sender, System.EventArgs e)
        {
            // Passes the form's Name to LiberarReferencia once the form has closed.
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        public void setScreenId() {            
            // The title gets the ScreenId value appended using its string form, built from "07"
            // and the form id "0700127".
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId ("07","0700127");
            this.Text = this.Text + screenId;
        }        
    }
}
