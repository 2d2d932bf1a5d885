/*
 * A WinForms screen that lists, inserts and edits the contact rows of one client, read from
 * Net14Contactos filtered by that client's code. The constructor that takes a client code stores
 * it, locks and fills the two header editors, then InitializeForm wraps the grid in a
 * ZalvovexGridSoloClass, defines its four columns, picks a permitted role, fills the contact-type
 * list and loads the rows. The Insert, Confirm and Refresh buttons, and the F3, F2 and F5 keys,
 * hand off to that grid helper, and any exception is shown in a FormException dialog. After a
 * contact type is edited, that row's CodCliente is set to the stored code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WelriTor;
using Zalvovex.Interfaces;
using ORATHOR;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
namespace ORATHOR.ModuloCRM.CRM
{
	/// <summary>
	/// Descripción breve de FormCRMClientesContactos.
	/// </summary>
	public class FormCRMClientesContactos:Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		#region Patrón Formulario
		public FormCRMClientesContactos.ZalvovexWinGridInterna objZalvovexWinGridClientesContactos;
		private ZalvovexLabel objZalvovexLabelCodigo;
		private ZalvovexLabel objZalvovexLabelRazonSocial;
		private ZalvovexTextEditor objZalvovexTextEditorCodigo;
		private ZalvovexTextEditor objZalvovexTextEditorRazonSocial;

		/// <summary>
		/// This constructor does not call InitializeForm, so no grid helper is created and no rows
		/// are loaded.
		/// </summary>
		public FormCRMClientesContactos()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			#region idioma
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "140014", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			#endregion
			setScreenId();
		}
		/// <summary>
		/// Client code whose contacts are shown; the query filter and edited rows both take it from
		/// here.
		/// </summary>
		private long iCodCliente;



		public FormCRMClientesContactos(long iParCodCliente, string sRazonSocial)
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			//
			iCodCliente = iParCodCliente;
			// The header editors only display the client passed in and cannot be edited.
			this.objZalvovexTextEditorCodigo.Enabled = false;
			this.objZalvovexTextEditorRazonSocial.Enabled = false;
			this.objZalvovexTextEditorCodigo.Text = Convert.ToString(iParCodCliente);
			this.objZalvovexTextEditorRazonSocial.Text = Convert.ToString(sRazonSocial);
			// Must run after iCodCliente is assigned, because the SQL filter is built from it.
			InitializeForm();
			//
			#region idioma
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "140014", VelvoRia.LogicaNegocio.DatosUser.Idioma);
			#endregion
			// Called last in both constructors, so the screen id is appended to whatever title
			// regionalization leaves.
			setScreenId();
		}
		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMClientesContactos));
			this.objZalvovexWinGridClientesContactos = new FormCRMClientesContactos.ZalvovexWinGridInterna();
			this.objZalvovexLabelCodigo = new WelriTor.ZalvovexLabel();
			this.objZalvovexLabelRazonSocial = new WelriTor.ZalvovexLabel();
			this.objZalvovexTextEditorCodigo = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexTextEditorRazonSocial = new WelriTor.ZalvovexTextEditor();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonCancel = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridClientesContactos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRazonSocial)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGridClientesContactos
			// 
			this.objZalvovexWinGridClientesContactos.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexWinGridClientesContactos.Clave = false;
			this.objZalvovexWinGridClientesContactos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridClientesContactos.Location = new System.Drawing.Point(8, 104);
			this.objZalvovexWinGridClientesContactos.ModificableDiseño = true;
			this.objZalvovexWinGridClientesContactos.ModificableHabilitado = true;
			this.objZalvovexWinGridClientesContactos.ModificableVisible = true;
			this.objZalvovexWinGridClientesContactos.Name = "objZalvovexWinGridClientesContactos";
			this.objZalvovexWinGridClientesContactos.ZalvovexVisible = true;
			this.objZalvovexWinGridClientesContactos.Size = new System.Drawing.Size(584, 320);
			this.objZalvovexWinGridClientesContactos.SoloLectura = false;
			this.objZalvovexWinGridClientesContactos.TabIndex = 12;
			this.objZalvovexWinGridClientesContactos.Text = "Contactos del Clientes";
			this.objZalvovexWinGridClientesContactos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridClientesContactos.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridClientesContactos_AfterCellUpdate);
			// 
			// objZalvovexLabelCodigo
			// 
			this.objZalvovexLabelCodigo.Clave = false;
			this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexLabelCodigo.ModificableDiseño = true;
			this.objZalvovexLabelCodigo.ModificableHabilitado = true;
			this.objZalvovexLabelCodigo.ModificableVisible = true;
			this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
			this.objZalvovexLabelCodigo.ZalvovexVisible = true;
			this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(80, 21);
			this.objZalvovexLabelCodigo.SoloLectura = false;
			this.objZalvovexLabelCodigo.TabIndex = 13;
			this.objZalvovexLabelCodigo.Text = "Código";
			// 
			// objZalvovexLabelRazonSocial
			// 
			this.objZalvovexLabelRazonSocial.Clave = false;
			this.objZalvovexLabelRazonSocial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelRazonSocial.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexLabelRazonSocial.ModificableDiseño = true;
			this.objZalvovexLabelRazonSocial.ModificableHabilitado = true;
			this.objZalvovexLabelRazonSocial.ModificableVisible = true;
			this.objZalvovexLabelRazonSocial.Name = "objZalvovexLabelRazonSocial";
			this.objZalvovexLabelRazonSocial.ZalvovexVisible = true;
			this.objZalvovexLabelRazonSocial.Size = new System.Drawing.Size(80, 21);
			this.objZalvovexLabelRazonSocial.SoloLectura = false;
			this.objZalvovexLabelRazonSocial.TabIndex = 14;
			this.objZalvovexLabelRazonSocial.Text = "Razón Social";
			// 
			// objZalvovexTextEditorCodigo
			// 
			this.objZalvovexTextEditorCodigo.Clave = false;
			this.objZalvovexTextEditorCodigo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorCodigo.Location = new System.Drawing.Point(96, 8);
			this.objZalvovexTextEditorCodigo.ModificableDiseño = true;
			this.objZalvovexTextEditorCodigo.ModificableHabilitado = true;
			this.objZalvovexTextEditorCodigo.ModificableVisible = true;
			this.objZalvovexTextEditorCodigo.Name = "objZalvovexTextEditorCodigo";
			this.objZalvovexTextEditorCodigo.ZalvovexVisible = true;
			this.objZalvovexTextEditorCodigo.Size = new System.Drawing.Size(64, 21);
			this.objZalvovexTextEditorCodigo.SoloLectura = false;
			this.objZalvovexTextEditorCodigo.TabIndex = 15;
			// 
			// objZalvovexTextEditorRazonSocial
			// 
			this.objZalvovexTextEditorRazonSocial.Clave = false;
			this.objZalvovexTextEditorRazonSocial.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorRazonSocial.Location = new System.Drawing.Point(96, 40);
			this.objZalvovexTextEditorRazonSocial.ModificableDiseño = true;
			this.objZalvovexTextEditorRazonSocial.ModificableHabilitado = true;
			this.objZalvovexTextEditorRazonSocial.ModificableVisible = true;
			this.objZalvovexTextEditorRazonSocial.Name = "objZalvovexTextEditorRazonSocial";
			this.objZalvovexTextEditorRazonSocial.ZalvovexVisible = true;
			this.objZalvovexTextEditorRazonSocial.Size = new System.Drawing.Size(304, 21);
			this.objZalvovexTextEditorRazonSocial.SoloLectura = false;
			this.objZalvovexTextEditorRazonSocial.TabIndex = 16;
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(117, 72);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 19;
			this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 72);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.ZalvovexVisible = true;
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 18;
			this.objZalvovexButtonInsertar.Text = "Insertar [F3]";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(226, 72);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(105, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 17;
			this.objZalvovexButtonRefrescar.Text = "Refrescar  [F5]";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonCancel
			// 
			this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonCancel.Clave = false;
			this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancel.Location = new System.Drawing.Point(489, 8);
			this.objZalvovexButtonCancel.ModificableDiseño = true;
			this.objZalvovexButtonCancel.ModificableHabilitado = true;
			this.objZalvovexButtonCancel.ModificableVisible = true;
			this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
			this.objZalvovexButtonCancel.ZalvovexVisible = true;
			this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonCancel.SoloLectura = false;
			this.objZalvovexButtonCancel.TabIndex = 20;
			this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
			this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
			// 
			// FormCRMClientesContactos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(600, 429);
			this.Controls.Add(this.objZalvovexButtonCancel);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexTextEditorRazonSocial);
			this.Controls.Add(this.objZalvovexTextEditorCodigo);
			this.Controls.Add(this.objZalvovexLabelRazonSocial);
			this.Controls.Add(this.objZalvovexLabelCodigo);
			this.Controls.Add(this.objZalvovexWinGridClientesContactos);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormCRMClientesContactos";
			this.Text = "Contactos del Cliente";
			this.WindowState = System.Windows.Forms.FormWindowState.Normal;
			this.Closed += new System.EventHandler(this.FormCRMClientesContactos_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridClientesContactos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorRazonSocial)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion

		private System.ComponentModel.Container components = null;

		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonCancel;

		private void InitializeForm()
		{
			DataSet dsTemp = new DataSet();// Data sourse del grid.

			Zalvovex.BasesDatos.BBDD basedatos = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
			// Only the rows whose CodCliente equals iCodCliente are selected; TratarNumero builds
			// that condition through the connection's SQL helper.
			string strSQL = "SELECT "
				+"CodCliente,"
				+"CodContacto,"
				+"CodTipoContacto,"
				+"Valor "
				+"FROM Net14Contactos WHERE"
				+basedatos.SQL.TratarNumero("CodCliente", iCodCliente);
			WelriTor.ZalvovexWinGrid gridContactos = this.objZalvovexWinGridClientesContactos;
			// The helper gets the grid, query, dataset and table name by reference and drives
			// loading, inserting and confirming from then on.
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(
				ref gridContactos, strSQL, ref dsTemp, false, basedatos, new string[] { "Net14Contactos" });
			objZalvovexGridSoloClass.inicializarEventos();

			objZalvovexGridSoloClass.InsertarColumnaGrid("CodCliente", "Código", 100, 100, 200, 10, false, false, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("CodContacto", "Número", 75, 75, 300, 3, true, false, false, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("CodTipoContacto", "Tipo", 200, 200, 300, 4, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Valor", "Valor", 250, 100, 250, 50, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.IdFormulario = "140014";
			// The grid's Tag doubles as the helper's grid id, so changing one means changing the
			// other.
			gridContactos.Tag = "140014-1";
			objZalvovexGridSoloClass.IdGrid = gridContactos.Tag.ToString();

			// cargar roles del user:
			bool bTienePermisos = false;
			RolOrathor upRol = null;
			// The loop stops at the first role that has permission for "140014"; IdRol is set only
			// if such a role is found, and otherwise stays unset.
			roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
			for (int i = 0; i < roles.getSize() && !bTienePermisos; i++)
			{
				upRol = roles.getAt(i);
				bTienePermisos = upRol.tienePermisos("140014");
			}
			if (bTienePermisos)
			{
				objZalvovexGridSoloClass.IdRol = upRol.Codigo;
			}

			// The value list must be filled before setCombo attaches it to CodTipoContacto and
			// before the first refresh shows the rows.
			CargarComboTipoContacto();
			objZalvovexGridSoloClass.setCombo("CodTipoContacto", ListaTiposContactos);

			objZalvovexGridSoloClass.RefrescarGrid();
		}

		private BusinessContainer<RolOrathor> roles;
		private ICore objCore;
		/// <summary>
		/// Devuelve el core asociado al devenir del formulario. Crea una instancia en caso de no tenerla.
		/// </summary>
		/// <returns>ICore</returns>
		private ICore GetCore()
		{
			// The core is created on first use and reused for the life of the form.
			if (objCore == null)
				objCore = CoreFactory.createCore();
			return objCore;
		}
		private void FormCRMClientesContactos_Closed(object sender, System.EventArgs e)
		{
			// On close, the CRM module is told to drop its reference to this form, looked up by
			// the form's Name.
			ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
		}


		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexGridSoloClass.CrearFilaVacia();
			}
			catch(Exception errores)
			{
				// The exception is shown modally and not rethrown, so the form stays open; Confirm
				// and Refresh do the same.
				Zalvovex.WinForms.Util.FormException frmexc = new Zalvovex.WinForms.Util.FormException(errores);
				frmexc.ShowDialog();
			}
		}

		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexGridSoloClass.Confirmar();
			}
			catch(Exception errores)
			{
				Zalvovex.WinForms.Util.FormException frmexc = new Zalvovex.WinForms.Util.FormException(errores);
				frmexc.ShowDialog();
			}
		}

		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexGridSoloClass.RefrescarGrid();
			}
			catch(Exception errores)
			{
				Zalvovex.WinForms.Util.FormException frmexc = new Zalvovex.WinForms.Util.FormException(errores);
				frmexc.ShowDialog();
			}
		}
		
		public class ZalvovexWinGridInterna : WelriTor.ZalvovexWinGrid
		{
			public ZalvovexWinGridInterna()
			{					
			}
		}

		private void objZalvovexWinGridClientesContactos_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// The column key is compared in upper case, so any casing of CodTipoContacto matches;
			// choosing a type on a new row is what stamps the client code into it.
			if (e.Cell.Column.Key.ToUpper().Equals("CODTIPOCONTACTO"))
				this.objZalvovexWinGridClientesContactos.Rows[e.Cell.Row.Index].Cells["CodCliente"].Value = iCodCliente;
		}


		/// <summary>
		/// A single list is reused; CargarComboTipoContacto clears it before refilling, so a
		/// repeated load does not duplicate items.
		/// </summary>
		private Infragistics.Win.ValueList ListaTiposContactos = new Infragistics.Win.ValueList();
		private void CargarComboTipoContacto()
		{
			DataTable dtListado = new DataTable();
			dtListado = Net14TipoContacto.dtTipoContactos(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			ListaTiposContactos.ValueListItems.Clear();
			foreach (DataRow dr in dtListado.Rows) 
				ListaTiposContactos.ValueListItems.Add(dr["CodTipoContacto"], Convert.ToString(dr["Descripcion"])); 
		}

		/// <summary>
		/// Each function key runs its button's handler only while that button is visible and
		/// enabled, and always returns true either way.
		/// </summary>
		protected override bool F2()
		{
			if (objZalvovexButtonConfirmar.Visible && objZalvovexButtonConfirmar.Enabled)
				objZalvovexButton_Confirmar_Click(null, null);
			return true;
		}
		protected override bool F3()
		{
			if (objZalvovexButtonInsertar.Visible && objZalvovexButtonInsertar.Enabled)
				objZalvovexButtonInsertar_Click(null, null);
			return true;
		}
		protected override bool F5()
		{
			if (objZalvovexButtonRefrescar.Visible && objZalvovexButtonRefrescar.Enabled)
				objZalvovexButtonRefrescar_Click(null, null);
			return true;
		}

		/// <summary>
		/// Escape closes the form directly, without checking the Cancel button's state.
		/// </summary>
		protected override bool Escape()
		{
			this.Close();
			return true;
		}
		#region Code for cancel, cancelar, Abandonar
		private void objZalvovexButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion


		public void setScreenId()
		{
			ScreenId ScreenId = new ScreenId("14", "140014");
			this.Text = this.Text + ScreenId;
		}
	}
}
