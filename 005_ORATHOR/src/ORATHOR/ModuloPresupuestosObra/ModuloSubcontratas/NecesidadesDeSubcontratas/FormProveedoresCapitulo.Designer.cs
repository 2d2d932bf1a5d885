using ORATHOR.Comunicacion;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.BasesDatos;
using BrariTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces;
using ORATHOR.LogicaDeNegocio;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using GarlaVan;
using Zalvovex.WinForms.Util;
using VelvoRia.WinForms.Util;
using IxraRex;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas
{
    public class FormProveedoresCapitulo : Form, IScreenId
    {
        #region Atributos

        private ZalvovexLabel objZalvovexLabelPropuesto;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
        private ZalvovexLabel objZalvovexLabelRecibidoPrecio;
        private ZalvovexLabel objZalvovexLabelPedidoPrecio;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
        private ZalvovexLabel objZalvovexLabelNoPedidoPrecio;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoPedidoPrecio;
        private ZalvovexLabel objZalvovexLabelAutorizado;
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxSubcontratado;
        private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
        private ErrorProvider objErrorProviderGridG12ProSu;
        private ZalvovexButton objZalvovexButtonInsertar;
        private ZalvovexPanel objZalvovexPanelPrincipal;
        private ZalvovexLabel objZalvovexLabelSubcontratado;
        private ZalvovexTextEditor objZalvovexTextEditorCodigoCapitulo;
        private ZalvovexTextEditor objZalvovexTextEditorDescripcionCapitulo;
        private ZalvovexLabel objZalvovexLabelCapitulo;
        private ZalvovexWinGrid objZalvovexWinGridG12ProSu;
        private ZalvovexLabel objZalvovexLabelTipo;
        private ZalvovexComboEditor objZalvovexComboEditorTipo;

        private string sCodigoObra;
        private string sCodigoCapitulo;
        private Enumerados.TipoUnitario eTipoUnitario;
        private ZalvovexGridSoloClass objZalvovexGridSoloClassG12ProSu;
        private DataSet objDataSetG12ProSu;
        private VelvoRia.Core.BusinessContainer<RolOrathor> roles;
        private VelvoRia.Core.ICore objCore;
        private bool bBloqueoAfterCellUpdate;

        //Controlar el insertar filas en el grid
        private bool bInsertaRegistro = true;

        #endregion

        #region Constructor

        public FormProveedoresCapitulo
        (
            string sParCodigoObra,
            string sParCodigoCapitulo,
            Enumerados.TipoUnitario eParTipoUnitario
        )
        {
            sCodigoObra = sParCodigoObra;
            sCodigoCapitulo = sParCodigoCapitulo;
            eTipoUnitario = eParTipoUnitario;

            InitializeComponent();
            InitializeForm();

            Regionalizar.recorrerControles(this, "1200183", DatosUser.Idioma);

            setScreenId();
        }

        #endregion

        #region Métodos

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexLabelPropuesto = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPropuesto = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelRecibidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelPedidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelNoPedidoPrecio = new WelriTor.ZalvovexLabel();
            this.objZalvovexUltraPictureBoxNoPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexLabelAutorizado = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexUltraPictureBoxAutorizado = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexWinGridG12ProSu = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexUltraPictureBoxSubcontratado = new WelriTor.ZalvovexUltraPictureBox();
            this.objZalvovexUltraPictureBoxRecibidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
            this.objErrorProviderGridG12ProSu = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
            this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
            this.objZalvovexLabelTipo = new WelriTor.ZalvovexLabel();
            this.objZalvovexComboEditorTipo = new WelriTor.ZalvovexComboEditor();
            this.objZalvovexTextEditorCodigoCapitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorDescripcionCapitulo = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelCapitulo = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelSubcontratado = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridG12ProSu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridG12ProSu)).BeginInit();
            this.objZalvovexPanelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexLabelPropuesto
            // 
            this.objZalvovexLabelPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPropuesto.Clave = false;
            this.objZalvovexLabelPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(50, 546);
            this.objZalvovexLabelPropuesto.ModificableDiseño = true;
            this.objZalvovexLabelPropuesto.ModificableHabilitado = true;
            this.objZalvovexLabelPropuesto.ModificableVisible = true;
            this.objZalvovexLabelPropuesto.Name = "objZalvovexLabelPropuesto";
            this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPropuesto.SoloLectura = false;
            this.objZalvovexLabelPropuesto.TabIndex = 12;
            this.objZalvovexLabelPropuesto.Text = "Propuesto";
            // 
            // objZalvovexUltraPictureBoxPropuesto
            // 
            this.objZalvovexUltraPictureBoxPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
            this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(8, 546);
            this.objZalvovexUltraPictureBoxPropuesto.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPropuesto.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPropuesto.Name = "objZalvovexUltraPictureBoxPropuesto";
            this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 11;
            // 
            // objZalvovexLabelRecibidoPrecio
            // 
            this.objZalvovexLabelRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelRecibidoPrecio.Clave = false;
            this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(396, 529);
            this.objZalvovexLabelRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelRecibidoPrecio.Name = "objZalvovexLabelRecibidoPrecio";
            this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
            this.objZalvovexLabelRecibidoPrecio.TabIndex = 10;
            this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
            // 
            // objZalvovexLabelPedidoPrecio
            // 
            this.objZalvovexLabelPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelPedidoPrecio.Clave = false;
            this.objZalvovexLabelPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPedidoPrecio.Location = new System.Drawing.Point(223, 529);
            this.objZalvovexLabelPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelPedidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelPedidoPrecio.Name = "objZalvovexLabelPedidoPrecio";
            this.objZalvovexLabelPedidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelPedidoPrecio.SoloLectura = false;
            this.objZalvovexLabelPedidoPrecio.TabIndex = 8;
            this.objZalvovexLabelPedidoPrecio.Text = "Pedido precio";
            // 
            // objZalvovexUltraPictureBoxPedidoPrecio
            // 
            this.objZalvovexUltraPictureBoxPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Location = new System.Drawing.Point(181, 529);
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxPedidoPrecio.Name = "objZalvovexUltraPictureBoxPedidoPrecio";
            this.objZalvovexUltraPictureBoxPedidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxPedidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxPedidoPrecio.TabIndex = 7;
            // 
            // objZalvovexLabelNoPedidoPrecio
            // 
            this.objZalvovexLabelNoPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelNoPedidoPrecio.Clave = false;
            this.objZalvovexLabelNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNoPedidoPrecio.Location = new System.Drawing.Point(50, 529);
            this.objZalvovexLabelNoPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexLabelNoPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexLabelNoPedidoPrecio.ModificableVisible = true;
            this.objZalvovexLabelNoPedidoPrecio.Name = "objZalvovexLabelNoPedidoPrecio";
            this.objZalvovexLabelNoPedidoPrecio.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelNoPedidoPrecio.SoloLectura = false;
            this.objZalvovexLabelNoPedidoPrecio.TabIndex = 6;
            this.objZalvovexLabelNoPedidoPrecio.Text = "No pedido precio";
            // 
            // objZalvovexUltraPictureBoxNoPedidoPrecio
            // 
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Location = new System.Drawing.Point(8, 529);
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Name = "objZalvovexUltraPictureBoxNoPedidoPrecio";
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxNoPedidoPrecio.TabIndex = 5;
            // 
            // objZalvovexLabelAutorizado
            // 
            this.objZalvovexLabelAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelAutorizado.Clave = false;
            this.objZalvovexLabelAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(223, 546);
            this.objZalvovexLabelAutorizado.ModificableDiseño = true;
            this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
            this.objZalvovexLabelAutorizado.ModificableVisible = true;
            this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
            this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelAutorizado.SoloLectura = false;
            this.objZalvovexLabelAutorizado.TabIndex = 14;
            this.objZalvovexLabelAutorizado.Text = "Autorizado";
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(184, 49);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 3;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexUltraPictureBoxAutorizado
            // 
            this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
            this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(181, 546);
            this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
            this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 13;
            // 
            // objZalvovexWinGridG12ProSu
            // 
            this.objZalvovexWinGridG12ProSu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridG12ProSu.Clave = false;
            this.objZalvovexWinGridG12ProSu.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridG12ProSu.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridG12ProSu.Location = new System.Drawing.Point(8, 76);
            this.objZalvovexWinGridG12ProSu.ModificableDiseño = true;
            this.objZalvovexWinGridG12ProSu.ModificableHabilitado = true;
            this.objZalvovexWinGridG12ProSu.ModificableVisible = false;
            this.objZalvovexWinGridG12ProSu.Name = "objZalvovexWinGridG12ProSu";
            this.objZalvovexWinGridG12ProSu.Size = new System.Drawing.Size(765, 452);
            this.objZalvovexWinGridG12ProSu.SoloLectura = false;
            this.objZalvovexWinGridG12ProSu.TabIndex = 4;
            this.objZalvovexWinGridG12ProSu.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridG12ProSu.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridG12ProSu_BeforeRowsDeleted);
            this.objZalvovexWinGridG12ProSu.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridG12ProSu_ClickCellButton);
            this.objZalvovexWinGridG12ProSu.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridG12ProSu_AfterCellUpdate);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 49);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 2;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexUltraPictureBoxSubcontratado
            // 
            this.objZalvovexUltraPictureBoxSubcontratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxSubcontratado.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxSubcontratado.Clave = false;
            this.objZalvovexUltraPictureBoxSubcontratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxSubcontratado.Location = new System.Drawing.Point(354, 546);
            this.objZalvovexUltraPictureBoxSubcontratado.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxSubcontratado.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxSubcontratado.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxSubcontratado.Name = "objZalvovexUltraPictureBoxSubcontratado";
            this.objZalvovexUltraPictureBoxSubcontratado.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxSubcontratado.SoloLectura = false;
            this.objZalvovexUltraPictureBoxSubcontratado.TabIndex = 15;
            // 
            // objZalvovexUltraPictureBoxRecibidoPrecio
            // 
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(354, 529);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
            this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
            this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
            this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 9;
            // 
            // objErrorProviderGridG12ProSu
            // 
            this.objErrorProviderGridG12ProSu.ContainerControl = this;
            // 
            // objZalvovexButtonInsertar
            // 
            this.objZalvovexButtonInsertar.Clave = false;
            this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 49);
            this.objZalvovexButtonInsertar.ModificableDiseño = true;
            this.objZalvovexButtonInsertar.ModificableHabilitado = true;
            this.objZalvovexButtonInsertar.ModificableVisible = true;
            this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
            this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonInsertar.SoloLectura = false;
            this.objZalvovexButtonInsertar.TabIndex = 1;
            this.objZalvovexButtonInsertar.Text = "Insertar";
            this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objZalvovexPanelPrincipal
            // 
            this.objZalvovexPanelPrincipal.Clave = false;
            this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelTipo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexComboEditorTipo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoCapitulo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionCapitulo);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelCapitulo);
            this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelPrincipal.ModificableDiseño = true;
            this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
            this.objZalvovexPanelPrincipal.ModificableVisible = false;
            this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
            this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(779, 33);
            this.objZalvovexPanelPrincipal.SoloLectura = false;
            this.objZalvovexPanelPrincipal.TabIndex = 0;
            // 
            // objZalvovexLabelTipo
            // 
            this.objZalvovexLabelTipo.Clave = false;
            this.objZalvovexLabelTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelTipo.Location = new System.Drawing.Point(570, 8);
            this.objZalvovexLabelTipo.ModificableDiseño = true;
            this.objZalvovexLabelTipo.ModificableHabilitado = true;
            this.objZalvovexLabelTipo.ModificableVisible = true;
            this.objZalvovexLabelTipo.Name = "objZalvovexLabelTipo";
            this.objZalvovexLabelTipo.Size = new System.Drawing.Size(89, 14);
            this.objZalvovexLabelTipo.SoloLectura = false;
            this.objZalvovexLabelTipo.TabIndex = 3;
            this.objZalvovexLabelTipo.Text = "Tipo subcontrata";
            // 
            // objZalvovexComboEditorTipo
            // 
            this.objZalvovexComboEditorTipo.Clave = false;
            this.objZalvovexComboEditorTipo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditorTipo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditorTipo.Location = new System.Drawing.Point(659, 6);
            this.objZalvovexComboEditorTipo.ModificableDiseño = true;
            this.objZalvovexComboEditorTipo.ModificableHabilitado = true;
            this.objZalvovexComboEditorTipo.ModificableVisible = false;
            this.objZalvovexComboEditorTipo.Name = "objZalvovexComboEditorTipo";
            this.objZalvovexComboEditorTipo.Size = new System.Drawing.Size(112, 21);
            this.objZalvovexComboEditorTipo.SoloLectura = false;
            this.objZalvovexComboEditorTipo.TabIndex = 4;
            // 
            // objZalvovexTextEditorCodigoCapitulo
            // 
            this.objZalvovexTextEditorCodigoCapitulo.Clave = false;
            this.objZalvovexTextEditorCodigoCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoCapitulo.Location = new System.Drawing.Point(63, 6);
            this.objZalvovexTextEditorCodigoCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoCapitulo.Name = "objZalvovexTextEditorCodigoCapitulo";
            this.objZalvovexTextEditorCodigoCapitulo.Size = new System.Drawing.Size(96, 21);
            this.objZalvovexTextEditorCodigoCapitulo.SoloLectura = false;
            this.objZalvovexTextEditorCodigoCapitulo.TabIndex = 1;
            // 
            // objZalvovexTextEditorDescripcionCapitulo
            // 
            this.objZalvovexTextEditorDescripcionCapitulo.Clave = false;
            this.objZalvovexTextEditorDescripcionCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionCapitulo.Location = new System.Drawing.Point(169, 6);
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionCapitulo.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionCapitulo.Name = "objZalvovexTextEditorDescripcionCapitulo";
            this.objZalvovexTextEditorDescripcionCapitulo.Size = new System.Drawing.Size(337, 21);
            this.objZalvovexTextEditorDescripcionCapitulo.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionCapitulo.TabIndex = 2;
            // 
            // objZalvovexLabelCapitulo
            // 
            this.objZalvovexLabelCapitulo.Clave = false;
            this.objZalvovexLabelCapitulo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCapitulo.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexLabelCapitulo.ModificableDiseño = true;
            this.objZalvovexLabelCapitulo.ModificableHabilitado = true;
            this.objZalvovexLabelCapitulo.ModificableVisible = true;
            this.objZalvovexLabelCapitulo.Name = "objZalvovexLabelCapitulo";
            this.objZalvovexLabelCapitulo.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabelCapitulo.SoloLectura = false;
            this.objZalvovexLabelCapitulo.TabIndex = 0;
            this.objZalvovexLabelCapitulo.Text = "Capítulo";
            // 
            // objZalvovexLabelSubcontratado
            // 
            this.objZalvovexLabelSubcontratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexLabelSubcontratado.Clave = false;
            this.objZalvovexLabelSubcontratado.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelSubcontratado.Location = new System.Drawing.Point(396, 546);
            this.objZalvovexLabelSubcontratado.ModificableDiseño = true;
            this.objZalvovexLabelSubcontratado.ModificableHabilitado = true;
            this.objZalvovexLabelSubcontratado.ModificableVisible = true;
            this.objZalvovexLabelSubcontratado.Name = "objZalvovexLabelSubcontratado";
            this.objZalvovexLabelSubcontratado.Size = new System.Drawing.Size(91, 14);
            this.objZalvovexLabelSubcontratado.SoloLectura = false;
            this.objZalvovexLabelSubcontratado.TabIndex = 16;
            this.objZalvovexLabelSubcontratado.Text = "Subcontratado";
            // 
            // FormProveedoresCapitulo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
            this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
            this.Controls.Add(this.objZalvovexLabelPedidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxPedidoPrecio);
            this.Controls.Add(this.objZalvovexLabelNoPedidoPrecio);
            this.Controls.Add(this.objZalvovexUltraPictureBoxNoPedidoPrecio);
            this.Controls.Add(this.objZalvovexLabelAutorizado);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
            this.Controls.Add(this.objZalvovexWinGridG12ProSu);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexUltraPictureBoxSubcontratado);
            this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
            this.Controls.Add(this.objZalvovexButtonInsertar);
            this.Controls.Add(this.objZalvovexPanelPrincipal);
            this.Controls.Add(this.objZalvovexLabelSubcontratado);
            this.Controls.Add(this.objZalvovexLabelPropuesto);
            this.Name = "FormProveedoresCapitulo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Proveedores para todos los descompuestos del capítulo";
            this.Closed += new System.EventHandler(this.FormProveedoresCapitulo_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridG12ProSu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridG12ProSu)).EndInit();
            this.objZalvovexPanelPrincipal.ResumeLayout(false);
            this.objZalvovexPanelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoCapitulo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionCapitulo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>Función que configura los controles necesarios al inicio de la ventana</summary>
        private void InitializeForm()
        {
            try
            {
                BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                SQL objSQL = objBBDD.SQL;

                //Panel principal
                objZalvovexTextEditorCodigoCapitulo.Enabled = false;
                objZalvovexTextEditorDescripcionCapitulo.Enabled = false;
                objZalvovexTextEditorCodigoCapitulo.Text = sCodigoCapitulo;
                objZalvovexTextEditorDescripcionCapitulo.Text = Capitulo.Descripcion(sCodigoObra, sCodigoCapitulo, objBBDD);
                Combos.CargarComboTiposUnitario(objZalvovexComboEditorTipo);
                objZalvovexComboEditorTipo.SelectedIndex = Enumerados.ToInt(eTipoUnitario);
                objZalvovexComboEditorTipo.Enabled = false;

                //Leyenda
                objZalvovexUltraPictureBoxNoPedidoPrecio.Appearance = Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio);
                objZalvovexUltraPictureBoxPedidoPrecio.Appearance = Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.PedidoPrecio);
                objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.RecibidoPrecio);
                objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.Propuesto);
                objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.Autorizado);
                objZalvovexUltraPictureBoxSubcontratado.Appearance = Apariencias.GetApariencia(Enumerados.EstadoDescompSubcontrata.Subcontratado);

                //Configuración grid de subcontratas
                objErrorProviderGridG12ProSu.SetIconAlignment(objZalvovexWinGridG12ProSu, ErrorIconAlignment.TopRight);
                objDataSetG12ProSu = new DataSet();
                string sSQL = "SELECT DISTINCT PrRCod, Aval, PreObser, FePetici FROM G12ProSu WHERE " +
                   objSQL.TratarCadena("ObrCod", sCodigoObra) + "AND" +
                   objSQL.TratarCadena("TipoSubc", eTipoUnitario.ToString()) + "AND" +
                   objSQL.TratarCadena("CapCod", sCodigoCapitulo);
                objZalvovexGridSoloClassG12ProSu = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridG12ProSu, sSQL, ref objDataSetG12ProSu, false, objBBDD, new string[] { "G12ProSu" });

                objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("PrRCod", "C. Prov.", 70, 35, 140, 5, false, false, true, "Derecha", 0);
                objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 190, 95, 380, 255, false, true, true, "Izquierda", 0);
                objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Aval", "Aval", 100, 50, 200, 18, false, false, true, "Derecha", 0);
                objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("PreObser", "Observaciones", 270, 150, 600, 255, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("FePetici", "F. Petición", 100, 50, 200, 16, false, true, true, "Derecha", 0);

                objZalvovexGridSoloClassG12ProSu.setBotonEditar("PrRCod", Imagenes.GetBotonBuscarConcreto());
                objZalvovexGridSoloClassG12ProSu.setColumnaExterna("NombreProveedor", true, 1);
                string sNombreAxiliar = "RTRIM(" + objSQL.ConvertirNuloA("PrREmpr", "") + ")" + objSQL.SimboloConcat() + "RTRIM(" + objSQL.ConvertirNuloA("PrRApe1", "") + ")"
                   + objSQL.SimboloConcat() + "' '" + objSQL.SimboloConcat() + "RTRIM(" + objSQL.ConvertirNuloA("PrRApe2", "") + ")" + objSQL.SimboloConcat()
                   + "', '" + objSQL.SimboloConcat() + "RTRIM(" + objSQL.ConvertirNuloA("PrRNom", "") + ")";
                ArrayList axiliarNombres = new ArrayList();
                ArrayList auxiliarCamposEnGridExterno = new ArrayList();

                axiliarNombres.Add("PrRCod");
                auxiliarCamposEnGridExterno.Add("PrRCod");

                objZalvovexGridSoloClassG12ProSu.setParametrosColExterna("NombreProveedor", sNombreAxiliar, "RePro", axiliarNombres, auxiliarCamposEnGridExterno);

                //Permisos
                objZalvovexGridSoloClassG12ProSu.IdFormulario = "1200183";
                objZalvovexWinGridG12ProSu.Tag = "1200183-1";
                objZalvovexGridSoloClassG12ProSu.IdGrid = objZalvovexWinGridG12ProSu.Tag.ToString();
                bool respuesta = false;
                RolOrathor roleActivado = null;
                roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                for (int i = 0; i < roles.getSize() && !respuesta; i++)
                {
                    roleActivado = roles.getAt(i);
                    respuesta = roleActivado.tienePermisos("1200183");
                }

                if (respuesta)
                {
                    objZalvovexGridSoloClassG12ProSu.IdRol = roleActivado.Codigo;
                }

                RefrescarGridG12ProSu();
            }
            catch (BrariTorException saux)
            {
                Log.LogException(saux);
                LogicaNegocio.MensajeErrorEstandar(saux);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>Función que nos devulve el objeto Core del sistema.</summary>
        /// <returns>Core del sistema.</returns>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>Función que nos realiza comprobaciones de errores a nivel de grid</summary>
        /// <returns>True si no existen errores, false en caso contrario</returns>
        private bool ComprobacionesErrorProvider()
        {
            long laux;
            bool bRes = true;
            string sError = "";
            int iFilaActual = 0, iFilaComparacion;

            #region Comprobar campos requeridos por fila
            foreach (UltraGridRow ugrFila in this.objZalvovexWinGridG12ProSu.Rows)
            {
                iFilaActual++;
                if (ugrFila.Cells["PrRCod"].Value == DBNull.Value)
                {
                    sError += "Fila " + Convert.ToString(iFilaActual) + ":\n";
                    sError += "   Columna \"C. Proveedor\": Debe introducir código de proveedor\n";
                    bRes = false;
                }
            }
            #endregion

            #region Comprobar que no se repite el proveedor y que exista el proveedor
            if (bRes)
            {
                bool boolerror = false;
                iFilaActual = 0;
                foreach (UltraGridRow ugrFila in this.objZalvovexWinGridG12ProSu.Rows)
                {
                    iFilaActual++;
                    boolerror = false;

                    laux = Convert.ToInt64(ugrFila.Cells["PrRCod"].Value);

                    #region repetido
                    iFilaComparacion = 0;
                    foreach (UltraGridRow ugrFila2 in objZalvovexWinGridG12ProSu.Rows)
                    {
                        iFilaComparacion++;
                        if (laux.Equals(Convert.ToInt64(ugrFila2.Cells["PrRCod"].Value)) && iFilaActual != iFilaComparacion)
                        {
                            if (!boolerror)
                            {
                                sError += "Fila " + Convert.ToString(iFilaActual) + ":\n";
                                boolerror = true;
                            }

                            sError += "   El proveedor " + Convert.ToString(laux) + " esta repetido en la fila " + Convert.ToString(iFilaComparacion) + "\n";
                            bRes = false;
                        }
                    }
                    #endregion
                }
            }
            #endregion

            #region Existencia del proveedor
            if (bRes)
            {
                iFilaActual = 0;
                foreach (UltraGridRow ugrFila in objZalvovexWinGridG12ProSu.Rows)
                {
                    iFilaActual++;
                    laux = Convert.ToInt64(ugrFila.Cells["PrRCod"].Value);

                    if (!RePro.Existe(laux, BBDDOrathor.GetConexionPrincipal()))
                    {
                        sError += "Fila " + Convert.ToString(iFilaActual) + ":\n";
                        sError += "   No se puede introducir el proveedor " + Convert.ToString(laux) + " porque dicho proveedor no existe\n";
                        bRes = false;
                    }
                }
            }
            #endregion

            objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, sError);
            return bRes;
        }

        /// <summary>Función que nos refresca el grid de subcontratas.</summary>
        private void RefrescarGridG12ProSu()
        {
            try
            {
                objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, "");
                objZalvovexGridSoloClassG12ProSu.RefrescarGrid();

                foreach (UltraGridRow unFila in this.objZalvovexWinGridG12ProSu.Rows)
                {
                    if (unFila.Cells["PrRCod"].Value != null && unFila.Cells["PrRCod"].Value != DBNull.Value)
                    {
                        unFila.Cells["PrRCod"].Activation = Activation.NoEdit;
                        Enumerados.EstadoDescompSubcontrata objEstadoSubcontrata =
                            VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, Convert.ToInt64(unFila.Cells["PrRCod"].Value), sCodigoCapitulo, eTipoUnitario, BBDDOrathor.GetConexionPrincipal());

                        if (!objEstadoSubcontrata.Equals(Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio))
                        {
                            unFila.Cells["Aval"].Activation = Activation.Disabled;
                            unFila.Cells["PreObser"].Activation = Activation.Disabled;
                        }

                        if (objEstadoSubcontrata.ToString() == Enumerados.EstadoDescompSubcontrata.Propuesto.ToString() ||
                            objEstadoSubcontrata.ToString() == Enumerados.EstadoDescompSubcontrata.Autorizado.ToString() ||
                            objEstadoSubcontrata.ToString() == Enumerados.EstadoDescompSubcontrata.Subcontratado.ToString())
                        {
                            bInsertaRegistro = false;
                        }

                        objZalvovexGridSoloClassG12ProSu.setAparienciaCeldasFila(unFila, Apariencias.GetApariencia(objEstadoSubcontrata));
                    }
                }
            }
            catch (BrariTorException saux)
            {
                Log.LogException(saux);
                LogicaNegocio.MensajeErrorEstandar(saux);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>Botón de inserción de fila vacía en el grid de subcontratistas.</summary>
        /// <param name="sender">Objeto llamador.</param>
        /// <param name="e">Parámetros.</param>
        private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (bInsertaRegistro)
                {
                    objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, "");
                    objZalvovexGridSoloClassG12ProSu.CrearFilaVacia();
                }
            }
            catch (BrariTorException saux)
            {
                Log.LogException(saux);
                LogicaNegocio.MensajeErrorEstandar(saux);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>Botón de confirmación  en el grid de subcontratistas.</summary>
        /// <param name="sender">Objeto llamador.</param>
        /// <param name="e">Parámetros.</param>
        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (objDataSetG12ProSu.HasChanges() && ComprobacionesErrorProvider())
                {
                    BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                    ArrayList array = Descomp.DescompuestosDeUnCapitulo(sCodigoObra, sCodigoCapitulo, objBBDD);

                    try
                    {
                        objBBDD.beginTransaction();
                        long laux;
                        decimal daux;
                        string sAux;

                        #region Registros borrados
                        if (objDataSetG12ProSu.HasChanges(DataRowState.Deleted))
                        {
                            DataSet objDataSetBorradas = objDataSetG12ProSu.GetChanges(DataRowState.Deleted);
                            objDataSetBorradas.RejectChanges();

                            foreach (DataRow unRegistro in objDataSetBorradas.Tables[0].Rows)
                            {
                                laux = Convert.ToInt64(unRegistro["PrRCod"]);

                                foreach (string codigoDescomp in array)
                                {
                                    G12ProSu.Delete(sCodigoObra, laux, sCodigoCapitulo, codigoDescomp, eTipoUnitario, objBBDD);
                                }
                            }
                        }
                        #endregion

                        #region Registros insertados
                        if (objDataSetG12ProSu.HasChanges(DataRowState.Added))
                        {
                            DataSet objDataSetInsertadas = objDataSetG12ProSu.GetChanges(DataRowState.Added);

                            foreach (DataRow unRegistro in objDataSetInsertadas.Tables[0].Rows)
                            {
                                laux = Convert.ToInt64(unRegistro["PrRCod"]);

                                if (unRegistro["Aval"] != DBNull.Value)
                                {
                                    daux = Convert.ToDecimal(unRegistro["Aval"]);
                                }
                                else
                                {
                                    daux = 0;
                                }

                                if (unRegistro["PreObser"] != DBNull.Value)
                                {
                                    sAux = Convert.ToString(unRegistro["PreObser"]);
                                }
                                else
                                {
                                    sAux = "";
                                }

                                foreach (string codigoDescomp in array)
                                {
                                    G12ProSu.Insert(sCodigoObra, laux, sCodigoCapitulo, codigoDescomp, eTipoUnitario, objBBDD.SQL.NuloFecha(),
                                       objBBDD.SQL.NuloFecha(), null, 0, 0, 0, 0, daux, 0, 0, 0, sAux, null, objBBDD);
                                }
                            }
                        }
                        #endregion

                        #region Registros modificados
                        if (objDataSetG12ProSu.HasChanges(DataRowState.Modified))
                        {
                            DataSet objDataSetModificadas = objDataSetG12ProSu.GetChanges(DataRowState.Modified);

                            foreach (DataRow unRegistro in objDataSetModificadas.Tables[0].Rows)
                            {
                                laux = Convert.ToInt64(unRegistro["PrRCod"]);

                                if (unRegistro["Aval"] != DBNull.Value)
                                {
                                    daux = Convert.ToDecimal(unRegistro["Aval"]);
                                }
                                else
                                {
                                    daux = 0;
                                }

                                if (unRegistro["PreObser"] != DBNull.Value)
                                {
                                    sAux = Convert.ToString(unRegistro["PreObser"]);
                                }
                                else
                                {
                                    sAux = "";
                                }

                                foreach (string codigoDescomp in array)
                                {
                                    G12ProSu.UpdateAval(sCodigoObra, laux, sCodigoCapitulo, codigoDescomp, eTipoUnitario, daux, objBBDD);
                                    G12ProSu.UpdatePreObservaciones(sCodigoObra, laux, sCodigoCapitulo, codigoDescomp, eTipoUnitario, sAux, objBBDD);
                                }
                            }
                        }
                        #endregion

                        objBBDD.commitTransaction();
                    }
                    catch (Exception exc)
                    {
                        objBBDD.rollbackTransaction();
                        Log.LogException(exc);
                        LogicaNegocio.MensajeErrorEstandar(exc);
                    }

                    RefrescarGridG12ProSu();
                }
            }
            catch (BrariTorException saux)
            {
                Log.LogException(saux);
                LogicaNegocio.MensajeErrorEstandar(saux);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>Botón de refresco del grid de subcontratistas.</summary>
        /// <param name="sender">Objeto llamador.</param>
        /// <param name="e">Parámetros.</param>
        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
                RefrescarGridG12ProSu();
        }

        /// <summary>Click sobre un botón del grid de subcontratistas.</summary>
        /// <param name="sender">Objeto llamador.</param>
        /// <param name="e">Parámetros.</param>
        private void objZalvovexWinGridG12ProSu_ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                if (e.Cell.Column.Key.ToUpper().Equals("PRRCOD"))
                {
                    DataTable datos = Busquedas.Proveedores();

                    if (datos.Rows.Count > 0)
                    {
                        long laux = Convert.ToInt64(datos.Rows[0][0]);
                        BloquearAfterCellUpdate();
                        objZalvovexWinGridG12ProSu.Rows[e.Cell.Row.Index].Cells["PrRCod"].Value = laux;
                        objZalvovexWinGridG12ProSu.Rows[e.Cell.Row.Index].Cells["NombreProveedor"].Value = RePro.NombreCompleto(laux, BBDDOrathor.GetConexionPrincipal());
                        DesbloquearAfterCellUpdate();
                    }
                }
            }
            catch (BrariTorException saux)
            {
                Log.LogException(saux);
                LogicaNegocio.MensajeErrorEstandar(saux);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>Desactiva la activación del evento AfterCellUpdate</summary>
        private void BloquearAfterCellUpdate()
        {
            bBloqueoAfterCellUpdate = true;
        }

        /// <summary>Activa la activación del evento AfterCellUpdate</summary>
        private void DesbloquearAfterCellUpdate()
        {
            bBloqueoAfterCellUpdate = false;
        }

        /// <summary>Cambio de valor de una celda en el grid de subcontratistas.</summary>
        /// <param name="sender">Objeto llamador.</param>
        /// <param name="e">Parámetros.</param>
        private void objZalvovexWinGridG12ProSu_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (!bBloqueoAfterCellUpdate)
            {
                BloquearAfterCellUpdate();

                //Si hemos cambiado del o de la columna código de proveedor actualizamos el campo Nombre de Proveedor
                try
                {
                    if (e.Cell.Column.Key.ToUpper().Equals("PRRCOD"))
                    {
                        objZalvovexWinGridG12ProSu.Rows[e.Cell.Row.Index].Cells["NombreProveedor"].Value =
                           (RePro.NombreCompleto(Convert.ToInt64(e.Cell.Value), BBDDOrathor.GetConexionPrincipal()));
                    }
                }
                catch (BrariTorException saux)
                {
                    Log.LogException(saux);
                    LogicaNegocio.MensajeErrorEstandar(saux);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    LogicaNegocio.MensajeErrorEstandar(ex);
                }

                DesbloquearAfterCellUpdate();
            }
        }

        /// <summary>Antes de borrar filas del grid.</summary>
        /// <param name="sender">Objeto llamador.</param>
        /// <param name="e">Parámetros.</param>
        private void objZalvovexWinGridG12ProSu_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            try
            {
                string sError = "";
                objZalvovexGridSoloClassG12ProSu.setPermitirBorradoFilas(true);

                foreach (UltraGridRow ugrFila in e.Rows)
                {
                    if (ugrFila.Cells["PrRCod"].Value != DBNull.Value)
                    {
                        if (G12ProSu.Existe(sCodigoObra, Convert.ToInt64(ugrFila.Cells["PrRCod"].Value), sCodigoCapitulo, eTipoUnitario, BBDDOrathor.GetConexionPrincipal()))
                        {
                            if (VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, Convert.ToInt64(ugrFila.Cells["PrRCod"].Value),
                                sCodigoCapitulo, eTipoUnitario, BBDDOrathor.GetConexionPrincipal()).Equals(Enumerados.EstadoDescompSubcontrata.PedidoPrecio)
                                || VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, Convert.ToInt64(ugrFila.Cells["PrRCod"].Value),
                                sCodigoCapitulo, eTipoUnitario, BBDDOrathor.GetConexionPrincipal()).Equals(Enumerados.EstadoDescompSubcontrata.RecibidoPrecio)
                                || VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, Convert.ToInt64(ugrFila.Cells["PrRCod"].Value),
                                sCodigoCapitulo, eTipoUnitario, BBDDOrathor.GetConexionPrincipal()).Equals(Enumerados.EstadoDescompSubcontrata.Propuesto)
                                || VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, Convert.ToInt64(ugrFila.Cells["PrRCod"].Value),
                                    sCodigoCapitulo, eTipoUnitario, BBDDOrathor.GetConexionPrincipal()).Equals(Enumerados.EstadoDescompSubcontrata.Autorizado)
                                || VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, Convert.ToInt64(ugrFila.Cells["PrRCod"].Value),
                                    sCodigoCapitulo, eTipoUnitario, BBDDOrathor.GetConexionPrincipal()).Equals(Enumerados.EstadoDescompSubcontrata.Subcontratado))
                            {
                                sError += "Fila " + Convert.ToString(ugrFila.Index + 1) + ": No se puede borrar un proveedor cuando\n su estado ya no es No Pedido Precio\n";
                                objZalvovexGridSoloClassG12ProSu.setPermitirBorradoFilas(false);
                            }
                        }
                    }
                }

                objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, sError);
            }
            catch (BrariTorException saux)
            {
                Log.LogException(saux);
                LogicaNegocio.MensajeErrorEstandar(saux);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
        }

        /// <summary>Cierre del formulario.</summary>
        /// <param name="sender">Objeto llamador.</param>
        /// <param name="e">Parámetros.</param>
        private void FormProveedoresCapitulo_Closed(object sender, System.EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
        }

        #region Implementación de IScreenId

        public void setScreenId()
        {
            ScreenId oScreenId = new ScreenId("12", "1200183");
            this.Text += oScreenId.ToString();
        }
        #endregion
        #endregion
    }
}
