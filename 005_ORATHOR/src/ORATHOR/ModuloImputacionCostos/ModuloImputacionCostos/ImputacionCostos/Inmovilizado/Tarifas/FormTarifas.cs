/*
 * Maintains rate headers (table Tarifas, with code TariCod and description TariDes) and their
 * detail lines (table Tarifas1) on one Windows Forms screen made of a header panel, a grid and
 * navigation buttons. The constructor builds the controls, then InitializeForm wraps the grid in a
 * ZalvovexGridClass and both tables in a ClassCabecera, and that ClassCabecera does the loading,
 * moving between records, saving and deleting. Every navigation, refresh, new-record and close
 * action first asks VerificarSiHayCambios whether unsaved data exists. A save goes ahead only when
 * ComprobacionesErrorProvider accepts the header fields and the grid lines, and three
 * ErrorProvider components mark the code, the description and the grid separately.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using GarlaVan;
using Zalvovex.BasesDatos;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core.Seguridad;
using BrariTor;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.Inmovilizado.Tarifas
{
    /// <summary>
    /// Descripción breve de FormTarifas.
    /// </summary>
    public class FormTarifas : System.Windows.Forms.Form,IScreenId
    {
        private ZalvovexPanel objZalvovexPanelRetencion;
        private ZalvovexLabel objZalvovexLabelDesciprcion;
        private ZalvovexButton objZalvovexButtonNuevoRegistro;
        private ZalvovexButton objZalvovexButtonNuevaLinea;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexButton objZalvovexButtonEliminar;
        private ZalvovexTextEditor objZalvovexTextEditorTarifa;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionTarifa;
        private ZalvovexButton objZalvovexButtonBusquedaTarifa;
        private ZalvovexLabel objZalvovexLabelTarifa;
        private ZalvovexWinGrid objZalvovexWinGrid_Tarifa;
        private VelvoRia.Core.BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused after that, so all role lookups share one
        /// core instance.
        /// </summary>
        private VelvoRia.Core.ICore objCore = null;
        /// <summary>
        /// Owns the header/line pair of tables and carries out record navigation, confirm, refresh
        /// and delete for this screen; it is built in InitializeForm and used by almost every event
        /// handler.
        /// </summary>
        private ClassCabecera objClassCabecera;
        /// <summary>
        /// Wraps the lines grid; ClassCabecera receives it by reference, and VerificarSiHayCambios
        /// asks it whether the grid has unsaved changes.
        /// </summary>
        private ZalvovexGridClass objZalvovexGridClass;
        private ZalvovexLabel objZalvovexLabelDe;
        private ZalvovexButton objZalvovexButtonUltimo;
        private ZalvovexButton objZalvovexButtonAdelante;
        private ZalvovexButton objZalvovexButtonAtras;
        private ZalvovexButton objZalvovexButtonPrimero;
        private ZalvovexLabel objZalvovexLabelNumeroRegistro;
        private ZalvovexTextEditor objZalvovexTextEditorNumeroRegistro;
        /// <summary>
        /// Marks the whole lines grid; ComprobacionesErrorProvider writes the combined row messages
        /// here.
        /// </summary>
        private ErrorProvider objErrorProviderTarifa;
        private ToolTip toolTip1;
        /// <summary>
        /// Marks a missing rate code; it is attached to the search button rather than to the code
        /// editor, and every set or clear call targets that button.
        /// </summary>
        private ErrorProvider objErrorProviderCodigoTarifa;
        private ErrorProvider objErrorProviderDescripcion;
        private IContainer components;

        private string sOldValue = string.Empty;

        public FormTarifas()
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            InitializeComponent();
            // InitializeForm must run after InitializeComponent because it configures controls
            // that InitializeComponent creates, and before the translation pass so that
            // translation also reaches the grid and header it sets up.
            InitializeForm();
            // Traduccion Regionalización
            Regionalizar.recorrerControles(this, "0700146", DatosUser.Idioma);
            //
            this.setScreenId();
        }

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the components container, which owns the tooltip and
            // the three error providers.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.objZalvovexPanelRetencion = new ZalvovexPanel();
            this.objZalvovexLabelDesciprcion = new ZalvovexLabel();
            this.objZalvovexTextEditorTarifa = new ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionTarifa = new ZalvovexTextEditor();
            this.objZalvovexButtonBusquedaTarifa = new ZalvovexButton();
            this.objZalvovexLabelTarifa = new ZalvovexLabel();
            this.objZalvovexButtonNuevoRegistro = new ZalvovexButton();
            this.objZalvovexButtonNuevaLinea = new ZalvovexButton();
            this.objZalvovexButtonRefrescar = new ZalvovexButton();
            this.objZalvovexButtonConfirmar = new ZalvovexButton();
            this.objZalvovexButtonEliminar = new ZalvovexButton();
            this.objZalvovexWinGrid_Tarifa = new ZalvovexWinGrid();
            this.objZalvovexLabelDe = new ZalvovexLabel();
            this.objZalvovexButtonUltimo = new ZalvovexButton();
            this.objZalvovexButtonAdelante = new ZalvovexButton();
            this.objZalvovexButtonAtras = new ZalvovexButton();
            this.objZalvovexButtonPrimero = new ZalvovexButton();
            this.objZalvovexLabelNumeroRegistro = new ZalvovexLabel();
            this.objZalvovexTextEditorNumeroRegistro = new ZalvovexTextEditor();
            this.objErrorProviderTarifa = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.objErrorProviderCodigoTarifa = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderDescripcion = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexPanelRetencion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Tarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoTarifa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexPanelRetencion
            // 
            this.objZalvovexPanelRetencion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelRetencion.Clave = false;
            this.objZalvovexPanelRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelDesciprcion);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorTarifa);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexTextEditorDescripcionTarifa);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexButtonBusquedaTarifa);
            this.objZalvovexPanelRetencion.Controls.Add(this.objZalvovexLabelTarifa);
            this.objZalvovexPanelRetencion.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexPanelRetencion.ModificableDiseño = true;
            this.objZalvovexPanelRetencion.ModificableHabilitado = true;
            this.objZalvovexPanelRetencion.ModificableVisible = false;
            this.objZalvovexPanelRetencion.Name = "objZalvovexPanelRetencion";
            this.objZalvovexPanelRetencion.Size = new System.Drawing.Size(712, 40);
            this.objZalvovexPanelRetencion.SoloLectura = false;
            this.objZalvovexPanelRetencion.TabIndex = 39;
            // 
            // objZalvovexLabelDesciprcion
            // 
            this.objZalvovexLabelDesciprcion.Clave = false;
            this.objZalvovexLabelDesciprcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDesciprcion.Location = new System.Drawing.Point(176, 15);
            this.objZalvovexLabelDesciprcion.ModificableDiseño = true;
            this.objZalvovexLabelDesciprcion.ModificableHabilitado = true;
            this.objZalvovexLabelDesciprcion.ModificableVisible = true;
            this.objZalvovexLabelDesciprcion.Name = "objZalvovexLabelDesciprcion";
            this.objZalvovexLabelDesciprcion.Size = new System.Drawing.Size(72, 14);
            this.objZalvovexLabelDesciprcion.SoloLectura = false;
            this.objZalvovexLabelDesciprcion.TabIndex = 5;
            this.objZalvovexLabelDesciprcion.Text = "Descripción";
            // 
            // objZalvovexTextEditorTarifa
            // 
            this.objZalvovexTextEditorTarifa.AutoSize = false;
            this.objZalvovexTextEditorTarifa.Clave = false;
            this.objZalvovexTextEditorTarifa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorTarifa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorTarifa.Location = new System.Drawing.Point(56, 9);
            this.objZalvovexTextEditorTarifa.MaxLength = 4;
            this.objZalvovexTextEditorTarifa.ModificableDiseño = true;
            this.objZalvovexTextEditorTarifa.ModificableHabilitado = true;
            this.objZalvovexTextEditorTarifa.ModificableVisible = false;
            this.objZalvovexTextEditorTarifa.Name = "objZalvovexTextEditorTarifa";
            this.objZalvovexTextEditorTarifa.Size = new System.Drawing.Size(72, 20);
            this.objZalvovexTextEditorTarifa.SoloLectura = false;
            this.objZalvovexTextEditorTarifa.TabIndex = 2;
            this.objZalvovexTextEditorTarifa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorTarifa_ValueChanged);
            this.objZalvovexTextEditorTarifa.Leave += new System.EventHandler(this.objZalvovexTextEditorTarifa_Leave);
            // 
            // objZalvovexTextEditorDescripcionTarifa
            // 
            this.objZalvovexTextEditorDescripcionTarifa.AutoSize = false;
            this.objZalvovexTextEditorDescripcionTarifa.Clave = false;
            this.objZalvovexTextEditorDescripcionTarifa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionTarifa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorDescripcionTarifa.Location = new System.Drawing.Point(248, 9);
            this.objZalvovexTextEditorDescripcionTarifa.MaxLength = 30;
            this.objZalvovexTextEditorDescripcionTarifa.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionTarifa.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionTarifa.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionTarifa.Name = "objZalvovexTextEditorDescripcionTarifa";
            this.objZalvovexTextEditorDescripcionTarifa.Size = new System.Drawing.Size(336, 20);
            this.objZalvovexTextEditorDescripcionTarifa.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionTarifa.TabIndex = 4;
            this.objZalvovexTextEditorDescripcionTarifa.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDescripcionTarifa_ValueChanged);
            // 
            // objZalvovexButtonBusquedaTarifa
            // 
            this.objZalvovexButtonBusquedaTarifa.Clave = false;
            this.objZalvovexButtonBusquedaTarifa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaTarifa.Location = new System.Drawing.Point(136, 5);
            this.objZalvovexButtonBusquedaTarifa.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaTarifa.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaTarifa.ModificableVisible = true;
            this.objZalvovexButtonBusquedaTarifa.Name = "objZalvovexButtonBusquedaTarifa";
            this.objZalvovexButtonBusquedaTarifa.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaTarifa.SoloLectura = false;
            this.objZalvovexButtonBusquedaTarifa.TabIndex = 3;
            this.objZalvovexButtonBusquedaTarifa.Text = "B";
            this.objZalvovexButtonBusquedaTarifa.Click += new System.EventHandler(this.objZalvovexButtonBusquedaTarifa_Click);
            // 
            // objZalvovexLabelTarifa
            // 
            this.objZalvovexLabelTarifa.Clave = false;
            this.objZalvovexLabelTarifa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTarifa.Location = new System.Drawing.Point(16, 13);
            this.objZalvovexLabelTarifa.ModificableDiseño = true;
            this.objZalvovexLabelTarifa.ModificableHabilitado = true;
            this.objZalvovexLabelTarifa.ModificableVisible = true;
            this.objZalvovexLabelTarifa.Name = "objZalvovexLabelTarifa";
            this.objZalvovexLabelTarifa.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelTarifa.SoloLectura = false;
            this.objZalvovexLabelTarifa.TabIndex = 1;
            this.objZalvovexLabelTarifa.Text = "Tarifa";
            // 
            // objZalvovexButtonNuevoRegistro
            // 
            this.objZalvovexButtonNuevoRegistro.Clave = false;
            this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
            this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(109, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 28;
            this.objZalvovexButtonNuevoRegistro.Text = "Nuevo Registro";
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonNuevoRegistro_Click);
            // 
            // objZalvovexButtonNuevaLinea
            // 
            this.objZalvovexButtonNuevaLinea.Clave = false;
            this.objZalvovexButtonNuevaLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevaLinea.Location = new System.Drawing.Point(117, 6);
            this.objZalvovexButtonNuevaLinea.ModificableDiseño = true;
            this.objZalvovexButtonNuevaLinea.ModificableHabilitado = true;
            this.objZalvovexButtonNuevaLinea.ModificableVisible = true;
            this.objZalvovexButtonNuevaLinea.Name = "objZalvovexButtonNuevaLinea";
            this.objZalvovexButtonNuevaLinea.Size = new System.Drawing.Size(112, 23);
            this.objZalvovexButtonNuevaLinea.SoloLectura = false;
            this.objZalvovexButtonNuevaLinea.TabIndex = 29;
            this.objZalvovexButtonNuevaLinea.Text = "Insertar Línea";
            this.objZalvovexButtonNuevaLinea.Click += new System.EventHandler(this.objZalvovexButtonNuevaLinea_Click);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(391, 6);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 32;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(307, 6);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 31;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(229, 6);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(78, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 30;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // objZalvovexWinGrid_Tarifa
            // 
            this.objZalvovexWinGrid_Tarifa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid_Tarifa.Clave = false;
            this.objZalvovexWinGrid_Tarifa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_Tarifa.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGrid_Tarifa.Location = new System.Drawing.Point(8, 96);
            this.objZalvovexWinGrid_Tarifa.ModificableDiseño = true;
            this.objZalvovexWinGrid_Tarifa.ModificableHabilitado = true;
            this.objZalvovexWinGrid_Tarifa.ModificableVisible = false;
            this.objZalvovexWinGrid_Tarifa.Name = "objZalvovexWinGrid_Tarifa";
            this.objZalvovexWinGrid_Tarifa.Size = new System.Drawing.Size(728, 328);
            this.objZalvovexWinGrid_Tarifa.SoloLectura = false;
            this.objZalvovexWinGrid_Tarifa.TabIndex = 40;
            this.objZalvovexWinGrid_Tarifa.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGrid_Tarifa.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_Tarifa_AfterRowInsert);
            this.objZalvovexWinGrid_Tarifa.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGrid_Tarifa_AfterEnterEditMode);
            // 
            // objZalvovexLabelDe
            // 
            appearance1.TextHAlignAsString = "Left";
            this.objZalvovexLabelDe.Appearance = appearance1;
            this.objZalvovexLabelDe.Clave = false;
            this.objZalvovexLabelDe.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDe.Location = new System.Drawing.Point(584, 10);
            this.objZalvovexLabelDe.ModificableDiseño = true;
            this.objZalvovexLabelDe.ModificableHabilitado = true;
            this.objZalvovexLabelDe.ModificableVisible = true;
            this.objZalvovexLabelDe.Name = "objZalvovexLabelDe";
            this.objZalvovexLabelDe.Size = new System.Drawing.Size(19, 14);
            this.objZalvovexLabelDe.SoloLectura = false;
            this.objZalvovexLabelDe.TabIndex = 46;
            this.objZalvovexLabelDe.Text = "de";
            // 
            // objZalvovexButtonUltimo
            // 
            this.objZalvovexButtonUltimo.Clave = false;
            this.objZalvovexButtonUltimo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonUltimo.Location = new System.Drawing.Point(656, 6);
            this.objZalvovexButtonUltimo.ModificableDiseño = true;
            this.objZalvovexButtonUltimo.ModificableHabilitado = true;
            this.objZalvovexButtonUltimo.ModificableVisible = true;
            this.objZalvovexButtonUltimo.Name = "objZalvovexButtonUltimo";
            this.objZalvovexButtonUltimo.Size = new System.Drawing.Size(32, 23);
            this.objZalvovexButtonUltimo.SoloLectura = false;
            this.objZalvovexButtonUltimo.TabIndex = 49;
            this.objZalvovexButtonUltimo.Text = ">>";
            this.objZalvovexButtonUltimo.Click += new System.EventHandler(this.objZalvovexButtonUltimo_Click);
            // 
            // objZalvovexButtonAdelante
            // 
            this.objZalvovexButtonAdelante.Clave = false;
            this.objZalvovexButtonAdelante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAdelante.Location = new System.Drawing.Point(632, 6);
            this.objZalvovexButtonAdelante.ModificableDiseño = true;
            this.objZalvovexButtonAdelante.ModificableHabilitado = true;
            this.objZalvovexButtonAdelante.ModificableVisible = true;
            this.objZalvovexButtonAdelante.Name = "objZalvovexButtonAdelante";
            this.objZalvovexButtonAdelante.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAdelante.SoloLectura = false;
            this.objZalvovexButtonAdelante.TabIndex = 48;
            this.objZalvovexButtonAdelante.Text = ">";
            this.objZalvovexButtonAdelante.Click += new System.EventHandler(this.objZalvovexButtonAdelante_Click);
            // 
            // objZalvovexButtonAtras
            // 
            this.objZalvovexButtonAtras.Clave = false;
            this.objZalvovexButtonAtras.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAtras.Location = new System.Drawing.Point(511, 6);
            this.objZalvovexButtonAtras.ModificableDiseño = true;
            this.objZalvovexButtonAtras.ModificableHabilitado = true;
            this.objZalvovexButtonAtras.ModificableVisible = true;
            this.objZalvovexButtonAtras.Name = "objZalvovexButtonAtras";
            this.objZalvovexButtonAtras.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonAtras.SoloLectura = false;
            this.objZalvovexButtonAtras.TabIndex = 44;
            this.objZalvovexButtonAtras.Text = "<";
            this.objZalvovexButtonAtras.Click += new System.EventHandler(this.objZalvovexButtonAtras_Click);
            // 
            // objZalvovexButtonPrimero
            // 
            this.objZalvovexButtonPrimero.Clave = false;
            this.objZalvovexButtonPrimero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonPrimero.Location = new System.Drawing.Point(478, 6);
            this.objZalvovexButtonPrimero.ModificableDiseño = true;
            this.objZalvovexButtonPrimero.ModificableHabilitado = true;
            this.objZalvovexButtonPrimero.ModificableVisible = true;
            this.objZalvovexButtonPrimero.Name = "objZalvovexButtonPrimero";
            this.objZalvovexButtonPrimero.Size = new System.Drawing.Size(33, 23);
            this.objZalvovexButtonPrimero.SoloLectura = false;
            this.objZalvovexButtonPrimero.TabIndex = 43;
            this.objZalvovexButtonPrimero.Text = "<<";
            this.objZalvovexButtonPrimero.Click += new System.EventHandler(this.objZalvovexButtonPrimero_Click);
            // 
            // objZalvovexLabelNumeroRegistro
            // 
            appearance14.TextHAlignAsString = "Left";
            this.objZalvovexLabelNumeroRegistro.Appearance = appearance14;
            this.objZalvovexLabelNumeroRegistro.Clave = false;
            this.objZalvovexLabelNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroRegistro.Location = new System.Drawing.Point(608, 10);
            this.objZalvovexLabelNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexLabelNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroRegistro.ModificableVisible = true;
            this.objZalvovexLabelNumeroRegistro.Name = "objZalvovexLabelNumeroRegistro";
            this.objZalvovexLabelNumeroRegistro.Size = new System.Drawing.Size(24, 14);
            this.objZalvovexLabelNumeroRegistro.SoloLectura = false;
            this.objZalvovexLabelNumeroRegistro.TabIndex = 47;
            // 
            // objZalvovexTextEditorNumeroRegistro
            // 
            appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            appearance15.TextHAlignAsString = "Right";
            this.objZalvovexTextEditorNumeroRegistro.Appearance = appearance15;
            this.objZalvovexTextEditorNumeroRegistro.AutoSize = false;
            this.objZalvovexTextEditorNumeroRegistro.Clave = false;
            this.objZalvovexTextEditorNumeroRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroRegistro.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
            this.objZalvovexTextEditorNumeroRegistro.Enabled = false;
            this.objZalvovexTextEditorNumeroRegistro.Location = new System.Drawing.Point(538, 8);
            this.objZalvovexTextEditorNumeroRegistro.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroRegistro.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroRegistro.Name = "objZalvovexTextEditorNumeroRegistro";
            this.objZalvovexTextEditorNumeroRegistro.Size = new System.Drawing.Size(40, 20);
            this.objZalvovexTextEditorNumeroRegistro.SoloLectura = false;
            this.objZalvovexTextEditorNumeroRegistro.TabIndex = 45;
            // 
            // objErrorProviderTarifa
            // 
            this.objErrorProviderTarifa.ContainerControl = this;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 50000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // objErrorProviderCodigoTarifa
            // 
            this.objErrorProviderCodigoTarifa.ContainerControl = this;
            // 
            // objErrorProviderDescripcion
            // 
            this.objErrorProviderDescripcion.ContainerControl = this;
            // 
            // FormTarifas
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 429);
            this.Controls.Add(this.objZalvovexLabelDe);
            this.Controls.Add(this.objZalvovexButtonUltimo);
            this.Controls.Add(this.objZalvovexButtonAdelante);
            this.Controls.Add(this.objZalvovexButtonAtras);
            this.Controls.Add(this.objZalvovexButtonPrimero);
            this.Controls.Add(this.objZalvovexLabelNumeroRegistro);
            this.Controls.Add(this.objZalvovexTextEditorNumeroRegistro);
            this.Controls.Add(this.objZalvovexWinGrid_Tarifa);
            this.Controls.Add(this.objZalvovexPanelRetencion);
            this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
            this.Controls.Add(this.objZalvovexButtonNuevaLinea);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Name = "FormTarifas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Tarifas";
            this.Closed += new System.EventHandler(this.FormTarifas_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormTarifas_Closing);
            this.Load += new System.EventHandler(this.FormTarifas_Load);
            this.objZalvovexPanelRetencion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorTarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionTarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Tarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroRegistro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderTarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderCodigoTarifa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderDescripcion)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Métodos de Validación
        /// <summary>
        /// Realiza todas las comprobaciones necesarias antes de guardar los datos.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // Row counter, 1-based, used in the messages for rows with an empty rate type.
            long lFila = 0;
            string sMensajes = string.Empty;
            string sNombreTarifa = string.Empty;
            bool bCorrecto = true;
            // Counts how many grid rows share the current row's TariTi; a count above 1 marks a
            // duplicate, and it is reset after each outer row.
            long lNumRegistrosIguales = 0;
            long lFilaAuxiliar = 0;

            // Comprobación de errores
            // Codigo obligatorio.
            if (objZalvovexTextEditorTarifa.Text.Equals(""))
            {
                objErrorProviderCodigoTarifa.SetError(objZalvovexButtonBusquedaTarifa, "Debe ingresar código de tarifa");
                bCorrecto = false;
            }
            if (objZalvovexTextEditorDescripcionTarifa.Text.Equals(""))
            {
                objErrorProviderDescripcion.SetError(objZalvovexTextEditorDescripcionTarifa, "Debe ingresar la descripción");
                bCorrecto = false;
            }
            // Función duplicado y articulo en blanco.
            foreach (UltraGridRow oRow in objZalvovexWinGrid_Tarifa.Rows)
            {
                lFila++;
                // The outer loop takes each row's TariTi and the inner loop compares it against
                // every row, itself included, ignoring case and surrounding spaces, so a row
                // always matches itself once.
                sNombreTarifa = oRow.Cells["TariTi"].Text;

                // Example with TariTi values "A", "a", "B": for outer row 1 the inner loop matches
                // rows 1 and 2, the count reaches 2 at row 2, "Fila 2 Tarifa Duplicada" is added
                // and bCorrecto turns false, which skips the duplicate scan for every later outer
                // row.
                if (bCorrecto)
                {
                    foreach (UltraGridRow oRowAuxiliar in objZalvovexWinGrid_Tarifa.Rows)
                    {
                        lFilaAuxiliar++;
                        if (oRowAuxiliar.Cells["TariTi"].Text.Trim().ToUpper() == sNombreTarifa.Trim().ToUpper())
                        {
                            lNumRegistrosIguales++;
                            if (lNumRegistrosIguales > 1)
                            {
                                sMensajes = sMensajes + "Fila " + lFilaAuxiliar + "   Tarifa Duplicada \n";
                                bCorrecto = false;
                            }
                        }
                    }
                }
                lNumRegistrosIguales = 0;
                lFilaAuxiliar = 0;


                // An empty rate type adds its own message. That message alone does not clear
                // bCorrecto here; the non-empty message text does that below.
                if (oRow.Cells["TariTi"].Value == System.DBNull.Value)
                {
                    sMensajes = sMensajes + "Fila " + Convert.ToString(lFila) + "  Columna \"Cod. Tarifa\": Debe introducir Artículo\n";
                }
            }

            // Any accumulated message fails validation and is shown as one tooltip on the grid.
            // With no messages the grid mark is cleared, but the code and description marks set
            // above are left as they are.
            if (!sMensajes.Equals(""))
            {
                objErrorProviderTarifa.SetError(objZalvovexWinGrid_Tarifa, sMensajes);
                bCorrecto = false;
            }
            else
            {
                objErrorProviderTarifa.SetError(objZalvovexWinGrid_Tarifa, "");
            }

            return bCorrecto;
        }
        #endregion

        #region Verificar Cambios
        /// <summary>
        /// Verifica si hay datos modificados y pregunta si se quieren guardar
        /// </summary>
        /// <param name="e">
        /// Argumento que indica si se puede cerrar el formulario
        /// </param>
        /// <returns>
        /// Devuelve un dialogresult que indica si los cambios se guardan Yes, ó no No
        /// </returns>
        private DialogResult VerificarSiHayCambios(CancelEventArgs e)
        {
            // The question is asked only when either the grid or the header reports data not yet
            // saved to the database; otherwise None is returned, and callers treat None the same
            // as No.
            if (!objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !objClassCabecera.IsDatosGuardadosEnBaseDatos())
            {
                // The answer is also stored in the form's DialogResult. The CancelEventArgs
                // parameter is not read; closing is cancelled by the caller.
                this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿Desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Warning);
                return this.DialogResult;
            }
            return DialogResult.None;
        }
        #endregion

        #region Inicializar Pantalla 

        /// <summary>
        /// Método que inicializa la pantalla para su funcionamiento
        /// </summary>
        private void InitializeForm()
        {
            // The header query and the line query are both handed to ClassCabecera, which links
            // the header DataSet and the line DataTable through TariCod.
            BBDD objConnection = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            DataSet objDSTarifaCabecera = new DataSet();
            DataTable objDTTarifaLinea = new DataTable();
            string sTablaConsultaCabecera = "SELECT TariCod, TariDes FROM Tarifas";
            string sTablaConsultaLinea = "SELECT TariCod, TariTi, TariPVIn, TariPVExt, TMPVin, TMPVExt FROM Tarifas1";

            // Iniciar tipo marca de errores (control error provider).
            objErrorProviderTarifa.SetIconAlignment(objZalvovexWinGrid_Tarifa, ErrorIconAlignment.TopRight);
            objErrorProviderTarifa.SetIconPadding(objZalvovexWinGrid_Tarifa, 2);

            objErrorProviderDescripcion.SetIconAlignment(this.objZalvovexTextEditorDescripcionTarifa, ErrorIconAlignment.MiddleLeft);
            objErrorProviderDescripcion.SetIconPadding(this.objZalvovexTextEditorDescripcionTarifa, 2);

            objErrorProviderCodigoTarifa.SetIconAlignment(this.objZalvovexButtonBusquedaTarifa, ErrorIconAlignment.MiddleLeft);
            objErrorProviderCodigoTarifa.SetIconPadding(this.objZalvovexButtonBusquedaTarifa, 2);

            // The form opens at the top-left corner; this matches StartPosition Manual set in
            // InitializeComponent.
            this.Location = new System.Drawing.Point(0, 0);

            // Grid.
            objZalvovexGridClass = new ZalvovexGridClass(ref objZalvovexWinGrid_Tarifa, ref objDSTarifaCabecera, false, objConnection, new string[] { "Tarifas1" });
            objZalvovexGridClass.inicializarEventos();
            objZalvovexGridClass.InsertarColumnaGrid("TariCod", "C. Tarifa", 90, 30, 100, 2, false, true, false, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("TariTi", "Código", 45, 30, 100, 3, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("TariPVIn", "Precio Venta \nInterna", 142, 2, 500, 17, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("TariPVExt", "Precio Venta \nExterna", 142, 19, 500, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("TMPVin", "Precio Mínimo \nVenta Interna", 142, 19, 500, 17, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("TMPVExt", "Precio Mínimo \nVenta Externa", 142, 18, 500, 18, false, false, true, "Derecha", 0);
            objZalvovexGridClass.InsertarColumnaGrid("Moneda", "Moneda", 100, 100, 250, 18, false, false, true, "Derecha", 0);

            //Insertamos columnas extras al grid
            objZalvovexGridClass.setColumnaExterna("Moneda", true, 6);
            objZalvovexGridClass.setMoneda("Moneda", "nnnnnnnnnnnnn.nn");

            //Interfaz para el combo de tipo tarifa................................................................
            objZalvovexGridClass.setCombo("TariTi", Combos.CargarComboTarifa());

            //Mascaras para las columnas numericas.................................................................
            objZalvovexGridClass.setMoneda("TariPVIn", "nnnnnnnnnnnnn.nn");
            objZalvovexGridClass.setMoneda("TariPVExt", "nnnnnnnnnnnnn.nnn");
            objZalvovexGridClass.setMoneda("TMPVin", "nnnnnnnnnnnnn.nn");
            objZalvovexGridClass.setMoneda("TMPVExt", "nnnnnnnnnnnnn.nnn");

            //En caso de tener un response, le cargamos la configuraión del grid
            objZalvovexGridClass.IdFormulario = "0700146";
            objZalvovexWinGrid_Tarifa.Tag = "0700146-1";
            objZalvovexGridClass.IdGrid = objZalvovexWinGrid_Tarifa.Tag.ToString();

            //*** Para la seguridad por ROL, se obtiene el Rol del Grid de Seguridad en vez del Combo
            //*** y configuramos los Roles del Grid 
            bool bRolEncontrado = false;
            RolOrathor rol = null;
            //Recuperemos el Nombre del Rol del Usuario.
            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !bRolEncontrado; i++)
            {
                rol = roles.getAt(i);
                // Comprobamos si el Rol tiene acceso al formulario y no a la tabla ya que no tenemos tabla no es necesario.
                bRolEncontrado = rol.tienePermisos("0700146");
            }
            // Si el Rol ha sido encontrado asignamos el Id del mismo sino se lo asignamos Null
            if (bRolEncontrado)
            {
                objZalvovexGridClass.IdRol = rol.Codigo;
            }
            // ClassCabecera.
            objZalvovexGridClass.setHeaderLines(2);
            // The number-of-record editor and label passed here are the ones ClassCabecera uses to
            // show the position, such as "3 de 10", next to the navigation buttons.
            objClassCabecera = new ClassCabecera("Tarifas", "Tarifas1", sTablaConsultaCabecera, sTablaConsultaLinea, ref objDTTarifaLinea, ref objDSTarifaCabecera, ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClass, objConnection);
            // The anularBoton calls come before SetBotones, and all buttons and header editors are
            // registered before Inicializar runs last.
            objClassCabecera.anularBotonAnterior_Click();
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();
            objClassCabecera.SetBotones(ref objZalvovexButtonEliminar,
                          ref objZalvovexButtonAtras,
                          ref objZalvovexButtonAdelante,
                          ref objZalvovexButtonPrimero,
                          ref objZalvovexButtonUltimo,
                          ref objZalvovexButtonRefrescar,
                          ref objZalvovexButtonConfirmar);
            // TariCod is registered as the header key and TariDes as a plain field, so the code
            // editor drives record lookup through TabularClave.
            objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorTarifa, "TariCod", "System.String");
            objClassCabecera.InsertarTextEditor(ref objZalvovexTextEditorDescripcionTarifa, "TariDes", "System.String");
            objClassCabecera.Inicializar();
        }


        /// <summary>
        /// Método que nos permite recuperar el Core
        /// </summary>
        /// <returns>Core</returns>
        private ICore GetCore()
        {
            // Lazy creation: the first call builds the core through CoreFactory, and later calls
            // return the same object.
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        #endregion

        #region Limpiar Control Error
                
        /// <summary>
        /// Elimina los errorProvider de todos los controles 
        /// </summary>
        private void LimpiarControlError()
        {
            // Error provider del grid.
            objErrorProviderTarifa.SetError(objZalvovexWinGrid_Tarifa, "");
            // Error provider del Textbox.
            objErrorProviderCodigoTarifa.SetError(objZalvovexButtonBusquedaTarifa, "");
            objErrorProviderDescripcion.SetError(objZalvovexTextEditorDescripcionTarifa, "");

        }
        #endregion

        #region Métodos de cabecera
        /// <summary>
        /// Llama a la función que creará una nueva fila en el grid vacía.
        /// </summary>
        private void NuevaFila()
        {
            // Adds an empty row through the grid class; AfterRowInsert then fills that row's
            // default values.
            objZalvovexGridClass.CrearFilaVacia();
        }


        /// <summary>
        /// Prepara la pantalla para una nueva inserción de datos.
        /// </summary>
        private void NuevoRegistro()
        {
            // Limpia la pantalla
            objClassCabecera.LimpiarPantalla();
            // El focus en la caja de texto.
            objZalvovexTextEditorTarifa.Focus();
            // Elimina los mensajes de Errorprovider.
            objErrorProviderTarifa.SetError(objZalvovexWinGrid_Tarifa, "");

        }


        /// <summary>
        /// Confirma los datos y comprueba que se han rellenado o no los campos
        /// </summary>
        private void Confirmar()
        {
            // Saving and refreshing the description happen only after validation passes; on
            // failure the error marks stay visible and nothing is written.
            if (ComprobacionesErrorProvider())
            {

                objClassCabecera.Confirmar();
                ActualizarCamposExternos();
            }

        }

        /// <summary>
        /// Actualiza los campos externos a la clave de la tabla de base de datos asignada
        /// </summary>
        private void ActualizarCamposExternos()
        {
            // The description is read back from the database by the trimmed code, so it replaces
            // whatever was typed with the stored value.
            this.objZalvovexTextEditorDescripcionTarifa.Text = Tarifa.Descripcion(this.objZalvovexTextEditorTarifa.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Evento que abre la ventana de búsqueda de Tarifas seleccionando el valor elegido
        /// </summary>
        /// <param name="sender">Objeto que lanza el evento</param>
        /// <param name="e">Argumentos del evento</param>
        private void objZalvovexButtonBusquedaTarifa_Click(object sender, System.EventArgs e)
        {
            // Catch blocks in this file list BrariTorException first because it is the more
            // specific type, and the general Exception block catches everything else; both show
            // the error in FormException.
            try
            {
                DataTable Dt = Busquedas.Tarifas();
                // An empty result, such as a cancelled search, leaves both editors unchanged.
                // Otherwise column 0 is taken as the code and column 1 as the description, both
                // trimmed, and TabularClave loads the record for that key.
                if (Dt.Rows.Count > 0)
                {
                    this.objZalvovexTextEditorTarifa.Text = Convert.ToString(Dt.Rows[0][0]).Trim();
                    this.objZalvovexTextEditorDescripcionTarifa.Text = Convert.ToString(Dt.Rows[0][1]).Trim();
                    objClassCabecera.TabularClave();
                }

            }
            catch (BrariTorException Ex)
            {
                FormException FormExc = new FormException(Ex);
                FormExc.ShowDialog();
            }
            catch (Exception Ex)
            {
                FormException FormExc = new FormException(Ex);
                FormExc.ShowDialog();
            }
        }
        //Eventos del navegador.
        private void objZalvovexButtonPrimero_Click(object sender, System.EventArgs e)
        {
            // Comprobar si se ha tocado o no los datos.
            DialogResult Resultado = VerificarSiHayCambios(new CancelEventArgs());

            // Yes saves and then moves, but only if validation passes; on failure the user stays
            // on the current record with the errors shown. No, or no pending changes, moves right
            // away. Cancel does nothing.
            if (Resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.PrimerRegistro();

                    ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Resultado == System.Windows.Forms.DialogResult.No
                || Resultado == System.Windows.Forms.DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.PrimerRegistro();
            }
        }

        private void objZalvovexButtonAdelante_Click(object sender, System.EventArgs e)
        {
            // Se verifica si hay cambios y se pregunta al usuario si quiere guardarlos
            DialogResult Resultado = VerificarSiHayCambios(new CancelEventArgs());

            // Same save-then-move rules as the first-record button, moving to the next record.
            if (Resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();

                    ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Resultado == System.Windows.Forms.DialogResult.No
                || Resultado == System.Windows.Forms.DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.Siguiente();
            }
        }

        private void objZalvovexButtonAtras_Click(object sender, System.EventArgs e)
        {
            // Comprobar si se ha tocado o no los datos.
            DialogResult Resultado = VerificarSiHayCambios(new CancelEventArgs());

            // Same save-then-move rules as the first-record button, moving to the previous record.
            if (Resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Anterior();

                    ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Resultado == System.Windows.Forms.DialogResult.No
                || Resultado == System.Windows.Forms.DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.Anterior();
            }
        }

        private void objZalvovexButtonUltimo_Click(object sender, System.EventArgs e)
        {
            // Comprobar si se ha tocado o no los datos.
            DialogResult Resultado = VerificarSiHayCambios(new CancelEventArgs());

            // Same save-then-move rules as the first-record button, moving to the last record.
            if (Resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.UltimoRegistro();

                    ActualizarCamposExternos();
                    LimpiarControlError();
                }
            }
            else if (Resultado == System.Windows.Forms.DialogResult.No
                || Resultado == System.Windows.Forms.DialogResult.None)
            {
                LimpiarControlError();
                objClassCabecera.UltimoRegistro();
            }
        }

        private void objZalvovexButtonNuevoRegistro_Click(object sender, System.EventArgs e)
        {
            // Comprobar si se ha tocado o no los datos.
            DialogResult Resultado = VerificarSiHayCambios(new CancelEventArgs());

            // After a save, or after a No or None answer, the screen is cleared for a new header,
            // and ActualizarCamposExternos then looks up the description for the code left in the
            // editor.
            if (Resultado == System.Windows.Forms.DialogResult.Yes)
            {

                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    NuevoRegistro();

                    ActualizarCamposExternos();
                }

            }
            else if (Resultado == System.Windows.Forms.DialogResult.No
                || Resultado == System.Windows.Forms.DialogResult.None)
            {
                NuevoRegistro();

                ActualizarCamposExternos();
            }
        }

        private void objZalvovexButtonNuevaLinea_Click(object sender, System.EventArgs e)
        {
            string sTarifa = this.objZalvovexTextEditorTarifa.Text;
            this.objErrorProviderTarifa.SetError(this.objZalvovexWinGrid_Tarifa, "");
            // New lines need a header code. If the code is not yet in the database, the header
            // must be confirmed first so that the new line's TariCod refers to a stored header.
            if (sTarifa.Equals(""))
            {
                ZalvovexMessageBox.Show("Para crear tarifas debe tener una Tarifa seleccionada", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
            }
            else if (VelvoRia.SQLOrathor.Tablas.Tarifa.ExisteTarifa(sTarifa, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                NuevaFila();
            }
            else
            {
                DialogResult Resultado = ZalvovexMessageBox.Show("Para adjuntar tarifas debe estar en base de datos, si esta usted creándola por primera vez primero debera Confirmar ¿Desea Confirmar ahora?", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Information);

                if (Resultado.Equals(DialogResult.Yes))
                {
                    // Validation runs here and again inside Confirmar; the new row is added only
                    // when this first check passes.
                    if (ComprobacionesErrorProvider())
                    {
                        Confirmar();
                        NuevaFila();
                    }

                }
            }
        }

        private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
        {
            // Deletion is passed straight to ClassCabecera, and only the grid mark is cleared
            // afterwards.
            this.objClassCabecera.Borrar();
            objErrorProviderTarifa.SetError(objZalvovexWinGrid_Tarifa, "");
        }

        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validation runs here and again inside Confirmar, so both must pass before
                // ClassCabecera saves.
                if (ComprobacionesErrorProvider())
                {
                    Confirmar();
                }
            }
            catch (BrariTorException Ex)
            {
                FormException FormExc = new FormException(Ex);
                FormExc.ShowDialog();
            }
            catch (Exception Ex)
            {
                FormException FormExc = new FormException(Ex);
                FormExc.ShowDialog();
            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            // Comprobar si se ha tocado o no los datos.
            DialogResult Resultado = VerificarSiHayCambios(new CancelEventArgs());

            // Same save rules as the navigation buttons, but the current key's record is reloaded
            // instead of moving.
            if (Resultado == System.Windows.Forms.DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.RefrescarPorClave();
                    LimpiarControlError();
                }
            }
            else if (Resultado == System.Windows.Forms.DialogResult.No
                || Resultado == System.Windows.Forms.DialogResult.None)
            {
                objClassCabecera.RefrescarPorClave();
                LimpiarControlError();
            }
        }
        //Añadir nuevas fila.
        private void objZalvovexWinGrid_Tarifa_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {
                // Each new line takes the header code from the code editor so that it belongs to
                // the record shown, and the four price columns and Moneda start at 0. The values
                // are written into the grid's active row.
                objZalvovexWinGrid_Tarifa.ActiveRow.Cells["TariCod"].Value = this.objZalvovexTextEditorTarifa.Text;
                objZalvovexWinGrid_Tarifa.ActiveRow.Cells["TariPVIn"].Value = 0d;
                objZalvovexWinGrid_Tarifa.ActiveRow.Cells["TariPVExt"].Value = 0d;
                objZalvovexWinGrid_Tarifa.ActiveRow.Cells["TMPVin"].Value = 0d;
                objZalvovexWinGrid_Tarifa.ActiveRow.Cells["TMPVExt"].Value = 0d;
                objZalvovexWinGrid_Tarifa.ActiveRow.Cells["Moneda"].Value = 0d;
            }
            catch (BrariTorException Ex)
            {
                FormException FormExc = new FormException(Ex);
                FormExc.ShowDialog();
            }
            catch (Exception Ex)
            {
                FormException FormExc = new FormException(Ex);
                FormExc.ShowDialog();
            }
        }

        private void objZalvovexWinGrid_Tarifa_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Editing any cell removes the grid mark, so old row messages do not stay while the
            // user corrects them.
            objErrorProviderTarifa.SetError(objZalvovexWinGrid_Tarifa, "");
        }

        private void objZalvovexTextEditorTarifa_Leave(object sender, System.EventArgs e)
        {
            // Leaving the code editor first loads the record for that key through ClassCabecera.
            // If the trimmed code is not in the database, the description is cleared and gets
            // focus so that a new header can be typed.
            objClassCabecera.TabularClave();
            // Se verificara la existencia del la Tarifa introducida.
            if (!VelvoRia.SQLOrathor.Tablas.Tarifa.ExisteTarifa(this.objZalvovexTextEditorTarifa.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                // Si no existe limpiamos los controles externos a la clave.
                this.objZalvovexTextEditorDescripcionTarifa.Text = "";
                this.objZalvovexTextEditorDescripcionTarifa.Focus();
            }
        }

        private void objZalvovexTextEditorTarifa_ValueChanged(object sender, System.EventArgs e)
        {
            // Typing in the code clears its mark, which is attached to the search button.
            objErrorProviderCodigoTarifa.SetError(objZalvovexButtonBusquedaTarifa, "");
        }

        private void objZalvovexTextEditorDescripcionTarifa_ValueChanged(object sender, System.EventArgs e)
        {
            objErrorProviderDescripcion.SetError(objZalvovexTextEditorDescripcionTarifa, "");
        }

        private void FormTarifas_Closing(object sender, CancelEventArgs e)
        {
            // Comprobaciones de guardado al cerrar la ventana

            // Comprueba si hay algún cambio para guardar y pregunta al usuario
            DialogResult Resultado = VerificarSiHayCambios(new CancelEventArgs());



            // Si el resultado es si desea guardar los cambios
            if (Resultado == DialogResult.Yes)
            {
                // Realiza las comprobaciones previas al guardado
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();

                    ActualizarCamposExternos();
                }
                else
                {
                    // En caso de no haber pasado las comprobaciones hace el activate del formulario 
                    // para corregir sus errores y cancela el evento del closed del formulario
                    this.Activate();
                    e.Cancel = true;
                }
            }
            else if (Resultado == DialogResult.Cancel)//Si no se cancela el cerrado el formulario
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after the constructor, so the rows already loaded by ClassCabecera.Inicializar
        /// exist here and each gets Moneda set to 0.
        /// </summary>
        private void FormTarifas_Load(object sender, EventArgs e)
        {
            //Inicializamos la columna externa para que el campo tenga saldo 0
            foreach (UltraGridRow oRow in this.objZalvovexWinGrid_Tarifa.Rows)
            {
                oRow.Cells["Moneda"].Value = 0d;
            }
            // The format "c" shows Moneda as currency in the current culture.
            this.objZalvovexWinGrid_Tarifa.DisplayLayout.Bands[0].Columns["Moneda"].Format = "c";
        }

        private void FormTarifas_Closed(object sender, EventArgs e)
        {
            // After the form closes, the module is asked to release its reference to this form by
            // its Name, "FormTarifas".
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }
        #endregion
    
        #region IscreenId Members
        public void setScreenId()
        {
            ScreenId objScreenId = new ScreenId("07", "0700146");
            // The ScreenId's text is appended to the title, which the constructor has already
            // translated; each call appends it again.
            this.Text = this.Text + objScreenId;
        }
        #endregion

    }
}
