/*
 * Lets the user pick which suppliers will be asked for a price for one article of one work and
 * company. The upper grid is read-only and lists suppliers returned by
 * ProveedoresQueVendieronArticulo; its down-arrow button writes a G7ProCon row straight to the
 * database. The lower grid is bound to the G7ProCon rows for the same work, company and article,
 * and is edited in memory until Confirmar validates and saves it. The flag bBloqueoAfterCellUpdate
 * stops the form's own cell writes from re-entering AfterCellUpdate. When the form closes, the
 * supplier codes left in the lower grid are copied into proveedoresSeleccionados for the caller to
 * read.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Infragistics.Win.UltraWinGrid;

using GarlaVan;
using WelriTor;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;
using static VelvoRia.LogicaNegocio.Enumerados;
using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;
using IxraRex;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;

using ORATHOR.Comunicacion;
using EstructuraLogica = VelvoRia.SQLOrathor.EstructuraLogica;


namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.NecesidadesDeCompra {
  /// <summary>
  /// Ventana para asociar proveedores a un articulo
  /// </summary>
  public class FormProveedoresArticulo : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId{
    private WelriTor.ZalvovexLabel objZalvovexLabelUnitario;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoUnitario;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionUnitario;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionArticulo;
    private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoArticulo;
    private WelriTor.ZalvovexLabel objZalvovexLabelArticulo;
    private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
    /// <summary>
    /// Upper grid. Its rows come from ProveedoresQueVendieronArticulo, and its BotonBajar column
    /// inserts the row's supplier into G7ProCon.
    /// </summary>
    private WelriTor.ZalvovexWinGrid objZalvovexWinGridCosfaol;
    /// <summary>
    /// Lower grid, bound to G7ProCon. It is filtered by the work, company and article given to the
    /// constructor.
    /// </summary>
    private WelriTor.ZalvovexWinGrid objZalvovexWinGridG7ProCon;
    private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
    private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
    private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
    /// <summary>
    /// Holds a single error text for the lower grid; each call to SetError replaces the previous
    /// message, and an empty string clears it.
    /// </summary>
    private System.Windows.Forms.ErrorProvider objErrorProviderGridG7ProCon;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxColorCosfaol;
    private WelriTor.ZalvovexLabel objZalvovexLabelColorCosfaol;
    private WelriTor.ZalvovexLabel objZalvovexLabelNoPedidoPrecio;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoPedidoPrecio;
    private WelriTor.ZalvovexLabel objZalvovexLabelPedidoPrecio;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
    private WelriTor.ZalvovexLabel objZalvovexLabelRecibidoPrecio;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
    private WelriTor.ZalvovexLabel objZalvovexLabelPropuesto;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
    private WelriTor.ZalvovexLabel objZalvovexLabelAutorizado;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
    private WelriTor.ZalvovexLabel objZalvovexLabelContratado;
    private WelriTor.ZalvovexUltraPictureBox objZalvovexUltraPictureBoxContratado;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// These five values are the key of the form, fixed in the constructor and used in every query
    /// and insert below; decUnidades is the default unit count for new lower-grid rows when the
    /// article has no associated supplier yet.
    /// </summary>
    private string empresa;
    private string sCodigoObra;
    private string sCodigoUnitario;
    private string sCodigoArticulo;
    private decimal decUnidades;

    private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassCosfaol;
    private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassG7ProCon;
    /// <summary>
    /// Set only in FormClosing when the lower grid has rows; read by isProvAsignados.
    /// </summary>
    private bool provAsignados = false;
    private BusinessContainer<RolOrathor> roles;
    private ICore objCore;
    /// <summary>
    /// Stays null until the form closes with at least one lower-grid row.
    /// </summary>
    private long[] proveedoresSeleccionados = null;
    
    /// <summary>
    /// While true, objZalvovexWinGridG7ProCon_AfterCellUpdate does nothing, so values the code
    /// itself writes into cells do not trigger name, aval or unit propagation again.
    /// </summary>
    private bool bBloqueoAfterCellUpdate = false;

    /// <summary>
    /// Constructor de la classe
    /// </summary>
    /// <param name="sParCodigoObra">Código de la Obra</param>
    /// <param name="sParCodigoUnitario">Código del Unitario</param>
    /// <param name="sParCodigoArticulo">Código del Articulo</param>
    public FormProveedoresArticulo(string empresa, string sParCodigoObra, string sParCodigoUnitario, string sParCodigoArticulo, decimal decParUnidades) {
      // The key fields must be set before InitializeForm runs, because it reads them to fill the
      // header and build both queries.
      this.empresa = empresa;
      this.sCodigoObra = sParCodigoObra;
      this.sCodigoUnitario = sParCodigoUnitario;
      this.sCodigoArticulo = sParCodigoArticulo;
      this.decUnidades = decParUnidades;
      //
      InitializeComponent();
      // Rellenar los controles del formulario
      InitializeForm();

      // Runs after both InitializeComponent and InitializeForm so that every control already
      // exists when the form's texts are translated to the user's language.
      Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0700142", VelvoRia.LogicaNegocio.DatosUser.Idioma);
      // Called last, so the screen id is appended to whatever title text has been set by this
      // point.
      setScreenId();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Only managed disposal releases the designer container, which owns the error provider.
        if( disposing )
        {
            if(components != null) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProveedoresArticulo));
      this.objZalvovexWinGridCosfaol = new WelriTor.ZalvovexWinGrid();
      this.objZalvovexLabelUnitario = new WelriTor.ZalvovexLabel();
      this.objZalvovexTextEditorCodigoUnitario = new WelriTor.ZalvovexTextEditor();
      this.objZalvovexTextEditorDescripcionUnitario = new WelriTor.ZalvovexTextEditor();
      this.objZalvovexTextEditorDescripcionArticulo = new WelriTor.ZalvovexTextEditor();
      this.objZalvovexTextEditorCodigoArticulo = new WelriTor.ZalvovexTextEditor();
      this.objZalvovexLabelArticulo = new WelriTor.ZalvovexLabel();
      this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
      this.objZalvovexWinGridG7ProCon = new WelriTor.ZalvovexWinGrid();
      this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
      this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
      this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
      this.objErrorProviderGridG7ProCon = new System.Windows.Forms.ErrorProvider(this.components);
      this.objZalvovexUltraPictureBoxColorCosfaol = new WelriTor.ZalvovexUltraPictureBox();
      this.objZalvovexLabelColorCosfaol = new WelriTor.ZalvovexLabel();
      this.objZalvovexLabelNoPedidoPrecio = new WelriTor.ZalvovexLabel();
      this.objZalvovexUltraPictureBoxNoPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
      this.objZalvovexLabelPedidoPrecio = new WelriTor.ZalvovexLabel();
      this.objZalvovexUltraPictureBoxPedidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
      this.objZalvovexLabelRecibidoPrecio = new WelriTor.ZalvovexLabel();
      this.objZalvovexUltraPictureBoxRecibidoPrecio = new WelriTor.ZalvovexUltraPictureBox();
      this.objZalvovexLabelPropuesto = new WelriTor.ZalvovexLabel();
      this.objZalvovexUltraPictureBoxPropuesto = new WelriTor.ZalvovexUltraPictureBox();
      this.objZalvovexLabelAutorizado = new WelriTor.ZalvovexLabel();
      this.objZalvovexUltraPictureBoxAutorizado = new WelriTor.ZalvovexUltraPictureBox();
      this.objZalvovexLabelContratado = new WelriTor.ZalvovexLabel();
      this.objZalvovexUltraPictureBoxContratado = new WelriTor.ZalvovexUltraPictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCosfaol)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoArticulo)).BeginInit();
      this.objZalvovexPanelPrincipal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridG7ProCon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridG7ProCon)).BeginInit();
      this.SuspendLayout();
      // 
      // objZalvovexWinGridCosfaol
      // 
      this.objZalvovexWinGridCosfaol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexWinGridCosfaol.Clave = false;
      this.objZalvovexWinGridCosfaol.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexWinGridCosfaol.Cursor = System.Windows.Forms.Cursors.Hand;
      this.objZalvovexWinGridCosfaol.EventCounter = 0;
      this.objZalvovexWinGridCosfaol.Location = new System.Drawing.Point(8, 80);
      this.objZalvovexWinGridCosfaol.ModificableDiseño = true;
      this.objZalvovexWinGridCosfaol.ModificableHabilitado = true;
      this.objZalvovexWinGridCosfaol.ModificableVisible = false;
      this.objZalvovexWinGridCosfaol.Name = "objZalvovexWinGridCosfaol";
      this.objZalvovexWinGridCosfaol.ZalvovexVisible = true;
      this.objZalvovexWinGridCosfaol.Size = new System.Drawing.Size(765, 200);
      this.objZalvovexWinGridCosfaol.SoloLectura = false;
      this.objZalvovexWinGridCosfaol.TabIndex = 1;
      this.objZalvovexWinGridCosfaol.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.objZalvovexWinGridCosfaol.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridCosfaol_ClickCellButton);
      // 
      // objZalvovexLabelUnitario
      // 
      this.objZalvovexLabelUnitario.Clave = false;
      this.objZalvovexLabelUnitario.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexLabelUnitario.Location = new System.Drawing.Point(8, 8);
      this.objZalvovexLabelUnitario.ModificableDiseño = true;
      this.objZalvovexLabelUnitario.ModificableHabilitado = true;
      this.objZalvovexLabelUnitario.ModificableVisible = true;
      this.objZalvovexLabelUnitario.Name = "objZalvovexLabelUnitario";
      this.objZalvovexLabelUnitario.ZalvovexVisible = true;
      this.objZalvovexLabelUnitario.Size = new System.Drawing.Size(43, 14);
      this.objZalvovexLabelUnitario.SoloLectura = false;
      this.objZalvovexLabelUnitario.TabIndex = 0;
      this.objZalvovexLabelUnitario.Text = "Unitario";
      // 
      // objZalvovexTextEditorCodigoUnitario
      // 
      this.objZalvovexTextEditorCodigoUnitario.Clave = false;
      this.objZalvovexTextEditorCodigoUnitario.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorCodigoUnitario.Location = new System.Drawing.Point(58, 6);
      this.objZalvovexTextEditorCodigoUnitario.ModificableDiseño = true;
      this.objZalvovexTextEditorCodigoUnitario.ModificableHabilitado = true;
      this.objZalvovexTextEditorCodigoUnitario.ModificableVisible = false;
      this.objZalvovexTextEditorCodigoUnitario.Name = "objZalvovexTextEditorCodigoUnitario";
      this.objZalvovexTextEditorCodigoUnitario.ZalvovexVisible = true;
      this.objZalvovexTextEditorCodigoUnitario.Size = new System.Drawing.Size(140, 21);
      this.objZalvovexTextEditorCodigoUnitario.SoloLectura = false;
      this.objZalvovexTextEditorCodigoUnitario.TabIndex = 1;
      // 
      // objZalvovexTextEditorDescripcionUnitario
      // 
      this.objZalvovexTextEditorDescripcionUnitario.Clave = false;
      this.objZalvovexTextEditorDescripcionUnitario.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorDescripcionUnitario.Location = new System.Drawing.Point(208, 6);
      this.objZalvovexTextEditorDescripcionUnitario.ModificableDiseño = true;
      this.objZalvovexTextEditorDescripcionUnitario.ModificableHabilitado = true;
      this.objZalvovexTextEditorDescripcionUnitario.ModificableVisible = false;
      this.objZalvovexTextEditorDescripcionUnitario.Name = "objZalvovexTextEditorDescripcionUnitario";
      this.objZalvovexTextEditorDescripcionUnitario.ZalvovexVisible = true;
      this.objZalvovexTextEditorDescripcionUnitario.Size = new System.Drawing.Size(293, 21);
      this.objZalvovexTextEditorDescripcionUnitario.SoloLectura = false;
      this.objZalvovexTextEditorDescripcionUnitario.TabIndex = 2;
      // 
      // objZalvovexTextEditorDescripcionArticulo
      // 
      this.objZalvovexTextEditorDescripcionArticulo.Clave = false;
      this.objZalvovexTextEditorDescripcionArticulo.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorDescripcionArticulo.Location = new System.Drawing.Point(208, 35);
      this.objZalvovexTextEditorDescripcionArticulo.ModificableDiseño = true;
      this.objZalvovexTextEditorDescripcionArticulo.ModificableHabilitado = true;
      this.objZalvovexTextEditorDescripcionArticulo.ModificableVisible = false;
      this.objZalvovexTextEditorDescripcionArticulo.Name = "objZalvovexTextEditorDescripcionArticulo";
      this.objZalvovexTextEditorDescripcionArticulo.ZalvovexVisible = true;
      this.objZalvovexTextEditorDescripcionArticulo.Size = new System.Drawing.Size(293, 21);
      this.objZalvovexTextEditorDescripcionArticulo.SoloLectura = false;
      this.objZalvovexTextEditorDescripcionArticulo.TabIndex = 5;
      // 
      // objZalvovexTextEditorCodigoArticulo
      // 
      this.objZalvovexTextEditorCodigoArticulo.Clave = false;
      this.objZalvovexTextEditorCodigoArticulo.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexTextEditorCodigoArticulo.Location = new System.Drawing.Point(58, 35);
      this.objZalvovexTextEditorCodigoArticulo.ModificableDiseño = true;
      this.objZalvovexTextEditorCodigoArticulo.ModificableHabilitado = true;
      this.objZalvovexTextEditorCodigoArticulo.ModificableVisible = false;
      this.objZalvovexTextEditorCodigoArticulo.Name = "objZalvovexTextEditorCodigoArticulo";
      this.objZalvovexTextEditorCodigoArticulo.ZalvovexVisible = true;
      this.objZalvovexTextEditorCodigoArticulo.Size = new System.Drawing.Size(140, 21);
      this.objZalvovexTextEditorCodigoArticulo.SoloLectura = false;
      this.objZalvovexTextEditorCodigoArticulo.TabIndex = 4;
      // 
      // objZalvovexLabelArticulo
      // 
      this.objZalvovexLabelArticulo.Clave = false;
      this.objZalvovexLabelArticulo.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexLabelArticulo.Location = new System.Drawing.Point(8, 38);
      this.objZalvovexLabelArticulo.ModificableDiseño = true;
      this.objZalvovexLabelArticulo.ModificableHabilitado = true;
      this.objZalvovexLabelArticulo.ModificableVisible = true;
      this.objZalvovexLabelArticulo.Name = "objZalvovexLabelArticulo";
      this.objZalvovexLabelArticulo.ZalvovexVisible = true;
      this.objZalvovexLabelArticulo.Size = new System.Drawing.Size(43, 14);
      this.objZalvovexLabelArticulo.SoloLectura = false;
      this.objZalvovexLabelArticulo.TabIndex = 3;
      this.objZalvovexLabelArticulo.Text = "Artículo";
      // 
      // objZalvovexPanelPrincipal
      // 
      this.objZalvovexPanelPrincipal.Clave = false;
      this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoUnitario);
      this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionUnitario);
      this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionArticulo);
      this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoArticulo);
      this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelArticulo);
      this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelUnitario);
      this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
      this.objZalvovexPanelPrincipal.ModificableDiseño = true;
      this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
      this.objZalvovexPanelPrincipal.ModificableVisible = false;
      this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
      this.objZalvovexPanelPrincipal.ZalvovexVisible = true;
      this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(509, 64);
      this.objZalvovexPanelPrincipal.SoloLectura = false;
      this.objZalvovexPanelPrincipal.TabIndex = 0;
      // 
      // objZalvovexWinGridG7ProCon
      // 
      this.objZalvovexWinGridG7ProCon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.objZalvovexWinGridG7ProCon.Clave = false;
      this.objZalvovexWinGridG7ProCon.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexWinGridG7ProCon.Cursor = System.Windows.Forms.Cursors.Default;
      this.objZalvovexWinGridG7ProCon.EventCounter = 0;
      this.objZalvovexWinGridG7ProCon.Location = new System.Drawing.Point(8, 328);
      this.objZalvovexWinGridG7ProCon.ModificableDiseño = true;
      this.objZalvovexWinGridG7ProCon.ModificableHabilitado = true;
      this.objZalvovexWinGridG7ProCon.ModificableVisible = false;
      this.objZalvovexWinGridG7ProCon.Name = "objZalvovexWinGridG7ProCon";
      this.objZalvovexWinGridG7ProCon.ZalvovexVisible = true;
      this.objZalvovexWinGridG7ProCon.Size = new System.Drawing.Size(765, 200);
      this.objZalvovexWinGridG7ProCon.SoloLectura = false;
      this.objZalvovexWinGridG7ProCon.TabIndex = 7;
      this.objZalvovexWinGridG7ProCon.Text = "Proveedores a los que se pedirá precio";
      this.objZalvovexWinGridG7ProCon.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
      this.objZalvovexWinGridG7ProCon.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridG7ProCon_AfterCellUpdate);
      this.objZalvovexWinGridG7ProCon.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridG7ProCon_BeforeRowsDeleted);
      this.objZalvovexWinGridG7ProCon.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridG7ProCon_ClickCellButton);
      this.objZalvovexWinGridG7ProCon.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.objZalvovexWinGridG7ProCon_BeforeCellActivate);
      this.objZalvovexWinGridG7ProCon.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridG7ProCon_AfterRowInsert);
      // 
      // objZalvovexButtonRefrescar
      // 
      this.objZalvovexButtonRefrescar.Clave = false;
      this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(184, 301);
      this.objZalvovexButtonRefrescar.ModificableDiseño = true;
      this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
      this.objZalvovexButtonRefrescar.ModificableVisible = true;
      this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
      this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
      this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
      this.objZalvovexButtonRefrescar.SoloLectura = false;
      this.objZalvovexButtonRefrescar.TabIndex = 6;
      this.objZalvovexButtonRefrescar.Text = "Refrescar";
      this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
      // 
      // objZalvovexButtonConfirmar
      // 
      this.objZalvovexButtonConfirmar.Clave = false;
      this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 301);
      this.objZalvovexButtonConfirmar.ModificableDiseño = true;
      this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
      this.objZalvovexButtonConfirmar.ModificableVisible = true;
      this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
      this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
      this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
      this.objZalvovexButtonConfirmar.SoloLectura = false;
      this.objZalvovexButtonConfirmar.TabIndex = 5;
      this.objZalvovexButtonConfirmar.Text = "Confirmar";
      this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
      // 
      // objZalvovexButtonInsertar
      // 
      this.objZalvovexButtonInsertar.Clave = false;
      this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 301);
      this.objZalvovexButtonInsertar.ModificableDiseño = true;
      this.objZalvovexButtonInsertar.ModificableHabilitado = true;
      this.objZalvovexButtonInsertar.ModificableVisible = true;
      this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
      this.objZalvovexButtonInsertar.ZalvovexVisible = true;
      this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(81, 23);
      this.objZalvovexButtonInsertar.SoloLectura = false;
      this.objZalvovexButtonInsertar.TabIndex = 4;
      this.objZalvovexButtonInsertar.Text = "Insertar";
      this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
      // 
      // objErrorProviderGridG7ProCon
      // 
      this.objErrorProviderGridG7ProCon.ContainerControl = this;
      // 
      // objZalvovexUltraPictureBoxColorCosfaol
      // 
      this.objZalvovexUltraPictureBoxColorCosfaol.BorderShadowColor = System.Drawing.Color.Empty;
      this.objZalvovexUltraPictureBoxColorCosfaol.Clave = false;
      this.objZalvovexUltraPictureBoxColorCosfaol.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexUltraPictureBoxColorCosfaol.Location = new System.Drawing.Point(512, 283);
      this.objZalvovexUltraPictureBoxColorCosfaol.ModificableDiseño = true;
      this.objZalvovexUltraPictureBoxColorCosfaol.ModificableHabilitado = true;
      this.objZalvovexUltraPictureBoxColorCosfaol.ModificableVisible = true;
      this.objZalvovexUltraPictureBoxColorCosfaol.Name = "objZalvovexUltraPictureBoxColorCosfaol";
      this.objZalvovexUltraPictureBoxColorCosfaol.ZalvovexVisible = true;
      this.objZalvovexUltraPictureBoxColorCosfaol.Size = new System.Drawing.Size(36, 14);
      this.objZalvovexUltraPictureBoxColorCosfaol.SoloLectura = false;
      this.objZalvovexUltraPictureBoxColorCosfaol.TabIndex = 2;
      // 
      // objZalvovexLabelColorCosfaol
      // 
      appearance1.TextHAlignAsString = "Right";
      this.objZalvovexLabelColorCosfaol.Appearance = appearance1;
      this.objZalvovexLabelColorCosfaol.Clave = false;
      this.objZalvovexLabelColorCosfaol.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexLabelColorCosfaol.Location = new System.Drawing.Point(550, 283);
      this.objZalvovexLabelColorCosfaol.ModificableDiseño = true;
      this.objZalvovexLabelColorCosfaol.ModificableHabilitado = true;
      this.objZalvovexLabelColorCosfaol.ModificableVisible = true;
      this.objZalvovexLabelColorCosfaol.Name = "objZalvovexLabelColorCosfaol";
      this.objZalvovexLabelColorCosfaol.ZalvovexVisible = true;
      this.objZalvovexLabelColorCosfaol.Size = new System.Drawing.Size(216, 14);
      this.objZalvovexLabelColorCosfaol.SoloLectura = false;
      this.objZalvovexLabelColorCosfaol.TabIndex = 3;
      this.objZalvovexLabelColorCosfaol.Text = "Proveedores ya pasados a la tabla inferior";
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
      this.objZalvovexLabelNoPedidoPrecio.ZalvovexVisible = true;
      this.objZalvovexLabelNoPedidoPrecio.Size = new System.Drawing.Size(91, 14);
      this.objZalvovexLabelNoPedidoPrecio.SoloLectura = false;
      this.objZalvovexLabelNoPedidoPrecio.TabIndex = 9;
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
      this.objZalvovexUltraPictureBoxNoPedidoPrecio.ZalvovexVisible = true;
      this.objZalvovexUltraPictureBoxNoPedidoPrecio.Size = new System.Drawing.Size(36, 14);
      this.objZalvovexUltraPictureBoxNoPedidoPrecio.SoloLectura = false;
      this.objZalvovexUltraPictureBoxNoPedidoPrecio.TabIndex = 8;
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
      this.objZalvovexLabelPedidoPrecio.ZalvovexVisible = true;
      this.objZalvovexLabelPedidoPrecio.Size = new System.Drawing.Size(91, 14);
      this.objZalvovexLabelPedidoPrecio.SoloLectura = false;
      this.objZalvovexLabelPedidoPrecio.TabIndex = 11;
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
      this.objZalvovexUltraPictureBoxPedidoPrecio.ZalvovexVisible = true;
      this.objZalvovexUltraPictureBoxPedidoPrecio.Size = new System.Drawing.Size(36, 14);
      this.objZalvovexUltraPictureBoxPedidoPrecio.SoloLectura = false;
      this.objZalvovexUltraPictureBoxPedidoPrecio.TabIndex = 10;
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
      this.objZalvovexLabelRecibidoPrecio.ZalvovexVisible = true;
      this.objZalvovexLabelRecibidoPrecio.Size = new System.Drawing.Size(91, 14);
      this.objZalvovexLabelRecibidoPrecio.SoloLectura = false;
      this.objZalvovexLabelRecibidoPrecio.TabIndex = 13;
      this.objZalvovexLabelRecibidoPrecio.Text = "Recibido precio";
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
      this.objZalvovexUltraPictureBoxRecibidoPrecio.ZalvovexVisible = true;
      this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
      this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
      this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 12;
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
      this.objZalvovexLabelPropuesto.ZalvovexVisible = true;
      this.objZalvovexLabelPropuesto.Size = new System.Drawing.Size(91, 14);
      this.objZalvovexLabelPropuesto.SoloLectura = false;
      this.objZalvovexLabelPropuesto.TabIndex = 15;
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
      this.objZalvovexUltraPictureBoxPropuesto.ZalvovexVisible = true;
      this.objZalvovexUltraPictureBoxPropuesto.Size = new System.Drawing.Size(36, 14);
      this.objZalvovexUltraPictureBoxPropuesto.SoloLectura = false;
      this.objZalvovexUltraPictureBoxPropuesto.TabIndex = 14;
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
      this.objZalvovexLabelAutorizado.ZalvovexVisible = true;
      this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
      this.objZalvovexLabelAutorizado.SoloLectura = false;
      this.objZalvovexLabelAutorizado.TabIndex = 17;
      this.objZalvovexLabelAutorizado.Text = "Autorizado";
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
      this.objZalvovexUltraPictureBoxAutorizado.ZalvovexVisible = true;
      this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
      this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
      this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 16;
      // 
      // objZalvovexLabelContratado
      // 
      this.objZalvovexLabelContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.objZalvovexLabelContratado.Clave = false;
      this.objZalvovexLabelContratado.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexLabelContratado.Location = new System.Drawing.Point(396, 546);
      this.objZalvovexLabelContratado.ModificableDiseño = true;
      this.objZalvovexLabelContratado.ModificableHabilitado = true;
      this.objZalvovexLabelContratado.ModificableVisible = true;
      this.objZalvovexLabelContratado.Name = "objZalvovexLabelContratado";
      this.objZalvovexLabelContratado.ZalvovexVisible = true;
      this.objZalvovexLabelContratado.Size = new System.Drawing.Size(91, 14);
      this.objZalvovexLabelContratado.SoloLectura = false;
      this.objZalvovexLabelContratado.TabIndex = 19;
      this.objZalvovexLabelContratado.Text = "Contratado";
      // 
      // objZalvovexUltraPictureBoxContratado
      // 
      this.objZalvovexUltraPictureBoxContratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.objZalvovexUltraPictureBoxContratado.BorderShadowColor = System.Drawing.Color.Empty;
      this.objZalvovexUltraPictureBoxContratado.Clave = false;
      this.objZalvovexUltraPictureBoxContratado.ColorDeFondo = System.Drawing.Color.Empty;
      this.objZalvovexUltraPictureBoxContratado.Location = new System.Drawing.Point(354, 546);
      this.objZalvovexUltraPictureBoxContratado.ModificableDiseño = true;
      this.objZalvovexUltraPictureBoxContratado.ModificableHabilitado = true;
      this.objZalvovexUltraPictureBoxContratado.ModificableVisible = true;
      this.objZalvovexUltraPictureBoxContratado.Name = "objZalvovexUltraPictureBoxContratado";
      this.objZalvovexUltraPictureBoxContratado.ZalvovexVisible = true;
      this.objZalvovexUltraPictureBoxContratado.Size = new System.Drawing.Size(36, 14);
      this.objZalvovexUltraPictureBoxContratado.SoloLectura = false;
      this.objZalvovexUltraPictureBoxContratado.TabIndex = 18;
      // 
      // FormProveedoresArticulo
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(792, 566);
      this.Controls.Add(this.objZalvovexLabelContratado);
      this.Controls.Add(this.objZalvovexUltraPictureBoxContratado);
      this.Controls.Add(this.objZalvovexLabelAutorizado);
      this.Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
      this.Controls.Add(this.objZalvovexLabelPropuesto);
      this.Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
      this.Controls.Add(this.objZalvovexLabelRecibidoPrecio);
      this.Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
      this.Controls.Add(this.objZalvovexLabelPedidoPrecio);
      this.Controls.Add(this.objZalvovexUltraPictureBoxPedidoPrecio);
      this.Controls.Add(this.objZalvovexLabelNoPedidoPrecio);
      this.Controls.Add(this.objZalvovexUltraPictureBoxNoPedidoPrecio);
      this.Controls.Add(this.objZalvovexLabelColorCosfaol);
      this.Controls.Add(this.objZalvovexUltraPictureBoxColorCosfaol);
      this.Controls.Add(this.objZalvovexButtonRefrescar);
      this.Controls.Add(this.objZalvovexButtonConfirmar);
      this.Controls.Add(this.objZalvovexButtonInsertar);
      this.Controls.Add(this.objZalvovexWinGridG7ProCon);
      this.Controls.Add(this.objZalvovexPanelPrincipal);
      this.Controls.Add(this.objZalvovexWinGridCosfaol);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormProveedoresArticulo";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Proveedores por artículo";
      this.Closed += new System.EventHandler(this.FormProveedoresArticulo_Closed);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProveedoresArticulo_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridCosfaol)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoUnitario)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionUnitario)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionArticulo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoArticulo)).EndInit();
      this.objZalvovexPanelPrincipal.ResumeLayout(false);
      this.objZalvovexPanelPrincipal.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridG7ProCon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridG7ProCon)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region inicialización del formulario
    /// <summary>
    /// Inicialización del formulario
    /// </summary>
    private void InitializeForm() {
      // Any failure while building the form is shown in a FormException dialog and the form stays
      // open with whatever parts were set up before the error.
      try {
        // The same principal connection serves every lookup in this method, including the header
        // descriptions and both grid sources.
        BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
        
        // deshabilitar controles donde se muestra la clave
        objZalvovexTextEditorCodigoUnitario.Enabled = false;
        // The header fields only display the key passed in, so they are disabled to keep it from
        // being edited.
        objZalvovexTextEditorDescripcionUnitario.Enabled = false;
        objZalvovexTextEditorDescripcionArticulo.Enabled = false;
        objZalvovexTextEditorCodigoArticulo.Enabled = false;

        // rellenar controles donde se muestra la clave
        objZalvovexTextEditorCodigoUnitario.Text = this.sCodigoUnitario;
        // The unit description is looked up by both the work code and the unit code.
        objZalvovexTextEditorDescripcionUnitario.Text = ParUnit.Descripcion(this.sCodigoObra, this.sCodigoUnitario, objConexionPrincipal);
        
        objZalvovexTextEditorCodigoArticulo.Text = this.sCodigoArticulo;
        // The article description is looked up by article code alone.
        objZalvovexTextEditorDescripcionArticulo.Text = GArticul.DescripcionArticulo(this.sCodigoArticulo, objConexionPrincipal);

        // Apariencia de los estados
        objZalvovexUltraPictureBoxColorCosfaol.Appearance = GetAparienciaCosfaol();
        // Each colour box is a legend swatch. The first one uses the same appearance that
        // RefrescarGridCosfaol paints on upper rows already present in the lower grid; the others
        // use the appearance for each EstadoArticulo value, which RefrescarGridG7ProCon applies to
        // lower rows.
        objZalvovexUltraPictureBoxNoPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.NoPedidoPrecio);
        objZalvovexUltraPictureBoxPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.PedidoPrecio);
        objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(EstadoArticulo.RecibidoPrecio);
        objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(EstadoArticulo.Propuesto);
        objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Autorizado);
        objZalvovexUltraPictureBoxContratado.Appearance = Apariencias.GetApariencia(EstadoArticulo.Contratado);

        // errores
        this.objErrorProviderGridG7ProCon.SetIconAlignment(this.objZalvovexWinGridG7ProCon, ErrorIconAlignment.TopRight);

        // Parametros para enlazar
        DataSet objDataSetCosfaol = new DataSet();
        // The upper grid gets a ready-made table instead of SQL; RefrescarGridCosfaol rebuilds it
        // the same way.
        objDataSetCosfaol.Tables.Add(EstructuraLogica.GestionCompras.ProveedoresQueVendieronArticulo(sCodigoObra, empresa, sCodigoArticulo, objConexionPrincipal));
        
        // Grid
        objZalvovexGridClassCosfaol = new Zalvovex.Interfaces.ZalvovexGridClass(ref(this.objZalvovexWinGridCosfaol), ref(objDataSetCosfaol), false, objConexionPrincipal, new String[] {objDataSetCosfaol.Tables[0].TableName});
        
        // Columnas que no las genera por defecto
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("CodigoProveedor", "Proveedor", 76, 50, 200, 5, false, true, true, "Derecha", 0);
        // The upper grid columns are listed one by one here, including two helper columns that the
        // code reads: ExisteG7ProCon, which marks the row, and BotonBajar, which holds the button.
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 210, 105, 420, 255, false, true, true, "Izquierda", 0);
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("UltimaFecha", "Fecha", 75, 37, 150, 10, false, true, true, "Derecha", 0);
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("CodigoObra", "Obra", 68, 34, 136, 5, false, true, true, "Izquierda", 0);
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("Unidades", "Unidades", 91, 45, 180, 18, false, true, true, "Derecha", 0);
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("Precio", "Precio", 91, 45, 180, 18, false, true, true, "Derecha", 0);
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("Descuento", "Descuento", 97, 48, 194, 18, false, true, true, "Derecha", 0);
        // ExisteG7ProCon is read in RefrescarGridCosfaol, where the value 1 paints the row with
        // the Cosfaol appearance.
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("ExisteG7ProCon", "ExisteG7ProCon", 20, 20, 20, 1, false, true, false, "Derecha", 0);
        this.objZalvovexGridClassCosfaol.InsertarColumnaGrid("BotonBajar", "BotonBajar", 20, 20, 20, 1, false, true, true, "Derecha", 0);

        // BotonBajar is not a data column; it carries the down-arrow button handled by
        // objZalvovexWinGridCosfaol_ClickCellButton.
        this.objZalvovexGridClassCosfaol.setColumnaExterna("BotonBajar", true, 7);
        this.objZalvovexGridClassCosfaol.setBotonEditar("BotonBajar", Imagenes.GetImagenFlechaAbajo());

        // Unidades and Descuento are shown as decimals and Precio as currency.
        this.objZalvovexGridClassCosfaol.setDecimal("Unidades");
        this.objZalvovexGridClassCosfaol.setMoneda("Precio");
        this.objZalvovexGridClassCosfaol.setDecimal("Descuento");

        // Permisos
        objZalvovexGridClassCosfaol.IdFormulario = "0700142";
        // The grid Tag doubles as the grid id given to the grid helper, next to the form id, for
        // its permission handling.
        objZalvovexWinGridCosfaol.Tag = "0700142-1";
        objZalvovexGridClassCosfaol.IdGrid = objZalvovexWinGridCosfaol.Tag.ToString();
        bool encontrado = false;
        RolOrathor rolW = null;
        // Reads the roles of the current user; the loop keeps the first role that has permission
        // for the form.
        roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre); 

        // The loop stops at the first match. If no role matches, IdRol is left unset even though
        // rolW then points at the last role checked.
        for(int i = 0; (i < roles.getSize()) && (!encontrado); i++){
          rolW = roles.getAt(i);
          encontrado = ((Rol)rolW).tienePermisos("0700142");
        }
        if(encontrado){
          objZalvovexGridClassCosfaol.IdRol = ((Rol)rolW).Codigo;
        }

        // Rows in the upper grid cannot be deleted; it is only a source of suppliers.
        this.objZalvovexGridClassCosfaol.setPermitirBorradoFilas(false);

        // Refrescar
        this.RefrescarGridCosfaol();
        
        // Parametros para el otro grid
        DataSet objDataSetG7ProCon = new DataSet();
        // Initial query for the lower grid: all G7ProCon rows with the same work, company and
        // article. The grid helper runs it again on every RefrescarGrid call.
        String strSQLInicialG7ProCon = 
          "SELECT ObrCod, PrRCod, EmIBCod, ArtCod, ContrCod, FeRecepc, DiasEntr, FPCod, Descuent, Iva, Retencio, " + 
          "Anticipo, Precio, AvalAcep, Propuest, Autoriza, PosObser, Unidades, Aval, PreObser, FePetici " +
          "FROM G7ProCon " +
          "WHERE " + 
          objConexionPrincipal.SQL.TratarCadena("ObrCod", this.sCodigoObra) +
          "AND" + 
          objConexionPrincipal.SQL.TratarCadena("EmIBCod", this.empresa) + 
          "AND" + 
          objConexionPrincipal.SQL.TratarCadena("ArtCod", this.sCodigoArticulo);

        // Grid
        objZalvovexGridSoloClassG7ProCon = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref(this.objZalvovexWinGridG7ProCon), strSQLInicialG7ProCon, ref(objDataSetG7ProCon), false, objConexionPrincipal, new String[] {"G7ProCon"});

        // Columnas que no las genera por defecto
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("ObrCod", "C. Obra", 100, 50, 200, 5, false, true, false, "Izquierda", 0);
        // PrRCod is the only key column the user can edit; ObrCod, EmIBCod and ArtCod are filled
        // in by AfterRowInsert.
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("PrRCod", "C. Proveedor", 100, 50, 200, 5, false, false, true, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 300, 150, 600, 255, false, true, true, "Izquierda", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("EmIBCod", "C. Empresa", 100, 50, 200, 10, false, true, false, "Izquierda", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("ArtCod", "C. Artículo", 100, 45, 180, 15, false, true, false, "Izquierda", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("ContrCod", "C. Contrato", 100, 45, 180, 18, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("FePetici", "F. Petición", 100, 45, 180, 16, false, true, true, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("FeRecepc", "F. Recepción", 20, 20, 20, 16, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("DiasEntr", "Días de entrega", 20, 20, 20, 16, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("FPCod", "C. Forma pago", 20, 20, 20, 16, false, true, false, "Izquierda", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Descuent", "Descuento", 20, 20, 20, 16, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Iva", "Iva", 50, 25, 100, 2, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Retencio", "Retención", 20, 20, 20, 16, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Anticipo", "Anticipo", 20, 20, 20, 16, false, true, false, "Derecha", 0);
        // Unidades, Aval and PreObser are the editable data columns, and RefrescarGridG7ProCon
        // locks all three once any supplier has been asked for a price.
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Unidades", "Unidades", 100, 50, 200, 18, false, false, true, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Aval", "Aval", 100, 50, 200, 18, false, false, true, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("AvalAcep", "Aval aceptado", 20, 20, 20, 1, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Precio", "Precio", 100, 50, 200, 16, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Propuest", "Propuesto para contratar", 20, 20, 20, 16, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("Autoriza", "Autorizado para contratar", 20, 20, 20, 16, false, true, false, "Derecha", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("PreObser", "Observaciones", 300, 150, 600, 255, false, false, true, "Izquierda", 0);
        this.objZalvovexGridSoloClassG7ProCon.InsertarColumnaGrid("PosObser", "Observaciones", 300, 150, 600, 255, false, true, false, "Izquierda", 0);

        // Permisos
        objZalvovexGridSoloClassG7ProCon.IdFormulario = "0700142";
        // Same permission lookup as for the upper grid, under the second grid id.
        objZalvovexWinGridG7ProCon.Tag = "0700142-2";
        objZalvovexGridSoloClassG7ProCon.IdGrid = objZalvovexWinGridG7ProCon.Tag.ToString();
        encontrado = false;
        rolW = null;
        // Roles are read again here, and the same first-match rule sets IdRol for the lower grid.
        roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
        for(int i = 0; (i < roles.getSize()) && (!encontrado); i++){
          rolW = roles.getAt(i);
          encontrado = ((Rol)rolW).tienePermisos("0700142");
        }
        if(encontrado){
          objZalvovexGridSoloClassG7ProCon.IdRol = ((Rol)rolW).Codigo;
        }

        // Otras caracteristicas de las columnas
        this.objZalvovexGridSoloClassG7ProCon.setDecimal("Unidades");
        this.objZalvovexGridSoloClassG7ProCon.setMoneda("Aval");

        // The button on PrRCod opens the supplier search handled in
        // objZalvovexWinGridG7ProCon_ClickCellButton.
        this.objZalvovexGridSoloClassG7ProCon.setBotonEditar("PrRCod", Imagenes.GetBotonBuscarConcreto());
        // NombreProveedor is not stored in G7ProCon; it is filled from RePro through the
        // expression and join set just below.
        this.objZalvovexGridSoloClassG7ProCon.setColumnaExterna("NombreProveedor", true, 2);
        // Builds the display name: the trimmed values of PrREmpr and PrRApe1, then a space,
        // PrRApe2, a comma and a space, and PrRNom, with nulls turned into empty strings first;
        // for example an empty PrREmpr, PrRApe1 "X", PrRApe2 "Y" and PrRNom "Z" give "X Y, Z".
        String strCamposGridEspecial =
          "RTRIM(" + objConexionPrincipal.SQL.ConvertirNuloA("PrREmpr", "") + ")" + objConexionPrincipal.SQL.SimboloConcat() + 
          "RTRIM(" + objConexionPrincipal.SQL.ConvertirNuloA("PrRApe1", "") + ")" + objConexionPrincipal.SQL.SimboloConcat() + 
          "' '" + objConexionPrincipal.SQL.SimboloConcat() + 
          "RTRIM(" + objConexionPrincipal.SQL.ConvertirNuloA("PrRApe2", "") + ")" + objConexionPrincipal.SQL.SimboloConcat() + 
          "', '" + objConexionPrincipal.SQL.SimboloConcat() + 
          "RTRIM(" + objConexionPrincipal.SQL.ConvertirNuloA("PrRNom", "") + ")"; 
        // The external column is joined on PrRCod in G7ProCon against PrRCod in RePro.
        ArrayList objArrayListCamposOrig = new ArrayList();
        ArrayList objArrayListCamposDest = new ArrayList();
        objArrayListCamposOrig.Add("PrRCod");
        objArrayListCamposDest.Add("PrRCod");
        
        this.objZalvovexGridSoloClassG7ProCon.setParametrosColExterna("NombreProveedor",
          strCamposGridEspecial,
          "RePro", 
          objArrayListCamposOrig,
          objArrayListCamposDest
        );

        // Loads the lower grid and applies the per-row state colours and locks.
        RefrescarGridG7ProCon();
      }
      catch(BrariTorException objBrariTorException) {
        // A BrariTorException and a general exception are shown the same way, each in its own
        // FormException dialog.
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException) {
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    #endregion

    #region Metodos
    /// <summary>
    /// Devuelve un objecto Core que permite obtener los roles del usuario
    /// </summary>
    /// <returns></returns>
    private ICore GetCore(){
      // The core object is created on first use and reused afterwards, including by both role
      // lookups in InitializeForm.
      if(objCore == null){
        objCore = CoreFactory.createCore();
      }

      return objCore;
    }

    /// <summary>
    /// Comprueba que el grid es correcto
    /// Comprueba que no haya celdas vacias, proveedores duplicados
    /// Y comprueba que los proveedores existen
    /// </summary>
    private bool ComprobacionesErrorProvider() {
      // Validates the lower grid in three passes, and each pass runs only if the earlier ones
      // passed: no empty supplier or units, no repeated supplier, and every supplier must exist in
      // RePro. All messages go into a single text on the error provider.
      long coProv;
      bool correcto = true;
      String sError = "";
      bool escritoProveedor;

      int indiceFilaActual = 0;
      int indiceFilaActual2 = 0;

      /* Que no haya celdas vacias */
      foreach(UltraGridRow objUltraGridRow in this.objZalvovexWinGridG7ProCon.Rows) {
        // Row numbers in the messages are 1-based positions in the grid's row collection.
        indiceFilaActual++;

        // A row is reported once, with one line for each missing value.
        if((objUltraGridRow.Cells["PrRCod"].Value == DBNull.Value) || (objUltraGridRow.Cells["Unidades"].Value == DBNull.Value)){
          sError += "Fila " + Convert.ToString(indiceFilaActual) + ":\n";
          
          if(objUltraGridRow.Cells["PrRCod"].Value == DBNull.Value)
            sError += "   Columna \"C. Proveedor\": Debe introducir código de proveedor\n";

          if(objUltraGridRow.Cells["Unidades"].Value == DBNull.Value)
            sError += "   Columna \"Unidades\": Debe introducir unidades\n";

          correcto = false;
        }  
      }

      /* Que los proveedores no se repitan */
      if(correcto){
        // The pass is quadratic and compares every pair of rows, so each duplicate is reported
        // under both rows; for example, supplier 12 in rows 2 and 5 gives "Fila 2 … repetido en la
        // fila 5" and "Fila 5 … repetido en la fila 2".
        indiceFilaActual = 0;
        foreach(UltraGridRow objUltraGridRow1 in this.objZalvovexWinGridG7ProCon.Rows) {
          indiceFilaActual++;
          escritoProveedor = false;
          // Converting the code is only reached after the first pass has proved that no PrRCod is
          // DBNull.
          coProv = Convert.ToInt64(objUltraGridRow1.Cells["PrRCod"].Value);
          indiceFilaActual2 = 0;
                  
          foreach(UltraGridRow objUltraGridRow2 in this.objZalvovexWinGridG7ProCon.Rows) {
            indiceFilaActual2++;
            // The position check keeps a row from matching itself.
            if(coProv.Equals(Convert.ToInt64(objUltraGridRow2.Cells["PrRCod"].Value)) && (indiceFilaActual != indiceFilaActual2)){
              if(!escritoProveedor){
                sError += "Fila " + Convert.ToString(indiceFilaActual) + ":\n";
                escritoProveedor = true;
              }
              sError += "   El proveedor " + Convert.ToString(coProv) + " esta repetido en la fila " + Convert.ToString(indiceFilaActual2) + "\n";
              correcto = false;
            }
          }
        }
      }

      /* Que los proveedores existan */
      if(correcto){
        // Existence is checked against the database with one query per row.
        indiceFilaActual = 0;
        foreach(UltraGridRow objUltraGridRow1 in this.objZalvovexWinGridG7ProCon.Rows) {
          indiceFilaActual++;
          coProv = Convert.ToInt64(objUltraGridRow1.Cells["PrRCod"].Value);
          if(!RePro.Existe(coProv, BBDDOrathor.GetConexionPrincipal())){
            sError += "Fila " + Convert.ToString(indiceFilaActual) + ":\n   No se puede introducir el proveedor " + Convert.ToString(coProv) + " porque dicho proveedor no existe\n";
            correcto = false;
          }
        }
      }

      // Always called, so a valid grid clears any earlier message.
      this.objErrorProviderGridG7ProCon.SetError(this.objZalvovexWinGridG7ProCon, sError);

      // Confirmar saves only when this returns true.
      return correcto;
    }

    /// <summary>
    /// Refrescar el grid de Cosfaol
    /// </summary>
    private void RefrescarGridCosfaol () {
      try {
        // Runs the supplier query again and hands the helper a fresh DataSet, so rows painted by
        // an earlier click are repainted from the database.
        DataSet objDataSetCosfaol = new DataSet();
        objDataSetCosfaol.Tables.Add(EstructuraLogica.GestionCompras.ProveedoresQueVendieronArticulo(sCodigoObra, empresa, sCodigoArticulo, BBDDOrathor.GetConexionPrincipal()));
        
        this.objZalvovexGridClassCosfaol.RefrescarGrid(objDataSetCosfaol);

        Infragistics.Win.Appearance objAparienciaCosfaol = GetAparienciaCosfaol();
        foreach(UltraGridRow objUltraGridRow in this.objZalvovexWinGridCosfaol.Rows){
          // Rows whose ExisteG7ProCon is 1 are painted, and the rest keep the default appearance.
          if(Convert.ToInt64(objUltraGridRow.Cells["ExisteG7ProCon"].Value) == 1){
            this.objZalvovexGridClassCosfaol.setAparienciaCeldasFila(objUltraGridRow, objAparienciaCosfaol);
          }
        }
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// La apariencia de las casillas de cosfaol que están puestas en el otro grid
    /// </summary>
    /// <returns></returns>
    private Infragistics.Win.Appearance GetAparienciaCosfaol(){
      // A new Appearance object is built on each call, so the legend and each refresh get their
      // own instance.
      Infragistics.Win.Appearance objApariencia = new Infragistics.Win.Appearance();
      
      // The gradient runs from white to light coral on a backward diagonal.
      objApariencia.BackColor = System.Drawing.Color.White;
      objApariencia.BackColor2 = System.Drawing.Color.LightCoral;
      objApariencia.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;

      return objApariencia;
    }

    /// <summary>
    /// Refrescar el grid de G7ProCon
    /// </summary>
    private void RefrescarGridG7ProCon () {
      try {
        // Clears any validation message before reloading, because unsaved edits are dropped.
        this.objErrorProviderGridG7ProCon.SetError(this.objZalvovexWinGridG7ProCon, "");
        // Runs the initial G7ProCon query again.
        this.objZalvovexGridSoloClassG7ProCon.RefrescarGrid();

        BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
        // A single check for the whole article decides whether every row gets locked.
        bool bolExisteProveedorPedidoPrecio = G7ProCon.ExisteProveedorPedidoPrecio(this.sCodigoObra, empresa, this.sCodigoArticulo, objConexionPrincipal);

        foreach(UltraGridRow objUltraGridRow in this.objZalvovexWinGridG7ProCon.Rows){
          // Once any supplier of this article has been asked for a price, Unidades, Aval and
          // PreObser are disabled on all rows, not only on that supplier's row.
          if(bolExisteProveedorPedidoPrecio){
            objUltraGridRow.Cells["Unidades"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            objUltraGridRow.Cells["Aval"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            objUltraGridRow.Cells["PreObser"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
          }
          // Each row is coloured from its own state, read with one database call per row. If
          // PrRCod is DBNull, Convert.ToInt64 gives 0.
          this.objZalvovexGridSoloClassG7ProCon.setAparienciaCeldasFila(objUltraGridRow, Apariencias.GetApariencia(EstructuraLogica.GestionCompras.GetEstadoAticulo(this.sCodigoObra, Convert.ToInt64(objUltraGridRow.Cells["PrRCod"].Value), empresa, this.sCodigoArticulo, objConexionPrincipal)));
        }
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }
    #endregion

    #region Manejadores de eventos
    /// <summary>
    /// Insertar una fila vacia en el segundo grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e) {
      // Clears the error text and adds an empty row; objZalvovexWinGridG7ProCon_AfterRowInsert
      // then fills its key and units.
      try{
        // - limpiar grids
        this.objErrorProviderGridG7ProCon.SetError(this.objZalvovexWinGridG7ProCon, "");
        
        // - insertar fila vacia
        this.objZalvovexGridSoloClassG7ProCon.CrearFilaVacia();
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }
    /// <summary>
    /// Confirmar las modificaciones del segundo grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e) {
      try{
        // Nothing is saved unless every validation pass succeeds, and the error provider then
        // shows why.
        if(this.ComprobacionesErrorProvider()){
          // Writes the lower grid's changes to G7ProCon.
          this.objZalvovexGridSoloClassG7ProCon.Confirmar();
          
          // Both grids are reloaded after saving: the upper one so that ExisteG7ProCon reflects
          // the new rows, and the lower one for state colours and locks.
          this.RefrescarGridCosfaol();
          this.RefrescarGridG7ProCon();
       }
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Refrescar el segundo grid
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e) {
      // Reloading drops any unconfirmed edits in the lower grid.
      this.RefrescarGridG7ProCon();
    }

    /// <summary>
    /// Si en una de las filas del grid de arriba se pulsa el boton de bajar fila se hace un insert del proveedor al que corresponde la fila en el grid de abajo
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexWinGridCosfaol_ClickCellButton(object sender, CellEventArgs e) {
      // Inserts the supplier of the clicked upper row into G7ProCon at once, inside its own
      // transaction, bypassing the lower grid and Confirmar.
      BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();

      try {
        // Only the BotonBajar column acts; other button columns are ignored.
        if(e.Cell.Column.Key.ToUpper().Equals("BOTONBAJAR")){
          // The supplier is read from the grid's active row, not from e.Cell.Row.
          long coProv = Convert.ToInt64(this.objZalvovexWinGridCosfaol.ActiveRow.Cells["CodigoProveedor"].Value);
          
          // If the supplier is already in G7ProCon for this work, company and article, the click
          // does nothing and shows no message.
          if(!G7ProCon.Existe(this.sCodigoObra, coProv, this.empresa, this.sCodigoArticulo, objConexionPrincipal)){
            try{
              // Only the insert needs the transaction; the reads before it use the same
              // connection.
              objConexionPrincipal.beginTransaction();
              decimal decUnidadesInsertar;

              // Keeps the units the same for every supplier of the article: when another supplier
              // is already associated its units are copied, otherwise the value from the
              // constructor is used; for example, a first supplier with 40 makes a later insert
              // use 40 even if decUnidades is 25.
              if(G7ProCon.ExisteProveedorAsociado(this.sCodigoObra, this.empresa, this.sCodigoArticulo, objConexionPrincipal)){
                decUnidadesInsertar = G7ProCon.UnidadesPrimerProveedorAsociado(this.sCodigoObra, this.empresa, this.sCodigoArticulo, objConexionPrincipal);
              }
              else{
                decUnidadesInsertar = this.decUnidades;
              }

              // The aval already recorded for this supplier on this work is reused for the new
              // row.
              decimal decAval = G7ProCon.Aval(this.sCodigoObra, coProv, objConexionPrincipal);
		        
              // Insertar en la tabla G7ProCon
              G7ProCon.Insert(
                this.sCodigoObra,
                coProv,
                this.empresa,
                this.sCodigoArticulo,
                0,
                objConexionPrincipal.SQL.NuloFecha(),
                objConexionPrincipal.SQL.NuloFecha(),
                0,
                null,
                0,
                0,
                0,
                decUnidadesInsertar,
                0,
                decAval,
                0,
                0,
                0,
                null,
                null,
                objConexionPrincipal
              );

              // The row is painted right after commit without reloading the upper grid; the next
              // RefrescarGridCosfaol repaints it from ExisteG7ProCon.
              objConexionPrincipal.commitTransaction();
              Infragistics.Win.Appearance objAparienciaCosfaol = GetAparienciaCosfaol();
              this.objZalvovexGridClassCosfaol.setAparienciaCeldasFila(this.objZalvovexWinGridCosfaol.ActiveRow, objAparienciaCosfaol); 
              // Reloading the lower grid makes the new row appear, and any unconfirmed edits there
              // are lost.
              this.RefrescarGridG7ProCon();
            }
            catch(BrariTorException objBrariTorException){
              // Any failure during the insert rolls back before the error is shown, so no partial
              // row is left.
              objConexionPrincipal.rollbackTransaction();
              FormException objFormException = new FormException(objBrariTorException);
              objFormException.ShowDialog();
            }
            catch(Exception objException){
              objConexionPrincipal.rollbackTransaction();
              FormException objFormException = new FormException(objException);
              objFormException.ShowDialog();
            }
          }
        }  
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Cuando se pulsa el boton que sale en la columna del código de proveedor del grid de abajo se abre la ventana de busqueda de proveedores
    /// Y si se selecciona un proveedor se pone dicho proveedor en el grid de abajo y se muestra el aval que tiene puesto Cosfaol para ese proveedor y se pone en la columna aval
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexWinGridG7ProCon_ClickCellButton(object sender, CellEventArgs e) {
      try {
        // Only the PrRCod button opens the supplier search.
        if(e.Cell.Column.Key.ToUpper().Equals("PRRCOD")){
          // A non-null FePetici means a price has already been requested from this row's supplier,
          // so the supplier cannot be changed and only the error text is set.
          if(!BBDDOrathor.GetConexionPrincipal().IsNulo(this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["FePetici"].Value, typeof(System.DateTime))){
            this.objErrorProviderGridG7ProCon.SetError(this.objZalvovexWinGridG7ProCon, "No se puede cambiar un proveedor al que ya hayamos pedido precio");
          }
          else{
            BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
            // An empty result leaves the row unchanged; otherwise the first column of the first
            // row is taken as the supplier code.
            DataTable objDataTableProveedor = Busquedas.Proveedores();
            if(objDataTableProveedor.Rows.Count > 0){
              long coProv = Convert.ToInt64(objDataTableProveedor.Rows[0][0]);
              // Blocking here keeps the PrRCod and Aval writes below from re-entering
              // AfterCellUpdate, which would look up the name and aval again or ask about the
              // aval.
              this.BloquearAfterCellUpdate();
              e.Cell.Row.Cells["PrRCod"].Value = coProv;
              e.Cell.Row.Cells["NombreProveedor"].Value = RePro.NombreCompleto(coProv, objConexionPrincipal);
              e.Cell.Row.Cells["Aval"].Value = G7ProCon.Aval(this.sCodigoObra, coProv, objConexionPrincipal);
              this.DesbloquearAfterCellUpdate();
            }
          }
        }
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Si se modifica un valor de la columna "Proveedor" se pone en el grid el nombre de dicho proveedor y se pone el aval que dicho proveedor tiene para "Cosfaol"
    /// Si se modifica un valor de la columna "Unidades" de una fila se modifican las de las demas filas con el mismo valor excepto si ya se ha pedido precio a uno de los proveedores
    /// En cuyo caso las unidades seran las del proveedor ya pasado una unidad y no se podran modificar
    /// Si se modifica el aval de un proveedor cuando ya tiene un aval puesto para otro
    /// Sale un mensaje para preguntar si queremos actualizar el aval del proveedor para todas las filas en las que este
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexWinGridG7ProCon_AfterCellUpdate(object sender, CellEventArgs e) {
      // Ignored while blocked, which covers both writes made by other handlers and writes made
      // inside this handler.
      if(!bBloqueoAfterCellUpdate){
        // Blocking at the start lets this handler write into other cells, for example when units
        // are copied to every row, without calling itself again.
        BloquearAfterCellUpdate();

        try {
          BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();

          // A typed supplier code fills the name and the supplier's recorded aval for this work,
          // the same as a pick from the search.
          if(e.Cell.Column.Key.ToUpper().Equals("PRRCOD")){
            e.Cell.Row.Cells["NombreProveedor"].Value = RePro.NombreCompleto(Convert.ToInt64(e.Cell.Value), objConexionPrincipal);
            e.Cell.Row.Cells["Aval"].Value = G7ProCon.Aval(this.sCodigoObra, Convert.ToInt64(e.Cell.Value), objConexionPrincipal);
          }
          else if(e.Cell.Column.Key.ToUpper().Equals("UNIDADES")){ 
            // Once any supplier has been asked for a price, the edited units are put back to those
            // of the first associated supplier.
            if(G7ProCon.ExisteProveedorPedidoPrecio(sCodigoObra, empresa, sCodigoArticulo, objConexionPrincipal)){
              this.objZalvovexWinGridG7ProCon.Rows[e.Cell.Row.Index].Cells["Unidades"].Value = G7ProCon.UnidadesPrimerProveedorAsociado(sCodigoObra, empresa, sCodigoArticulo, objConexionPrincipal);
            }
            else{
              // Otherwise the new unit value is copied to every row, so all suppliers of the
              // article are asked for the same quantity.
              foreach(UltraGridRow objUltraGridRow in this.objZalvovexWinGridG7ProCon.Rows){
                objUltraGridRow.Cells["Unidades"].Value = e.Cell.Value;
              }
            }
          }
          else if(e.Cell.Column.Key.ToUpper().Equals("AVAL")){
            // The aval check needs a supplier code; a row without one accepts any aval.
            if(e.Cell.Row.Cells["PrRCod"].Value != DBNull.Value){
              long coProv = Convert.ToInt64(e.Cell.Row.Cells["PrRCod"].Value);
              // This overload is called with only the work and supplier, so a supplier recorded
              // for other articles of this work also triggers the comparison.
              if(G7ProCon.Existe(this.sCodigoObra, coProv, objConexionPrincipal)){
                decimal avalNuevo = Convert.ToDecimal(e.Cell.Row.Cells["Aval"].Value);
                decimal avalAntiguo = G7ProCon.Aval(this.sCodigoObra, coProv, objConexionPrincipal);
                // An equal value needs no question.
                if(avalNuevo != avalAntiguo){
                  DialogResult result = ZalvovexMessageBox.Show("El aval introducido no coincide con el aval que consta para este proveedor para otros artículos.\n¿Desea que sea el aval introducido el que conste también para los otros artículos pedidos a este proveedor?\nSi responde \"Si\" todos los artículos pedidos a este proveedor se actualizaran con el aval introducido.\nSi responde \"No\" el aval introducido se cambiará por el aval que consta para otros artículos.", "Información:", ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                  // Yes writes the new aval for this supplier and work in its own transaction; a
                  // failure rolls back and shows the error, and the cell keeps the typed value.
                  if(result == System.Windows.Forms.DialogResult.Yes){
                    try{
                      objConexionPrincipal.beginTransaction();
                      G7ProCon.UpdateAval(this.sCodigoObra, coProv, avalNuevo, objConexionPrincipal);
                      objConexionPrincipal.commitTransaction();
                    }
                    catch(Exception objException){
                      objConexionPrincipal.rollbackTransaction();
                      FormException objFormException = new FormException(objException);
                      objFormException.ShowDialog();
                    }
                  }
                  else{
                    // No puts the recorded aval back; the flag set above keeps this write from
                    // asking again.
                    e.Cell.Row.Cells["Aval"].Value = avalAntiguo;
                  }
                }
              }
            }
          }
        }
        catch(BrariTorException objBrariTorException){
          FormException objFormException = new FormException(objBrariTorException);
          objFormException.ShowDialog();
        }
        catch(Exception objException){
          FormException objFormException = new FormException(objException);
          objFormException.ShowDialog();
        }

        // Always reached, since both catch blocks above handle every exception, so the grid is
        // never left blocked by this handler.
        DesbloquearAfterCellUpdate();
      }
    }

    /// <summary>
    /// Hace que el evento del grid AfterCellUpdate no se produzca
    /// </summary>
    private void BloquearAfterCellUpdate () {
      // Set before any cell write that must not run the AfterCellUpdate logic.
      this.bBloqueoAfterCellUpdate = true;
    }

    /// <summary>
    /// Hace que el evento del grid AfterCellUpdate se produzca
    /// </summary>
    private void DesbloquearAfterCellUpdate () {
      // Must follow each call to BloquearAfterCellUpdate, or later user edits will be ignored.
      this.bBloqueoAfterCellUpdate = false;
    }

    /// <summary>
    /// Si se inserta una fila vacia en el grid se pone en esa fila el código de obra, el código de artículo y las unidades
    /// Si ya hubiera algun articulo con las mismas unidades ya asignadas se ponen esas unidades
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexWinGridG7ProCon_AfterRowInsert(object sender, RowEventArgs e) {
      // Fills the key of a new lower-grid row and picks its units by the same rule as the
      // down-arrow insert.
      BBDD objConexionPrincipal = BBDDOrathor.GetConexionPrincipal();
      
      try {
        // ActiveRow is taken to be the inserted row. These three writes happen before blocking,
        // but AfterCellUpdate has no branch for these columns.
        this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["ObrCod"].Value = this.sCodigoObra;
        this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["EmIBCod"].Value = this.empresa;
        this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["ArtCod"].Value = this.sCodigoArticulo;
        // Blocking before the units are set keeps AfterCellUpdate from copying this value to every
        // other row.
        this.BloquearAfterCellUpdate();
        // For example, with a supplier already associated with 40 units, the new row gets 40; with
        // none, it gets decUnidades.
        if(G7ProCon.ExisteProveedorAsociado(this.sCodigoObra, this.empresa, this.sCodigoArticulo, objConexionPrincipal)){
          this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["Unidades"].Value = G7ProCon.UnidadesPrimerProveedorAsociado(this.sCodigoObra, this.empresa, this.sCodigoArticulo, objConexionPrincipal);
        }
        else{
          this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["Unidades"].Value = this.decUnidades;
        }
        this.DesbloquearAfterCellUpdate();
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Si ya se ha pedido precio a un proveedor no se puede cambiar el proveedor, las unidades ni el aval
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexWinGridG7ProCon_BeforeCellActivate(object sender, CancelableCellEventArgs e) {
      try {
        // Only activating PrRCod or Unidades triggers the check, and it looks at the grid's active
        // row.
        if(e.Cell.Column.Key.ToUpper().Equals("PRRCOD") || e.Cell.Column.Key.ToUpper().Equals("UNIDADES")){
          // If that row's supplier has been asked for a price, the supplier, units and aval cells
          // are disabled. The activation itself is not cancelled.
          if(!BBDDOrathor.GetConexionPrincipal().IsNulo(this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["FePetici"].Value, typeof(System.DateTime))){
            this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["PrRCod"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["Unidades"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            this.objZalvovexWinGridG7ProCon.ActiveRow.Cells["Aval"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
          }
        }
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Antes de que se borre una fila comprobar que no se haya pedido precio al proveedor de la fila
    /// Si se ha pedido precio dar un mensaje de error y cancelar el borrado de la fila
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void objZalvovexWinGridG7ProCon_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {
      try {
        // The grid's own confirmation prompt is suppressed; the error provider reports problems
        // instead.
        e.DisplayPromptMsg = false;
        String sError = "";

        int indiceFilaActual = 0;
        // Row numbers here count positions within the rows being deleted, not positions in the
        // grid.
        foreach(UltraGridRow objUltraGridRow in e.Rows){
          indiceFilaActual++;

          // A row whose FePetici is set blocks the deletion.
          if(!BBDDOrathor.GetConexionPrincipal().IsNulo(objUltraGridRow.Cells["FePetici"].Value, typeof(System.DateTime))){
            sError += "Fila " + Convert.ToString(indiceFilaActual) + ":\n   No puede borrar un proveedor al que ya hayamos pedido precio\n";
          }  
        }

        this.objErrorProviderGridG7ProCon.SetError(this.objZalvovexWinGridG7ProCon, sError);
        
        // One such row cancels the whole deletion, including rows that could have been deleted.
        if(!sError.Equals(""))
          e.Cancel = true;
        
      }
      catch(BrariTorException objBrariTorException){
        FormException objFormException = new FormException(objBrariTorException);
        objFormException.ShowDialog();
      }
      catch(Exception objException){
        FormException objFormException = new FormException(objException);
        objFormException.ShowDialog();
      }
    }

    /// <summary>
    /// Se libera la referencia de la pantalla
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FormProveedoresArticulo_Closed(object sender, System.EventArgs e) {
      // Releases the reference to this screen, looked up by the form's Name.
      ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
    }
    #endregion

    /// <summary>
    /// Pone el numero de Script al titulo.
    /// </summary>
    public void setScreenId(){
      // Builds the screen id from the module "07" and the same form id used for translation and
      // permissions.
      ScreenId scrId = new ScreenId("07", "0700142");
      // The id is appended to the current title, so calling this twice would append it twice.
      this.Text = Text + scrId;
    }

    /// <summary>
    /// Devuelve true o false indicando si el usuario ha seleccionado o no proveedores
    /// </summary>
    /// <returns>bool</returns>
    public bool isProvAsignados(){
      // True only after the form has closed with rows in the lower grid and the grid is still not
      // empty.
      return !objZalvovexGridSoloClassG7ProCon.isGridVacio() && provAsignados;
    }

    /// <summary>
    /// devuelve el conjunto de proveedores que el usuario ha seleccionado
    /// </summary>
    /// <returns>long[]</returns>
    public long[] getProveedoresSeleccionados(){
      // Null when the form closed with no rows in the lower grid, or has not closed yet.
      return proveedoresSeleccionados;
    }

    /// <summary>
    /// Captures the lower grid's supplier codes when the form closes, including rows that were
    /// never confirmed.
    /// </summary>
    private void FormProveedoresArticulo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // With no rows, provAsignados stays false and proveedoresSeleccionados stays null.
      if(this.objZalvovexWinGridG7ProCon.Rows.Count > 0){
        this.provAsignados = true;
        int i = 0;
        // The array has one slot per grid row, in grid order.
        proveedoresSeleccionados = new long[this.objZalvovexWinGridG7ProCon.Rows.Count];
        foreach (UltraGridRow row in this.objZalvovexWinGridG7ProCon.Rows)
        {
          object valorPrRCod = row.Cells["PrRCod"].Value;
          // A row without a supplier code is stored as 0; for example, rows with 12, empty and 40
          // give [12, 0, 40].
          proveedoresSeleccionados[i] = (valorPrRCod == DBNull.Value) ? 0 : Convert.ToInt64(valorPrRCod);
          i = i + 1;
        }
      }
    }
  }
}
