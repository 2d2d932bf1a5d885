/*
 * Shows the products of the CRM module in an editable grid with code and description columns,
 * loaded from the main database through a grid helper. InitializeForm builds that helper, defines
 * its columns, tags the grid with screen id "140004" and assigns a permitted user role, all before
 * the first refresh. The Insert, Confirm and Refresh buttons, and the F3, F2 and F5 keys, delegate
 * to the helper. Confirm first validates every row and commits only when no message was produced.
 * Closing the form releases its reference by form name.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using ORATHOR.Comunicacion;
using Zalvovex.BasesDatos;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloCRM.CRM
{
	public class FormCRMProductos: FormKey, IScreenId
	{	
		private ZalvovexButton objZalvovexButtonConfirmar;
		private ZalvovexButton objZalvovexButtonInsertar;
		private ZalvovexButton objZalvovexButtonRefrescar;
		/// <summary>
		/// Grid helper built in InitializeForm; every button and key action goes through it, so it
		/// must exist before any event handler runs.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private ZalvovexWinGrid objZalvovexWinGridProductos;
		private ErrorProvider objErrorProviderProductos;
		private GroupBox groupBox1;
		private ZalvovexButton objZalvovexButtonCancel;
		private System.ComponentModel.IContainer components;
		private BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
		/// <summary>
		/// Created lazily by GetCore on first use.
		/// </summary>
		private ICore objCore = null;

		#region Constructor

		public FormCRMProductos()
		{			
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it uses the grid and error provider created
			// there.
			InitializeForm();

			// Translates the controls for screen "140004" into the user's language before
			// setScreenId appends the screen id to the title.
			Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "140004", DatosUser.Idioma);
			this.setScreenId();
		}

		#endregion

		#region Windows Forms Designer
				
		/// <summary> 
		/// Clean up any resources being used.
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

		/// <summary>
		/// Método necesario para admitir el Diseñador, no se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRMProductos));
			this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonInsertar = new WelriTor.ZalvovexButton();
			this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGridProductos = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderProductos = new System.Windows.Forms.ErrorProvider(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.objZalvovexButtonCancel = new WelriTor.ZalvovexButton();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProductos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProductos)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// objZalvovexButtonConfirmar
			// 
			this.objZalvovexButtonConfirmar.Clave = false;
			this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(117, 8);
			this.objZalvovexButtonConfirmar.ModificableDiseño = true;
			this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
			this.objZalvovexButtonConfirmar.ModificableVisible = true;
			this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
			this.objZalvovexButtonConfirmar.ZalvovexVisible = true;
			this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonConfirmar.SoloLectura = false;
			this.objZalvovexButtonConfirmar.TabIndex = 12;
			this.objZalvovexButtonConfirmar.Text = "Confirmar [F2]";
			this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButtonInsertar
			// 
			this.objZalvovexButtonInsertar.Clave = false;
			this.objZalvovexButtonInsertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonInsertar.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButtonInsertar.ModificableDiseño = true;
			this.objZalvovexButtonInsertar.ModificableHabilitado = true;
			this.objZalvovexButtonInsertar.ModificableVisible = true;
			this.objZalvovexButtonInsertar.Name = "objZalvovexButtonInsertar";
			this.objZalvovexButtonInsertar.ZalvovexVisible = true;
			this.objZalvovexButtonInsertar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonInsertar.SoloLectura = false;
			this.objZalvovexButtonInsertar.TabIndex = 11;
			this.objZalvovexButtonInsertar.Text = "Insertar [F3]";
			this.objZalvovexButtonInsertar.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
			// 
			// objZalvovexButtonRefrescar
			// 
			this.objZalvovexButtonRefrescar.Clave = false;
			this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(226, 8);
			this.objZalvovexButtonRefrescar.ModificableDiseño = true;
			this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
			this.objZalvovexButtonRefrescar.ModificableVisible = true;
			this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
			this.objZalvovexButtonRefrescar.ZalvovexVisible = true;
			this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonRefrescar.SoloLectura = false;
			this.objZalvovexButtonRefrescar.TabIndex = 10;
			this.objZalvovexButtonRefrescar.Text = "Refrescar [F5]";
			this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
			// 
			// objZalvovexWinGridProductos
			// 
			this.objZalvovexWinGridProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridProductos.Clave = false;
			this.objZalvovexWinGridProductos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridProductos.Cursor = System.Windows.Forms.Cursors.Default;
			this.objZalvovexWinGridProductos.Location = new System.Drawing.Point(20, 19);
			this.objZalvovexWinGridProductos.ModificableDiseño = true;
			this.objZalvovexWinGridProductos.ModificableHabilitado = true;
			this.objZalvovexWinGridProductos.ModificableVisible = false;
			this.objZalvovexWinGridProductos.Name = "objZalvovexWinGridProductos";
			this.objZalvovexWinGridProductos.ZalvovexVisible = true;
			this.objZalvovexWinGridProductos.Size = new System.Drawing.Size(680, 515);
			this.objZalvovexWinGridProductos.SoloLectura = false;
			this.objZalvovexWinGridProductos.TabIndex = 74;
			this.objZalvovexWinGridProductos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridProductos.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridProductos_AfterEnterEditMode);
			// 
			// objErrorProviderProductos
			// 
			this.objErrorProviderProductos.ContainerControl = this;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.objZalvovexWinGridProductos);
			this.groupBox1.Location = new System.Drawing.Point(7, 37);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(720, 552);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Productos";
			// 
			// objZalvovexButtonCancel
			// 
			this.objZalvovexButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexButtonCancel.Clave = false;
			this.objZalvovexButtonCancel.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonCancel.Location = new System.Drawing.Point(624, 8);
			this.objZalvovexButtonCancel.ModificableDiseño = true;
			this.objZalvovexButtonCancel.ModificableHabilitado = true;
			this.objZalvovexButtonCancel.ModificableVisible = true;
			this.objZalvovexButtonCancel.Name = "objZalvovexButtonCancel";
			this.objZalvovexButtonCancel.ZalvovexVisible = true;
			this.objZalvovexButtonCancel.Size = new System.Drawing.Size(103, 23);
			this.objZalvovexButtonCancel.SoloLectura = false;
			this.objZalvovexButtonCancel.TabIndex = 76;
			this.objZalvovexButtonCancel.Text = "Cancelar [Esc]";
			this.objZalvovexButtonCancel.Click += new System.EventHandler(this.objZalvovexButtonCancel_Click);
			// 
			// FormCRMProductos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(735, 597);
			this.Controls.Add(this.objZalvovexButtonCancel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.objZalvovexButtonConfirmar);
			this.Controls.Add(this.objZalvovexButtonInsertar);
			this.Controls.Add(this.objZalvovexButtonRefrescar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormCRMProductos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "CRM Productos";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closed += new System.EventHandler(this.FormCRMProductos_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridProductos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderProductos)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Métodos del FormButtons

		#region Rellenar
		private void InitializeForm () 
		{
			// Inicializar error provider.
			this.objErrorProviderProductos.SetIconAlignment (this.objZalvovexWinGridProductos, ErrorIconAlignment.TopRight);
			this.objErrorProviderProductos.SetIconPadding (this.objZalvovexWinGridProductos, 2);

			DataSet objDataSeguridad = new DataSet();

			BBDD objBBDDPrincipal = BBDDOrathor.GetConexionPrincipal();

			string strSqlProductos = Net14Productos.GetSQLGrid();

			// Binds the grid to the results of the product SQL on the main connection, starting
			// from an empty DataSet passed by reference.
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridProductos, strSqlProductos, ref objDataSeguridad, false, objBBDDPrincipal, new string[]{"Net14Productos"});
			this.objZalvovexGridSoloClass.inicializarEventos();
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("CodProducto", "Código", 100, 100, 150, 4, false, false, true, "Derecha", 0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion", "Descripción", 550, 350, 550, 50, false, false, true, "Izquierda", 0);

			// Segurización.
			this.objZalvovexGridSoloClass.IdFormulario = "140004";
			// The tag "140004-1" joins the form id with a grid suffix and becomes the helper's
			// IdGrid.
			this.objZalvovexWinGridProductos.Tag = "140004-1";
			this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGridProductos.Tag.ToString();

			bool bolTienePermisos = false;
			RolOrathor objRol = null;

			this.roles = GetCore().readRolesOrathorByUser(BrariTor.DatosUserGeneral.Nombre);

			// Stops at the first of the user's roles that grants permission on "140004", so objRol
			// is left holding that role; if none grants it, IdRol is not assigned.
			for (int x = 0; x < roles.getSize() && !bolTienePermisos ; x++)
			{
				objRol = roles.getAt(x);
				bolTienePermisos = objRol.tienePermisos("140004");
			}

			if (bolTienePermisos )
				this.objZalvovexGridSoloClass.IdRol = objRol.Codigo;

			// The first load happens only after IdFormulario, IdGrid and IdRol are set.
			this.objZalvovexGridSoloClass.RefrescarGrid();
		}
		#endregion
 
		#endregion

		#region Métodos Auxiliares
		/// <summary>
		/// Creates the core once and reuses it for later calls.
		/// </summary>
		private ICore GetCore()
		{
			if (this.objCore == null)
				this.objCore = CoreFactory.createCore();

			return objCore;
		}

		/// <summary>
		/// Checks every row for an empty code, an empty description and repeated codes, and
		/// collects one line per problem. If any line exists it shows them on the grid's error icon
		/// and returns false; otherwise it clears the icon and returns true.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			bool bolReturn		= true;
			string strError		= "";
			int intNumFila		= 0;

			ArrayList arrayCódigosRepetidos = new ArrayList();
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objZalvovexUltraGridRow in this.objZalvovexWinGridProductos.Rows)
			{
				// Rows are counted from 1 so messages match the numbers shown to the user.
				intNumFila = intNumFila +1;

				// Código
				if (objZalvovexUltraGridRow.Cells["CodProducto"].Value == System.DBNull.Value)
				{
					strError = strError + "Fila " + Convert.ToString(intNumFila) + " Columna \\Código\\: Debe introducir código de producto" + "\n";
				}

				// Descripcion.
				if (objZalvovexUltraGridRow.Cells["Descripcion"].Value == System.DBNull.Value)
				{
					strError = strError + "Fila " + Convert.ToString(intNumFila) + " Columna \\Descripción\\: Debe introducir una descripción" + "\n";
				}

				// Códigos repetidos
				this.ProductoRepetido(ref arrayCódigosRepetidos, objZalvovexUltraGridRow);	
			}

			// Contruccion del mensaje de sintaxis.
			if(arrayCódigosRepetidos.Count > 0)
			{
				string strErroresFila = string.Empty;
				
				// Los elementos obtenidos del arrayCódigosRepetidos son del tipo:
				//	{ "1?2?4" , "2?4", "1?3" } ya que cada string del array almacena la información relativa a los
				//	códigos repetidos.
				foreach (string strCódigosRepetidos in arrayCódigosRepetidos)
				{
					// Each entry is a group of sorted row numbers. For example, "1?3?4" becomes
					// "Filas 1, 3 y 4": index 0 adds ", ", index 1 (length minus 2) adds " y ",
					// and the last index adds nothing. Likewise "2?5" becomes "Filas 2 y 5".
					string[] arrayCódigosRepetidosConSeparadorYComo = strCódigosRepetidos.Split('?');
					
					strErroresFila += "Filas ";
					for (int x= 0; x < arrayCódigosRepetidosConSeparadorYComo.Length; x++)
					{
						strErroresFila += arrayCódigosRepetidosConSeparadorYComo[x];

						if (x < arrayCódigosRepetidosConSeparadorYComo.Length)
                        {
							if(x == arrayCódigosRepetidosConSeparadorYComo.Length - 2)
							{
								if (arrayCódigosRepetidosConSeparadorYComo.Length > 1)
								{
									strErroresFila += " y ";
								}

							}
							else if ( x < arrayCódigosRepetidosConSeparadorYComo.Length - 2)
							{
								strErroresFila += ", ";
							}
						}
					}
					strErroresFila += " Columna \\Código\\: Tienen códigos repetidos.\n";
				}

				strError += strErroresFila;
			}

			if (!strError.Equals(""))
			{
				// Shown at the grid's top right with padding 2, as set in InitializeForm.
				objErrorProviderProductos.SetError(this.objZalvovexWinGridProductos, strError);
				bolReturn = false;
			}
			else
			{
				objErrorProviderProductos.SetError(this.objZalvovexWinGridProductos, "");
			}

			return bolReturn;
		}

		/// <summary>
		/// Finds every 1-based row whose code text equals this row's code. When there are two or
		/// more, it joins them as a '?' separated string and adds it once to the shared list. For
		/// example, rows 4 and 2 sharing code "A" give "2?4". Because the comparison uses the cell
		/// text, rows with empty codes also form a group.
		/// </summary>
		private void ProductoRepetido(ref ArrayList objArrayRepetidos, Infragistics.Win.UltraWinGrid.UltraGridRow objRow)
		{
			// El parámetro objRow contiene la fila (producto) que se está comprobando si tiene un
			// código repetido o no.

			// Extraigo el código del producto
			string strCódigoProducto = objRow.Cells["CodProducto"].Text;

			// Inicializo ArrayList que contendrá los números de fila en donde hay productos
			// con códigos repetidos.
			ArrayList arrayFilas = new ArrayList();

			// Se incluye también el número de fila del producto que estoy evaluando.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objZalvovexUltraGridRow in this.objZalvovexWinGridProductos.Rows)
			{
				// Index + 1 matches the row numbering of ComprobacionesErrorProvider, and the
				// Contains check keeps each row number once.
				if ((objZalvovexUltraGridRow.Cells["CodProducto"].Text == strCódigoProducto) && (!arrayFilas.Contains(objZalvovexUltraGridRow.Index + 1)))
				{
					arrayFilas.Add(objZalvovexUltraGridRow.Index + 1);
				}
			}

			string strÍndicesFilas = string.Empty;

			// Si en la búsqueda de arriba el tamaño del array es superior a 1 significa que
			// el producto está repetido. De ser 1 significa que el producto no está repetido,
			// entonces no se añade nada en el array.
			if (arrayFilas.Count > 1)
			{
				// Sorting makes every member of a group yield the identical string, so the
				// Contains check below keeps the group once even though it is rebuilt from each of
				// its rows.
				arrayFilas.Sort();
				for (int x = 0; x < arrayFilas.Count; x++)
                {
					strÍndicesFilas += Convert.ToString(arrayFilas[x]);
							
					if (x < arrayFilas.Count - 1)
					{
						strÍndicesFilas += "?";
					}
				}

				if(!objArrayRepetidos.Contains(strÍndicesFilas))
				{
					objArrayRepetidos.Add(strÍndicesFilas);
				}
			}
		}
		#endregion

		#region Métodos de eventos

		private void objZalvovexButtonInsertar_Click(object sender, System.EventArgs e)
		{
			this.objZalvovexGridSoloClass.CrearFilaVacia();
		}

		/// <summary>
		/// Exception code 25 is shown as a warning with its own message. Any other library
		/// exception, or any other exception, opens the exception dialog.
		/// </summary>
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.ComprobacionesErrorProvider())
				{
					this.objZalvovexGridSoloClass.Confirmar();
				}
			}
			catch (BrariTorException objZalvovexExcepcion)
			{
				if (objZalvovexExcepcion.GetCodigo() == 25)
				{
					ZalvovexMessageBox.Show(objZalvovexExcepcion.GetMensaje(), "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
				}
				else
				{
					FormException frmE = new FormException(objZalvovexExcepcion);
					frmE.ShowDialog();
				}
			}
			catch (Exception objExcepcion)
			{
				FormException frmE = new FormException(objExcepcion);
				frmE.ShowDialog();
			}
		}
		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{		
			this.objZalvovexGridSoloClass.RefrescarGrid();
		}
		private void FormCRMProductos_Closed(object sender, System.EventArgs e)
		{
			// Releases the form from the module by its Name, so the name must match the one it was
			// registered under.
			Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
		}
		
		private void objZalvovexWinGridProductos_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			// Clears the validation message as soon as the user starts editing a cell.
			objErrorProviderProductos.SetError(this.objZalvovexWinGridProductos, "");
		}
		#endregion

		#region Tratamiento de las teclas directas
		/// <summary>
		/// Acts only while the Confirm button is visible and enabled, and reports the key as
		/// handled either way.
		/// </summary>
		protected override bool F2()
		{	
			if (objZalvovexButtonConfirmar.Visible && objZalvovexButtonConfirmar.Enabled)
				objZalvovexButton_Confirmar_Click(null, null);
			
			return true;
		}
		/// <summary>
		/// Same rule as F2, for the Insert button.
		/// </summary>
		protected override bool F3()
		{	
			if (objZalvovexButtonInsertar.Visible && objZalvovexButtonInsertar.Enabled)
				objZalvovexButtonInsertar_Click(null, null);
			
			return true;
		}
		/// <summary>
		/// Same rule as F2, for the Refresh button.
		/// </summary>
		protected override bool F5()
		{	
			if (objZalvovexButtonRefrescar.Visible && objZalvovexButtonRefrescar.Enabled)
				objZalvovexButtonRefrescar_Click(null, null);
			
			return true;
		}
		/// <summary>
		/// Escape closes the form just like the Cancel button, which triggers the Closed handler.
		/// </summary>
		protected override bool Escape()
		{
			this.Close();
			return true;
		}
		#endregion Tratamiento de las teclas directas

		#region IScreenID Members

		public void setScreenId()
		{
			ScreenId id = new ScreenId("14","140004");
			// Appends module "14" and screen "140004" to the already translated title.
			this.Text +=  id;
		}
		#endregion

		private void objZalvovexButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
