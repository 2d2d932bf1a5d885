/*
 * Compares the balance of each third-party account for the current company, in the Ejercicio that
 * holds today's date, with the open amounts recorded for that party in CarPago (and, for accepted
 * bills, in doccp), and shows the accounts that differ in a three-level grid. On load it first
 * looks for accounts that have no third party; if there are any, it lists them and goes no
 * further. Otherwise it builds an empty three-table DataSet bound to the grid, then starts a
 * worker thread that fills it: one row per mismatched account, its open bills beneath, and under
 * each bill either the receipts grouped into it or a copy of itself. Closing the form aborts that
 * thread, and double-clicking a bill row opens an analysis window with the level-3 rows for its
 * party and account.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading; 
using System.Data.SqlClient;
using System.Data; 
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;
using Zalvovex.BasesDatos;
using Zalvovex.Interfaces.Util;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.ModuloContabilidad
{
	/// <summary>
	/// Grid form that owns a DataSet, a background search thread and a busy animation; it
	/// implements IScreenId so its title carries the screen code.
	/// </summary>
	public class FormConciliacionProveedores : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Variables de estado
		
		/// <summary>
		/// Grid helper bound to objshmWinGrid_Principal; it is replaced by whichever grid is built
		/// on load, either the inconsistency list or the reconciliation tree.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridClass objZalvovexGridClassPrincipal;
		/// <summary>
		/// Three related tables (TablaNivel1 to TablaNivel3) created on the UI thread and then
		/// filled by BusquedaPrincipal on the worker thread.
		/// </summary>
		private DataSet objDataSetPrincipal;
		/// <summary>
		/// Worker running BusquedaPrincipal; it stays null when the inconsistency branch is taken,
		/// which is why DestruirHilo checks for null.
		/// </summary>
		private Thread objThreadBusquedaPrincipal;
		/// <summary>
		/// Created only in the reconciliation branch of Load, just before the worker starts, and
		/// stopped in BusquedaPrincipal's finally block.
		/// </summary>
		private Zalvovex.Interfaces.Animacion objAnimacion;

		/// <summary>
		/// Excel exporter component created by the designer; no code in this class calls it.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
		/// <summary>
		/// The single grid on the form, showing either the accounts without a third party or the
		/// three-level reconciliation.
		/// </summary>
		private WelriTor.ZalvovexWinGrid objshmWinGrid_Principal;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Roles of the current user, read in MontarEstructuraGridConciliacion to find one that
        /// grants access to screen 0400106.
        /// </summary>
        VelvoRia.Core.BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and then reused.
        /// </summary>
        private VelvoRia.Core.ICore objCore;

		#endregion 

		#region Constructor
		public FormConciliacionProveedores()
		{
			// Designer controls must exist before InitializeForm, because the grid helper takes
			// the grid field by reference.
			InitializeComponent();
			// Sets the size and a first grid helper with no data; Load replaces that helper.
			InitializeForm();
			//Regionalizamos la Aplicación
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0400106",VelvoRia.LogicaNegocio.DatosUser.Idioma);
			// Appends the screen id to whatever title the form has after regionalization.
			setScreenId();
		}
		#endregion

		#region Código generado por el Diseñador de formularios Windows Forms
		/// <summary>
		/// Designer layout: the grid is anchored on all four sides so it follows the form's size,
		/// and Load and Closed are hooked here to start and stop the search.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
			this.objshmWinGrid_Principal = new WelriTor.ZalvovexWinGrid();
			((System.ComponentModel.ISupportInitialize)(this.objshmWinGrid_Principal)).BeginInit();
			this.SuspendLayout();
			// 
			// objshmWinGrid_Principal
			// 
			this.objshmWinGrid_Principal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objshmWinGrid_Principal.Location = new System.Drawing.Point(8, 6);
			this.objshmWinGrid_Principal.Name = "objshmWinGrid_Principal";
			this.objshmWinGrid_Principal.Size = new System.Drawing.Size(1001, 694);
			this.objshmWinGrid_Principal.TabIndex = 5;
			this.objshmWinGrid_Principal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.objshmWinGrid_Principal_MouseDown_1);
			// 
			// FormConciliacionProveedores
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.AutoScrollMargin = new System.Drawing.Size(800, 600);
			this.ClientSize = new System.Drawing.Size(1016, 706);
			this.Controls.Add(this.objshmWinGrid_Principal);
			this.Name = "FormConciliacionProveedores";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Conciliación de Cuentas";
			this.Load += new System.EventHandler(this.FormConciliacionProveedores_Load);
			this.Closed += new System.EventHandler(this.FormConciliacionProveedores_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objshmWinGrid_Principal)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the designer container when called from Dispose(); the worker thread is stopped
		/// separately in the Closed handler.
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
		#endregion
		
		#region Métodos

		/// <summary>
		/// The form takes the size given by the main menu. This first ZalvovexGridClass has no data and
		/// is replaced at load time.
		/// </summary>
		private void InitializeForm()
		{
			// Size comes from the main menu form, so this form needs the main menu already open.
			this.Size = ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().getSizeMaximo();
			// Grid helper with only the grid and the main connection; it is overwritten in Load by
			// one of the two grid builders.
			objZalvovexGridClassPrincipal = new Zalvovex.Interfaces.ZalvovexGridClass(ref objshmWinGrid_Principal, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
		}

		/// <summary>
		/// Decides between two modes. If any account lacks a third party, the reconciliation cannot
		/// be computed, so only those accounts are shown; otherwise the grid tree is built and the
		/// search starts in the background.
		/// </summary>
		private void FormConciliacionProveedores_Load(object sender, System.EventArgs e)
		{
			// The new DataSet is replaced at once by the query result on the next line.
			DataSet objDataSetCuentasSinTerceroAsociado= new DataSet();
			
			// The query result is expected to carry at least one table, since Tables[0] is read
			// without a check.
			objDataSetCuentasSinTerceroAsociado=VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.CuentasSinTerceroAsociado(ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
			// A single account without a third party is enough to block the reconciliation.
			if (objDataSetCuentasSinTerceroAsociado.Tables[0].Rows.Count>0)
			{
				Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Los datos implicados en el proceso de conciliación no son consistentes,"+
					"\na continuación se mostraran las cuentas existentes que carecen de tercero."+
					"\nPara poder seguir adelante dichas cuentas deben tener tercero asociado.", "Información:", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.OK, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Information);
				// The message box is modal, so the list is drawn only after the user accepts it.
				MontarEstructuraGridInconsistencia(objDataSetCuentasSinTerceroAsociado);
			}
			else
			{
				// The animation wraps the main menu's active animation object and stays running
				// until the worker ends.
				objAnimacion = new Zalvovex.Interfaces.Animacion(ORATHOR.Comunicacion.MenuPrincipal.getFormMenuPrincipal().GetObjetoAnimacionActivo());
				objAnimacion.IniciarAnimacion();

				// The tables and relations must exist before the thread starts, because
				// BusquedaPrincipal adds rows to objDataSetPrincipal by table name.
				MontarEstructuraGridConciliacion();
				// The search runs off the UI thread so the form and animation keep responding
				// during the nested queries.
				objThreadBusquedaPrincipal = new Thread(new ThreadStart(BusquedaPrincipal));
				objThreadBusquedaPrincipal.Start();	
			}
		}

		/// <summary>
		/// Shows the accounts returned by the consistency check with just their code and
		/// description.
		/// </summary>
		private void MontarEstructuraGridInconsistencia(DataSet objDataSetCuentasSinTerceroAsociado)
		{
			objshmWinGrid_Principal.Text="Cuentas que no tienen tercero asociado";

			// The name array holds a single empty string, unlike the conciliation grid, which
			// passes one name per table.
			objZalvovexGridClassPrincipal = new Zalvovex.Interfaces.ZalvovexGridClass(ref objshmWinGrid_Principal,ref objDataSetCuentasSinTerceroAsociado,false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),new string[]{""});
			// The final argument is the band index; 0 puts both columns on the only band of this
			// result.
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("CtaCod","Código Cuenta", 120,120,1000, 15,false,true,true,"Derecha",0);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("CtaDes","Descripción", 250,250,1000, 30,false,true,true,"Derecha",0);
			// Draws the grid with the columns declared above.
			objZalvovexGridClassPrincipal.RefrescarGrid();
			
			return;
		}

		/// <summary>
		/// Builds the three levels as separate tables linked by relations, so the grid can show
		/// each level as a child band of the one before it.
		/// </summary>
		private void MontarEstructuraGridConciliacion()
		{
			//Nivel 1.Datos del Tercero
			DataTable objTableNivel1 = new DataTable("TablaNivel1");
			// Level 1 is keyed by the pair CodigoTercero and CuentaContable, which the relation
			// added below makes unique.
			objTableNivel1.Columns.Add (new DataColumn ("CodigoTercero", System.Type.GetType("System.String")));
			objTableNivel1.Columns.Add (new DataColumn ("CuentaContable", System.Type.GetType("System.String")));
			objTableNivel1.Columns.Add (new DataColumn ("NombreTercero", System.Type.GetType("System.String")));
			objTableNivel1.Columns.Add (new DataColumn ("SaldoCuenta", System.Type.GetType("System.Decimal")));
			objTableNivel1.Columns.Add (new DataColumn ("ImporteCartera", System.Type.GetType("System.Decimal")));
			// Diferencia is filled by the worker as ImporteCartera plus SaldoCuenta, so it is zero
			// when the balance is the negative of the open amount.
			objTableNivel1.Columns.Add (new DataColumn ("Diferencia", System.Type.GetType("System.Decimal")));
			//Nivel 2.Efectos que tiene asignado el proveedor(Nivel 1) 
			//Nuevo campo NumeroLineaNivel2--->Corresponde al número de línea del efecto en el pago en el que está incluido
			DataTable objTableNivel2 = new DataTable("TablaNivel2");
			// Level 2 repeats the party and account so each bill can find its level-1 parent
			// through the relation.
			objTableNivel2.Columns.Add(new DataColumn ("CodigoTercero",System.Type.GetType("System.String")));
			objTableNivel2.Columns.Add(new DataColumn ("CuentaContable", System.Type.GetType("System.String")));
			objTableNivel2.Columns.Add(new DataColumn ("NumeroReciboNivel2",System.Type.GetType("System.String")));
			objTableNivel2.Columns.Add(new DataColumn ("NumeroFactura", System.Type.GetType("System.String")));
			objTableNivel2.Columns.Add(new DataColumn("FechaFactura",System.Type.GetType("System.String")));
			objTableNivel2.Columns.Add(new DataColumn("FechaContabilizacion",System.Type.GetType("System.String")));
			objTableNivel2.Columns.Add(new DataColumn("ImporteEfecto",System.Type.GetType("System.Decimal")));
			objTableNivel2.Columns.Add(new DataColumn("Vencimiento",System.Type.GetType("System.String")));
			objTableNivel2.Columns.Add(new DataColumn("TipoEfecto",System.Type.GetType("System.String")));
			// Line number j assigned by the worker; stored as Int16, so a value above 32767 would
			// not convert when the row is added.
			objTableNivel2.Columns.Add(new DataColumn("NumeroLineaNivel2",System.Type.GetType("System.Int16")));
			//Nivel3.Efectos agrupados en los pagos del Nivel2
			DataTable objTableNivel3 = new DataTable("TablaNivel3");
			// Level 3 carries the level-2 key under NumeroReciboAgrupado and NumeroLineaNivel2 so
			// each row finds its parent bill.
			objTableNivel3.Columns.Add(new DataColumn ("CodigoTercero",System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn ("CuentaContable", System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn ("NumeroReciboAgrupado",System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn ("NumeroFactura", System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn("FechaFactura",System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn("FechaContabilizacion",System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn("ImporteEfecto",System.Type.GetType("System.Decimal")));
			objTableNivel3.Columns.Add(new DataColumn("Vencimiento",System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn("TipoEfecto",System.Type.GetType("System.String")));
			objTableNivel3.Columns.Add(new DataColumn("NumeroLineaNivel2",System.Type.GetType("System.Int16")));
			// Line number within the parent bill: k for grouped receipts, or 1 for the single row
			// that copies a bill with its own invoice.
			objTableNivel3.Columns.Add(new DataColumn("NumeroLineaNivel3",System.Type.GetType("System.Int16")));
		
			// Tables are added in level order; Tables[0..2] are used below in that order for the
			// grid's band names.
			objDataSetPrincipal = new DataSet();
			objDataSetPrincipal.Tables.Add(objTableNivel1);
			objDataSetPrincipal.Tables.Add(objTableNivel2);
			objDataSetPrincipal.Tables.Add(objTableNivel3);

			// Parent side of relation Nivel1conNivel2: the level-1 columns, in the same order as
			// their level-2 counterparts.
			DataColumn[] foreignKeyNivel1Nivel2 = new DataColumn[2];
			foreignKeyNivel1Nivel2[0] = objDataSetPrincipal.Tables["TablaNivel1"].Columns ["CodigoTercero"];
			foreignKeyNivel1Nivel2[1] = objDataSetPrincipal.Tables["TablaNivel1"].Columns ["CuentaContable"];
			// Despite its name, keyNivel1 holds the child columns in TablaNivel2 that point at
			// level 1.
			DataColumn[] keyNivel1= new DataColumn[2];
			keyNivel1[0] = objDataSetPrincipal.Tables["TablaNivel2"].Columns["CodigoTercero"];
			keyNivel1[1] = objDataSetPrincipal.Tables["TablaNivel2"].Columns["CuentaContable"];  

			// Parent side of relation Nivel2conNivel3: party, account, receipt number and line
			// number j of a level-2 bill.
			DataColumn[] foreignKeyNivel2Nivel3 = new DataColumn[4];
			foreignKeyNivel2Nivel3[0] = objDataSetPrincipal.Tables["TablaNivel2"].Columns ["CodigoTercero"];
			foreignKeyNivel2Nivel3[1] = objDataSetPrincipal.Tables["TablaNivel2"].Columns ["CuentaContable"];
			foreignKeyNivel2Nivel3[2] = objDataSetPrincipal.Tables["TablaNivel2"].Columns ["NumeroReciboNivel2"];
			foreignKeyNivel2Nivel3[3] = objDataSetPrincipal.Tables["TablaNivel2"].Columns ["NumeroLineaNivel2"];
		
			// Child columns in TablaNivel3 matching foreignKeyNivel2Nivel3 position by position;
			// NumeroReciboAgrupado pairs with NumeroReciboNivel2.
			DataColumn[] keyNivel2 = new DataColumn[4];
			keyNivel2[0] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["CodigoTercero"];
			keyNivel2[1] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["CuentaContable"]; 
			keyNivel2[2] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["NumeroReciboAgrupado"];
			keyNivel2[3] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["NumeroLineaNivel2"]; 

			// Five-column primary key for level 3; the same party, account, receipt, j and line
			// number can appear only once.
			DataColumn[] keyNivel3 = new DataColumn[5];
			keyNivel3[0] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["CodigoTercero"];
			keyNivel3[1] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["CuentaContable"]; 
			keyNivel3[2] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["NumeroReciboAgrupado"];
			keyNivel3[3] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["NumeroLineaNivel2"]; 
			keyNivel3[4] = objDataSetPrincipal.Tables["TablaNivel3"].Columns["NumeroLineaNivel3"]; 
			// Only level 3 gets an explicit primary key; the relations below add unique
			// constraints on the parent columns of levels 1 and 2.
			objDataSetPrincipal.Tables["TablaNivel3"].PrimaryKey = keyNivel3;

			// With the default constraints, a level-2 row can only be added once its level-1 row
			// exists, and a second level-1 row for the same party and account would be rejected.
			objDataSetPrincipal.Relations.Add(new DataRelation("Nivel1conNivel2",foreignKeyNivel1Nivel2, keyNivel1));
			// Likewise, a level-3 row needs its level-2 bill to be added first, which is the order
			// the worker follows.
			objDataSetPrincipal.Relations.Add(new DataRelation("Nivel2conNivel3",foreignKeyNivel2Nivel3, keyNivel2));
		
			objshmWinGrid_Principal.Text="Tabla para la conciliación de saldos de cuentas";
		
			// One table name per band, in the same order as the tables in the DataSet.
			objZalvovexGridClassPrincipal = new Zalvovex.Interfaces.ZalvovexGridClass(ref objshmWinGrid_Principal, ref objDataSetPrincipal, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(),new String [] {objDataSetPrincipal.Tables[0].TableName,objDataSetPrincipal.Tables[1].TableName,objDataSetPrincipal.Tables[2].TableName});
			// Band 0 columns: the party and account summary with the balance, the open amount and
			// their difference.
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("NombreTercero","Nombre de Tercero",225	,225,1000,30,false,true,true,"Izquierda",0);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("CuentaContable","Cuenta",85				,85,85,15,false,true,true,"Derecha",0);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("SaldoCuenta","Saldo",115					,115,115,21,false,true,true,"Derecha",0);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("ImporteCartera","Imp. Cartera",115		,115,115,21,false,true,true,"Derecha",0);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("Diferencia","Diferencia",115				,115,115,21,false,true,true,"Derecha",0);

			// Band 1 columns: one row per open bill of the account.
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("CuentaContable","Cuenta",85				,85,85,15,false,true,true,"Derecha",1);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("NumeroReciboNivel2","Recibo",80			,80,80,10,false,true,true,"Derecha",1);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("NumeroFactura","Nº Factura",100			,100,100,10,false,true,true,"Derecha",1);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("FechaFactura","Factura",70				,70,70,10,false,true,true,"Derecha",1);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("FechaContabilizacion","Cont",70			,70,70,10,false,true,true,"Derecha",1);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("ImporteEfecto","Importe",115				,115,115,21,false,true,true,"Derecha",1);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("Vencimiento","Venc",70					,70,70,10,false,true,true,"Derecha",1);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("TipoEfecto","Tipo",65						,65,65,2,false,true,true,"Derecha",1);
			
			// Band 2 columns: the receipts grouped under a bill, or the copy of a bill that has
			// its own invoice.
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("CuentaContable","Cuenta",85				,85,85,15,false,true,true,"Derecha",2);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("NumeroReciboAgrupado","Recibo",80			,80,80,10,false,true,true,"Derecha",2);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("NumeroFactura","Nº Factura",100			,100,100,10,false,true,true,"Derecha",2);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("FechaFactura","Fecha",70					,70,70,10,false,true,true,"Derecha",2);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("FechaContabilizacion","Cont",70			,70,70,10,false,true,true,"Derecha",2);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("ImporteEfecto","Importe",115				,115,115,21,false,true,true,"Derecha",2);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("Vencimiento","Venc",70					,70,70,10,false,true,true,"Derecha",2);
			objZalvovexGridClassPrincipal.InsertarColumnaGrid("TipoEfecto","Tipo",65						,65,65,2,false,true,true,"Derecha",2);
			// Screen and grid ids identify this grid to the helper; the grid id is taken from the
			// Tag so both stay in step.
			objZalvovexGridClassPrincipal.IdFormulario = "0400106";
			

			objshmWinGrid_Principal.Tag="0400106-1";
			objZalvovexGridClassPrincipal.IdGrid = objshmWinGrid_Principal.Tag.ToString();		

            // Becomes true at the first role that grants permission on screen 0400106, which also
            // stops the loop.
            bool seguir = false;
            RolOrathor roldeEsaPantalla = null;
            // Roles are read for the logged-in user through the lazily created core.
            roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);
            // Stops at the first matching role; with an empty role list the loop does not run and
            // seguir stays false.
            for (int i = 0; i < roles.getSize() && !seguir; i++)
            {
                roldeEsaPantalla = roles.getAt(i);
                seguir = roldeEsaPantalla.tienePermisos("0400106");

            }
            // IdRol is set only when a permitted role was found; otherwise the helper keeps
            // whatever role it already had.
            if (seguir)
                objZalvovexGridClassPrincipal.IdRol = roldeEsaPantalla.Codigo;
			// Draws the empty tree; rows appear as the worker adds them.
			objZalvovexGridClassPrincipal.RefrescarGrid();
		}

        /// <summary>
        /// Creates the core on the first call and returns the same instance afterwards.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }
            return objCore;
        }

		/// <summary>
		/// Worker body. For each row of EmpCart1 for the company it runs three passes, one per
		/// account prefix read from that row: original bills, accepted bills and retained bills.
		/// Each pass lists the accounts under the prefix that have a third party, compares each
		/// account's balance with the matching open amounts, and for every mismatch adds the
		/// account, its bills and their sub-rows to the three tables.
		/// </summary>
		private void BusquedaPrincipal()
		{
			try
			{
				// Main connection for single-value queries (balances, sums, names, dates); the
				// readers that stay open get their own connections below.
				BBDD objConexionSistema=ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
				// Exercise code for the current date, used to pick accounts from PlanCtas and to
				// compute balances.
				string id_Ejercicio=VelvoRia.SQLOrathor.Tablas.Ejercicio.GetEjercicio(DateTime.Now,objConexionSistema);
				// One connection per reader that is open while another query runs: the EmpCart1
				// reader, the account readers, the bill readers and the grouped-receipt readers.
				BBDD ConPlanCtas=new BBDD();
				ConPlanCtas.LeerFicheroConexion("ORATHOR");
				BBDD ConPlanCtasTer=new BBDD();
				ConPlanCtasTer.LeerFicheroConexion("ORATHOR");
				BBDD ConCarPro=new BBDD();
				ConCarPro.LeerFicheroConexion("ORATHOR");
				BBDD ConDocPro=new BBDD();
				ConDocPro.LeerFicheroConexion("ORATHOR");
				BBDD ConDocProDCP=new BBDD();
				ConDocProDCP.LeerFicheroConexion("ORATHOR");

                // Set to true whenever a mismatched account is added; if it stays false, every
                // account matched and the form closes itself.
                bool datosCorrectos = false;
				string sqlParametros;
				
				// Reads, for the user's company, the three account prefixes for original, accepted
				// and retained bills.
				sqlParametros =	"SELECT EmCPOri, EmCPAce, EmCRTPro FROM EmpCart1 WHERE" +
								objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa);
				Zalvovex.BasesDatos.DataReader objDataReaderCuentasEmpresa=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConPlanCtas);

				// With no EmpCart1 row the else branch reports there is nothing to show and closes
				// the form.
				if (objDataReaderCuentasEmpresa.HasRows())
				{
					while (objDataReaderCuentasEmpresa.Read())
					{
						// Each prefix defaults to empty when its column is null.
						string CtaOri="";
						string CtaAcep="";
						string CtaRsc="";
						if (!objDataReaderCuentasEmpresa.IsDBNull(0)) {CtaOri=objDataReaderCuentasEmpresa.GetString(0).TrimEnd();}
						if (!objDataReaderCuentasEmpresa.IsDBNull(1)) {CtaAcep=objDataReaderCuentasEmpresa.GetString(1).TrimEnd();}
						if (!objDataReaderCuentasEmpresa.IsDBNull(2)) {CtaRsc=objDataReaderCuentasEmpresa.GetString(2).TrimEnd();}

						// Accounts whose code starts with CtaOri in the current exercise and that
						// have a third party; SubString takes the first CtaOri.Length characters
						// of CtaCod.
						sqlParametros =	"SELECT CtaCod, CtaTPro FROM PlanCtas WHERE" +
										objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
										objConexionSistema.SQL.TratarCadena("EjCod",id_Ejercicio)  + "AND" +
										objConexionSistema.SQL.SubString("CtaCod",1,CtaOri.Length) + "=" +
										objConexionSistema.SQL.TratarCadena(CtaOri) + "AND" + 
										objConexionSistema.SQL.NoNuloNumerico("CtaTPro");
										
						// Reuses ConPlanCtasTer, which is free because the previous account reader
						// on it was closed.
						Zalvovex.BasesDatos.DataReader objDataReaderCuentasTerceros=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConPlanCtasTer);

						if (objDataReaderCuentasTerceros.HasRows())
						{
							// For each account under the original prefix, its balance is set
							// against its unaccepted, unpaid, ungrouped, non-retained bills.
							while (objDataReaderCuentasTerceros.Read())
							{
								string cta="";
								string tercero="";
								if (!objDataReaderCuentasTerceros.IsDBNull(0)) {cta=objDataReaderCuentasTerceros.GetString(0).TrimEnd();}
								// CtaTPro is filtered as not null in the query, so tercero holds
								// the party number as text.
								if (!objDataReaderCuentasTerceros.IsDBNull(1)) {tercero=Convert.ToString(objDataReaderCuentasTerceros.GetInt64(1));}
							
								// Balance of the account in the current exercise.
								decimal saldoCtaAux=VelvoRia.SQLOrathor.Tablas.Movimien.Saldo(cta,id_Ejercicio,objConexionSistema);
								// Open original bills of this party on this account: no acceptance
								// date, no payment date, not grouped, not retained, and with the
								// acceptance, remittance and document fields empty, summed and
								// rounded to 2 decimals.
								sqlParametros = "SELECT" +
									objConexionSistema.SQL.Redondear("SUM(CPImp)",2) +
									"FROM CarPago WHERE" +
									objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
									objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND" +
									objConexionSistema.SQL.NuloFecha("CPFecAcep") + "AND" +
									objConexionSistema.SQL.TratarCadena("CPCtaOri",cta) + "AND" +
									objConexionSistema.SQL.NuloFecha("CPFecPag") + "AND" +
									objConexionSistema.SQL.NuloNumerico("CPRecAgru")  +
									"AND CPReten <> 'S' AND " +
									objConexionSistema.SQL.NuloCaracter("CPCtaAcep")  + "AND" +
									objConexionSistema.SQL.NuloCaracter("CPNrotal")  + "AND" +
									objConexionSistema.SQL.NuloCaracter("CPEmpDCP")  + "AND" +
									objConexionSistema.SQL.NuloNumerico("CPNroDCP") + "AND " +
									objConexionSistema.SQL.NuloNumerico("CPNroTra") ;

								decimal efectosPagosSinAceptarYSinAceptar = objConexionSistema.ExecuteDecimal(sqlParametros);

								// The account matches when the balance equals the open amount with
								// either sign. With balance -1500.00 and open 1500.00 the second
								// test is equal and the account is skipped; with balance -1200.00
								// it is added with Diferencia 1500.00 + (-1200.00) = 300.00.
								if ((!saldoCtaAux.Equals(efectosPagosSinAceptarYSinAceptar))&&
									(!saldoCtaAux.Equals(efectosPagosSinAceptarYSinAceptar*-1)))
								{
									datosCorrectos=true;
									string sNombreCompleto;
									// Party name for display; tercero is numeric text, so the
									// Int64 conversion succeeds.
									sNombreCompleto=VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(Convert.ToInt64(tercero),objConexionSistema);
									object[] res = new object[6] {tercero,cta,sNombreCompleto,saldoCtaAux,
																	 efectosPagosSinAceptarYSinAceptar,(efectosPagosSinAceptarYSinAceptar+saldoCtaAux)};
									// The level-1 row must be in place before any of its bills, as
									// required by relation Nivel1conNivel2.
									objDataSetPrincipal.Tables["TablaNivel1"].Rows.Add(res);

									// Lists the same bills that the sum above covered, so the
									// level-2 amounts add up to ImporteCartera.
									sqlParametros = "SELECT CPFacNro, CPRec, CPFacFec, CPImp, CPFVto, CPTip FROM CarPago WHERE" +
										objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
										objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND" +
										objConexionSistema.SQL.NuloFecha("CPFecAcep") + "AND" +
										objConexionSistema.SQL.TratarCadena("CPCtaOri",cta) + "AND" +
										objConexionSistema.SQL.NuloFecha("CPFecPag") + "AND" +
										objConexionSistema.SQL.NuloNumerico("CPRecAgru")  +
										"AND CPReten <> 'S' AND " +
										objConexionSistema.SQL.NuloCaracter("CPCtaAcep")  + "AND" +
										objConexionSistema.SQL.NuloCaracter("CPNrotal")  + "AND" +
										objConexionSistema.SQL.NuloCaracter("CPEmpDCP")  + "AND" +
										objConexionSistema.SQL.NuloNumerico("CPNroDCP") + "AND " +
										objConexionSistema.SQL.NuloNumerico("CPNroTra") ;

									// Bill reader on ConCarPro, kept open while ConDocPro serves
									// the grouped-receipt reader inside the loop.
									Zalvovex.BasesDatos.DataReader objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConCarPro);

									if (objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.HasRows())
									{
										// Numbers this account's bills from 0; together with the
										// receipt number it forms the level-2 key.
										int j=0;
										while (objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.Read())
										{
											string NumeroFactura="";
											string NumeroRecibo="";
											// Starts from the program's null date so the FacSop
											// lookup has a value when the bill has no invoice
											// date.
											DateTime FechaContabilizacion=BrariTor.General.FechaNula();
											string FechaContabilizacion2="";
											decimal Importe=0;
											string Vencimiento="";
											string Tipo="";
											
											if (!objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.IsDBNull(0)) {NumeroFactura=objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.GetString(0).TrimEnd();}
											// Receipt number read as decimal and kept as text; it
											// is later both the level-2 key and the CPRecAgru
											// value of grouped receipts.
											if (!objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.IsDBNull(1)) {NumeroRecibo=Convert.ToString(objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.GetDecimal(1));}
											// FechaContabilizacion holds the invoice date from
											// CPFacFec.
											if (!objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.IsDBNull(2)) {FechaContabilizacion=objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.GetDateTime(2);}
											if (!objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.IsDBNull(3)) {Importe=Convert.ToDecimal(objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.GetDecimal(3));}
											if (!objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.IsDBNull(4)) {Vencimiento=objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.GetDateTime(4).ToString("dd/MM/yyyy");}
											if (!objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.IsDBNull(5)) {Tipo=objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.GetString(5);}
											// Looks up FSFecAst in FacSop by invoice number and
											// that invoice date; the result is shown as text in
											// dd/MM/yyyy.
											sqlParametros="SELECT FSFecAst FROM FacSop WHERE" +
												objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
												objConexionSistema.SQL.TratarCadena("FSNro",NumeroFactura) + "AND" +
												objConexionSistema.SQL.TratarFecha("FSFec",FechaContabilizacion);

											FechaContabilizacion2=objConexionSistema.ExecuteDateTime(sqlParametros).ToString("dd/MM/yyyy");
											// Ten values in TablaNivel2 column order; the DateTime
											// goes into the string column FechaFactura.
											object[] res2 = new object[10] {tercero,cta,NumeroRecibo,NumeroFactura,FechaContabilizacion,
																			   FechaContabilizacion2,Importe,
																			   Vencimiento,Tipo,j};
											// Added after its level-1 row and before any level-3
											// row that points to it.
											objDataSetPrincipal.Tables["TablaNivel2"].Rows.Add(res2);
										
											// An empty invoice number marks a grouping receipt,
											// whose members are the CarPago rows with CPRecAgru
											// equal to this receipt number.
											if (NumeroFactura.Equals(""))
											{
												// Unpaid receipts of this party and account grouped
												// under NumeroRecibo.
												sqlParametros = "SELECT CPFacNro, CPFacFec, CPImp, CPFVto, CPTip  FROM CarPago WHERE" +
													objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
													objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND" +
													objConexionSistema.SQL.TratarCadena("CPCtaOri",cta) + "AND"	+
													objConexionSistema.SQL.TratarNumero("CPRecAgru",NumeroRecibo) + "AND" +
													objConexionSistema.SQL.NuloFecha("CPFecPag");

												// Uses ConDocPro because ConCarPro still holds the
												// open bill reader.
												Zalvovex.BasesDatos.DataReader objDataReaderRecibosAgrupados=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConDocPro);
												if (objDataReaderRecibosAgrupados.HasRows())
												{
													// Line numbers of the grouped receipts under this
													// bill start at 0.
													int k=0;
													while (objDataReaderRecibosAgrupados.Read())
													{
														if (!objDataReaderRecibosAgrupados.IsDBNull(0)) {NumeroFactura=objDataReaderRecibosAgrupados.GetString(0).TrimEnd();}
														if (!objDataReaderRecibosAgrupados.IsDBNull(1)) {FechaContabilizacion=objDataReaderRecibosAgrupados.GetDateTime(1);}
														if (!objDataReaderRecibosAgrupados.IsDBNull(2)) {Importe=Convert.ToDecimal(objDataReaderRecibosAgrupados.GetDecimal(2));}
														if (!objDataReaderRecibosAgrupados.IsDBNull(3)) {Vencimiento=objDataReaderRecibosAgrupados.GetDateTime(3).ToString("dd/MM/yyyy");}
														if (!objDataReaderRecibosAgrupados.IsDBNull(4)) {Tipo=objDataReaderRecibosAgrupados.GetString(4);}

														sqlParametros="SELECT FSFecAst FROM FacSop WHERE" +
															objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
															objConexionSistema.SQL.TratarCadena("FSNro",NumeroFactura) + "AND" +
															objConexionSistema.SQL.TratarFecha("FSFec",FechaContabilizacion);

                                                        FechaContabilizacion2 = objConexionSistema.ExecuteDateTime(sqlParametros).ToString("dd/MM/yyyy");

														object[] res3 = new object[11] {tercero,cta,NumeroRecibo,NumeroFactura,FechaContabilizacion,
																						   FechaContabilizacion2,Importe,
																						   Vencimiento,Tipo,j,k};
														// Each grouped receipt keeps the grouping receipt
														// number and j, so it links to the level-2 bill just
														// added.
														objDataSetPrincipal.Tables["TablaNivel3"].Rows.Add(res3);
														k++;
													}
												}
												// Closed before the next bill so ConDocPro is free
												// for the next grouped-receipt reader.
												objDataReaderRecibosAgrupados.Close();
											}
											else
											{
												// A bill with its own invoice gets one level-3 row
												// with its first nine values, so the analysis window
												// still sees it.
												object[] res4 = new object[11];
												for (int i=0;i<9;i++){
													res4[i]=res2[i];
												}

												res4[9]=j;
												// Fixed line number 1 for this copy; each level-2
												// bill has only one such row, so the primary key
												// stays unique.
												res4[10]=1;
												objDataSetPrincipal.Tables["TablaNivel3"].Rows.Add(res4);
											}
											// Next bill of the same account gets the next line
											// number.
											j++;
										}
									}
									// Frees ConCarPro before the next account.
									objDataReaderApuntesEfectosSinAceptarYSinAceptarNiAplicados.Close();
								}
								// Redraws the grid so rows added for this account appear while the
								// search continues.
								objshmWinGrid_Principal.Refresh();
							}
						}
						// Closes the original-prefix account reader so ConPlanCtasTer can run the
						// accepted-prefix query next.
						objDataReaderCuentasTerceros.Close();

						// Same account search as above, with the prefix for accepted bills.
						sqlParametros =	"SELECT CtaCod, CtaTPro FROM PlanCtas WHERE" +
										objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
										objConexionSistema.SQL.TratarCadena("EjCod",id_Ejercicio)  + "AND" +
										objConexionSistema.SQL.SubString("CtaCod",1,CtaAcep.Length) + "=" +
										objConexionSistema.SQL.TratarCadena(CtaAcep) + "AND" + 
										objConexionSistema.SQL.NoNuloNumerico("CtaTPro");
										
						Zalvovex.BasesDatos.DataReader objDataReaderCuentasTercerosAceptado=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConPlanCtasTer);

						if (objDataReaderCuentasTercerosAceptado.HasRows())
						{
							while (objDataReaderCuentasTercerosAceptado.Read())
							{
								string cta="";
								string tercero="";
								if (!objDataReaderCuentasTercerosAceptado.IsDBNull(0)) {cta=objDataReaderCuentasTercerosAceptado.GetString(0).TrimEnd();}
								if (!objDataReaderCuentasTercerosAceptado.IsDBNull(1)) {tercero=Convert.ToString(objDataReaderCuentasTercerosAceptado.GetInt64(1));}
							
								// Balance of the account under the accepted prefix in the current
								// exercise.
								decimal saldoCtaAux=VelvoRia.SQLOrathor.Tablas.Movimien.Saldo(cta,id_Ejercicio,objConexionSistema);
								decimal efecEfectosAceptados=0;
								
								// Accepted receipts (type R) of this party with an acceptance
								// date, no payment date, not grouped, not retained, whose
								// acceptance account is this account.
								sqlParametros = "SELECT" +
									objConexionSistema.SQL.Redondear("SUM(CPImp)",2) +
									"FROM CarPago WHERE" +
									objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
									objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND CPTip = 'R' AND" +
									objConexionSistema.SQL.NoNuloFecha("CPFecAcep") + "AND" +
									objConexionSistema.SQL.NuloFecha("CPFecPag")   + "AND" +
									objConexionSistema.SQL.NuloNumerico("CPRecAgru")  + "AND " +
									"CPReten <> 'S' AND" +
									objConexionSistema.SQL.TratarCadena("CPCtaAcep",cta);

								efecEfectosAceptados = objConexionSistema.ExecuteDecimal(sqlParametros);

								// Unpaid doccp amounts of this party received on this account,
								// rounded to 2 decimals.
								sqlParametros = "SELECT" +
									objConexionSistema.SQL.Redondear("SUM(DCPImp)",2) +
									"FROM doccp WHERE" +
									objConexionSistema.SQL.TratarCadena("DCPEmp",BrariTor.DatosUserGeneral.Empresa) + "AND" +
									objConexionSistema.SQL.TratarNumero("DCPPro",tercero) + "AND" +
									objConexionSistema.SQL.NuloFecha("DCPFecPag") + "AND" +
									objConexionSistema.SQL.TratarCadena("DCPCtaRec",cta);

								// The open amount for accepted bills is the sum of both queries.
								efecEfectosAceptados = efecEfectosAceptados + objConexionSistema.ExecuteDecimal(sqlParametros);

								// Same sign-insensitive comparison as in the first pass, against
								// the combined amount.
								if ((!saldoCtaAux.Equals(efecEfectosAceptados))&&
									(!saldoCtaAux.Equals(efecEfectosAceptados*-1)))
								{
									datosCorrectos=true;
									string sNombreCompleto;
									sNombreCompleto=VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(Convert.ToInt64(tercero),objConexionSistema);
									object[] res = new object[6] {tercero,cta,sNombreCompleto,saldoCtaAux,
																	 efecEfectosAceptados,(efecEfectosAceptados+saldoCtaAux)};
									objDataSetPrincipal.Tables["TablaNivel1"].Rows.Add(res);


									// DCPCont of each unpaid doccp row for this party and account;
									// each value selects the bills attached to that document.
									sqlParametros = "SELECT DCPCont FROM Doccp WHERE" +
										objConexionSistema.SQL.TratarCadena("DCPEmp",BrariTor.DatosUserGeneral.Empresa) + "AND" +
										objConexionSistema.SQL.TratarNumero("DCPPro",tercero) + "AND" +
										objConexionSistema.SQL.NuloFecha("DCPFecPag") + "AND" +
										objConexionSistema.SQL.TratarCadena("DCPCtaRec",cta);
									// Reader on ConCarPro, which the first pass has already
									// released.
									Zalvovex.BasesDatos.DataReader objDataReaderApuntesEfectoAceptadoSinAplicar=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConCarPro);
	
									if (objDataReaderApuntesEfectoAceptadoSinAplicar.HasRows())
									{
										// j numbers the bills of all the account's documents, so two
										// bills of different documents with the same receipt number
										// do not share a level-2 key.
										int j=0;
										while (objDataReaderApuntesEfectoAceptadoSinAplicar.Read())
										{
											// A doccp row with null DCPCont contributes no bills.
											if (!objDataReaderApuntesEfectoAceptadoSinAplicar.IsDBNull(0))
											{
												// Accepted receipts of this party on this account
												// that belong to the current doccp document through
												// CPNroDCP.
												sqlParametros = "SELECT CPFacNro, CPRec, CPFacFec, CPImp, CPFVto, CPTip FROM CarPago WHERE" +
													objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
													objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND CPTip = 'R' AND" +
													objConexionSistema.SQL.NoNuloFecha("CPFecAcep") + "AND" +
													objConexionSistema.SQL.NuloFecha("CPFecPag") + "AND" +
													objConexionSistema.SQL.NuloNumerico("CPRecAgru") +
													"AND CPReten <> 'S' AND" +
													objConexionSistema.SQL.TratarCadena("CPCtaAcep",cta) + "AND" +
													objConexionSistema.SQL.TratarNumero("CPNroDCP",objDataReaderApuntesEfectoAceptadoSinAplicar.GetDecimal(0));

													// Uses ConDocPro, leaving ConDocProDCP for the
													// grouped receipts one level deeper.
													Zalvovex.BasesDatos.DataReader objDataReaderApuntesEfectoAceptado=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConDocPro);

												if (objDataReaderApuntesEfectoAceptado.HasRows())
												{
													while (objDataReaderApuntesEfectoAceptado.Read())
													{

														string NumeroFactura="";
														string NumeroRecibo="";
														DateTime FechaContabilizacion=BrariTor.General.FechaNula();
														string FechaContabilizacion2="";
														decimal Importe=0;
														string Vencimiento="";
														string Tipo="";
											
														if (!objDataReaderApuntesEfectoAceptado.IsDBNull(0)) {NumeroFactura=objDataReaderApuntesEfectoAceptado.GetString(0).TrimEnd();}
														if (!objDataReaderApuntesEfectoAceptado.IsDBNull(1)) {NumeroRecibo=Convert.ToString(objDataReaderApuntesEfectoAceptado.GetDecimal(1));}
														if (!objDataReaderApuntesEfectoAceptado.IsDBNull(2)) {FechaContabilizacion=objDataReaderApuntesEfectoAceptado.GetDateTime(2);}
														if (!objDataReaderApuntesEfectoAceptado.IsDBNull(3)) {Importe=Convert.ToDecimal(objDataReaderApuntesEfectoAceptado.GetDecimal(3));}
														if (!objDataReaderApuntesEfectoAceptado.IsDBNull(4)) {Vencimiento=objDataReaderApuntesEfectoAceptado.GetDateTime(4).ToString("dd/MM/yyyy");}
														if (!objDataReaderApuntesEfectoAceptado.IsDBNull(5)) {Tipo=objDataReaderApuntesEfectoAceptado.GetString(5);}
														sqlParametros="SELECT FSFecAst FROM FacSop WHERE" +
															objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
															objConexionSistema.SQL.TratarCadena("FSNro",NumeroFactura) + "AND" +
															objConexionSistema.SQL.TratarFecha("FSFec",FechaContabilizacion);

														FechaContabilizacion2=objConexionSistema.ExecuteDateTime(sqlParametros).ToString("dd/MM/yyyy");

														// Same level-2 layout as the first pass; j continues
														// across documents, as the comment above explains.
														object[] res2 = new object[10] {
																						   tercero,cta,NumeroRecibo,NumeroFactura,FechaContabilizacion,
																						   FechaContabilizacion2,Importe,
																						   Vencimiento,Tipo,j
																					   };

														objDataSetPrincipal.Tables["TablaNivel2"].Rows.Add(res2);

														// An empty invoice number again marks a grouping
														// receipt.
														if (NumeroFactura.Equals(""))
														{
															// Grouped members on the acceptance account, still
															// limited to the same doccp document.
															sqlParametros = "SELECT CPFacNro, CPFacFec, CPImp, CPFVto, CPTip FROM CarPago WHERE" +
																objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
																objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND" +
																objConexionSistema.SQL.TratarCadena("CPCtaAcep",cta) + "AND"	+
																objConexionSistema.SQL.TratarNumero("CPRecAgru",NumeroRecibo) + "AND CPTip = 'R' AND" +
																objConexionSistema.SQL.NoNuloFecha("CPFecAcep") + "AND" +
																objConexionSistema.SQL.NuloFecha("CPFecPag") +
																"AND CPReten <> 'S' AND" +
																objConexionSistema.SQL.TratarNumero("CPNroDCP",objDataReaderApuntesEfectoAceptadoSinAplicar.GetDecimal(0));

															// Third nested reader, hence the separate
															// ConDocProDCP connection.
															Zalvovex.BasesDatos.DataReader objDataReaderRecibosAgrupados=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConDocProDCP);
															if (objDataReaderRecibosAgrupados.HasRows())
															{
																int k=0;
																while (objDataReaderRecibosAgrupados.Read())
																{
																	if (!objDataReaderRecibosAgrupados.IsDBNull(0)) {NumeroFactura=objDataReaderRecibosAgrupados.GetString(0).TrimEnd();}
																	if (!objDataReaderRecibosAgrupados.IsDBNull(1)) {FechaContabilizacion=objDataReaderRecibosAgrupados.GetDateTime(1);}
																	if (!objDataReaderRecibosAgrupados.IsDBNull(2)) {Importe=Convert.ToDecimal(objDataReaderRecibosAgrupados.GetDecimal(2));}
																	if (!objDataReaderRecibosAgrupados.IsDBNull(3)) {Vencimiento=objDataReaderRecibosAgrupados.GetDateTime(3).ToString("dd/MM/yyyy");}
																	if (!objDataReaderRecibosAgrupados.IsDBNull(4)) {Tipo=objDataReaderRecibosAgrupados.GetString(4);}

																	sqlParametros="SELECT FSFecAst FROM FacSop WHERE" +
																		objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
																		objConexionSistema.SQL.TratarCadena("FSNro",NumeroFactura) + "AND" +
																		objConexionSistema.SQL.TratarFecha("FSFec",FechaContabilizacion);

                                                                    FechaContabilizacion2 = objConexionSistema.ExecuteDateTime(sqlParametros).ToString("dd/MM/yyyy");

																	object[] res3 = new object[11] {
																									   tercero,cta,NumeroRecibo,NumeroFactura,FechaContabilizacion,
																									   FechaContabilizacion2,Importe,
																									   Vencimiento,Tipo,j,k
																								   }; 

																		objDataSetPrincipal.Tables["TablaNivel3"].Rows.Add(res3);
																		k++;
																	}
																}
																objDataReaderRecibosAgrupados.Close();
															}
															else
															{
																// A bill with its own invoice is copied into level 3
																// as in the first pass.
																object[] res4 = new object[11];
															
																for (int i=0;i<9;i++)
																{
																	res4[i]=res2[i];
																}
																// Uses the running j so the copy links to its
																// level-2 bill.
																res4[9]=j;
																res4[10]=1;
																objDataSetPrincipal.Tables["TablaNivel3"].Rows.Add(res4);
															}
														// j is incremented per bill, across all documents of
														// the account.
														j++;
													}
												}
												// Closed per doccp document so ConDocPro can be
												// reused for the next one.
												objDataReaderApuntesEfectoAceptado.Close();
											}
										}
									}
									// Frees ConCarPro before the next account.
									objDataReaderApuntesEfectoAceptadoSinAplicar.Close();
								}
								objshmWinGrid_Principal.Refresh();
							}
						}
						// Releases ConPlanCtasTer for the retained-prefix pass.
						objDataReaderCuentasTercerosAceptado.Close();

						// Same account search with the prefix for retained bills.
						sqlParametros =	"SELECT CtaCod, CtaTPro FROM PlanCtas WHERE" +
										objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
										objConexionSistema.SQL.TratarCadena("EjCod",id_Ejercicio)  + "AND" +
										objConexionSistema.SQL.SubString("CtaCod",1,CtaRsc.Length)  + "=" +
										objConexionSistema.SQL.TratarCadena(CtaRsc) + "AND" + 
										objConexionSistema.SQL.NoNuloNumerico("CtaTPro");
										
						Zalvovex.BasesDatos.DataReader objDataReaderCuentasTercerosRsc=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConPlanCtasTer);

						if (objDataReaderCuentasTercerosRsc.HasRows())
						{
							while (objDataReaderCuentasTercerosRsc.Read())
							{
								string cta="";
								string tercero="";
								if (!objDataReaderCuentasTercerosRsc.IsDBNull(0)) {cta=objDataReaderCuentasTercerosRsc.GetString(0).TrimEnd();}
								if (!objDataReaderCuentasTercerosRsc.IsDBNull(1)) {tercero=Convert.ToString(objDataReaderCuentasTercerosRsc.GetInt64(1));}
							
								decimal saldoCtaAux=VelvoRia.SQLOrathor.Tablas.Movimien.Saldo(cta,id_Ejercicio,objConexionSistema);
								// Same sum as the first pass except that only retained bills count
								// (CPReten = 'S').
								sqlParametros = "SELECT" +
									objConexionSistema.SQL.Redondear("SUM(CPImp)",2) +
									"FROM CarPago WHERE" +
									objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
									objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND" +
									objConexionSistema.SQL.NuloFecha("CPFecAcep") + "AND" +
									objConexionSistema.SQL.TratarCadena("CPCtaOri",cta) + "AND" +
									objConexionSistema.SQL.NuloFecha("CPFecPag") + "AND" +
									objConexionSistema.SQL.NuloNumerico("CPRecAgru")  +
									"AND  CPReten = 'S' AND " +
									objConexionSistema.SQL.NuloCaracter("CPCtaAcep")  + "AND" +
									objConexionSistema.SQL.NuloCaracter("CPNrotal")  + "AND" +
									objConexionSistema.SQL.NuloCaracter("CPEmpDCP")  + "AND" +
									objConexionSistema.SQL.NuloNumerico("CPNroDCP")  + "AND" +
									objConexionSistema.SQL.NuloNumerico("CPNroTra");

								// Open retained amount compared with the balance by the same
								// sign-insensitive rule.
								decimal efectosPagosRetenidosYSinAceptar = objConexionSistema.ExecuteDecimal(sqlParametros);

								if ((!saldoCtaAux.Equals(efectosPagosRetenidosYSinAceptar))&&
									(!saldoCtaAux.Equals(efectosPagosRetenidosYSinAceptar*-1)))
								{
									datosCorrectos=true;
									string sNombreCompleto;
									sNombreCompleto=VelvoRia.SQLOrathor.Tablas.RePro.NombreCompleto(Convert.ToInt64(tercero),objConexionSistema);
									object[] res = new object[6] {tercero,cta,sNombreCompleto,saldoCtaAux,
																	 efectosPagosRetenidosYSinAceptar,(efectosPagosRetenidosYSinAceptar+saldoCtaAux)};
									objDataSetPrincipal.Tables["TablaNivel1"].Rows.Add(res);

									// Lists the retained bills behind the sum above.
									sqlParametros = "SELECT CPFacNro, CPRec, CPFacFec, CPImp, CPFVto, CPTip FROM CarPago WHERE" +
										objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
										objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND" +
										objConexionSistema.SQL.NuloFecha("CPFecAcep") + "AND" +
										objConexionSistema.SQL.TratarCadena("CPCtaOri",cta) + "AND" +
										objConexionSistema.SQL.NuloFecha("CPFecPag") + "AND" +
										objConexionSistema.SQL.NuloNumerico("CPRecAgru") +
										"AND  CPReten = 'S' AND " +
										objConexionSistema.SQL.NuloCaracter("CPCtaAcep") + "AND" +
										objConexionSistema.SQL.NuloCaracter("CPNrotal") + "AND" +
										objConexionSistema.SQL.NuloCaracter("CPEmpDCP") + "AND" +
										objConexionSistema.SQL.NuloNumerico("CPNroDCP")  + "AND" +
										objConexionSistema.SQL.NuloNumerico("CPNroTra");

									// Reader on ConCarPro, released by the second pass.
									Zalvovex.BasesDatos.DataReader objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConCarPro);

									if (objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.HasRows())
									{
										int j=0;
										while (objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.Read())
										{
											
											string NumeroFactura="";
											string NumeroRecibo="";
											DateTime FechaContabilizacion=BrariTor.General.FechaNula();
											string FechaContabilizacion2="";
											decimal Importe=0;
											string Vencimiento="";
											string Tipo="";
											
											if (!objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.IsDBNull(0)) {NumeroFactura=objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.GetString(0).TrimEnd();}
											if (!objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.IsDBNull(1)) {NumeroRecibo=Convert.ToString(objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.GetDecimal(1));}
											if (!objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.IsDBNull(2)) {FechaContabilizacion=objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.GetDateTime(2);}
											if (!objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.IsDBNull(3)) {Importe=Convert.ToDecimal(objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.GetDecimal(3));}
											if (!objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.IsDBNull(4)) {Vencimiento=objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.GetDateTime(4).ToString("dd/MM/yyyy");}
											if (!objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.IsDBNull(5)) {Tipo=objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.GetString(5);}
											sqlParametros="SELECT FSFecAst FROM FacSop WHERE" +
												objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
												objConexionSistema.SQL.TratarCadena("FSNro",NumeroFactura) + "AND" +
												objConexionSistema.SQL.TratarFecha("FSFec",FechaContabilizacion);
                                            
                                            FechaContabilizacion2 = objConexionSistema.ExecuteDateTime(sqlParametros).ToString("dd/MM/yyyy");

											object[] res2 = new object[10] {tercero,cta,NumeroRecibo,NumeroFactura,FechaContabilizacion,
																			   FechaContabilizacion2,Importe,
																			   Vencimiento,Tipo,j};
											objDataSetPrincipal.Tables["TablaNivel2"].Rows.Add(res2);
										
											if (NumeroFactura.Equals(""))
											{
												// Grouped members for a retained grouping receipt,
												// with the same retained and empty-field filters as
												// the bill list.
												sqlParametros = "SELECT CPFacNro, CPFacFec, CPImp, CPFVto, CPTip FROM CarPago WHERE" +
													objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
													objConexionSistema.SQL.TratarNumero("CPPro",tercero) + "AND" +
													objConexionSistema.SQL.TratarNumero("CPRecAgru",NumeroRecibo) + "AND" +
													objConexionSistema.SQL.NuloFecha("CPFecAcep") + "AND" +
													objConexionSistema.SQL.TratarCadena("CPCtaOri",cta) + "AND" +
													objConexionSistema.SQL.NuloFecha("CPFecPag") +
													"AND  CPReten = 'S' AND " +
													objConexionSistema.SQL.NuloCaracter("CPCtaAcep") + "AND" +
													objConexionSistema.SQL.NuloCaracter("CPNrotal") + "AND" +
													objConexionSistema.SQL.NuloCaracter("CPEmpDCP") + "AND" +
													objConexionSistema.SQL.NuloNumerico("CPNroDCP") + "AND" +
													objConexionSistema.SQL.NuloNumerico("CPNroTra");

												// Uses ConDocPro while ConCarPro holds the bill
												// reader.
												Zalvovex.BasesDatos.DataReader objDataReaderRecibosAgrupados=new Zalvovex.BasesDatos.DataReader(sqlParametros, ConDocPro);
												if (objDataReaderRecibosAgrupados.HasRows())
												{
													int k=0;
													while (objDataReaderRecibosAgrupados.Read())
													{
														if (!objDataReaderRecibosAgrupados.IsDBNull(0)) {NumeroFactura=objDataReaderRecibosAgrupados.GetString(0).TrimEnd();}
														if (!objDataReaderRecibosAgrupados.IsDBNull(1)) {FechaContabilizacion=objDataReaderRecibosAgrupados.GetDateTime(1);}
														if (!objDataReaderRecibosAgrupados.IsDBNull(2)) {Importe=Convert.ToDecimal(objDataReaderRecibosAgrupados.GetDecimal(2));}
														if (!objDataReaderRecibosAgrupados.IsDBNull(3)) {Vencimiento=objDataReaderRecibosAgrupados.GetDateTime(3).ToString("dd/MM/yyyy");}
														if (!objDataReaderRecibosAgrupados.IsDBNull(4)) {Tipo=objDataReaderRecibosAgrupados.GetString(4);}

														sqlParametros="SELECT FSFecAst FROM FacSop WHERE" +
															objConexionSistema.SQL.TratarCadena("EmIBCod",BrariTor.DatosUserGeneral.Empresa) + "AND" +
															objConexionSistema.SQL.TratarCadena("FSNro",NumeroFactura) + "AND" +
															objConexionSistema.SQL.TratarFecha("FSFec",FechaContabilizacion);

                                                        FechaContabilizacion2 = objConexionSistema.ExecuteDateTime(sqlParametros).ToString("dd/MM/yyyy");

														object[] res3 = new object[11] {tercero,cta,NumeroRecibo,NumeroFactura,FechaContabilizacion,
																						   FechaContabilizacion2,Importe,
																						   Vencimiento,Tipo,j,k};

														// Linked to its parent bill through the receipt
														// number and j.
														objDataSetPrincipal.Tables["TablaNivel3"].Rows.Add(res3);
														k++;
													}
												}
												objDataReaderRecibosAgrupados.Close();
											}
											else
											{
												// A retained bill with its own invoice is copied
												// into level 3 with line number 1.
												object[] res4 = new object[11];
												for (int i=0;i<9;i++){
													res4[i]=res2[i];
												}
												res4[9]=j;
												res4[10]=1;
												objDataSetPrincipal.Tables["TablaNivel3"].Rows.Add(res4);
											}
											j++;
										}
									}
									objDataReaderApuntesEfectosRetenidosSinAceptarYSinAceptarSinContabilizar.Close();
								}
								objshmWinGrid_Principal.Refresh();
							}
						}
						// Closing this reader ends the three passes for the current EmpCart1 row.
						objDataReaderCuentasTercerosRsc.Close();
					}

					// Checked once all EmpCart1 rows are processed; false means no account
					// anywhere produced a row.
					if (datosCorrectos==false)
					{
                        objDataReaderCuentasEmpresa.Close();
						// All five reader connections are closed before the message and the form
						// closes.
						ConPlanCtasTer.CerrarConexion();
						ConCarPro.CerrarConexion();
						ConDocProDCP.CerrarConexion();
						ConDocPro.CerrarConexion();
						ConPlanCtas.CerrarConexion();
						Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Todos los saldos de las cuentas contables de la empresa \"" + BrariTor.DatosUserGeneral.Empresa + 
							"\" coinciden con las obligaciones de pago que tenemos registradas en la cartera efectos", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
						// Closing raises Closed, whose handler tries to stop this same worker if
						// it is still alive.
						this.Close();
					}
				}
				else
				{
					// No EmpCart1 row for the company, so the reader and connections are closed
					// and nothing is searched.
					objDataReaderCuentasEmpresa.Close();

					ConPlanCtasTer.CerrarConexion();
					ConCarPro.CerrarConexion();
					ConDocProDCP.CerrarConexion();
					ConDocPro.CerrarConexion();
					ConPlanCtas.CerrarConexion();

					// Tells the user the company has no data and closes the form.
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(BrariTor.DatosUserGeneral.Empresa + " no tiene información para mostrar", "Información:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
					this.Close();
				}
			}
			catch(System.Threading.ThreadAbortException exThread)
			{
				// Raised in this thread when DestruirHilo aborts it on form close; the runtime
				// raises it again at the end of this catch, but the finally block still runs.
				BrariTor.Log.LogException(exThread, "Excepción \"ThreadAbortException\" producida inevitablemente por la llamada al método Abort() de un hilo");
			}
			catch(Exception ex)
			{
				// Any other failure in the queries or row adds is shown in the program's exception
				// dialog.
				Zalvovex.WinForms.Util.FormException frmEx = new Zalvovex.WinForms.Util.FormException(ex);
				frmEx.ShowDialog();
			}
			finally
			{
				// Stops the animation on every exit; objAnimacion was created in Load before this
				// thread started.
				objAnimacion.DetenerAnimacion();
			}
		}

		/// <summary>
		/// Double-click handling is read through the grid helper, which tracks whether the press
		/// completed a double click on a cell.
		/// </summary>
		private void objshmWinGrid_Principal_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.objshmWinGrid_Principal!=null)
			{
				if(this.objZalvovexGridClassPrincipal.getDobleClickEnCelda()==true)
				{
					// Band 1 is TablaNivel2, so only bill rows open the analysis window.
					if (this.objshmWinGrid_Principal.ActiveRow.Band.Index==1)
					{
						// The party and account of the chosen bill select which level-3 rows are
						// passed on.
						string sTercero=this.objshmWinGrid_Principal.ActiveRow.Cells["CodigoTercero"].Value.ToString();
						string sCuenta=this.objshmWinGrid_Principal.ActiveRow.Cells["CuentaContable"].Value.ToString();
						// Unfiltered copy used for reading; all level-3 rows of every account are
						// scanned.
						DataTable objTableNivel3Sin=this.objDataSetPrincipal.Tables["TablaNivel3"].Copy();
						// Second copy that is reduced to the rows of the chosen party and account.
						DataTable objTableNivel3Aux=this.objDataSetPrincipal.Tables["TablaNivel3"].Copy();

						// Counts rows deleted so far, to map an index in the unfiltered copy to
						// the shrinking one.
						int nDataRowDel=0;
						for (int i=0;i<objTableNivel3Sin.Rows.Count;i++)
						{
							// Values are compared as strings, matching the string columns
							// CodigoTercero and CuentaContable.
							if (!(objTableNivel3Sin.Rows[i]["CodigoTercero"].Equals(sTercero)&&
								objTableNivel3Sin.Rows[i]["CuentaContable"].Equals(sCuenta)))
							{
								// The offset holds because deleting a row in Added state removes
								// it from Rows at once. For example, with rows A, B, C where only
								// B matches: A is deleted at index 0, then C is found at 2 - 1 =
								// 1.
								objTableNivel3Aux.Rows[i-nDataRowDel].Delete();
								nDataRowDel++;
							}
						}

						// Passes every level-3 row of the party and account, not only the rows
						// under the chosen bill.
						ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.getFormAnalisis(objTableNivel3Aux).Show();
					}
				}
			}
		}

		/// <summary>
		/// Stops the search before telling the process manager this form is gone.
		/// </summary>
		private void FormConciliacionProveedores_Closed(object sender, System.EventArgs e)
		{
			// Aborts the worker if still running, so it stops adding rows to a closed form.
			DestruirHilo();
			// Releases the reference kept under this form's Name.
			ORATHOR.Comunicacion.ModuloContabilidad.ProcesosDiarios.liberarReferencia(this.Name);
		}

		/// <summary>
		/// Does nothing when the inconsistency branch ran, since no thread was created, or when the
		/// search has already ended.
		/// </summary>
		private void DestruirHilo()
		{
			if (objThreadBusquedaPrincipal!=null)
			{
				if (objThreadBusquedaPrincipal.IsAlive) 
				{
					// The abort surfaces in BusquedaPrincipal as ThreadAbortException, which is
					// logged there.
					objThreadBusquedaPrincipal.Abort();
				}
			}
		}
        #region IScreenId Members

        /// <summary>
        /// Called once from the constructor, after regionalization.
        /// </summary>
        public void setScreenId()
        {
            // Screen code 0400106 under group 04, the same code used for regionalization and
            // permissions.
            ScreenId screenId = new ScreenId("04","0400106");
            // Appends the id's string form to the current title.
            this.Text += screenId;
        }

        #endregion

		#endregion
	}
}
