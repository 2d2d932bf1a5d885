/*
 * Dialog for managing saved database connections. It lists the connections in the internal store
 * in a combo, and the user picks one to edit or picks the appended "<nueva conexión>" entry to
 * create one. Selection runs through the combo's ValueChanged handler into ActivarPestaña. For a
 * new connection it asks for a database type and clears the matching Access, Oracle or SQL Server
 * tab; otherwise it builds a BDExterna from the stored code and fills that tab. F2, also reached
 * from the Aceptar button, saves the selected tab's fields as a create or an update depending on
 * bNuevaConexion. F11 deletes the selected connection after checks, and bCargando must wrap every
 * combo reload.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace Orathor.Reports.Interfaz
{
	/// <summary>
	/// Descripción breve de FormNuevaConexion.
	/// </summary>
	public class FormNuevaConexion : Zalvovex.WinForms.Util.FormKey 
	{
		private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
		private WelriTor.ZalvovexLabel objZalvovexLabelFichero;
		private WelriTor.ZalvovexLabel objZalvovexLabelPasswordAccess;

		private WelriTor.ZalvovexLabel objZalvovexLabelConexion;
		private WelriTor.ZalvovexLabel objZalvovexLabelPasswordOra;
		private WelriTor.ZalvovexLabel objZalvovexLabelUsuario;

		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorFichero;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPasswordAccess;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarFich;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl objUltraTabControlBBDD;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreConexion;
		private WelriTor.ZalvovexLabel objZalvovexLabelNombreConexión;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private WelriTor.ZalvovexOptionSet objZalvovexOptionSetAutent;
		private WelriTor.ZalvovexLabel objZalvovexLabelAut;
		private WelriTor.ZalvovexLabel objZalvovexLabelIP;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorIPBDD;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombreBDD;
		private WelriTor.ZalvovexLabel objZalvovexLabelUsuarioSQLServer;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorUsuarioSQLServer;
		private WelriTor.ZalvovexLabel objZalvovexLabelNombreBDDSQLServer;
		private WelriTor.ZalvovexLabel objZalvovexLabelPasswordSQLServer;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPasswordSQLServer;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private WelriTor.ZalvovexLabel objZalvovexLabelCadConexionManual;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCadConexionManual;
		private WelriTor.ZalvovexOptionSet objZalvovexOptionSetTipoBDManual;
		private WelriTor.ZalvovexLabel objZalvovexLabelConexionesDisponibles;

		/// <summary> 
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPasswordOracle;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorUsuarioOracle;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorServicioOracle;
		private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
		private WelriTor.ZalvovexComboEditor objZalvovexComboEditorConexiones;
		private WelriTor.ZalvovexComboEditor objZalvovexComboProveedorOracle;
		/// <summary>
		/// While true, objZalvovexComboEditorConexiones_ValueChanged does nothing, so reloading the
		/// combo and selecting the last active row programmatically does not fill tabs or open the
		/// type dialog.
		/// </summary>
		private bool bCargando			= false;
		/// <summary>
		/// Chooses between the Crear* and Actualizar* calls in Aceptar. ActivarPestaña sets it to
		/// true when the sentinel entry with code 0 is chosen and to false for a stored connection.
		/// A successful Aceptar resets it to false.
		/// </summary>
		private bool bNuevaConexion		= false;

		/// <summary>
		/// Database type picked for a new connection. ActivarPestaña reads it from
		/// FormSeleccionTipoBD, and Mensaje can also set it. Aceptar declares its own local of the
		/// same name for the Oracle provider, so that branch does not use this field.
		/// </summary>
		private Zalvovex.TiposDatos.GEnumerados.TipoBD eTipoBD;

		/// <summary>
		/// Store that supplies the connection list, the reports tied to a connection, and the
		/// create, update and delete operations. Every data access in this form goes through it.
		/// </summary>
		private GeneradorInformes.AccesoDatos.BDInterna objBDInterna;
		public FormNuevaConexion(GeneradorInformes.AccesoDatos.BDInterna objBDInterna)
		{
			// Stored before InitializeComponent because CargarComboConexiones, called a few lines
			// below, reads it through GetConexionInterna.
			this.objBDInterna = objBDInterna;
			
			// Necesario para admitir el Diseñador de Windows Forms
			InitializeComponent();
			InicializarTextos();
			InicializarFondos();

			//Cargamos todas las conexiones
			bCargando = true;
			// Fills the combo and preselects the row flagged UltimaActiva, with the handler muted.
			// If the list is empty, nothing is selected: the sentinel entry is added but not
			// selected, so SelectedItem stays null and ActivarPestaña below does nothing.
			CargarComboConexiones();
			bCargando = false;
			

			//Seleccionamos la última conexión utilizada
			if (objZalvovexComboEditorConexiones.SelectedItem != null)
			{
				// The name box starts as the designer's placeholder text, so it is overwritten
				// with the preselected connection's display name.
				objZalvovexTextEditorNombreConexion.Text = objZalvovexComboEditorConexiones.SelectedItem.DisplayText;
			}
			// Called directly because the handler was muted during the load; it selects and fills
			// the tab of the preselected stored connection.
			ActivarPestaña();

			//Cargamos el foco en el combo
			objZalvovexComboEditorConexiones.Focus();
			// Leaves the form in edit mode after construction, since the preselected item is
			// always a stored row and never the sentinel.
			bNuevaConexion = false;
		}

		/// <summary> 
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNuevaConexion));
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexTextEditorFichero = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorPasswordAccess = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPasswordAccess = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonBuscarFich = new WelriTor.ZalvovexButton();
			this.objZalvovexLabelFichero = new WelriTor.ZalvovexLabel();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexTextEditorPasswordOracle = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorServicioOracle = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPasswordOra = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUsuario = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelConexion = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorUsuarioOracle = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
			this.objZalvovexComboProveedorOracle = new WelriTor.ZalvovexComboEditor();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexTextEditorPasswordSQLServer = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorUsuarioSQLServer = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelPasswordSQLServer = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelUsuarioSQLServer = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelNombreBDDSQLServer = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelIP = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelAut = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorNombreBDD = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorIPBDD = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexOptionSetAutent = new WelriTor.ZalvovexOptionSet();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.objZalvovexOptionSetTipoBDManual = new WelriTor.ZalvovexOptionSet();
			this.objZalvovexTextEditorCadConexionManual = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexLabelCadConexionManual = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
			this.objUltraTabControlBBDD = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.objZalvovexLabelNombreConexión = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorNombreConexion = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexComboEditorConexiones = new WelriTor.ZalvovexComboEditor();
			this.objZalvovexLabelConexionesDisponibles = new WelriTor.ZalvovexLabel();
			this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFichero)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPasswordAccess)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPasswordOracle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorServicioOracle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUsuarioOracle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboProveedorOracle)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPasswordSQLServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUsuarioSQLServer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreBDD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIPBDD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetAutent)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoBDManual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCadConexionManual)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objUltraTabControlBBDD)).BeginInit();
			this.objUltraTabControlBBDD.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreConexion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConexiones)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexTextEditorFichero);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexTextEditorPasswordAccess);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexLabelPasswordAccess);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonBuscarFich);
			this.ultraTabPageControl2.Controls.Add(this.objZalvovexLabelFichero);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(540, 134);
			// 
			// objZalvovexTextEditorFichero
			// 
			this.objZalvovexTextEditorFichero.AutoSize = false;
			this.objZalvovexTextEditorFichero.Clave = false;
			this.objZalvovexTextEditorFichero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorFichero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorFichero.Location = new System.Drawing.Point(104, 32);
			this.objZalvovexTextEditorFichero.ModificableDiseño = true;
			this.objZalvovexTextEditorFichero.ModificableHabilitado = true;
			this.objZalvovexTextEditorFichero.ModificableVisible = false;
			this.objZalvovexTextEditorFichero.Name = "objZalvovexTextEditorFichero";
			this.objZalvovexTextEditorFichero.ZalvovexVisible = true;
			this.objZalvovexTextEditorFichero.Size = new System.Drawing.Size(384, 20);
			this.objZalvovexTextEditorFichero.SoloLectura = false;
			this.objZalvovexTextEditorFichero.TabIndex = 5;
			// 
			// objZalvovexTextEditorPasswordAccess
			// 
			this.objZalvovexTextEditorPasswordAccess.AutoSize = false;
			this.objZalvovexTextEditorPasswordAccess.Clave = false;
			this.objZalvovexTextEditorPasswordAccess.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPasswordAccess.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorPasswordAccess.Location = new System.Drawing.Point(104, 72);
			this.objZalvovexTextEditorPasswordAccess.ModificableDiseño = true;
			this.objZalvovexTextEditorPasswordAccess.ModificableHabilitado = true;
			this.objZalvovexTextEditorPasswordAccess.ModificableVisible = false;
			this.objZalvovexTextEditorPasswordAccess.Name = "objZalvovexTextEditorPasswordAccess";
			this.objZalvovexTextEditorPasswordAccess.PasswordChar = '*';
			this.objZalvovexTextEditorPasswordAccess.ZalvovexVisible = true;
			this.objZalvovexTextEditorPasswordAccess.Size = new System.Drawing.Size(384, 20);
			this.objZalvovexTextEditorPasswordAccess.SoloLectura = false;
			this.objZalvovexTextEditorPasswordAccess.TabIndex = 7;
			// 
			// objZalvovexLabelPasswordAccess
			// 
			this.objZalvovexLabelPasswordAccess.Clave = false;
			this.objZalvovexLabelPasswordAccess.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPasswordAccess.Location = new System.Drawing.Point(8, 78);
			this.objZalvovexLabelPasswordAccess.ModificableDiseño = true;
			this.objZalvovexLabelPasswordAccess.ModificableHabilitado = true;
			this.objZalvovexLabelPasswordAccess.ModificableVisible = true;
			this.objZalvovexLabelPasswordAccess.Name = "objZalvovexLabelPasswordAccess";
			this.objZalvovexLabelPasswordAccess.ZalvovexVisible = true;
			this.objZalvovexLabelPasswordAccess.Size = new System.Drawing.Size(88, 12);
			this.objZalvovexLabelPasswordAccess.SoloLectura = false;
			this.objZalvovexLabelPasswordAccess.TabIndex = 4;
			this.objZalvovexLabelPasswordAccess.Text = "Password";
			// 
			// objZalvovexButtonBuscarFich
			// 
			this.objZalvovexButtonBuscarFich.Clave = false;
			this.objZalvovexButtonBuscarFich.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonBuscarFich.Location = new System.Drawing.Point(496, 32);
			this.objZalvovexButtonBuscarFich.ModificableDiseño = true;
			this.objZalvovexButtonBuscarFich.ModificableHabilitado = true;
			this.objZalvovexButtonBuscarFich.ModificableVisible = true;
			this.objZalvovexButtonBuscarFich.Name = "objZalvovexButtonBuscarFich";
			this.objZalvovexButtonBuscarFich.ZalvovexVisible = true;
			this.objZalvovexButtonBuscarFich.Size = new System.Drawing.Size(32, 23);
			this.objZalvovexButtonBuscarFich.SoloLectura = false;
			this.objZalvovexButtonBuscarFich.TabIndex = 6;
			this.objZalvovexButtonBuscarFich.Text = "...";
			this.objZalvovexButtonBuscarFich.Click += new System.EventHandler(this.objZalvovexButtonBuscarFich_Click);
			// 
			// objZalvovexLabelFichero
			// 
			this.objZalvovexLabelFichero.Clave = false;
			this.objZalvovexLabelFichero.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFichero.Location = new System.Drawing.Point(8, 38);
			this.objZalvovexLabelFichero.ModificableDiseño = true;
			this.objZalvovexLabelFichero.ModificableHabilitado = true;
			this.objZalvovexLabelFichero.ModificableVisible = true;
			this.objZalvovexLabelFichero.Name = "objZalvovexLabelFichero";
			this.objZalvovexLabelFichero.ZalvovexVisible = true;
			this.objZalvovexLabelFichero.Size = new System.Drawing.Size(88, 12);
			this.objZalvovexLabelFichero.SoloLectura = false;
			this.objZalvovexLabelFichero.TabIndex = 3;
			this.objZalvovexLabelFichero.Text = "Fichero";
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorPasswordOracle);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorServicioOracle);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelPasswordOra);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelUsuario);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelConexion);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorUsuarioOracle);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelProveedor);
			this.ultraTabPageControl1.Controls.Add(this.objZalvovexComboProveedorOracle);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(540, 134);
			// 
			// objZalvovexTextEditorPasswordOracle
			// 
			this.objZalvovexTextEditorPasswordOracle.AutoSize = false;
			this.objZalvovexTextEditorPasswordOracle.Clave = false;
			this.objZalvovexTextEditorPasswordOracle.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPasswordOracle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorPasswordOracle.Location = new System.Drawing.Point(120, 64);
			this.objZalvovexTextEditorPasswordOracle.ModificableDiseño = true;
			this.objZalvovexTextEditorPasswordOracle.ModificableHabilitado = true;
			this.objZalvovexTextEditorPasswordOracle.ModificableVisible = false;
			this.objZalvovexTextEditorPasswordOracle.Name = "objZalvovexTextEditorPasswordOracle";
			this.objZalvovexTextEditorPasswordOracle.PasswordChar = '*';
			this.objZalvovexTextEditorPasswordOracle.ZalvovexVisible = true;
			this.objZalvovexTextEditorPasswordOracle.Size = new System.Drawing.Size(400, 20);
			this.objZalvovexTextEditorPasswordOracle.SoloLectura = false;
			this.objZalvovexTextEditorPasswordOracle.TabIndex = 11;
			// 
			// objZalvovexTextEditorServicioOracle
			// 
			this.objZalvovexTextEditorServicioOracle.AutoSize = false;
			this.objZalvovexTextEditorServicioOracle.Clave = false;
			this.objZalvovexTextEditorServicioOracle.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorServicioOracle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorServicioOracle.Location = new System.Drawing.Point(120, 88);
			this.objZalvovexTextEditorServicioOracle.ModificableDiseño = true;
			this.objZalvovexTextEditorServicioOracle.ModificableHabilitado = true;
			this.objZalvovexTextEditorServicioOracle.ModificableVisible = false;
			this.objZalvovexTextEditorServicioOracle.Name = "objZalvovexTextEditorServicioOracle";
			this.objZalvovexTextEditorServicioOracle.ZalvovexVisible = true;
			this.objZalvovexTextEditorServicioOracle.Size = new System.Drawing.Size(400, 20);
			this.objZalvovexTextEditorServicioOracle.SoloLectura = false;
			this.objZalvovexTextEditorServicioOracle.TabIndex = 12;
			// 
			// objZalvovexLabelPasswordOra
			// 
			this.objZalvovexLabelPasswordOra.Clave = false;
			this.objZalvovexLabelPasswordOra.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPasswordOra.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexLabelPasswordOra.ModificableDiseño = true;
			this.objZalvovexLabelPasswordOra.ModificableHabilitado = true;
			this.objZalvovexLabelPasswordOra.ModificableVisible = true;
			this.objZalvovexLabelPasswordOra.Name = "objZalvovexLabelPasswordOra";
			this.objZalvovexLabelPasswordOra.ZalvovexVisible = true;
			this.objZalvovexLabelPasswordOra.Size = new System.Drawing.Size(96, 12);
			this.objZalvovexLabelPasswordOra.SoloLectura = false;
			this.objZalvovexLabelPasswordOra.TabIndex = 8;
			this.objZalvovexLabelPasswordOra.Text = "Password";
			// 
			// objZalvovexLabelUsuario
			// 
			this.objZalvovexLabelUsuario.Clave = false;
			this.objZalvovexLabelUsuario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUsuario.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexLabelUsuario.ModificableDiseño = true;
			this.objZalvovexLabelUsuario.ModificableHabilitado = true;
			this.objZalvovexLabelUsuario.ModificableVisible = true;
			this.objZalvovexLabelUsuario.Name = "objZalvovexLabelUsuario";
			this.objZalvovexLabelUsuario.ZalvovexVisible = true;
			this.objZalvovexLabelUsuario.Size = new System.Drawing.Size(96, 12);
			this.objZalvovexLabelUsuario.SoloLectura = false;
			this.objZalvovexLabelUsuario.TabIndex = 6;
			this.objZalvovexLabelUsuario.Text = "Usuario";
			// 
			// objZalvovexLabelConexion
			// 
			this.objZalvovexLabelConexion.Clave = false;
			this.objZalvovexLabelConexion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelConexion.Location = new System.Drawing.Point(8, 88);
			this.objZalvovexLabelConexion.ModificableDiseño = true;
			this.objZalvovexLabelConexion.ModificableHabilitado = true;
			this.objZalvovexLabelConexion.ModificableVisible = true;
			this.objZalvovexLabelConexion.Name = "objZalvovexLabelConexion";
			this.objZalvovexLabelConexion.ZalvovexVisible = true;
			this.objZalvovexLabelConexion.Size = new System.Drawing.Size(96, 12);
			this.objZalvovexLabelConexion.SoloLectura = false;
			this.objZalvovexLabelConexion.TabIndex = 10;
			this.objZalvovexLabelConexion.Text = "Cadena Conexion";
			// 
			// objZalvovexTextEditorUsuarioOracle
			// 
			this.objZalvovexTextEditorUsuarioOracle.AutoSize = false;
			this.objZalvovexTextEditorUsuarioOracle.Clave = false;
			this.objZalvovexTextEditorUsuarioOracle.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorUsuarioOracle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorUsuarioOracle.Location = new System.Drawing.Point(120, 40);
			this.objZalvovexTextEditorUsuarioOracle.ModificableDiseño = true;
			this.objZalvovexTextEditorUsuarioOracle.ModificableHabilitado = true;
			this.objZalvovexTextEditorUsuarioOracle.ModificableVisible = false;
			this.objZalvovexTextEditorUsuarioOracle.Name = "objZalvovexTextEditorUsuarioOracle";
			this.objZalvovexTextEditorUsuarioOracle.ZalvovexVisible = true;
			this.objZalvovexTextEditorUsuarioOracle.Size = new System.Drawing.Size(400, 20);
			this.objZalvovexTextEditorUsuarioOracle.SoloLectura = false;
			this.objZalvovexTextEditorUsuarioOracle.TabIndex = 10;
			// 
			// objZalvovexLabelProveedor
			// 
			this.objZalvovexLabelProveedor.Clave = false;
			this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelProveedor.ModificableDiseño = true;
			this.objZalvovexLabelProveedor.ModificableHabilitado = true;
			this.objZalvovexLabelProveedor.ModificableVisible = true;
			this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
			this.objZalvovexLabelProveedor.ZalvovexVisible = true;
			this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
			this.objZalvovexLabelProveedor.SoloLectura = false;
			this.objZalvovexLabelProveedor.TabIndex = 4;
			this.objZalvovexLabelProveedor.Text = "Proveedor";
			// 
			// objZalvovexComboProveedorOracle
			// 
			this.objZalvovexComboProveedorOracle.Clave = false;
			this.objZalvovexComboProveedorOracle.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboProveedorOracle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboProveedorOracle.Location = new System.Drawing.Point(120, 8);
			this.objZalvovexComboProveedorOracle.ModificableDiseño = true;
			this.objZalvovexComboProveedorOracle.ModificableHabilitado = true;
			this.objZalvovexComboProveedorOracle.ModificableVisible = false;
			this.objZalvovexComboProveedorOracle.Name = "objZalvovexComboProveedorOracle";
			this.objZalvovexComboProveedorOracle.ZalvovexVisible = true;
			this.objZalvovexComboProveedorOracle.Size = new System.Drawing.Size(400, 21);
			this.objZalvovexComboProveedorOracle.SoloLectura = false;
			this.objZalvovexComboProveedorOracle.TabIndex = 9;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexTextEditorPasswordSQLServer);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexTextEditorUsuarioSQLServer);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelPasswordSQLServer);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelUsuarioSQLServer);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelNombreBDDSQLServer);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelIP);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexLabelAut);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexTextEditorNombreBDD);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexTextEditorIPBDD);
			this.ultraTabPageControl3.Controls.Add(this.objZalvovexOptionSetAutent);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(540, 134);
			// 
			// objZalvovexTextEditorPasswordSQLServer
			// 
			this.objZalvovexTextEditorPasswordSQLServer.AutoSize = false;
			this.objZalvovexTextEditorPasswordSQLServer.Clave = false;
			this.objZalvovexTextEditorPasswordSQLServer.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorPasswordSQLServer.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorPasswordSQLServer.Enabled = false;
			this.objZalvovexTextEditorPasswordSQLServer.Location = new System.Drawing.Point(248, 96);
			this.objZalvovexTextEditorPasswordSQLServer.ModificableDiseño = true;
			this.objZalvovexTextEditorPasswordSQLServer.ModificableHabilitado = true;
			this.objZalvovexTextEditorPasswordSQLServer.ModificableVisible = false;
			this.objZalvovexTextEditorPasswordSQLServer.Name = "objZalvovexTextEditorPasswordSQLServer";
			this.objZalvovexTextEditorPasswordSQLServer.ZalvovexVisible = true;
			this.objZalvovexTextEditorPasswordSQLServer.Size = new System.Drawing.Size(288, 20);
			this.objZalvovexTextEditorPasswordSQLServer.SoloLectura = false;
			this.objZalvovexTextEditorPasswordSQLServer.TabIndex = 18;
			// 
			// objZalvovexTextEditorUsuarioSQLServer
			// 
			this.objZalvovexTextEditorUsuarioSQLServer.AutoSize = false;
			this.objZalvovexTextEditorUsuarioSQLServer.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Fast;
			this.objZalvovexTextEditorUsuarioSQLServer.Clave = false;
			this.objZalvovexTextEditorUsuarioSQLServer.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorUsuarioSQLServer.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorUsuarioSQLServer.Enabled = false;
			this.objZalvovexTextEditorUsuarioSQLServer.Location = new System.Drawing.Point(248, 72);
			this.objZalvovexTextEditorUsuarioSQLServer.ModificableDiseño = true;
			this.objZalvovexTextEditorUsuarioSQLServer.ModificableHabilitado = true;
			this.objZalvovexTextEditorUsuarioSQLServer.ModificableVisible = false;
			this.objZalvovexTextEditorUsuarioSQLServer.Name = "objZalvovexTextEditorUsuarioSQLServer";
			this.objZalvovexTextEditorUsuarioSQLServer.ZalvovexVisible = true;
			this.objZalvovexTextEditorUsuarioSQLServer.Size = new System.Drawing.Size(288, 20);
			this.objZalvovexTextEditorUsuarioSQLServer.SoloLectura = false;
			this.objZalvovexTextEditorUsuarioSQLServer.TabIndex = 17;
			// 
			// objZalvovexLabelPasswordSQLServer
			// 
			this.objZalvovexLabelPasswordSQLServer.Clave = false;
			this.objZalvovexLabelPasswordSQLServer.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelPasswordSQLServer.Location = new System.Drawing.Point(168, 96);
			this.objZalvovexLabelPasswordSQLServer.ModificableDiseño = true;
			this.objZalvovexLabelPasswordSQLServer.ModificableHabilitado = true;
			this.objZalvovexLabelPasswordSQLServer.ModificableVisible = true;
			this.objZalvovexLabelPasswordSQLServer.Name = "objZalvovexLabelPasswordSQLServer";
			this.objZalvovexLabelPasswordSQLServer.ZalvovexVisible = true;
			this.objZalvovexLabelPasswordSQLServer.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelPasswordSQLServer.SoloLectura = false;
			this.objZalvovexLabelPasswordSQLServer.TabIndex = 9;
			this.objZalvovexLabelPasswordSQLServer.Text = "Contraseña";
			// 
			// objZalvovexLabelUsuarioSQLServer
			// 
			this.objZalvovexLabelUsuarioSQLServer.Clave = false;
			this.objZalvovexLabelUsuarioSQLServer.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelUsuarioSQLServer.Location = new System.Drawing.Point(168, 80);
			this.objZalvovexLabelUsuarioSQLServer.ModificableDiseño = true;
			this.objZalvovexLabelUsuarioSQLServer.ModificableHabilitado = true;
			this.objZalvovexLabelUsuarioSQLServer.ModificableVisible = true;
			this.objZalvovexLabelUsuarioSQLServer.Name = "objZalvovexLabelUsuarioSQLServer";
			this.objZalvovexLabelUsuarioSQLServer.ZalvovexVisible = true;
			this.objZalvovexLabelUsuarioSQLServer.Size = new System.Drawing.Size(80, 16);
			this.objZalvovexLabelUsuarioSQLServer.SoloLectura = false;
			this.objZalvovexLabelUsuarioSQLServer.TabIndex = 8;
			this.objZalvovexLabelUsuarioSQLServer.Text = "Usuario";
			// 
			// objZalvovexLabelNombreBDDSQLServer
			// 
			this.objZalvovexLabelNombreBDDSQLServer.Clave = false;
			this.objZalvovexLabelNombreBDDSQLServer.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNombreBDDSQLServer.Location = new System.Drawing.Point(8, 32);
			this.objZalvovexLabelNombreBDDSQLServer.ModificableDiseño = true;
			this.objZalvovexLabelNombreBDDSQLServer.ModificableHabilitado = true;
			this.objZalvovexLabelNombreBDDSQLServer.ModificableVisible = true;
			this.objZalvovexLabelNombreBDDSQLServer.Name = "objZalvovexLabelNombreBDDSQLServer";
			this.objZalvovexLabelNombreBDDSQLServer.ZalvovexVisible = true;
			this.objZalvovexLabelNombreBDDSQLServer.Size = new System.Drawing.Size(152, 16);
			this.objZalvovexLabelNombreBDDSQLServer.SoloLectura = false;
			this.objZalvovexLabelNombreBDDSQLServer.TabIndex = 7;
			this.objZalvovexLabelNombreBDDSQLServer.Text = "Nombre de la Base de Datos";
			// 
			// objZalvovexLabelIP
			// 
			this.objZalvovexLabelIP.Clave = false;
			this.objZalvovexLabelIP.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelIP.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelIP.ModificableDiseño = true;
			this.objZalvovexLabelIP.ModificableHabilitado = true;
			this.objZalvovexLabelIP.ModificableVisible = true;
			this.objZalvovexLabelIP.Name = "objZalvovexLabelIP";
			this.objZalvovexLabelIP.ZalvovexVisible = true;
			this.objZalvovexLabelIP.Size = new System.Drawing.Size(176, 16);
			this.objZalvovexLabelIP.SoloLectura = false;
			this.objZalvovexLabelIP.TabIndex = 6;
			this.objZalvovexLabelIP.Text = "Dirección IP de la Base de Datos";
			// 
			// objZalvovexLabelAut
			// 
			this.objZalvovexLabelAut.Clave = false;
			this.objZalvovexLabelAut.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelAut.Location = new System.Drawing.Point(8, 64);
			this.objZalvovexLabelAut.ModificableDiseño = true;
			this.objZalvovexLabelAut.ModificableHabilitado = true;
			this.objZalvovexLabelAut.ModificableVisible = true;
			this.objZalvovexLabelAut.Name = "objZalvovexLabelAut";
			this.objZalvovexLabelAut.ZalvovexVisible = true;
			this.objZalvovexLabelAut.Size = new System.Drawing.Size(100, 16);
			this.objZalvovexLabelAut.SoloLectura = false;
			this.objZalvovexLabelAut.TabIndex = 5;
			this.objZalvovexLabelAut.Text = "Autenticación:";
			// 
			// objZalvovexTextEditorNombreBDD
			// 
			this.objZalvovexTextEditorNombreBDD.AutoSize = false;
			this.objZalvovexTextEditorNombreBDD.Clave = false;
			this.objZalvovexTextEditorNombreBDD.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombreBDD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorNombreBDD.Location = new System.Drawing.Point(208, 32);
			this.objZalvovexTextEditorNombreBDD.ModificableDiseño = true;
			this.objZalvovexTextEditorNombreBDD.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombreBDD.ModificableVisible = false;
			this.objZalvovexTextEditorNombreBDD.Name = "objZalvovexTextEditorNombreBDD";
			this.objZalvovexTextEditorNombreBDD.ZalvovexVisible = true;
			this.objZalvovexTextEditorNombreBDD.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditorNombreBDD.SoloLectura = false;
			this.objZalvovexTextEditorNombreBDD.TabIndex = 15;
			// 
			// objZalvovexTextEditorIPBDD
			// 
			this.objZalvovexTextEditorIPBDD.AutoSize = false;
			this.objZalvovexTextEditorIPBDD.Clave = false;
			this.objZalvovexTextEditorIPBDD.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorIPBDD.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorIPBDD.Location = new System.Drawing.Point(208, 8);
			this.objZalvovexTextEditorIPBDD.ModificableDiseño = true;
			this.objZalvovexTextEditorIPBDD.ModificableHabilitado = true;
			this.objZalvovexTextEditorIPBDD.ModificableVisible = false;
			this.objZalvovexTextEditorIPBDD.Name = "objZalvovexTextEditorIPBDD";
			this.objZalvovexTextEditorIPBDD.ZalvovexVisible = true;
			this.objZalvovexTextEditorIPBDD.Size = new System.Drawing.Size(328, 20);
			this.objZalvovexTextEditorIPBDD.SoloLectura = false;
			this.objZalvovexTextEditorIPBDD.TabIndex = 14;
			// 
			// objZalvovexOptionSetAutent
			// 
			this.objZalvovexOptionSetAutent.CheckedIndex = 0;
			this.objZalvovexOptionSetAutent.Clave = false;
			this.objZalvovexOptionSetAutent.ColorDeFondo = System.Drawing.Color.Empty;
			valueListItem1.DataValue = "0";
			valueListItem1.DisplayText = "Windows";
			valueListItem2.DataValue = "1";
			valueListItem2.DisplayText = "Usuario y contraseña";
			this.objZalvovexOptionSetAutent.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																																											 valueListItem1,
																																											 valueListItem2});
			this.objZalvovexOptionSetAutent.ItemSpacingVertical = 5;
			this.objZalvovexOptionSetAutent.Location = new System.Drawing.Point(8, 80);
			this.objZalvovexOptionSetAutent.ModificableDiseño = true;
			this.objZalvovexOptionSetAutent.ModificableHabilitado = true;
			this.objZalvovexOptionSetAutent.ModificableVisible = true;
			this.objZalvovexOptionSetAutent.Name = "objZalvovexOptionSetAutent";
			this.objZalvovexOptionSetAutent.ZalvovexVisible = true;
			this.objZalvovexOptionSetAutent.Size = new System.Drawing.Size(136, 40);
			this.objZalvovexOptionSetAutent.SoloLectura = false;
			this.objZalvovexOptionSetAutent.TabIndex = 16;
			this.objZalvovexOptionSetAutent.Text = "Windows";
			this.objZalvovexOptionSetAutent.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetAutent_ValueChanged);
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexOptionSetTipoBDManual);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexTextEditorCadConexionManual);
			this.ultraTabPageControl4.Controls.Add(this.objZalvovexLabelCadConexionManual);
			this.ultraTabPageControl4.Enabled = false;
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(540, 134);
			// 
			// objZalvovexOptionSetTipoBDManual
			// 
			this.objZalvovexOptionSetTipoBDManual.CheckedIndex = 2;
			this.objZalvovexOptionSetTipoBDManual.Clave = false;
			this.objZalvovexOptionSetTipoBDManual.ColorDeFondo = System.Drawing.Color.Empty;
			valueListItem3.DataValue = "Access";
			valueListItem3.DisplayText = "Access";
			valueListItem4.DataValue = "Oracle";
			valueListItem4.DisplayText = "Oracle";
			valueListItem5.DataValue = "SQLServer";
			valueListItem5.DisplayText = "SQL Server";
			this.objZalvovexOptionSetTipoBDManual.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																																														 valueListItem3,
																																														 valueListItem4,
																																														 valueListItem5});
			this.objZalvovexOptionSetTipoBDManual.ItemSpacingVertical = 2;
			this.objZalvovexOptionSetTipoBDManual.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexOptionSetTipoBDManual.ModificableDiseño = true;
			this.objZalvovexOptionSetTipoBDManual.ModificableHabilitado = true;
			this.objZalvovexOptionSetTipoBDManual.ModificableVisible = true;
			this.objZalvovexOptionSetTipoBDManual.Name = "objZalvovexOptionSetTipoBDManual";
			this.objZalvovexOptionSetTipoBDManual.ZalvovexVisible = true;
			this.objZalvovexOptionSetTipoBDManual.Size = new System.Drawing.Size(96, 56);
			this.objZalvovexOptionSetTipoBDManual.SoloLectura = false;
			this.objZalvovexOptionSetTipoBDManual.TabIndex = 20;
			this.objZalvovexOptionSetTipoBDManual.Text = "SQL Server";
			// 
			// objZalvovexTextEditorCadConexionManual
			// 
			this.objZalvovexTextEditorCadConexionManual.AutoSize = false;
			this.objZalvovexTextEditorCadConexionManual.Clave = false;
			this.objZalvovexTextEditorCadConexionManual.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCadConexionManual.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorCadConexionManual.Location = new System.Drawing.Point(8, 104);
			this.objZalvovexTextEditorCadConexionManual.ModificableDiseño = true;
			this.objZalvovexTextEditorCadConexionManual.ModificableHabilitado = true;
			this.objZalvovexTextEditorCadConexionManual.ModificableVisible = false;
			this.objZalvovexTextEditorCadConexionManual.Name = "objZalvovexTextEditorCadConexionManual";
			this.objZalvovexTextEditorCadConexionManual.ZalvovexVisible = true;
			this.objZalvovexTextEditorCadConexionManual.Size = new System.Drawing.Size(520, 20);
			this.objZalvovexTextEditorCadConexionManual.SoloLectura = false;
			this.objZalvovexTextEditorCadConexionManual.TabIndex = 21;
			// 
			// objZalvovexLabelCadConexionManual
			// 
			this.objZalvovexLabelCadConexionManual.Clave = false;
			this.objZalvovexLabelCadConexionManual.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCadConexionManual.Location = new System.Drawing.Point(8, 88);
			this.objZalvovexLabelCadConexionManual.ModificableDiseño = true;
			this.objZalvovexLabelCadConexionManual.ModificableHabilitado = true;
			this.objZalvovexLabelCadConexionManual.ModificableVisible = true;
			this.objZalvovexLabelCadConexionManual.Name = "objZalvovexLabelCadConexionManual";
			this.objZalvovexLabelCadConexionManual.ZalvovexVisible = true;
			this.objZalvovexLabelCadConexionManual.Size = new System.Drawing.Size(112, 16);
			this.objZalvovexLabelCadConexionManual.SoloLectura = false;
			this.objZalvovexLabelCadConexionManual.TabIndex = 0;
			this.objZalvovexLabelCadConexionManual.Text = "Cadena de conexión";
			// 
			// objZalvovexButtonCancelar
			// 
			this.objZalvovexButtonCancelar.Clave = false;
			this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(305, 248);
			this.objZalvovexButtonCancelar.ModificableDiseño = true;
			this.objZalvovexButtonCancelar.ModificableHabilitado = true;
			this.objZalvovexButtonCancelar.ModificableVisible = true;
			this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
			this.objZalvovexButtonCancelar.ZalvovexVisible = true;
			this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(88, 23);
			this.objZalvovexButtonCancelar.SoloLectura = false;
			this.objZalvovexButtonCancelar.TabIndex = 23;
			this.objZalvovexButtonCancelar.Text = "Cancelar [Esc]";
			this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
			// 
			// objZalvovexButtonAceptar
			// 
			this.objZalvovexButtonAceptar.Clave = false;
			this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(169, 248);
			this.objZalvovexButtonAceptar.ModificableDiseño = true;
			this.objZalvovexButtonAceptar.ModificableHabilitado = true;
			this.objZalvovexButtonAceptar.ModificableVisible = true;
			this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
			this.objZalvovexButtonAceptar.ZalvovexVisible = true;
			this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(88, 23);
			this.objZalvovexButtonAceptar.SoloLectura = false;
			this.objZalvovexButtonAceptar.TabIndex = 22;
			this.objZalvovexButtonAceptar.Text = "Aceptar [F2]";
			this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
			// 
			// objUltraTabControlBBDD
			// 
			this.objUltraTabControlBBDD.Controls.Add(this.ultraTabSharedControlsPage1);
			this.objUltraTabControlBBDD.Controls.Add(this.ultraTabPageControl1);
			this.objUltraTabControlBBDD.Controls.Add(this.ultraTabPageControl2);
			this.objUltraTabControlBBDD.Controls.Add(this.ultraTabPageControl3);
			this.objUltraTabControlBBDD.Controls.Add(this.ultraTabPageControl4);
			this.objUltraTabControlBBDD.Location = new System.Drawing.Point(8, 80);
			this.objUltraTabControlBBDD.Name = "objUltraTabControlBBDD";
			this.objUltraTabControlBBDD.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.objUltraTabControlBBDD.Size = new System.Drawing.Size(544, 160);
			this.objUltraTabControlBBDD.TabIndex = 19;
			ultraTab1.Key = "Access";
			ultraTab1.TabPage = this.ultraTabPageControl2;
			ultraTab1.Text = "Access";
			ultraTab2.Key = "Oracle";
			ultraTab2.TabPage = this.ultraTabPageControl1;
			ultraTab2.Text = "Oracle";
			ultraTab3.Key = "SQLServer";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "SQL Server";
			ultraTab4.Key = "Manual";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "Manual";
			this.objUltraTabControlBBDD.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																																																		 ultraTab1,
																																																		 ultraTab2,
																																																		 ultraTab3,
																																																		 ultraTab4});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(540, 134);
			// 
			// objZalvovexLabelNombreConexión
			// 
			this.objZalvovexLabelNombreConexión.Clave = false;
			this.objZalvovexLabelNombreConexión.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNombreConexión.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexLabelNombreConexión.ModificableDiseño = true;
			this.objZalvovexLabelNombreConexión.ModificableHabilitado = true;
			this.objZalvovexLabelNombreConexión.ModificableVisible = true;
			this.objZalvovexLabelNombreConexión.Name = "objZalvovexLabelNombreConexión";
			this.objZalvovexLabelNombreConexión.ZalvovexVisible = true;
			this.objZalvovexLabelNombreConexión.Size = new System.Drawing.Size(128, 16);
			this.objZalvovexLabelNombreConexión.SoloLectura = false;
			this.objZalvovexLabelNombreConexión.TabIndex = 5;
			this.objZalvovexLabelNombreConexión.Text = "Nombre de la conexión";
			// 
			// objZalvovexTextEditorNombreConexion
			// 
			this.objZalvovexTextEditorNombreConexion.AutoSize = false;
			this.objZalvovexTextEditorNombreConexion.Clave = false;
			this.objZalvovexTextEditorNombreConexion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorNombreConexion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2003;
			this.objZalvovexTextEditorNombreConexion.Location = new System.Drawing.Point(144, 40);
			this.objZalvovexTextEditorNombreConexion.ModificableDiseño = true;
			this.objZalvovexTextEditorNombreConexion.ModificableHabilitado = true;
			this.objZalvovexTextEditorNombreConexion.ModificableVisible = false;
			this.objZalvovexTextEditorNombreConexion.Name = "objZalvovexTextEditorNombreConexion";
			this.objZalvovexTextEditorNombreConexion.ZalvovexVisible = true;
			this.objZalvovexTextEditorNombreConexion.Size = new System.Drawing.Size(296, 20);
			this.objZalvovexTextEditorNombreConexion.SoloLectura = false;
			this.objZalvovexTextEditorNombreConexion.TabIndex = 3;
			this.objZalvovexTextEditorNombreConexion.Text = "(Nueva Conexión)";
			// 
			// objZalvovexComboEditorConexiones
			// 
			this.objZalvovexComboEditorConexiones.Clave = false;
			this.objZalvovexComboEditorConexiones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexComboEditorConexiones.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.objZalvovexComboEditorConexiones.Location = new System.Drawing.Point(144, 8);
			this.objZalvovexComboEditorConexiones.ModificableDiseño = true;
			this.objZalvovexComboEditorConexiones.ModificableHabilitado = true;
			this.objZalvovexComboEditorConexiones.ModificableVisible = false;
			this.objZalvovexComboEditorConexiones.Name = "objZalvovexComboEditorConexiones";
			this.objZalvovexComboEditorConexiones.ZalvovexVisible = true;
			this.objZalvovexComboEditorConexiones.Size = new System.Drawing.Size(296, 21);
			this.objZalvovexComboEditorConexiones.SoloLectura = false;
			this.objZalvovexComboEditorConexiones.TabIndex = 1;
			this.objZalvovexComboEditorConexiones.ValueChanged += new System.EventHandler(this.objZalvovexComboEditorConexiones_ValueChanged);
			// 
			// objZalvovexLabelConexionesDisponibles
			// 
			appearance1.TextHAlignAsString = "Left";
			this.objZalvovexLabelConexionesDisponibles.Appearance = appearance1;
			this.objZalvovexLabelConexionesDisponibles.Clave = false;
			this.objZalvovexLabelConexionesDisponibles.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelConexionesDisponibles.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelConexionesDisponibles.ModificableDiseño = true;
			this.objZalvovexLabelConexionesDisponibles.ModificableHabilitado = true;
			this.objZalvovexLabelConexionesDisponibles.ModificableVisible = true;
			this.objZalvovexLabelConexionesDisponibles.Name = "objZalvovexLabelConexionesDisponibles";
			this.objZalvovexLabelConexionesDisponibles.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.objZalvovexLabelConexionesDisponibles.ZalvovexVisible = true;
			this.objZalvovexLabelConexionesDisponibles.Size = new System.Drawing.Size(128, 16);
			this.objZalvovexLabelConexionesDisponibles.SoloLectura = false;
			this.objZalvovexLabelConexionesDisponibles.TabIndex = 17;
			this.objZalvovexLabelConexionesDisponibles.Text = "Conexiones disponibles";
			// 
			// objZalvovexButtonEliminar
			// 
			this.objZalvovexButtonEliminar.Clave = false;
			this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(448, 8);
			this.objZalvovexButtonEliminar.ModificableDiseño = true;
			this.objZalvovexButtonEliminar.ModificableHabilitado = true;
			this.objZalvovexButtonEliminar.ModificableVisible = true;
			this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
			this.objZalvovexButtonEliminar.ZalvovexVisible = true;
			this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(104, 23);
			this.objZalvovexButtonEliminar.SoloLectura = false;
			this.objZalvovexButtonEliminar.TabIndex = 2;
			this.objZalvovexButtonEliminar.Text = "Eliminar [F11]";
			this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
			// 
			// FormNuevaConexion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
			this.ClientSize = new System.Drawing.Size(562, 280);
			this.Controls.Add(this.objZalvovexButtonEliminar);
			this.Controls.Add(this.objZalvovexLabelConexionesDisponibles);
			this.Controls.Add(this.objZalvovexComboEditorConexiones);
			this.Controls.Add(this.objZalvovexTextEditorNombreConexion);
			this.Controls.Add(this.objZalvovexLabelNombreConexión);
			this.Controls.Add(this.objUltraTabControlBBDD);
			this.Controls.Add(this.objZalvovexButtonCancelar);
			this.Controls.Add(this.objZalvovexButtonAceptar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormNuevaConexion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Menú Conexiones";
			this.Closed += new System.EventHandler(this.FormNuevaConexion_Closed);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorFichero)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPasswordAccess)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPasswordOracle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorServicioOracle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUsuarioOracle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboProveedorOracle)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPasswordSQLServer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorUsuarioSQLServer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreBDD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorIPBDD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetAutent)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoBDManual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCadConexionManual)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objUltraTabControlBBDD)).EndInit();
			this.objUltraTabControlBBDD.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombreConexion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexComboEditorConexiones)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Inicializa los textos que van a aparecer por pantalla. Realiza la traducción de la aplicación si hay varios idiomas
		/// </summary>
		private void InicializarTextos()
		{
			this.Text												= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("menú conexiones");
			objZalvovexLabelNombreConexión.Text					= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nombre de la Conexión");
			objUltraTabControlBBDD.Tabs["Access"].Text		= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Access");
			objZalvovexLabelFichero.Text							= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Fichero");
			objZalvovexLabelPasswordAccess.Text					= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Contraseña");
			objUltraTabControlBBDD.Tabs["Oracle"].Text		= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Oracle");
			objZalvovexLabelUsuario.Text							= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Usuario");
			objZalvovexLabelPasswordOra.Text						= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Contraseña");
			objZalvovexLabelConexion.Text						= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cadena Conexión");
			objZalvovexLabelProveedor.Text						= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Proveedor");
			objUltraTabControlBBDD.Tabs["SQLServer"].Text	= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("SQL Server");
			objZalvovexLabelIP.Text								= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Dirección IP de la Base de Datos");
			objZalvovexLabelNombreBDDSQLServer.Text				= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nombre de la Base de Datos");
			// The colon is appended after translation, so the translation key carries no
			// punctuation.
			objZalvovexLabelAut.Text								= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Autenticación") + ":";
			// Item order matters: the rest of the form treats CheckedIndex 0 as Windows
			// authentication and 1 as user and password.
			objZalvovexOptionSetAutent.Items[0].DisplayText		= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Windows");
			objZalvovexOptionSetAutent.Items[1].DisplayText		= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Usuario y Contraseña");
			objZalvovexLabelUsuarioSQLServer.Text				= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Usuario");
			objZalvovexLabelPasswordSQLServer.Text				= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Contraseña");
			objZalvovexButtonEliminar.Text						= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Eliminar [F11]");
			objZalvovexButtonAceptar.Text						= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Aceptar [Enter]");
			objZalvovexButtonCancelar.Text						= Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cancelar [Esc]");
		}

		/// <summary>
		/// Inicializa el fondo con el color corporativo.
		/// </summary>
		private void InicializarFondos()
		{
			this.BackColor = IxraRex.Imagenes.GetColorFondoPantalla();
		}

		private void CargarComboConexiones()
		{
			// Reloads stored connections first and then appends the bold sentinel entry with
			// DataValue 0. Because it is added after the selection was made, it never becomes the
			// preselected item, and code 0 is what ActivarPestaña and F11 test for.
			CargarComboConexiones(ref this.objZalvovexComboEditorConexiones);
			Infragistics.Win.ValueListItem item = objZalvovexComboEditorConexiones.Items.Add(0, "<" + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("nueva conexión") + ">");
			item.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
		}

		private void ActivarPestaña()
		{
			if (objZalvovexComboEditorConexiones.SelectedItem != null)
			{
				// DataValue is the CodConexion taken from the data row, or 0 for the sentinel
				// entry.
				int iCodConexion = Convert.ToInt32(objZalvovexComboEditorConexiones.SelectedItem.DataValue);
				
				//Es una conexión nueva y nos han preguntado que tipo de conexión es
				if (iCodConexion == 0)
				{
					// Set before the type dialog, so even if that dialog is cancelled the next
					// Aceptar goes down the create path using whatever tab is selected.
					bNuevaConexion = true;
					using (FormSeleccionTipoBD objFormTipoBD = new FormSeleccionTipoBD())
					{
						// If the dialog is not confirmed, the tabs and their contents are left as
						// they were.
						objFormTipoBD.ShowDialog();
						if (objFormTipoBD.DialogResult == DialogResult.OK)
						{
							eTipoBD = objFormTipoBD.getSeleccionTipoBD();
						
							// The three Oracle variants share the single Oracle tab; the specific
							// provider is picked later in its combo. Any other type leaves the
							// tabs unchanged.
							switch(eTipoBD)
							{
								case Zalvovex.TiposDatos.GEnumerados.TipoBD.Access:
									LimpiarPestañaAccess();
									ActivarPestañaAccess();
									break;
								case Zalvovex.TiposDatos.GEnumerados.TipoBD.SQLServer:
									LimpiarPestañaSQLServer();
									ActivarPestañaSQLServer();
									break;
								case Zalvovex.TiposDatos.GEnumerados.TipoBD.Oracle:
								case Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleOleDB:
								case Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS:
									LimpiarPestañaOracle();
									ActivarPestañaOracle();
									break;
							}
							objZalvovexTextEditorNombreConexion.Focus();
						}
					}
				}
				else 
				{
					bNuevaConexion = false;
					try
					{
						// ConstruirNuevaConexionExterna shows its own error box for
						// ZalvovexBIRException before rethrowing, so that case reaches the catch
						// below and produces a second message.
						GeneradorInformes.AccesoDatos.BDExterna objBDExterna = ConstruirNuevaConexionExterna(iCodConexion);
						if (objBDExterna.TipoBD == Zalvovex.TiposDatos.GEnumerados.TipoBD.Access)
						{
							this.objUltraTabControlBBDD.SelectedTab = this.objUltraTabControlBBDD.Tabs["Access"];
							CargarPestañaAccess(objBDExterna);
						}
						else if (objBDExterna.TipoBD == Zalvovex.TiposDatos.GEnumerados.TipoBD.Oracle ||
								objBDExterna.TipoBD == Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleOleDB ||
								objBDExterna.TipoBD == Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS)
						{
							this.objUltraTabControlBBDD.SelectedTab = this.objUltraTabControlBBDD.Tabs["Oracle"];
							CargarPestañaOracle(objBDExterna);
						}
						else if (objBDExterna.TipoBD == Zalvovex.TiposDatos.GEnumerados.TipoBD.SQLServer)
						{
							this.objUltraTabControlBBDD.SelectedTab = this.objUltraTabControlBBDD.Tabs["SQLServer"];
							CargarPestañaSQLServer(objBDExterna);
						} 
					}
					catch(Exception ex)
					{
						BrariTor.Log.LogException(ex);
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se puede cargar la última conexión activa"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
						// Clearing the selection goes through the ValueChanged handler, since
						// bCargando is false here. That handler blanks the name box and disables
						// every tab.
						this.objZalvovexComboEditorConexiones.SelectedItem = null;
					}
				}
			}
		}	

		/// <summary>
		/// Enables only the Access tab and selects it. The Oracle and SQL Server tabs are disabled,
		/// and the Manual tab's state is not touched; its page is disabled in the designer.
		/// </summary>
		private void ActivarPestañaAccess()
		{
			this.objUltraTabControlBBDD.Tabs["Access"].Enabled = true;
			this.objUltraTabControlBBDD.Tabs["Oracle"].Enabled = false;
			this.objUltraTabControlBBDD.Tabs["SQLServer"].Enabled = false;
			this.objUltraTabControlBBDD.SelectedTab = this.objUltraTabControlBBDD.Tabs["Access"];
		}

		private void LimpiarPestañaAccess()
		{
			// Used for new connections and after a delete.
			this.objZalvovexTextEditorFichero.Text			= "";
			this.objZalvovexTextEditorPasswordAccess.Text	= "";
		}

		private void CargarPestañaAccess(GeneradorInformes.AccesoDatos.BDExterna objBDExterna)
		{
			// The password text box masks its content with '*', but the stored value is written
			// into it as is.
			this.objZalvovexTextEditorFichero.Text = objBDExterna.RutaFicheroBDD;
			this.objZalvovexTextEditorPasswordAccess.Text = objBDExterna.Password;
			
			this.ActivarPestañaAccess();
		}

		private void ActivarPestañaOracle()
		{
			this.objUltraTabControlBBDD.Tabs["Oracle"].Enabled = true;
			this.objUltraTabControlBBDD.Tabs["Access"].Enabled = false;
			this.objUltraTabControlBBDD.Tabs["SQLServer"].Enabled = false;
			this.objUltraTabControlBBDD.SelectedTab = this.objUltraTabControlBBDD.Tabs["Oracle"];
		}

		private void LimpiarPestañaOracle()
		{
			// Rebuilding the combo also resets the provider to its first entry.
			CargarComboProveedorOracle();
			this.objZalvovexTextEditorUsuarioOracle.Text		= "";
			this.objZalvovexTextEditorPasswordOracle.Text	= "";
			this.objZalvovexTextEditorServicioOracle.Text	= "";
		}

		private void CargarPestañaOracle(GeneradorInformes.AccesoDatos.BDExterna objBDExterna)
		{
			CargarComboProveedorOracle();
			// The items hold boxed TipoBD values, so Equals matches the stored type exactly. The
			// loop does not stop at a match, and if nothing matches the first provider selected by
			// CargarComboProveedorOracle stays.
			foreach (Infragistics.Win.ValueListItem itemProveedor in this.objZalvovexComboProveedorOracle.Items)
			{
				if (itemProveedor.DataValue.Equals(objBDExterna.TipoBD))
					this.objZalvovexComboProveedorOracle.SelectedItem = itemProveedor;
			}
			this.objZalvovexTextEditorUsuarioOracle.Text		= objBDExterna.Usuario;
			this.objZalvovexTextEditorPasswordOracle.Text	= objBDExterna.Password;
			this.objZalvovexTextEditorServicioOracle.Text	= objBDExterna.NombreServicioOracle;
			ActivarPestañaOracle();
		}
		
		private void ActivarPestañaSQLServer()
		{
			this.objUltraTabControlBBDD.Tabs["SQLServer"].Enabled = true;
			this.objUltraTabControlBBDD.Tabs["Oracle"].Enabled = false;
			this.objUltraTabControlBBDD.Tabs["Access"].Enabled = false;
			this.objUltraTabControlBBDD.SelectedTab = this.objUltraTabControlBBDD.Tabs["SQLServer"];
		}

		/// <summary>
		/// The two text boxes are disabled directly rather than left to the option-set handler,
		/// because setting CheckedIndex to a value it already has need not raise ValueChanged.
		/// </summary>
		private void LimpiarPestañaSQLServer()
		{
			this.objZalvovexTextEditorIPBDD.Text					= "";
			this.objZalvovexTextEditorNombreBDD.Text				= "";
			this.objZalvovexTextEditorUsuarioSQLServer.Text		= "";
			this.objZalvovexTextEditorPasswordSQLServer.Text		= "";
			this.objZalvovexOptionSetAutent.CheckedIndex			= 0;
			this.objZalvovexTextEditorUsuarioSQLServer.Enabled	= false;
			this.objZalvovexTextEditorPasswordSQLServer.Enabled	= false;
		}

		private void CargarPestañaSQLServer(GeneradorInformes.AccesoDatos.BDExterna objBDExterna)
		{
			this.objZalvovexTextEditorIPBDD.Text = objBDExterna.IPServidor;
			this.objZalvovexTextEditorNombreBDD.Text = objBDExterna.NombreBDD;
			
			// "windows" in any letter case is the marker Aceptar stores for Windows
			// authentication. In that branch, the user and password boxes keep whatever text they
			// already had.
			if (objBDExterna.Usuario.ToLower().Equals("windows"))
			{
				this.objZalvovexTextEditorUsuarioSQLServer.Enabled = false;
				this.objZalvovexTextEditorPasswordSQLServer.Enabled = false;
				// Index 0 is the "Windows" option. Setting it also raises
				// objZalvovexOptionSetAutent_ValueChanged when the index actually changes.
				this.objZalvovexOptionSetAutent.CheckedIndex = 0;
			}
			else 
			{
				this.objZalvovexTextEditorUsuarioSQLServer.Text	= objBDExterna.Usuario;
				this.objZalvovexTextEditorPasswordSQLServer.Text = objBDExterna.Password;
				// Index 1 is user-and-password mode. The change handler enables the two boxes
				// whenever the index actually changes.
				this.objZalvovexOptionSetAutent.CheckedIndex		= 1;
			}
			
			this.ActivarPestañaSQLServer();
		}

		private void CargarComboProveedorOracle()
		{
			this.objZalvovexComboProveedorOracle.Items.Clear();
			this.objZalvovexComboProveedorOracle.Items.Add(Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleMS, "Microsoft Managed Provider for ORACLE");
			this.objZalvovexComboProveedorOracle.Items.Add(Zalvovex.TiposDatos.GEnumerados.TipoBD.Oracle, "Oracle Data Provider for .NET");
			this.objZalvovexComboProveedorOracle.Items.Add(Zalvovex.TiposDatos.GEnumerados.TipoBD.OracleOleDB, "OleDB Provider for Oracle");
			// The combo is rebuilt, so index 0 is always TipoBD.OracleMS. When a saved connection
			// is loaded, CargarPestañaOracle then selects its stored provider.
			this.objZalvovexComboProveedorOracle.SelectedIndex = 0;
		}

		/// <summary>
		/// The button and the F2 key share one path, so Aceptar's result is handled in one place.
		/// </summary>
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
			F2();
		}

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			// Escape closes the form, and the Closed handler then disposes it.
			this.Escape();
		}

		private bool Aceptar()
		{
			// The name is taken from the text box, not from the combo, so editing it renames the
			// connection on update.
			string sNombre = this.objZalvovexTextEditorNombreConexion.Text;
			int iCodConexion;

			// In edit mode a selected stored connection is required to know which code to update;
			// returning false keeps the dialog open.
			if (!this.bNuevaConexion && this.objZalvovexComboEditorConexiones.SelectedItem == null)
				return false;
			
			// The branch is chosen by the key of the selected tab. The Activar* methods keep the
			// tab in line with the connection being created or edited.
			if (this.objUltraTabControlBBDD.SelectedTab.Key == "Access") 
			{

				string sRuta		= this.objZalvovexTextEditorFichero.Text;
				string sPassword	= this.objZalvovexTextEditorPasswordAccess.Text;
				
				try 
				{
					if (this.bNuevaConexion)
					{
						iCodConexion = CrearConexionAccess(sNombre, sRuta, sPassword);
					}
					else 
					{
						iCodConexion = Convert.ToInt32(this.objZalvovexComboEditorConexiones.SelectedItem.DataValue);
						this.ActualizarConexionAccess(iCodConexion, sNombre, sRuta, sPassword);
					}
				}
				catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex)
				{
					// Only ZalvovexBIRException is turned into a message here, and false keeps the
					// dialog open with the values entered. The Actualizar* helpers wrap every
					// failure in that exception type.
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, ex.GetMensaje(), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK);
					return false;
				}			


			}
			else if (this.objUltraTabControlBBDD.SelectedTab.Key == "Oracle") 
			{
				// The provider combo is rebuilt with a selected item whenever the Oracle tab is
				// cleared or loaded, so this cast reads one of the three Oracle TipoBD values.
				Zalvovex.TiposDatos.GEnumerados.TipoBD eTipoBD = (Zalvovex.TiposDatos.GEnumerados.TipoBD)this.objZalvovexComboProveedorOracle.SelectedItem.DataValue;
				
				string sUsuario		= this.objZalvovexTextEditorUsuarioOracle.Text;
				string sPassword	= this.objZalvovexTextEditorPasswordOracle.Text;
				string sServicio	= this.objZalvovexTextEditorServicioOracle.Text;

				try 
				{
					if (this.bNuevaConexion)
					{
						iCodConexion = CrearConexionOracle(sNombre, sUsuario, sPassword, sServicio, eTipoBD);
					}
					else 
					{
						iCodConexion = Convert.ToInt32(this.objZalvovexComboEditorConexiones.SelectedItem.DataValue);
						ActualizarConexionOracle(iCodConexion, sNombre, sUsuario, sPassword, sServicio, eTipoBD);
					}
					
				}
				catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex)
				{
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, ex.GetMensaje(), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK);
					return false;
				}			


			}
			else if (this.objUltraTabControlBBDD.SelectedTab.Key == "SQLServer") 
			{
				string sUsuario;
				string sPassword;
				
				// Windows authentication is saved as user "windows" with an empty password. This
				// is the form that CargarPestañaSQLServer recognises when the record is loaded
				// again.
				if (this.objZalvovexOptionSetAutent.CheckedIndex == 0)
				{
					sUsuario	= "windows";
					sPassword	= "";
				}
				else
				{
					sUsuario	= this.objZalvovexTextEditorUsuarioSQLServer.Text;
					sPassword	= this.objZalvovexTextEditorPasswordSQLServer.Text;
				}

				string sIPServidor	= this.objZalvovexTextEditorIPBDD.Text;
				string sNombreBDD	= this.objZalvovexTextEditorNombreBDD.Text;


				try 
				{
					if (this.bNuevaConexion)
					{
						iCodConexion = CrearConexionSQLServer(sNombre, sUsuario, sPassword, sIPServidor, sNombreBDD);
					}
					else 
					{
						// For updates, the code comes from the combo's selected item, which the
						// guard at the top of Aceptar requires in edit mode.
						iCodConexion = Convert.ToInt32(this.objZalvovexComboEditorConexiones.SelectedItem.DataValue);
						ActualizarConexionSQLServer(iCodConexion, sNombre, sUsuario, sPassword, sIPServidor, sNombreBDD);
					}
				}
				catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex)
				{
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(this, ex.GetMensaje(), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK);
					return false;
				}			
			}

			// After a successful save the form is back in edit mode. F2 then disposes the form
			// when Aceptar returned true.
			this.bNuevaConexion = false;
			
			return true;
		}

		private void objZalvovexButtonBuscarFich_Click(object sender, System.EventArgs e)
		{
			// Lets the user pick only .mdb files, with a translated description. A cancelled
			// dialog leaves the path box unchanged.
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("fichero de datos") + " (*.mdb)|*.mdb";
			if (dlg.ShowDialog() == DialogResult.OK)
				this.objZalvovexTextEditorFichero.Text = dlg.FileName;
		
		}

		/// <summary>
		/// Enables the user and password boxes only for option index 1; index 0 (Windows) disables
		/// them.
		/// </summary>
		private void objZalvovexOptionSetAutent_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.objZalvovexOptionSetAutent.CheckedIndex == 0) 
			{
				this.objZalvovexTextEditorUsuarioSQLServer.Enabled	= false;
				this.objZalvovexTextEditorPasswordSQLServer.Enabled	= false;
			}
			else 
			{
				this.objZalvovexTextEditorUsuarioSQLServer.Enabled	= true;
				this.objZalvovexTextEditorPasswordSQLServer.Enabled	= true;
			}
		}

		private void objZalvovexComboEditorConexiones_ValueChanged(object sender, System.EventArgs e)
		{
			// Programmatic reloads are ignored here because bCargando is set around them.
			if (!this.bCargando)
			{
				if (this.objZalvovexComboEditorConexiones.SelectedItem != null)
				{
					// Copies the chosen name first; ActivarPestaña may then replace the tab
					// contents or open the type dialog for the sentinel entry.
					this.objZalvovexTextEditorNombreConexion.Text = this.objZalvovexComboEditorConexiones.SelectedItem.DisplayText;
					ActivarPestaña();
				}
				else
				{	
					this.objZalvovexTextEditorNombreConexion.Text = "";
					// A cleared selection disables all four tabs, including Manual, until another
					// connection is chosen.
					foreach (Infragistics.Win.UltraWinTabControl.UltraTab ultratab in this.objUltraTabControlBBDD.Tabs)
					{
						ultratab.Enabled = false;
					}
				}
			}	
		}
		
		private void FormNuevaConexion_Closed(object sender, System.EventArgs e)
		{
			// Closing the form disposes it, so a closed instance cannot be shown again.
			base.Dispose();
		}

		private void objZalvovexButtonEliminar_Click(object sender, System.EventArgs e)
		{
			this.F11();
		}

		/// <summary>
		/// Expects a list whose first element is a sender name string and whose second is a TipoBD
		/// or null. Only the "FormSeleccionTipoBD" sender is handled, and a null type leaves
		/// eTipoBD unchanged.
		/// </summary>
		public void Mensaje(System.Collections.ArrayList objArrayListParametros)
		{
			if ( ( (string) objArrayListParametros[0] ) == "FormSeleccionTipoBD" )
			{
				if (objArrayListParametros[1] == null)	return;

				eTipoBD = (Zalvovex.TiposDatos.GEnumerados.TipoBD)objArrayListParametros[1];
			}
		}
#region PROCEDIMIENTOS DEL COMBO DE CONEXIONES

		private void CargarComboConexiones(ref WelriTor.ZalvovexComboEditor objZalvovexComboEditor)
		{
			try
			{
				// The combo is cleared first, so a reload never duplicates rows.
				objZalvovexComboEditor.Items.Clear();
				
				DataTable dt = this.GetConexionInterna().GetListaConexiones();
				int iUltimaCon = 0;
				
				//Nos llenamos el combo con las conexiones existentes
				foreach(DataRow dr in dt.Rows)
				{
					// The combo value is the raw CodConexion cell and the text is the Nombre
					// column. The other members convert the value with Convert.ToInt32.
					objZalvovexComboEditor.Items.Add(dr["CodConexion"], Convert.ToString(dr["Nombre"]));

					//Guardamos la última seleccionada
					Zalvovex.TiposDatos.GEnumerados.Booleano bUltima = Zalvovex.TiposDatos.GEnumerados.ToBooleano(Convert.ToString(dr["UltimaActiva"]));
					// If several rows are flagged, the last one wins. Example: rows A(false),
					// B(true), C(true) give iUltimaCon 2, and C is selected.
					if (bUltima == Zalvovex.TiposDatos.GEnumerados.Booleano.True) 
						iUltimaCon = objZalvovexComboEditor.Items.Count - 1;

				}
				//seleccionamos la última conexión utilizada
				if (objZalvovexComboEditor.Items.Count > 0) objZalvovexComboEditor.SelectedIndex = iUltimaCon;
				
			}
			catch (GarlaVan.BrariTorException ex)
			{
				// Both handlers show the same exception dialog, and the combo keeps whatever rows
				// were added before the failure.
				Zalvovex.WinForms.Util.FormException FormEx = new Zalvovex.WinForms.Util.FormException(ex);
				FormEx.ShowDialog();
			}
			catch (Exception ex)
			{
				Zalvovex.WinForms.Util.FormException FormEx = new Zalvovex.WinForms.Util.FormException(ex);
				FormEx.ShowDialog();
			}
		}

		public GeneradorInformes.AccesoDatos.BDInterna GetConexionInterna()
		{
			// Gives the combo loader and other code access to the store passed to the constructor.
			return this.objBDInterna;
		}

		private void EliminarConexion(int iCodConexion)
		{
			try
			{
				// The only delete call; F11 does the checks and the confirmation before reaching
				// it.
				this.objBDInterna.EliminarConexion(iCodConexion);
			}
			catch (Exception ex)
			{
				BrariTor.Log.LogException(ex);
				// Every failure, whatever its type, is logged and rethrown as ZalvovexBIRException. F11
				// catches that type to show its message.
				throw new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(0, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("no se pudo eliminar la conexíón"));
			}
		}

		private bool ConexionTieneInformesAsociados(int iCodConexion)
		{
			// Any row in the result counts, so one associated report is enough to block deletion.
			DataTable dt = this.objBDInterna.GetInformesAsociadosAConexion(iCodConexion);
			
			if (dt.Rows.Count > 0) 
			{
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// Función para comprobar si la conexión que nos están pasando como parámetro es una conexión ZALVOVEX
		/// </summary>
		/// <param name="iCodConexion">Código de conexion de Orathor</param>
		/// <returns></returns>
		private bool EsConexionOrathor(int iCodConexion)
		{
			// The stored name is upper-cased before the substring search, so the marker matches in
			// any letter case and at any position in the name.
			string sNombreConexion = this.objBDInterna.GetNombreConexion(iCodConexion);
			
			if (sNombreConexion.ToUpper().IndexOf("ORATHOR") >= 0)
				return true;

			return false;
		}

		/// <summary>
		/// Función que nos construye una nueva conexión externa con los datos de la conexión que vamos a editar. 
		/// Esto está restringido a las conexiones Access, Oracle y SQL Server
		/// </summary>
		/// <param name="iCodConexion"></param>
		/// <returns></returns>
		private GeneradorInformes.AccesoDatos.BDExterna ConstruirNuevaConexionExterna(int iCodConexion)
		{
			try 
			{
				// Loads the stored connection by code through the store's open connection. Its
				// TipoBD decides which tab ActivarPestaña fills.
				GeneradorInformes.AccesoDatos.BDExterna objBDExterna = new GeneradorInformes.AccesoDatos.BDExterna(iCodConexion, this.objBDInterna.GetConexion());
				return objBDExterna;
			}
			catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException exZalvovex)
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(exZalvovex.GetMensaje(), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK);
				throw exZalvovex;
			}
		}	

		/// <summary>
		/// Función para crear una nueva conexión en la base de datos del Info Rel Querybuilder para Access
		/// </summary>
		/// <param name="sNombre"></param>
		/// <param name="sRuta"></param>
		/// <param name="sPassword"></param>
		/// <returns></returns>
		private int CrearConexionAccess(string sNombre, string sRuta, string sPassword)
		{
			// Returns the new connection's code. Exceptions are not wrapped here, so only a
			// ZalvovexBIRException from the store is caught by Aceptar.
			return this.objBDInterna.CrearNuevaConexionAccess(sNombre, sRuta, sPassword);
		}

		/// <summary>
		/// Función para actualizar una conexión en la base de datos del Info Rel Querybuilder para Access
		/// </summary>
		/// <param name="iCodConexion"></param>
		/// <param name="sNombre"></param>
		/// <param name="sRuta"></param>
		/// <param name="sPassword"></param>
		private void ActualizarConexionAccess(int iCodConexion, string sNombre, string sRuta, string sPassword)
		{
			try
			{
				this.objBDInterna.ActualizarConexionAccess(iCodConexion, sNombre, sRuta, sPassword);
			}
			catch (Exception ex)
			{
				BrariTor.Log.LogException(ex);
				// Any update failure is logged, then rethrown as ZalvovexBIRException with code 4,
				// which Aceptar catches and shows through GetMensaje.
				throw new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(4);
			}
		}

		/// <summary>
		/// Función para crear una nueva conexión en la base de datos del Info Rel Querybuilder para Oracle
		/// </summary>
		/// <param name="sNombre"></param>
		/// <param name="sUsuario"></param>
		/// <param name="sPassword"></param>
		/// <param name="sServicio"></param>
		/// <param name="eTipoBD"></param>
		/// <returns></returns>
		private int CrearConexionOracle(string sNombre, string sUsuario, string sPassword, string sServicio, Zalvovex.TiposDatos.GEnumerados.TipoBD eTipoBD)
		{
			// Stores the chosen Oracle provider type with the user, password and service name, and
			// returns the new code.
			return this.objBDInterna.CrearNuevaConexionOracle(sNombre, sUsuario, sPassword, sServicio, eTipoBD);
		}

		/// <summary>
		/// Función para actualizar una conexión en la base de datos del Info Rel Querybuilder para Oracle
		/// </summary>
		/// <param name="iCodConexion"></param>
		/// <param name="sNombre"></param>
		/// <param name="sUsuario"></param>
		/// <param name="sPassword"></param>
		/// <param name="sServicio"></param>
		/// <param name="eTipoBD"></param>
		private void ActualizarConexionOracle(int iCodConexion, string sNombre, string sUsuario, string sPassword, string sServicio, Zalvovex.TiposDatos.GEnumerados.TipoBD eTipoBD)
		{		
			try
			{
				this.objBDInterna.ActualizarConexionOracle(iCodConexion, sNombre, sUsuario, sPassword, sServicio, eTipoBD);
			}
			catch (Exception ex)
			{
				BrariTor.Log.LogException(ex);
				// Same wrapping as the Access update: the failure is logged, then rethrown with
				// code 4.
				throw new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(4);
			}
		}

		/// <summary>
		/// Función para crear una nueva conexión en la base de datos del Info Rel Querybuilder para SQLServer
		/// </summary>
		/// <param name="sNombre"></param>
		/// <param name="sUsuario"></param>
		/// <param name="sPassword"></param>
		/// <param name="sIPServidor"></param>
		/// <param name="sNombreBDD"></param>
		/// <returns></returns>
		private int CrearConexionSQLServer(string sNombre, string sUsuario, string sPassword, string sIPServidor, string sNombreBDD)
		{
			// SQL Server records keep the server IP and database name; Windows authentication
			// arrives here as the "windows" user.
			return this.objBDInterna.CrearNuevaConexionSQLServer(sNombre, sUsuario, sPassword, sIPServidor, sNombreBDD);
		}

		/// <summary>
		/// Función para actualizar una conexión en la base de datos del Info Rel Querybuilder para SQLServer
		/// </summary>
		/// <param name="iCodConexion"></param>
		/// <param name="sNombre"></param>
		/// <param name="sUsuario"></param>
		/// <param name="sPassword"></param>
		/// <param name="sIPServidor"></param>
		/// <param name="sNombreBDD"></param>
		private void ActualizarConexionSQLServer(int iCodConexion, string sNombre, string sUsuario, string sPassword, string sIPServidor, string sNombreBDD)
		{
			try
			{
				this.objBDInterna.ActualizarConexionSQLServer(iCodConexion, sNombre, sUsuario, sPassword, sIPServidor, sNombreBDD);
			}
			catch (Exception ex)
			{
				BrariTor.Log.LogException(ex);
				// Same wrapping as the other updates: the failure is logged, then rethrown with
				// code 4.
				throw new GeneradorInformes.LogicaNegocio.ZalvovexBIRException(4);
			}
		}

		/// <summary>
		/// Función para obtener los nombres de los informes asociados a la conexión que nos pasan por parámetro
		/// </summary>
		/// <param name="iCodConexion"></param>
		/// <returns></returns>
		private DataTable GetInformesAsociadosAConexion(int iCodConexion)
		{
			// Called by F11 to list report names in the refusal message.
			return this.objBDInterna.GetInformesAsociadosAConexion(iCodConexion);
		}

		/// <summary>
		/// Activamos F2. Para Guardar los cambios en las conexiones.
		/// </summary>
		protected override bool F2()
		{
			// The form is disposed only after a successful save. A failed save keeps it open with
			// the entered values. True is returned in both cases.
			bool b = Aceptar();
			if (b) this.Dispose();
			return true;
		}

		/// <summary>
		/// Activamos Escape. Para salir de la ventana de las conexiones
		/// </summary>
		protected override bool Escape()
		{
			// Close raises Closed, whose handler disposes the form.
			this.Close();
			return true;
		}

		/// <summary>
		/// Activamos F11. Para eliminar la conexión que tenemos seleccionada.
		/// </summary>
		protected override bool F11()
		{
		
			// Ignores the key when nothing is selected or when the sentinel entry with code 0 is
			// selected.
			if (this.objZalvovexComboEditorConexiones.SelectedItem != null && Convert.ToInt32(this.objZalvovexComboEditorConexiones.SelectedItem.DataValue) != 0)
			{
				try
				{
					int iCodConexion = Convert.ToInt32(this.objZalvovexComboEditorConexiones.SelectedItem.DataValue);

					// The checks run in a fixed order: a protected name refuses first, then
					// associated reports refuse, and only then is the user asked to confirm.
					if (EsConexionOrathor(iCodConexion))
					{
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("esta conexión está asociada a una aplicación de ZALVOVEX y no puede ser eliminada"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
						return true;
					}
					
					if (ConexionTieneInformesAsociados(iCodConexion))
					{
						string sNombresInformes = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("la conexión no se puede eliminar porque tiene informes asociados a ella");

						// Builds the refusal text as a header line followed by one "- name" line
						// per report. Example: reports R1 and R2 give the header, then "- R1" and
						// "- R2" each ending in \r\n.
						sNombresInformes += "\n" + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("informes asociados") + ":";

						DataTable dt = this.GetInformesAsociadosAConexion(iCodConexion);
						foreach (DataRow dr in dt.Rows)
						{							
							sNombresInformes += "- " + dr["Nombre"] + "\r\n";
						}

						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(sNombresInformes, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
					
						return true;
					}

					DialogResult dialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿está seguro de que desea eliminar la conexión?"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
							
					if (dialogResult == DialogResult.Yes)
					{
						this.EliminarConexion(iCodConexion);

						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("conexión eliminada"), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("atención"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
						
						// The reload is muted so that preselecting the last active row does not
						// load a tab. It also appends the sentinel entry again.
						this.bCargando = true;
						CargarComboConexiones();
						this.bCargando = false;
						
						// Clearing the selection goes through the handler, which blanks the name
						// box and disables all tabs. The three Limpiar calls then empty the
						// fields; clearing the Oracle tab rebuilds its provider combo.
						this.objZalvovexComboEditorConexiones.SelectedItem = null;
						this.LimpiarPestañaAccess();
						this.LimpiarPestañaOracle();
						this.LimpiarPestañaSQLServer();						
					}

				}
				catch (GeneradorInformes.LogicaNegocio.ZalvovexBIRException ex)
				{
					// Delete failures wrapped by EliminarConexion show their translated message.
					// Any other exception shows its raw Message with an error icon; both are
					// logged first.
					BrariTor.Log.LogException(ex);
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.GetMensaje(), Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK);
				}
				catch (Exception ex)
				{
					BrariTor.Log.LogException(ex);
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(ex.Message, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("error"), Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Error);
				}
			}
			// Always reports the key as handled, whether or not anything was deleted.
			return true;
		}
		#endregion
	}
}
