/*
 * Edits the roles assigned to one user in an editable grid whose rows come from the UserSgRol
 * query for that user. The constructor configures the grid through a ZalvovexGridSoloClass helper,
 * which then handles loading, inserting, refreshing and saving rows. The F2, F3 and F5 keys and
 * their buttons route through that helper. Saving runs CheckErrors first, and a save is requested
 * on close when changes are pending. Grid event handlers stamp the user code on rows and move the
 * "S" default flag between rows.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using ORATHOR.Comunicacion;
using Zalvovex.WinForms.Util;
using Zalvovex.BasesDatos;
using WelriTor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.Interfaces.Util;
using IxraRex;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Searchs.Implementations.Seguridad;
using VelvoRia.WinForms.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using BrariTor;

namespace ORATHOR.ModuloSeguridad.Ficheros.Usuarios
{
	/// <summary>
	/// Summary description for FormSegRoles.
	/// </summary>
	public class FormSegRoles : FormKey, IScreenId
	{
		/// <summary>
		/// Code of the user whose roles are edited; it feeds the grid query, is written into
		/// SG_UserCod on new or looked-up rows and is passed to saveLayoutMenu.
		/// </summary>
		private string				sUserCod;
		/// <summary>
		/// Grid helper that owns the DataSet, connection and column setup; all row loading,
		/// creation and saving go through it.
		/// </summary>
		private ZalvovexGridSoloClass	objZalvovexGridSoloClass;
		/// <summary>
		/// Roles of the logged-in user, not of sUserCod; used only to pick the IdRol the grid
		/// helper runs under.
		/// </summary>
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private ICore objCore;
		private System.ComponentModel.IContainer components;
		private WelriTor.ZalvovexButton objZalvovexButtonRefrescar;
		private WelriTor.ZalvovexButton objZalvovexButtonConfirmar;
		private WelriTor.ZalvovexButton objZalvovexButtonInsertar;
		private System.Windows.Forms.ErrorProvider objErrorProvider;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGridSegRoles;
		#region Constructor
		public FormSegRoles(string sUserCod)
		{
			this.InitializeComponent();
			//Regionalización
			Regionalizar.recorrerControles(this, "0100008", DatosUser.Idioma);
			this.setScreenId();
			// Must be assigned before InitializeForm, which builds the grid query from it.
			this.sUserCod=sUserCod;

			// CheckErrors reports every problem as one message on this grid, so the icon is
			// anchored to the grid's corner.
			this.objErrorProvider.SetIconAlignment(objZalvovexWinGridSegRoles, ErrorIconAlignment.TopRight);
			this.objErrorProvider.SetIconPadding(objZalvovexWinGridSegRoles, 1);

			this.InitializeForm();
		}
		#endregion

		#region Métodos Privados
		private void InitializeForm()
		{
			// Any setup failure is shown in FormException and swallowed, so the constructor still
			// completes even if the grid is only partly configured.
			try
			{
				//Informamos el grid
				DataSet	dsGrid					= new DataSet();
				BBDD	oConexionPrincipal		= BBDDOrathor.GetConexionPrincipal();
				string	strSelect				= UserSgRol.GetQuery(this.sUserCod,oConexionPrincipal);

				//Instanciar clase ZalvovexGridSoloClass
				objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGridSegRoles, strSelect, ref dsGrid, false, oConexionPrincipal,new string[] {"UserSgRol"} );

				//Columnas del grid
				objZalvovexGridSoloClass.InsertarColumnaGrid("SG_UserCod",			"Cód. Usuario",		100, 100,  100, 10,	false, true,	false,	"Izquierda", 0);
				objZalvovexGridSoloClass.InsertarColumnaGrid("SG_RolCod",			"Cód. Rol",			110, 110,  200, 10,	false, false,	true,	"Izquierda", 0);
				objZalvovexGridSoloClass.InsertarColumnaGrid("SG_DENOMINACION",		"Denominación",		250, 250,  400, 30,	false, true,	true,	"Izquierda", 0);
				objZalvovexGridSoloClass.InsertarColumnaGrid("SG_Predeterminado",	"Predeterminado",	125, 125,  150, 10,	false, false,	true,	"Izquierda", 0);

				// SG_DENOMINACION is read from SegRoles rather than typed; the two lists pair
				// SegRoles column SG_CODIGO with grid column SG_RolCod.
				objZalvovexGridSoloClass.setColumnaExterna("SG_DENOMINACION", true, 2);
				ArrayList arrSelect = new ArrayList();
				ArrayList arrWhere	= new ArrayList();
				arrSelect.Add("SG_CODIGO");
				arrWhere.Add("SG_RolCod");
				objZalvovexGridSoloClass.setParametrosColExterna("SG_DENOMINACION", "SG_DENOMINACION", "SegRoles", arrSelect, arrWhere);

				// The button on SG_RolCod opens RolesSearchForm in the ClickCellButton handler.
				objZalvovexGridSoloClass.setBotonEditar("SG_RolCod", Imagenes.GetBotonBuscarConcreto());
				// CheckErrors and CellChange compare this column's values against "S" and "N".
				objZalvovexGridSoloClass.setCombo("SG_Predeterminado", Combos.CargarComboYesNo());
				objZalvovexGridSoloClass.IdFormulario = "0800010";

				this.objZalvovexWinGridSegRoles.Tag = "0800010-1";
				// IdGrid is copied from the Tag just set, so both carry the same identifier.
				this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridSegRoles.Tag.ToString();

				bool								tienePermisos	= false;
				VelvoRia.Core.Seguridad.RolOrathor		rol				= null;

				this.roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
				// The loop stops at the first role holding permission "0800010". If none holds it,
				// IdRol is left unset even though rol then points at the last role.
				for(int i=0; i<this.roles.getSize() && !tienePermisos; i++)
				{
					rol=this.roles.getAt(i);
					tienePermisos=rol.tienePermisos("0800010");
				}
				if(tienePermisos)
				{
					this.objZalvovexGridSoloClass.IdRol=rol.Codigo;
				}
				//Refrescar
				objZalvovexGridSoloClass.RefrescarGrid();
			}
			catch(Exception e)
			{
				FormException frm = new FormException(e);
				frm.ShowDialog();
			}
		}
		/// <summary>
		/// Lazily builds the core on first call, so repeated CheckErrors passes reuse one instance.
		/// </summary>
		private VelvoRia.Core.ICore GetCore()
		{
			if(this.objCore == null)
			{
				this.objCore=VelvoRia.Core.CoreFactory.createCore();
			}
			return this.objCore;
		}
		/// <summary>
		/// Makes four passes over the grid rows: null codes, duplicate codes, codes missing from
		/// the core and whether any row is marked default. Row numbers in messages are 1-based,
		/// messages accumulate, and the method returns true only when none were found.
		/// </summary>
		private bool CheckErrors()
		{
			bool bError = false;

			string strError = "";
			int	intnumreg	= 0;

			// Control que los campo clave no son nulos
			foreach(UltraGridRow objrow in this.objZalvovexWinGridSegRoles.Rows)
			{
				intnumreg++;
				if (objrow.Cells["SG_RolCod"].Value == System.DBNull.Value)
				{
					strError = strError + "Columna <Cód. Rol>, Fila <" + intnumreg.ToString() + ">: Código Nulo!" + "\n";
					bError=true;
				}
			}

			// Control que no hay códigos repetidos
			Hashtable	tabCodigos	= new Hashtable();
			// tabCodigos maps each trimmed code to the first row where it appeared; with codes A,
			// B, A the message names Fila <1> and Fila <3>.
			string		strCodigo	;
			
			intnumreg = 0;
			foreach(UltraGridRow objrow in this.objZalvovexWinGridSegRoles.Rows)
			{
				intnumreg++;
				if (objrow.Cells["SG_RolCod"].Value != System.DBNull.Value)
				{
					// Trimming makes "ADM " and "ADM" count as the same code.
					strCodigo = objrow.Cells["SG_RolCod"].Value.ToString().Trim();
					if (tabCodigos.Contains(strCodigo)) 
					{
						strError=strError + "Columna <Cód. Rol>, Fila <" + tabCodigos[strCodigo] + "> y " + "Columna <Cód. Rol>, Fila <" + intnumreg.ToString() + ">: Códigos Repetidos!" + "\n";
						bError=true;
					}
					else
					{
						tabCodigos.Add(strCodigo, intnumreg);
					}
				}
			}

			//Control de que el código existe
			intnumreg = 0;
			foreach(UltraGridRow objrow in this.objZalvovexWinGridSegRoles.Rows)
			{
				intnumreg++;
				if (objrow.Cells["SG_RolCod"].Value != System.DBNull.Value)
				{
					strCodigo=objrow.Cells["SG_RolCod"].Value.ToString().Trim();
					// Makes one existsRolOrathor call per non-null row, including duplicates.
					if(!this.GetCore().existsRolOrathor(strCodigo))
					{
						strError=strError + "Columna <Cód. Rol>, Fila <" + intnumreg.ToString() + ">: Código no existe!" + "\n";
						bError=true;
					}
				}
			}

			//Control de la existencia de un rol predeterminado
			bool rolPredeterminado=false;
			foreach(UltraGridRow objrow in this.objZalvovexWinGridSegRoles.Rows)
			{
				// Only requires at least one row marked "S"; it does not count how many.
				if(objrow.Cells["SG_Predeterminado"].Value.ToString().Equals("S"))
				{
					rolPredeterminado=true;
				}
			}
			if(!rolPredeterminado)
			{
				strError+="El usuario no tiene un Rol predeterminado.";
				bError=true;
			}

			// Control de errores
			if (bError==true)
			{
				// Crear error
				this.objErrorProvider.SetError(this.objZalvovexWinGridSegRoles, strError);
				// On failure the error text stays on the grid until a later successful check
				// clears it.
				return false;
			}
			else
			{
				// Quitar error
				this.objErrorProvider.SetError(this.objZalvovexWinGridSegRoles, string.Empty);
				return true;
			}
		}
		#endregion

		#region Event Handlers
		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			this.F2();
		}
		private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
		{
			this.F3();
		}

		/// <summary>
		/// Saves only when validation passes, then calls saveLayoutMenu for the edited user. On
		/// failure nothing is saved and only the error icon reports it.
		/// </summary>
		private void confirmar()
		{
			if(this.CheckErrors())
			{				
				this.objZalvovexGridSoloClass.Confirmar();
				UserSG.saveLayoutMenu(BBDDOrathor.GetConexionPrincipal(), this.sUserCod, null);
			}
		}
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			this.F5();
		}
		private void objZalvovexWinGridSegRoles_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if(e.Cell.Column.Key.ToUpper().Equals("SG_ROLCOD"))
			{
				using (RolesSearchForm frm = new RolesSearchForm())
				{
					if (frm.ShowDialog() == DialogResult.OK)
					{
						string[] selectedRow = frm.getSelectedRow();
						// Stamps the user code and the chosen role code on the clicked row, then
						// reloads the external columns so SG_DENOMINACION shows the new role's
						// name.
						objZalvovexWinGridSegRoles.Rows[e.Cell.Row.Index].Cells["SG_UserCod"].Value=this.sUserCod;
						objZalvovexWinGridSegRoles.Rows[e.Cell.Row.Index].Cells["SG_RolCod"].Value=selectedRow[0].Trim();
						this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
					}
				}
			}
		}
		private void objZalvovexWinGridSegRoles_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if(e.Cell.Column.Key.ToUpper().Equals("SG_PREDETERMINADO"))
			{
				// Clicking a row marked "N" makes it the only "S" row and sets every other row to
				// "N". Clicking the "S" row rewrites "S", so the default cannot be cleared by
				// clicking it.
				if(objZalvovexWinGridSegRoles.Rows[e.Cell.Row.Index].Cells["SG_Predeterminado"].Value.ToString().Equals("N"))
				{
					//El rol pasa a ser el predeterminado, marcamos todos los demás roles como N y este como S
					foreach(UltraGridRow row in objZalvovexWinGridSegRoles.Rows)
					{
						if(!row.Equals(objZalvovexWinGridSegRoles.Rows[e.Cell.Row.Index]))
						{
							row.Cells["SG_Predeterminado"].Value="N";
						}
						else
						{
							row.Cells["SG_Predeterminado"].Value="S";
						}
					}
				}
				else if(objZalvovexWinGridSegRoles.Rows[e.Cell.Row.Index].Cells["SG_Predeterminado"].Value.ToString().Equals("S"))
				{
					//El rol predeterminado se mantiene como S
					objZalvovexWinGridSegRoles.Rows[e.Cell.Row.Index].Cells["SG_Predeterminado"].Value="S";
				}
			}
		}
		private void objZalvovexWinGridSegRoles_AfterRowInsert(object sender, RowEventArgs e)
		{
			// Detaches CellChange while setting the default flag so that handler does not react to
			// this write. It is reattached right after.
			this.objZalvovexWinGridSegRoles.CellChange-=new CellEventHandler(objZalvovexWinGridSegRoles_CellChange);
			// The first row in an empty grid becomes the default ("S"); every later row starts as
			// "N".
			if(this.objZalvovexWinGridSegRoles.Rows.Count==1)
			{
				e.Row.Cells["SG_Predeterminado"].Value="S";
			}
			else
			{
				e.Row.Cells["SG_Predeterminado"].Value="N";
			}
			this.objZalvovexWinGridSegRoles.CellChange+=new CellEventHandler(objZalvovexWinGridSegRoles_CellChange);
			e.Row.Cells["SG_UserCod"].Value=sUserCod;
		}
		#endregion

		private void FormSegRoles_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Yes validates and then saves, or keeps the form open on errors; No closes without
			// saving; Cancel keeps the form open.
			if(!this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{
				DialogResult dr = ZalvovexMessageBox.Show(this,"¿Desea guardar los cambios?","Información",ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);
				if(dr.Equals(DialogResult.Yes))
				{
					if(this.CheckErrors())
					{
						this.confirmar();
					}
					else
					{
						e.Cancel = true;
					}
				}
				else if(dr.Equals(DialogResult.Cancel))
				{
					e.Cancel = true;
				}
			}
		}
		/// <summary>
		/// Adds an empty row; AfterRowInsert then fills its default flag and user code.
		/// </summary>
		protected override bool F2()
		{
			try
			{
				this.objZalvovexGridSoloClass.CrearFilaVacia();

				return true;
			}
			catch(Exception e)
			{
				FormException frm = new FormException(e);
				frm.ShowDialog();
			}
			return false;
		}
		/// <summary>
		/// Returns true even when validation blocks the save, because confirmar reports failure
		/// only through the error icon.
		/// </summary>
		protected override bool F3()
		{
			try
			{
				this.confirmar();

				return true;
			}
			catch(Exception e)
			{
				FormException frm = new FormException(e);
				frm.ShowDialog();
			}
			return false;
		}
		protected override bool F5()
		{
			try
			{
				this.objZalvovexGridSoloClass.RefrescarGrid();

				return true;
			}
			catch(Exception e)
			{
				FormException frm = new FormException(e);
				frm.ShowDialog();
			}
			return false;
		}
		protected override bool Escape()
		{
			// Closing raises FormClosing, so pending changes still prompt a save.
			this.Close();
			return true;
		}

		public void setScreenId()
		{
			// Appends the screen identifier to the title that InitializeComponent set.
			ScreenId screenId=new ScreenId("01","0100008");
			this.Text+=screenId;
		}

		private void objZalvovexWinGridSegRoles_AfterExitEditMode(object sender, System.EventArgs e)
		{
			// Refreshes looked-up columns only for rows already stamped with a user code.
			if(this.objZalvovexWinGridSegRoles.ActiveRow.Cells["SG_UserCod"].Value != System.DBNull.Value)
			{
				this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer container, which holds the ErrorProvider.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSegRoles));
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.objZalvovexWinGridSegRoles = new WelriTor.ZalvovexWinGrid();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSegRoles)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(249, 11);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(111, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 2;
			this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(132, 11);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(111, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 1;
			this.objZalvovexButtonConfirmar.Text = "Confirmar [F3]";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(15, 11);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.ZalvovexVisible = true;
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(111, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 0;
			this.objZalvovexButtonInsertar.Text = "Insertar [F2]";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objErrorProvider
			// 
			this.objErrorProvider.ContainerControl = this;
			// 
			// objZalvovexWinGridSegRoles
			// 
			this.objZalvovexWinGridSegRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridSegRoles.Clave = false;
			this.objZalvovexWinGridSegRoles.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridSegRoles.Location = new System.Drawing.Point(14, 45);
			this.objZalvovexWinGridSegRoles.ModificableDiseño = true;
			this.objZalvovexWinGridSegRoles.ModificableHabilitado = true;
			this.objZalvovexWinGridSegRoles.ModificableVisible = true;
			this.objZalvovexWinGridSegRoles.Name = "objZalvovexWinGridSegRoles";
			this.objZalvovexWinGridSegRoles.ZalvovexVisible = true;
			this.objZalvovexWinGridSegRoles.Size = new System.Drawing.Size(542, 267);
			this.objZalvovexWinGridSegRoles.SoloLectura = false;
			this.objZalvovexWinGridSegRoles.TabIndex = 3;
			this.objZalvovexWinGridSegRoles.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridSegRoles.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridSegRoles_ClickCellButton);
			this.objZalvovexWinGridSegRoles.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGridSegRoles_AfterExitEditMode);
			this.objZalvovexWinGridSegRoles.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridSegRoles_AfterRowInsert);
			this.objZalvovexWinGridSegRoles.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridSegRoles_CellChange);
			// 
			// FormSegRoles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(571, 325);
			this.Controls.Add(this.objZalvovexWinGridSegRoles);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "FormSegRoles";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Roles del Usuario";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSegRoles_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridSegRoles)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
