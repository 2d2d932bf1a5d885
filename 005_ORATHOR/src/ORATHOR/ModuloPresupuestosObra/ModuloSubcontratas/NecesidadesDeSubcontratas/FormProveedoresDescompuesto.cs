/*
 * Shows and edits the suppliers (rows of table G12ProSu) assigned to one decomposed item,
 * identified by the work, chapter, item code and unit type passed to the constructor. The
 * constructor stores those keys, builds the controls, and then InitializeForm binds the grid
 * through a ZalvovexGridSoloClass helper to a query filtered by the same keys.
 * RefrescarGridG12ProSu reloads the rows, locks those that already have a supplier, and paints
 * each one by the state it reads from the database. The Insertar, Confirmar and Refrescar buttons
 * and the grid events all work through that helper and through two flags: one that turns Insertar
 * off, and one that stops the cell-update handler from re-entering itself.
 */
using System;
using System.Data;
using System.Collections;

using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Zalvovex.BasesDatos;
using WelriTor;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor;
using EstadoDescompSubcontrata = VelvoRia.LogicaNegocio.Enumerados.EstadoDescompSubcontrata;
using IxraRex;
using BrariTor;
using GarlaVan;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.NecesidadesDeSubcontratas
{
	/// <summary>
	/// Implements IScreenId through setScreenId, which the constructor calls last.
	/// </summary>
	public class FormProveedoresDescompuesto : System.Windows.Forms.Form, IScreenId
	{
		#region BLOQUE NO EDITABLE
		private ZalvovexLabel objZalvovexLabelPropuesto;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPropuesto;
		private ZalvovexLabel objZalvovexLabelRecibidoPrecio;
		private ZalvovexLabel objZalvovexLabelPedidoPrecio;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxPedidoPrecio;
		private ZalvovexLabel objZalvovexLabelNoPedidoPrecio;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxNoPedidoPrecio;
		private ZalvovexButton objZalvovexButtonRefrescar;
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexLabel objZalvovexLabelAutorizado;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxAutorizado;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxRecibidoPrecio;
		private ZalvovexButton objZalvovexButtonInsertar;
		private ZalvovexPanel objZalvovexPanelPrincipal;
		private ZalvovexLabel objZalvovexLabelSubcontratado;
		private ZalvovexUltraPictureBox objZalvovexUltraPictureBoxSubcontratado;

		private ZalvovexTextEditor objZalvovexTextEditorCodigoDescompuesto;
		private ZalvovexTextEditor objZalvovexTextEditorDescripcionDescompuesto;
		private ZalvovexLabel objZalvovexLabelDescompuesto;
		private ZalvovexWinGrid objZalvovexWinGridG12ProSu;
		private System.Windows.Forms.ErrorProvider objErrorProviderGridG12ProSu;
		private ZalvovexComboEditor objZalvovexComboEditorTipo;
		private ZalvovexLabel objZalvovexLabelTipo;

		#endregion

		#region BLOQUE NO EDITABLE	
		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region BLOQUE VARIABLES PARTICULARES
		/// <summary>
		/// These keys are fixed at construction and reused by the query, by the defaults of new
		/// rows, and by every state and existence lookup.
		/// </summary>
		string sCodigoObra;
		string sCodigoCapitulo;
		string sCodigoDescompuesto;
		decimal decUnidades;	
		VelvoRia.LogicaNegocio.Enumerados.TipoUnitario eTipoUnitario;
		
		/// <summary>
		/// Created in InitializeForm; every handler below goes through it to reload, add rows, save
		/// or allow deletion.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClassG12ProSu;

		/// <summary>
		/// Starts true and is cleared by RefrescarGridG12ProSu once any row is Propuesto,
		/// Autorizado or Subcontratado; nothing in this form sets it back, so Insertar stays inert
		/// until the form is opened again.
		/// </summary>
		private bool bInsertaRegistro = true;
		
		/// <summary>
		/// Filled in InitializeForm with the current user's roles and used only to pick the role
		/// code given to the grid helper.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created lazily by GetCore.
		/// </summary>
		private ICore objCore;

		/// <summary>
		/// Re-entrancy guard for AfterCellUpdate; set while this form writes cells itself so that
		/// its own writes are not handled as user edits.
		/// </summary>
		private bool bBloqueoAfterCellUpdate = false;
		#endregion


		#region BLOQUE NO EDITABLE
		public FormProveedoresDescompuesto(string sParCodigoObra, string sParCodigoCapitulo, string sParCodigoDescompuesto, decimal decParUnidades, VelvoRia.LogicaNegocio.Enumerados.TipoUnitario eParTipoUnitario) 
		{
			// The keys are stored before InitializeForm runs, because that method builds its query
			// and reads the description from them.
			this.sCodigoObra = sParCodigoObra;
			this.sCodigoCapitulo = sParCodigoCapitulo;
			this.sCodigoDescompuesto = sParCodigoDescompuesto;
			this.decUnidades = decParUnidades;			
			this.eTipoUnitario = eParTipoUnitario;

			InitializeComponent();
			// Runs after InitializeComponent because it configures controls that
			// InitializeComponent creates.
			InitializeForm();
			// Recorrer el formulario para regionalizarlo
			Regionalizar.recorrerControles(this, "1200184", DatosUser.Idioma); 
			// Runs last, so the screen suffix is appended to the title as the earlier steps left
			// it.
			setScreenId();
		}
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container; the base class is disposed
			// in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}

			}
			base.Dispose( disposing );
		}
		#endregion		

		#region BLOQUE CÓDIGO GENERADO POR EL DISEÑADOR DE WINDOWS FORM
		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
				this.components = new System.ComponentModel.Container();

				objZalvovexLabelSubcontratado = new ZalvovexLabel();
				objZalvovexLabelPropuesto = new ZalvovexLabel();
				objZalvovexUltraPictureBoxPropuesto = new ZalvovexUltraPictureBox();
				objZalvovexLabelRecibidoPrecio = new ZalvovexLabel();
				objZalvovexLabelPedidoPrecio = new ZalvovexLabel();
				objZalvovexUltraPictureBoxPedidoPrecio = new ZalvovexUltraPictureBox();
				objZalvovexLabelNoPedidoPrecio = new ZalvovexLabel();
				objZalvovexUltraPictureBoxNoPedidoPrecio = new ZalvovexUltraPictureBox();
				objZalvovexButtonRefrescar = new ZalvovexButton();
				objZalvovexButtonConfirmar = new ZalvovexButton();
				objZalvovexUltraPictureBoxSubcontratado = new ZalvovexUltraPictureBox();
				objZalvovexLabelAutorizado = new ZalvovexLabel();
				objZalvovexUltraPictureBoxAutorizado = new ZalvovexUltraPictureBox();
				objZalvovexUltraPictureBoxRecibidoPrecio = new ZalvovexUltraPictureBox();
				objZalvovexButtonInsertar = new ZalvovexButton();
				objZalvovexWinGridG12ProSu = new ZalvovexWinGrid();
				objZalvovexPanelPrincipal = new ZalvovexPanel();
				objZalvovexLabelTipo = new ZalvovexLabel();
				objZalvovexComboEditorTipo = new ZalvovexComboEditor();
				objZalvovexTextEditorCodigoDescompuesto = new ZalvovexTextEditor();
				objZalvovexTextEditorDescripcionDescompuesto = new ZalvovexTextEditor();
				objZalvovexLabelDescompuesto = new ZalvovexLabel();
				objErrorProviderGridG12ProSu = new System.Windows.Forms.ErrorProvider(this.components);							
				((System.ComponentModel.ISupportInitialize)(objZalvovexWinGridG12ProSu)).BeginInit();
				objZalvovexPanelPrincipal.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(objZalvovexComboEditorTipo)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorCodigoDescompuesto)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(objZalvovexTextEditorDescripcionDescompuesto)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(objErrorProviderGridG12ProSu)).BeginInit();
				this.SuspendLayout();
				// 
				// objZalvovexLabelSubcontratado
				// 
				this.objZalvovexLabelSubcontratado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.objZalvovexLabelSubcontratado.Clave = false;
				this.objZalvovexLabelSubcontratado.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexLabelSubcontratado.Location = new System.Drawing.Point(396, 545);
				this.objZalvovexLabelSubcontratado.ModificableDiseño = true;
				this.objZalvovexLabelSubcontratado.ModificableHabilitado = true;
				this.objZalvovexLabelSubcontratado.ModificableVisible = true;
				this.objZalvovexLabelSubcontratado.Name = "objZalvovexLabelSubcontratado";
				this.objZalvovexLabelSubcontratado.Size = new System.Drawing.Size(91, 14);
				this.objZalvovexLabelSubcontratado.SoloLectura = false;
				this.objZalvovexLabelSubcontratado.TabIndex = 16;
				this.objZalvovexLabelSubcontratado.Text = "Subcontratado";

				// 
				// objZalvovexLabelPropuesto
				// 
				this.objZalvovexLabelPropuesto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.objZalvovexLabelPropuesto.Clave = false;
				this.objZalvovexLabelPropuesto.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexLabelPropuesto.Location = new System.Drawing.Point(50, 545);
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
				this.objZalvovexUltraPictureBoxPropuesto.BorderShadowColor = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxPropuesto.Clave = false;
				this.objZalvovexUltraPictureBoxPropuesto.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxPropuesto.Location = new System.Drawing.Point(8, 545);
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
				this.objZalvovexLabelRecibidoPrecio.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexLabelRecibidoPrecio.Location = new System.Drawing.Point(396, 528);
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
				this.objZalvovexLabelPedidoPrecio.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexLabelPedidoPrecio.Location = new System.Drawing.Point(223, 528);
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
				this.objZalvovexUltraPictureBoxPedidoPrecio.BorderShadowColor = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxPedidoPrecio.Clave = false;
				this.objZalvovexUltraPictureBoxPedidoPrecio.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxPedidoPrecio.Location = new System.Drawing.Point(181, 528);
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
				this.objZalvovexLabelNoPedidoPrecio.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexLabelNoPedidoPrecio.Location = new System.Drawing.Point(50, 528);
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
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.BorderShadowColor = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.Clave = false;
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.Location = new System.Drawing.Point(8, 528);
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableDiseño = true;
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableHabilitado = true;
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.ModificableVisible = true;
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.Name = "objZalvovexUltraPictureBoxNoPedidoPrecio";
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.Size = new System.Drawing.Size(36, 14);
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.SoloLectura = false;
				this.objZalvovexUltraPictureBoxNoPedidoPrecio.TabIndex = 5;
				// 
				// objZalvovexButtonRefrescar
				// 
				this.objZalvovexButtonRefrescar.Clave = false;
				this.objZalvovexButtonRefrescar.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(184, 48);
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
				// objZalvovexButtonConfirmar
				// 
				this.objZalvovexButtonConfirmar.Clave = false;
				this.objZalvovexButtonConfirmar.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 48);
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
				this.objZalvovexUltraPictureBoxSubcontratado.BorderShadowColor = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxSubcontratado.Clave = false;
				this.objZalvovexUltraPictureBoxSubcontratado.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxSubcontratado.Location = new System.Drawing.Point(354, 545);
				this.objZalvovexUltraPictureBoxSubcontratado.ModificableDiseño = true;
				this.objZalvovexUltraPictureBoxSubcontratado.ModificableHabilitado = true;
				this.objZalvovexUltraPictureBoxSubcontratado.ModificableVisible = true;
				this.objZalvovexUltraPictureBoxSubcontratado.Name = "objZalvovexUltraPictureBoxSubcontratado";
				this.objZalvovexUltraPictureBoxSubcontratado.Size = new System.Drawing.Size(36, 14);
				this.objZalvovexUltraPictureBoxSubcontratado.SoloLectura = false;
				this.objZalvovexUltraPictureBoxSubcontratado.TabIndex = 15;
				// 
				// objZalvovexLabelAutorizado
				// 
				this.objZalvovexLabelAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.objZalvovexLabelAutorizado.Clave = false;
				this.objZalvovexLabelAutorizado.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexLabelAutorizado.Location = new System.Drawing.Point(223, 545);
				this.objZalvovexLabelAutorizado.ModificableDiseño = true;
				this.objZalvovexLabelAutorizado.ModificableHabilitado = true;
				this.objZalvovexLabelAutorizado.ModificableVisible = true;
				this.objZalvovexLabelAutorizado.Name = "objZalvovexLabelAutorizado";
				this.objZalvovexLabelAutorizado.Size = new System.Drawing.Size(91, 14);
				this.objZalvovexLabelAutorizado.SoloLectura = false;
				this.objZalvovexLabelAutorizado.TabIndex = 14;
				this.objZalvovexLabelAutorizado.Text = "Autorizado";
				// 
				// objZalvovexUltraPictureBoxAutorizado
				// 
				this.objZalvovexUltraPictureBoxAutorizado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.objZalvovexUltraPictureBoxAutorizado.BorderShadowColor = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxAutorizado.Clave = false;
				this.objZalvovexUltraPictureBoxAutorizado.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxAutorizado.Location = new System.Drawing.Point(181, 545);
				this.objZalvovexUltraPictureBoxAutorizado.ModificableDiseño = true;
				this.objZalvovexUltraPictureBoxAutorizado.ModificableHabilitado = true;
				this.objZalvovexUltraPictureBoxAutorizado.ModificableVisible = true;
				this.objZalvovexUltraPictureBoxAutorizado.Name = "objZalvovexUltraPictureBoxAutorizado";
				this.objZalvovexUltraPictureBoxAutorizado.Size = new System.Drawing.Size(36, 14);
				this.objZalvovexUltraPictureBoxAutorizado.SoloLectura = false;
				this.objZalvovexUltraPictureBoxAutorizado.TabIndex = 13;
				// 
				// objZalvovexUltraPictureBoxRecibidoPrecio
				// 
				this.objZalvovexUltraPictureBoxRecibidoPrecio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.objZalvovexUltraPictureBoxRecibidoPrecio.BorderShadowColor = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxRecibidoPrecio.Clave = false;
				this.objZalvovexUltraPictureBoxRecibidoPrecio.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexUltraPictureBoxRecibidoPrecio.Location = new System.Drawing.Point(354, 528);
				this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableDiseño = true;
				this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableHabilitado = true;
				this.objZalvovexUltraPictureBoxRecibidoPrecio.ModificableVisible = true;
				this.objZalvovexUltraPictureBoxRecibidoPrecio.Name = "objZalvovexUltraPictureBoxRecibidoPrecio";
				this.objZalvovexUltraPictureBoxRecibidoPrecio.Size = new System.Drawing.Size(36, 14);
				this.objZalvovexUltraPictureBoxRecibidoPrecio.SoloLectura = false;
				this.objZalvovexUltraPictureBoxRecibidoPrecio.TabIndex = 9;
				// 
				// objZalvovexButtonInsertar
				// 
				this.objZalvovexButtonInsertar.Clave = false;
				this.objZalvovexButtonInsertar.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 48);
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
				// objZalvovexWinGridG12ProSu
				// 
				this.objZalvovexWinGridG12ProSu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
				this.objZalvovexWinGridG12ProSu.Clave = false;
				this.objZalvovexWinGridG12ProSu.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexWinGridG12ProSu.Cursor = System.Windows.Forms.Cursors.Default;
				this.objZalvovexWinGridG12ProSu.Location = new System.Drawing.Point(8, 75);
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
				this.objZalvovexWinGridG12ProSu.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridG12ProSu_AfterRowInsert);
				this.objZalvovexWinGridG12ProSu.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridG12ProSu_AfterCellUpdate);
				// 
				// objZalvovexPanelPrincipal
				// 
				this.objZalvovexPanelPrincipal.Clave = false;
				this.objZalvovexPanelPrincipal.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelTipo );
				this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexComboEditorTipo );
				this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoDescompuesto );				
				this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionDescompuesto );
				this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelDescompuesto );				
				this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 7);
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
				this.objZalvovexLabelTipo.ColorDeFondo = new System.Drawing.Color();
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
				this.objZalvovexComboEditorTipo.ColorDeFondo = new System.Drawing.Color();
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
				// objZalvovexTextEditorCodigoDescompuesto
				// 
				this.objZalvovexTextEditorCodigoDescompuesto.Clave = false;
				this.objZalvovexTextEditorCodigoDescompuesto.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexTextEditorCodigoDescompuesto.Location = new System.Drawing.Point(95, 6);
				this.objZalvovexTextEditorCodigoDescompuesto.ModificableDiseño = true;
				this.objZalvovexTextEditorCodigoDescompuesto.ModificableHabilitado = true;
				this.objZalvovexTextEditorCodigoDescompuesto.ModificableVisible = false;
				this.objZalvovexTextEditorCodigoDescompuesto.Name = "objZalvovexTextEditorCodigoDescompuesto";
				this.objZalvovexTextEditorCodigoDescompuesto.Size = new System.Drawing.Size(140, 21);
				this.objZalvovexTextEditorCodigoDescompuesto.SoloLectura = false;
				this.objZalvovexTextEditorCodigoDescompuesto.TabIndex = 1;
				// 
				// objZalvovexTextEditorDescripcionDescompuesto
				// 
				this.objZalvovexTextEditorDescripcionDescompuesto.Clave = false;
				this.objZalvovexTextEditorDescripcionDescompuesto.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexTextEditorDescripcionDescompuesto.Location = new System.Drawing.Point(245, 6);
				this.objZalvovexTextEditorDescripcionDescompuesto.ModificableDiseño = true;
				this.objZalvovexTextEditorDescripcionDescompuesto.ModificableHabilitado = true;
				this.objZalvovexTextEditorDescripcionDescompuesto.ModificableVisible = false;
				this.objZalvovexTextEditorDescripcionDescompuesto.Name = "objZalvovexTextEditorDescripcionDescompuesto";
				this.objZalvovexTextEditorDescripcionDescompuesto.Size = new System.Drawing.Size(293, 21);
				this.objZalvovexTextEditorDescripcionDescompuesto.SoloLectura = false;
				this.objZalvovexTextEditorDescripcionDescompuesto.TabIndex = 2;
				// 
				// objZalvovexLabelDescompuesto
				// 
				this.objZalvovexLabelDescompuesto.Clave = false;
				this.objZalvovexLabelDescompuesto.ColorDeFondo = new System.Drawing.Color();
				this.objZalvovexLabelDescompuesto.Location = new System.Drawing.Point(8, 8);
				this.objZalvovexLabelDescompuesto.ModificableDiseño = true;
				this.objZalvovexLabelDescompuesto.ModificableHabilitado = true;
				this.objZalvovexLabelDescompuesto.ModificableVisible = true;
				this.objZalvovexLabelDescompuesto.Name = "objZalvovexLabelDescompuesto";
				this.objZalvovexLabelDescompuesto.Size = new System.Drawing.Size(80, 14);
				this.objZalvovexLabelDescompuesto.SoloLectura = false;
				this.objZalvovexLabelDescompuesto.TabIndex = 0;
				this.objZalvovexLabelDescompuesto.Text = "Descompuesto";
				
				// 
				// objErrorProviderGridG12ProSu
				// 
				this.objErrorProviderGridG12ProSu.ContainerControl = this;
				// 
				// FormProveedoresDescompuesto
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(792, 566);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexLabelPropuesto);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexUltraPictureBoxPropuesto);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexLabelRecibidoPrecio);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexLabelPedidoPrecio);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexUltraPictureBoxPedidoPrecio);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexLabelNoPedidoPrecio);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexUltraPictureBoxNoPedidoPrecio);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexButtonRefrescar);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexButtonConfirmar);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexUltraPictureBoxSubcontratado);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexLabelAutorizado);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexUltraPictureBoxAutorizado);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexUltraPictureBoxRecibidoPrecio);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexButtonInsertar);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexWinGridG12ProSu);
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexPanelPrincipal); 
				((System.Windows.Forms.Control)this).Controls.Add(this.objZalvovexLabelSubcontratado);
				this.Name = "FormProveedoresDescompuesto";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
				this.Text = "Proveedores para el descompuesto";
				this.Closed += new System.EventHandler(this.FormProveedoresDescompuesto_Closed);
				((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridG12ProSu)).EndInit();
				objZalvovexPanelPrincipal.ResumeLayout(false);
				objZalvovexPanelPrincipal.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorTipo)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoDescompuesto)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionDescompuesto)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGridG12ProSu)).EndInit();
				this.ResumeLayout(false);
		}
		#endregion


		#region Métodos

		/// <summary>
		/// Sets up the read-only header and the status legend, binds the grid, registers its
		/// columns, sets permissions and the supplier-name lookup, and finally loads the rows.
		/// </summary>
		private void InitializeForm() 
		{
			try
			{				
				// One connection object serves both the description lookup and the grid helper.
				Zalvovex.BasesDatos.BBDD objBD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
				Zalvovex.BasesDatos.SQL objSQL = objBD.SQL;

				// The header fields only display the item being worked on; the user cannot change
				// them.
				objZalvovexTextEditorCodigoDescompuesto.Enabled = false;
				objZalvovexTextEditorDescripcionDescompuesto.Enabled = false;

				objZalvovexTextEditorCodigoDescompuesto.Text = sCodigoDescompuesto;
				objZalvovexTextEditorDescripcionDescompuesto.Text = VelvoRia.SQLOrathor.Tablas.Pardesco.Descripcion(sCodigoObra, sCodigoDescompuesto, objBD);
				
				Combos.CargarComboTiposUnitario(this.objZalvovexComboEditorTipo);
				// Selects the combo entry by the enum's integer value, which assumes the combo
				// lists the types in enum order.
				objZalvovexComboEditorTipo.SelectedIndex = Enumerados.ToInt(eTipoUnitario);
				objZalvovexComboEditorTipo.Enabled = false;
				
				// The legend boxes get the same appearances that RefrescarGridG12ProSu applies to
				// rows, so each legend colour matches the row colour for that state.
				objZalvovexUltraPictureBoxNoPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoDescompSubcontrata.NoPedidoPrecio );
				objZalvovexUltraPictureBoxPedidoPrecio.Appearance = Apariencias.GetApariencia(EstadoDescompSubcontrata.PedidoPrecio );
				objZalvovexUltraPictureBoxRecibidoPrecio.Appearance = Apariencias.GetApariencia(EstadoDescompSubcontrata.RecibidoPrecio );
				objZalvovexUltraPictureBoxPropuesto.Appearance = Apariencias.GetApariencia(EstadoDescompSubcontrata.Propuesto );
				objZalvovexUltraPictureBoxAutorizado.Appearance = Apariencias.GetApariencia(EstadoDescompSubcontrata.Autorizado );
				objZalvovexUltraPictureBoxSubcontratado.Appearance = Apariencias.GetApariencia(EstadoDescompSubcontrata.Subcontratado );

				objErrorProviderGridG12ProSu.SetIconAlignment(objZalvovexWinGridG12ProSu, ErrorIconAlignment.TopRight);
				DataSet DSAux;

				// Loads only the rows for this work, chapter, item and unit type; TipoSubc is
				// compared with the enum name, the same string AfterRowInsert writes into new
				// rows.
				string strSQL=
					"SELECT ObrCod, PrRCod, CapCod, ParDesCod, TipoSubc, Aval, PreObser, " +
							   "FePetici, FeRecepc, FPCod, Retencio, Anticipo, Unidades, Importe, " +
							   "AvalAcep, Propuest, Autoriza, PosObser " +
					"FROM G12ProSu " +
					"WHERE " + objSQL.TratarCadena( "ObrCod", sCodigoObra ) + 
					          "AND" + objSQL.TratarCadena( "CapCod", sCodigoCapitulo ) + 
					          "AND" + objSQL.TratarCadena( "ParDesCod", sCodigoDescompuesto ) + 
					          "AND" + objSQL.TratarCadena( "TipoSubc",  eTipoUnitario.ToString() );

				DSAux = new DataSet();
				// The helper receives the grid and the dataset by reference, and the table name it
				// uses when saving.
				objZalvovexGridSoloClassG12ProSu = new Zalvovex.Interfaces.ZalvovexGridSoloClass(ref objZalvovexWinGridG12ProSu, strSQL, ref DSAux, false, objBD, new string[]{"G12ProSu"});

				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("FeRecepc", "", 100, 50, 200, 16, false, true, false, "Derecha" );
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("FPCod", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Retencio", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Anticipo", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Unidades", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Importe", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("AvalAcep", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Propuest", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Autoriza", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("PosObser", "", 100, 50, 200, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("ObrCod", "C. Obra", 70, 35, 140, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("PrRCod", "C. Prov.", 70, 35, 140, 5, false, false, true, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("CapCod", "C. Capi.", 70, 35, 140, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("ParDesCod", "C. ParDes.", 70, 35, 140, 5, false, true, false, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("TipoSubc", "C. TipoSub.", 70, 35, 140, 5, false, true, false, "Derecha");
				// NombreProveedor is not in the SELECT; it is added here and later declared an
				// external column filled from another table.
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("NombreProveedor", "Nombre proveedor", 190, 95,380, 255, false, true, true, "Izquierda");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("Aval", "Aval", 100, 50, 200, 18, false, false, true, "Derecha");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("PreObser", "Observaciones", 270, 150 , 600, 255, false, false, true, "Izquierda");
				objZalvovexGridSoloClassG12ProSu.InsertarColumnaGrid("FePetici", "F. Petición", 100, 50, 200, 16, false, true, true, "Derecha" );
						
				// Gives PrRCod a cell button; pressing it raises ClickCellButton, which opens the
				// supplier search.
				objZalvovexGridSoloClassG12ProSu.setBotonEditar("PrRCod", Imagenes.GetBotonBuscarConcreto() );
				// The same identifier is used for regionalization, the permission check below and
				// the screen id, so the four places must stay in step.
				objZalvovexGridSoloClassG12ProSu.IdFormulario = "1200184";
				this.objZalvovexWinGridG12ProSu.Tag = "1200184-1";				
				objZalvovexGridSoloClassG12ProSu.IdGrid = this.objZalvovexWinGridG12ProSu.Tag.ToString();
				
				bool bRolOrathor = false;
				RolOrathor objRolOrathor = null;
				roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
				
				// Stops at the first role that grants this screen. For example, with roles A (no),
				// B (yes) and C (yes), B's code is used; if no role grants it, IdRol is left
				// unset.
				for(int i=0; i<roles.getSize() && bRolOrathor == false ; i++)
				{
					objRolOrathor = roles.getAt(i);
					bRolOrathor = objRolOrathor.tienePermisos("1200184");
				}
				
				if (bRolOrathor)
				{
					objZalvovexGridSoloClassG12ProSu.IdRol = objRolOrathor.Codigo;
				}
								
				objZalvovexGridSoloClassG12ProSu.setColumnaExterna( "NombreProveedor", true, 5);

				// Builds the display name as company, first surname, a space, second surname, a
				// comma and space, then first name, with nulls turned into empty text and trailing
				// blanks trimmed. For example, with company null and surnames "Ape1", "Ape2" and
				// name "Nom", the result is "Ape1 Ape2, Nom".
				string strSelect = "RTRIM(" + objSQL.ConvertirNuloA("PrREmpr", "") + ")"  +objSQL.SimboloConcat() +
								   "RTRIM(" + objSQL.ConvertirNuloA ("PrRApe1", "") + ")" +objSQL.SimboloConcat()+
								   "' '" +objSQL.SimboloConcat()+
								   "RTRIM(" + objSQL.ConvertirNuloA("PrRApe2", "" )+ ")" +objSQL.SimboloConcat()+
								   "', '"  +objSQL.SimboloConcat()+
								   "RTRIM(" + objSQL.ConvertirNuloA ("PrRNom", "") + ")";

				// The grid's PrRCod is matched to PrRCod in RePro to fetch the name for each row.
				ArrayList arrCamposOrigen = new ArrayList();
				ArrayList arrCamposRelacion = new ArrayList();
				arrCamposOrigen.Add("PrRCod");
				arrCamposRelacion.Add("PrRCod");

				objZalvovexGridSoloClassG12ProSu.setParametrosColExterna( "NombreProveedor", strSelect, "RePro", arrCamposOrigen, arrCamposRelacion );

				// The first load; after this the rows are locked and coloured.
				RefrescarGridG12ProSu();
			}
			catch(BrariTorException objBrariTorException) 
			{	
				Log.LogException(objBrariTorException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
			}
			catch(Exception objException)
			{
				Log.LogException(objException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
			}
		}
		
		/// <summary>
		/// Creates the core object on first use and reuses it afterwards.
		/// </summary>
		private ICore GetCore()
		{
			if(objCore == null)
				objCore = CoreFactory.createCore();
				
			return objCore;
		}
		
		/// <summary>
		/// Runs three checks in order, each only if every earlier one passed: every row has a
		/// supplier, no supplier appears twice, and every supplier exists. It collects all messages
		/// into one text on the error provider and returns true only when every check passes.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			long lPrRCodFor;
			bool bRetorno = true;		
			string strMensaje = "";
			int iCF = 0;
			bool bMensajeRepeticionMostrado;
			int iCFN;
					
			foreach(UltraGridRow UGRWinGridFor in objZalvovexWinGridG12ProSu.Rows)
			{
				// iCF is a one-based row number used only in messages.
				iCF ++;
				if(UGRWinGridFor.Cells["PrRCod"].Value == DBNull.Value)
				{
					strMensaje += "Fila " + Convert.ToString( iCF ) + ":\n";
					strMensaje += "   Columna \"C. Proveedor\": Debe introducir código de proveedor\n";
					bRetorno = false;
				}
			}

			if(bRetorno)
			{
				iCF = 0;
				foreach(UltraGridRow UGRWinGridFor in objZalvovexWinGridG12ProSu.Rows)
				{
					iCF ++;
					
					bMensajeRepeticionMostrado = false;
					// The first check guarantees that no PrRCod is DBNull here, so the conversion
					// always has a value.
					lPrRCodFor = Convert.ToInt64(UGRWinGridFor.Cells["PrRCod"].Value);
					iCFN = 0;
					// Compares every row with every row, so each duplicate pair is reported from
					// both sides. For example, if rows 1 and 3 both hold 42, row 1 reports
					// "repetido en la fila 3" and row 3 reports "repetido en la fila 1".
					foreach(UltraGridRow UGRWinGridWhile in objZalvovexWinGridG12ProSu.Rows)
					{
						iCFN ++;
						
						// The iCF != iCFN test keeps a row from matching itself.
						if( lPrRCodFor.Equals( Convert.ToInt64(UGRWinGridWhile.Cells["PrRCod"].Value) ) && iCF != iCFN )
						{
							if(!bMensajeRepeticionMostrado)
							{
								strMensaje += "Fila " + Convert.ToString( iCF ) + ":\n";
								bMensajeRepeticionMostrado = true;
							}
							
							strMensaje += "   El proveedor " + Convert.ToString(lPrRCodFor) + " esta repetido en la fila " + Convert.ToString( iCFN ) + "\n";
							bRetorno = false;
						}
					}
				}
			}
			
			if(bRetorno)
			{
				iCF = 0;
				foreach(UltraGridRow UGRWinGridFor in objZalvovexWinGridG12ProSu.Rows)
				{
					iCF ++;
					
					lPrRCodFor = Convert.ToInt64(UGRWinGridFor.Cells["PrRCod"].Value);
					// Makes one database lookup per row, with a fresh call for the principal
					// connection each time.
					if( !VelvoRia.SQLOrathor.Tablas.RePro.Existe( lPrRCodFor, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal() ) )
					{
						strMensaje += "Fila " + Convert.ToString( iCF ) + ":\n   " +
							"No se puede introducir el proveedor " + Convert.ToString( lPrRCodFor ) + " " +
							"porque dicho proveedor no existe\n";
						bRetorno = false;
					}
				}
			}
			
			// Set even when the text is empty, so a passing validation clears the errors left by
			// an earlier one.
			objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, strMensaje );			
			return bRetorno;
		}
		
		/// <summary>
		/// Clears the error text and reloads the grid. For each row that has a supplier, it locks
		/// PrRCod, reads that supplier's state, disables Aval and PreObser unless the state is
		/// NoPedidoPrecio, clears bInsertaRegistro for late states, and paints the row.
		/// </summary>
		private void RefrescarGridG12ProSu()
		{			
			try
			{	
				objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, "");
				
				objZalvovexGridSoloClassG12ProSu.RefrescarGrid();

				foreach(UltraGridRow UGRWinGridG12ProSu in objZalvovexWinGridG12ProSu.Rows)
				{
					// Rows without a supplier yet, such as new unsaved rows, are skipped and stay
					// fully editable.
					if( UGRWinGridG12ProSu.Cells["PrRCod"].Value != null && UGRWinGridG12ProSu.Cells["PrRCod"].Value != DBNull.Value )
					{
						UGRWinGridG12ProSu.Cells["PrRCod"].Activation = Activation.NoEdit;
						
						EstadoDescompSubcontrata objEDS = VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(
							sCodigoObra, Convert.ToInt64(UGRWinGridG12ProSu.Cells["PrRCod"].Value), sCodigoCapitulo, 
							Convert.ToString(UGRWinGridG12ProSu.Cells["ParDesCod"].Value), eTipoUnitario, 
							ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal() );
							
						if( !objEDS.Equals( EstadoDescompSubcontrata.NoPedidoPrecio ) )
						{
							UGRWinGridG12ProSu.Cells["Aval"].Activation = Activation.Disabled;
							UGRWinGridG12ProSu.Cells["PreObser"].Activation = Activation.Disabled;
						}
							
						// Compares the states by their names instead of by Equals, as the check
						// above does.
						if( objEDS.ToString() == EstadoDescompSubcontrata.Propuesto.ToString() || 
							objEDS.ToString() == EstadoDescompSubcontrata.Autorizado.ToString() || 
							objEDS.ToString() == EstadoDescompSubcontrata.Subcontratado.ToString() )
						{
							bInsertaRegistro = false;
						}

						objZalvovexGridSoloClassG12ProSu.setAparienciaCeldasFila( UGRWinGridG12ProSu, Apariencias.GetApariencia( objEDS ) );
					}
				}
			}
			catch(BrariTorException objBrariTorException) 
			{	
				Log.LogException(objBrariTorException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
			}
			catch(Exception objException)
			{
				Log.LogException(objException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
			}
		}

		/// <summary>
		/// Adds an empty row only while bInsertaRegistro is still true; otherwise the click does
		/// nothing.
		/// </summary>
		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( bInsertaRegistro )
				{
					objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, "");
					objZalvovexGridSoloClassG12ProSu.CrearFilaVacia();					
				}
			}
			catch(BrariTorException objBrariTorException) 
			{	
				Log.LogException(objBrariTorException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
			}
			catch(Exception objException)
			{
				Log.LogException(objException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
			}
		}

		/// <summary>
		/// Saves only after validation passes, then reloads so that the saved rows become locked
		/// and coloured like the rest.
		/// </summary>
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if( ComprobacionesErrorProvider() )
				{
					objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, "");
					objZalvovexGridSoloClassG12ProSu.Confirmar();
					RefrescarGridG12ProSu();
				}
			}
			catch(BrariTorException objBrariTorException) 
			{	
				Log.LogException(objBrariTorException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
			}
			catch(Exception objException)
			{
				Log.LogException(objException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
			}
		}
		
		/// <summary>
		/// Reloading discards nothing explicitly here; it only calls the shared refresh.
		/// </summary>
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			RefrescarGridG12ProSu();
		}
		
		/// <summary>
		/// Each new row gets this form's keys, so that after saving it matches the query's filter
		/// and reappears on refresh; TipoSubc is stored as the enum name.
		/// </summary>
		private void objZalvovexWinGridG12ProSu_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			try
			{
				e.Row.Cells["ObrCod"].Value = sCodigoObra;
				e.Row.Cells["CapCod"].Value = sCodigoCapitulo;
				e.Row.Cells["ParDesCod"].Value = sCodigoDescompuesto;
				e.Row.Cells["Unidades"].Value = decUnidades;
				e.Row.Cells["TipoSubc"].Value = eTipoUnitario.ToString();
			}
			catch(BrariTorException objBrariTorException) 
			{	
				Log.LogException(objBrariTorException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
			}
			catch(Exception objException)
			{
				Log.LogException(objException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
			}
		}
		
		/// <summary>
		/// For the PrRCod button, opens the supplier search and takes the first column of the first
		/// returned row as the code; an empty result leaves the cell unchanged.
		/// </summary>
		private void objZalvovexWinGridG12ProSu_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			try
			{
				if( e.Cell.Column.Key.ToUpper().Equals("PRRCOD") )
				{
					DataTable objDataTable = Busquedas.Proveedores();
					if( objDataTable.Rows.Count > 0 )
					{
						long lPrRCod = Convert.ToInt64(objDataTable.Rows[0][0]);
						// The guard is set because the name is written here directly, so
						// AfterCellUpdate must not look it up a second time.
						BloquearAfterCellUpdate();
						objZalvovexWinGridG12ProSu.Rows[e.Cell.Row.Index].Cells["PrRCod"].Value = lPrRCod;
						objZalvovexWinGridG12ProSu.Rows[e.Cell.Row.Index].Cells["NombreProveedor"].Value = VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(lPrRCod, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
						DesbloquearAfterCellUpdate();
					}
				}
			}
			catch(BrariTorException objBrariTorException) 
			{	
				Log.LogException(objBrariTorException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
			}
			catch(Exception objException)
			{
				Log.LogException(objException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
			}
		}

		/// <summary>
		/// When the user changes PrRCod, looks up and writes the supplier's full name. Writing
		/// NombreProveedor fires this event again, but the guard is already set, so that second
		/// call does nothing. For example, typing 42 causes one name lookup, not two.
		/// </summary>
		private void objZalvovexWinGridG12ProSu_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if( !bBloqueoAfterCellUpdate )
			{
				BloquearAfterCellUpdate();
				try
				{
					if( e.Cell.Column.Key.ToUpper().Equals("PRRCOD") )
					{
						objZalvovexWinGridG12ProSu.Rows[e.Cell.Row.Index].Cells["NombreProveedor"].Value = VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(Convert.ToInt64(e.Cell.Value), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
					}
				}
				catch(BrariTorException objBrariTorException) 
				{	
					Log.LogException(objBrariTorException);
					ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
				}
				catch(Exception objException)
				{
					Log.LogException(objException);
					ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
				}
				// Reached even after an error, because both catches swallow the exception, so the
				// guard is never left set.
				DesbloquearAfterCellUpdate();
			}
		}
		
		/// <summary>
		/// These two helpers are the only writers of the re-entrancy guard.
		/// </summary>
		private void BloquearAfterCellUpdate()
		{
			bBloqueoAfterCellUpdate = true;
		}
		
		private void DesbloquearAfterCellUpdate()
		{
			bBloqueoAfterCellUpdate = false;
		}

		/// <summary>
		/// Allows deletion first, then forbids it if any selected row is a saved supplier whose
		/// state is past NoPedidoPrecio. A single blocked row stops the whole batch, and every
		/// blocked row is listed in the message.
		/// </summary>
		private void objZalvovexWinGridG12ProSu_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			try
			{
				string strMensaje = "";
				objZalvovexGridSoloClassG12ProSu.setPermitirBorradoFilas(true);		
					
				// Rows with no supplier or not yet saved pass this test and can always be deleted;
				// for saved ones, the state may be read up to five times.
				foreach(UltraGridRow row in e.Rows)
					if( row.Cells["PrRCod"].Value != DBNull.Value && VelvoRia.SQLOrathor.Tablas.G12ProSu.Existe(sCodigoObra, Convert.ToInt64(row.Cells["PrRCod"].Value), sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()) )
						if( VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, 
								Convert.ToInt64(row.Cells["PrRCod"].Value), sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, 
								ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()).Equals( EstadoDescompSubcontrata.PedidoPrecio ) || 
							VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, 
								Convert.ToInt64(row.Cells["PrRCod"].Value), sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, 
								ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()).Equals( EstadoDescompSubcontrata.RecibidoPrecio ) ||
							VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, 
								Convert.ToInt64(row.Cells["PrRCod"].Value), sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, 
								ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()).Equals( EstadoDescompSubcontrata.Propuesto ) ||
							VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, 
								Convert.ToInt64(row.Cells["PrRCod"].Value), sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, 
								ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()).Equals( EstadoDescompSubcontrata.Autorizado ) ||
							VelvoRia.SQLOrathor.EstructuraLogica.Subcontratas.GetEstadoDescompuesto(sCodigoObra, 
								Convert.ToInt64(row.Cells["PrRCod"].Value), sCodigoCapitulo, sCodigoDescompuesto, eTipoUnitario, 
								ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()).Equals( EstadoDescompSubcontrata.Subcontratado ) )
							{								
								// row.Index + 1 gives the one-based row number used in the other
								// messages.
								strMensaje += "Fila " + Convert.ToString(row.Index+1) + ": No se puede borrar un proveedor cuando\n su estado ya no es No Pedido Precio\n";
								objZalvovexGridSoloClassG12ProSu.setPermitirBorradoFilas( false );
							}
						
				objErrorProviderGridG12ProSu.SetError(objZalvovexWinGridG12ProSu, strMensaje );
			}
			catch(BrariTorException objBrariTorException) 
			{	
				Log.LogException(objBrariTorException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objBrariTorException);
			}
			catch(Exception objException)
			{
				Log.LogException(objException);
				ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objException);
			}
		}
		#endregion
		/// <summary>
		/// Releases the reference registered under this form's Name.
		/// </summary>
		private void FormProveedoresDescompuesto_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloPresupuestosObra.ModuloSubcontratas.LiberarReferencia(this.Name);
		}
		
		#region IScreenId
		/// <summary>
		/// Appends the screen object's text to the current title, so each call adds it again.
		/// </summary>
		public void setScreenId() {
			ScreenId screen = new ScreenId("12", "1200184");
			this.Text = this.Text + screen;
		}
		#endregion
	}
}
