/*
 * Shows the DOMICILI records in an editable grid and saves them back through a grid helper object.
 * The constructor builds the controls, then sets up the helper with the query, the columns, the
 * lookup description columns, the user's role and the first load. The Insert, Confirm and Refresh
 * buttons and the closing event all go through the helper. Confirm, Refresh-with-save and
 * Close-with-save first run ComprobacionesErrorProvider, which writes every problem into the
 * grid's ErrorProvider and blocks the save. Cell buttons open a search and write the first chosen
 * code back into the row.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

using Zalvovex.Interfaces;
using WelriTor;
using IxraRex;
using BrariTor;
using GarlaVan;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloComunes.Ficheros.Domiciliaciones.Domiciliaciones
{
	/// <summary>
	/// Descripción breve de FormDomiciliaciones.
	/// </summary>
	public class FormDomiciliaciones: Zalvovex.Interfaces.ZalvovexFormPersonalizable, Zalvovex.WinForms.Util.IScreenId
	{
		private Container components;
		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		/// <summary>
		/// Helper that owns the grid's query, columns and saving; it is created in InitializeForm,
		/// so every handler that uses it relies on the constructor having run InitializeForm first.
		/// </summary>
		private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_Domiciliaciones;
		private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
		/// <summary>
		/// Created lazily by GetCore and then reused; null until the first call.
		/// </summary>
		private VelvoRia.Core.ICore objCore;
		
		/// <summary>
		/// Constructor de la forma
		/// </summary>
		public FormDomiciliaciones()
		{
			// The order matters: InitializeForm uses the controls created here, and setScreenId
			// appends to the Text that is set here.
			InitializeComponent();
			InitializeForm();
			setScreenId();
		}

		/// <summary>
		/// Inicializar la ventana
		/// </summary>
		private void InitializeForm()
		{
			//IMAGENES PARA LOS BOTONES
			objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
			objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
				
			//COMPONENTE objErrorProviderGrid
			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_Domiciliaciones, ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_Domiciliaciones, 2);

			//COMPONENTE DATAGRID
			DataSet objDataSet_Domiciliaciones = new DataSet();
			// Only the nine stored columns are selected; the description columns Banco, Linea,
			// PagareTalon, Pagare and Talon are not in the query and are filled as external
			// columns further down.
			string strSentencia = "SELECT DOMCOD ,DOMDEN ,DOMBTERC, DOMBTERDOC,COMSUB,DOMESPBLAD,DOMMODPBCO,DOMMODCPCO, DOMMODCTCO FROM DOMICILI ORDER BY DOMCOD";

			// ComprobacionesErrorProvider later reads the grid's DataSource as a DataSet and
			// checks its first table, so the grid must end up bound that way.
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref objZalvovexWinGrid_Domiciliaciones, strSentencia, ref objDataSet_Domiciliaciones, false, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal(), new string[1] {"PROVINCI"});
			objZalvovexGridSoloClass.inicializarEventos();
			// Each description column is inserted right after the code column it describes; the
			// second argument is the header text, and the "\n" in some headers splits them over
			// the two header lines requested below.
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMCOD", "Domiciliación", 100, 50, 140, 2, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMDEN", "Denominación", 200, 50, 190 , 30, false, false, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMBTERC", "Banco", 80, 50, 190 , 5, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Banco", "Denominación Banco", 200, 50, 726, 300, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMBTERDOC", "Linea", 80, 50, 726, 3, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Linea", "Denominación Línea", 200, 50, 726, 300, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMESPBLAD", "Esp.Blan.Doc.", 120, 50, 160, 2, false, false, false, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMMODPBCO", "Modelo Impuesto \nPagare/Talon Banco", 150, 50, 190, 5, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("PagareTalon", "Denominación", 200, 50, 726, 300, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMMODCPCO", "Modelo Impuesto \nCarta Pagare", 160, 50, 190, 5, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Pagare", "Denominación", 200, 50, 726, 300, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("DOMMODCTCO", " Modelo Impuesto \nCarta Talon", 160, 50, 726, 5, false, false, true, "Derecha", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Talon", "Denominaciín", 200, 50, 726, 300, false, true, true, "Izquierda", 0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("COMSUB", "Sufijo", 80, 50, 160, 3, false, false, true, "Derecha", 0);

			// Identificador de la pantalla para la seguridad
			objZalvovexGridSoloClass.IdFormulario = "0200092";
			
			// IdGrid is read back from this Tag, so the grid id and the Tag can't drift apart.
			objZalvovexWinGrid_Domiciliaciones.Tag  = "0200092-1";  
			
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_Domiciliaciones.Tag.ToString();
			
			// Permisos que tiene el usuario conectado sobre la pantalla
			Boolean bolEncontrado = false;
			// Stays null when the user has no roles; otherwise it ends up as the first role with
			// permission, or as the last role checked if none has it.
			VelvoRia.Core.Seguridad.RolOrathor rolEncontrardo = null;
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// Stops at the first matching role: with roles A, B, C where only B has permission,
			// the loop ends after i = 1 and B's code becomes IdRol.
			for (int i = 0; i < roles.getSize() && !bolEncontrado; i++)
			{
				rolEncontrardo = roles.getAt(i);
				bolEncontrado = rolEncontrardo.tienePermisos(objZalvovexGridSoloClass.IdFormulario);
			}
			if (bolEncontrado)
			{ 
				// The guard is needed because after a failed search rolEncontrardo still holds the
				// last role checked, which has no permission, and IdRol is left unset.
				objZalvovexGridSoloClass.IdRol = rolEncontrardo.Codigo;
			}
			
			// Actualizar el grid
			objZalvovexGridSoloClass.setHeaderLines(2);

			// The Banco description comes from BARDEN in TEBAN; the two lists are built in
			// parallel, pairing the lookup key BARCOD with the row's DOMBTERC.
			objZalvovexGridSoloClass.setColumnaExterna("Banco", true, 3);
			ArrayList arrColumnasSelect = new ArrayList();
			ArrayList arrColumnasMapear = new ArrayList();
			arrColumnasSelect.Add("BARCOD");
			arrColumnasMapear.Add("DOMBTERC");
			objZalvovexGridSoloClass.setParametrosColExterna("Banco", "BARDEN", "TEBAN", arrColumnasSelect, arrColumnasMapear);

			// Same pattern for Linea: BARDDE from TEBDOM, keyed by BARDNRO against DOMBTERDOC.
			objZalvovexGridSoloClass.setColumnaExterna("Linea", true, 5);
			ArrayList arrColumnasSelect2 = new ArrayList();
			ArrayList arrColumnasMapear2 = new ArrayList();
			arrColumnasSelect2.Add("BARDNRO");
			arrColumnasMapear2.Add("DOMBTERDOC");
			objZalvovexGridSoloClass.setParametrosColExterna("Linea", "BARDDE", "TEBDOM", arrColumnasSelect2, arrColumnasMapear2);

			// The three print-model descriptions all read DOMMODIDES from the same MODIMPPB table
			// with key DOMMODICOD, each mapped to a different code column.
			objZalvovexGridSoloClass.setColumnaExterna("PagareTalon", true, 9);
			ArrayList arrColumnasSelect3 = new ArrayList();
			ArrayList arrColumnasMapear3 = new ArrayList();
			arrColumnasSelect3.Add("DOMMODICOD");
			arrColumnasMapear3.Add("DOMMODPBCO");
			objZalvovexGridSoloClass.setParametrosColExterna("PagareTalon", "DOMMODIDES", "MODIMPPB", arrColumnasSelect3, arrColumnasMapear3);

			objZalvovexGridSoloClass.setColumnaExterna("Pagare", true, 11);
			ArrayList arrColumnasSelect4 = new ArrayList();
			ArrayList arrColumnasMapear4 = new ArrayList();
			arrColumnasSelect4.Add("DOMMODICOD");
			arrColumnasMapear4.Add("DOMMODCPCO");
			objZalvovexGridSoloClass.setParametrosColExterna("Pagare", "DOMMODIDES", "MODIMPPB", arrColumnasSelect4, arrColumnasMapear4);

			objZalvovexGridSoloClass.setColumnaExterna("Talon", true, 13);
			ArrayList arrColumnasSelect5 = new ArrayList();
			ArrayList arrColumnasMapear5 = new ArrayList();
			arrColumnasSelect5.Add("DOMMODICOD");
			arrColumnasMapear5.Add("DOMMODCTCO");
			objZalvovexGridSoloClass.setParametrosColExterna("Talon", "DOMMODIDES", "MODIMPPB", arrColumnasSelect5, arrColumnasMapear5);

			//Creamos el boton para las columnas externas
			objZalvovexGridSoloClass.setBotonEditar("DOMBTERC", IxraRex.Imagenes.GetBotonBuscarConcreto());
			// Each edit button opens the matching search in
			// objZalvovexWinGrid_Domiciliaciones_ClickCellButton, keyed by this column name.
			objZalvovexGridSoloClass.setBotonEditar("DOMBTERDOC", IxraRex.Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClass.setBotonEditar("DOMMODPBCO", IxraRex.Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClass.setBotonEditar("DOMMODCPCO", IxraRex.Imagenes.GetBotonBuscarConcreto());
			objZalvovexGridSoloClass.setBotonEditar("DOMMODCTCO", IxraRex.Imagenes.GetBotonBuscarConcreto());

			// The first load runs last, after columns, permissions and lookup columns are all
			// configured.
			objZalvovexGridSoloClass.RefrescarGrid();
		}

		/// <summary>
		/// Obtiene el CORE sobre el que trabajar
		/// </summary>
		/// <returns>El CORE</returns>
		private VelvoRia.Core.ICore GetCore()
		{
			// Creates the core once on first use; later calls return the same instance.
			if (objCore == null)
			{
				objCore = VelvoRia.Core.CoreFactory.createCore();
			}
			return objCore;
		}

		/// <summary>
		/// Verifica los cambios efectuados en la ventana
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		{
			// Asks only when the helper reports unsaved data; otherwise returns None, which
			// Refresh treats like No and Closing lets through.
			if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{
				// The answer is stored in the form's own DialogResult property and then returned;
				// the dialog title is the lowercased form text, screen id included.
				DialogResult = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show
					(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), 
					Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question);
				return DialogResult;
			}
			return DialogResult.None;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Disposes the container only if one was created.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Besides building the controls, wires four grid events, the three button clicks and the
		/// form's Closing, Load and Closed events to the handlers below.
		/// </summary>
		private void InitializeComponent()
		{
			this.objZalvovexWinGrid_Domiciliaciones = new WelriTor.ZalvovexWinGrid();
			this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider();
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Domiciliaciones)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexWinGrid_Domiciliaciones
			// 
			this.objZalvovexWinGrid_Domiciliaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGrid_Domiciliaciones.Clave = false;
			this.objZalvovexWinGrid_Domiciliaciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_Domiciliaciones.Location = new System.Drawing.Point(8, 33);
			this.objZalvovexWinGrid_Domiciliaciones.ModificableDiseño = true;
			this.objZalvovexWinGrid_Domiciliaciones.ModificableHabilitado = true;
			this.objZalvovexWinGrid_Domiciliaciones.ModificableVisible = false;
			this.objZalvovexWinGrid_Domiciliaciones.Name = "objZalvovexWinGrid_Domiciliaciones";
			this.objZalvovexWinGrid_Domiciliaciones.Size = new System.Drawing.Size(725, 455);
			this.objZalvovexWinGrid_Domiciliaciones.SoloLectura = false;
			this.objZalvovexWinGrid_Domiciliaciones.TabIndex = 0;
			this.objZalvovexWinGrid_Domiciliaciones.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGrid_Domiciliaciones_AfterRowInsert);
			this.objZalvovexWinGrid_Domiciliaciones.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_Domiciliaciones_ClickCellButton);
			this.objZalvovexWinGrid_Domiciliaciones.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.objZalvovexWinGrid_Domiciliaciones_BeforeCellDeactivate);
			this.objZalvovexWinGrid_Domiciliaciones.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Domiciliaciones_AfterRowsDeleted);
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.BackColor = System.Drawing.SystemColors.Control;
			this.objZalvovexButton_Refrescar.Clave = false;
			this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 6);
			this.objZalvovexButton_Refrescar.ModificableDiseño = true;
			this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_Refrescar.ModificableVisible = true;
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
			this.objZalvovexButton_Refrescar.SoloLectura = false;
			this.objZalvovexButton_Refrescar.TabIndex = 11;
			this.objZalvovexButton_Refrescar.Text = "Refrescar";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexButton_Confirmar
			// 
			this.objZalvovexButton_Confirmar.BackColor = System.Drawing.SystemColors.Control;
			this.objZalvovexButton_Confirmar.Clave = false;
			this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
			this.objZalvovexButton_Confirmar.ModificableDiseño = true;
			this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_Confirmar.ModificableVisible = true;
			this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
			this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Confirmar.SoloLectura = false;
			this.objZalvovexButton_Confirmar.TabIndex = 12;
			this.objZalvovexButton_Confirmar.Text = "Confirmar";
			this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButton_InsertarLinea
			// 
			this.objZalvovexButton_InsertarLinea.Clave = false;
			this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
			this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
			this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
			this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
			this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
			this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
			this.objZalvovexButton_InsertarLinea.SoloLectura = false;
			this.objZalvovexButton_InsertarLinea.TabIndex = 10;
			this.objZalvovexButton_InsertarLinea.Text = "Insertar";
			this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormDomiciliaciones
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(752, 509);
			this.Controls.Add(this.objZalvovexButton_Refrescar);
			this.Controls.Add(this.objZalvovexButton_Confirmar);
			this.Controls.Add(this.objZalvovexButton_InsertarLinea);
			this.Controls.Add(this.objZalvovexWinGrid_Domiciliaciones);
			this.Name = "FormDomiciliaciones";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Domiciliaciones";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormDomiciliaciones_Closing);
			this.Load += new System.EventHandler(this.FormDomiciliaciones_Load);
			this.Closed += new System.EventHandler(this.FormDomiciliaciones_Closed);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Domiciliaciones)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Función llamada cuando se pulsa el objZalvovexButton_InsertarLinea.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			// Old error text is cleared because it describes the rows as they were before the new
			// line.
			objZalvovexGridSoloClass.CrearFilaVacia();
			objErrorProviderGrid.SetError(objZalvovexWinGrid_Domiciliaciones, "");
		}

		/// <summary>
		/// Función llamada cuando se pulsa el objZalvovexButton_Confirmar.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			// Saves only when validation passes; on failure nothing is saved and the messages stay
			// on the grid's error icon.
			if (ComprobacionesErrorProvider())
				objZalvovexGridSoloClass.Confirmar();
		}

		/// <summary>
		/// Función llamada cuando se pulsa el objZalvovexButton_Refrescar.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			// Yes validates, saves and reloads; if validation fails nothing is saved or reloaded.
			// No or None reloads and drops the edits. Cancel does nothing.
			DialogResult dialogResult = VerificarSiHayCambios(new CancelEventArgs());
			if (dialogResult == DialogResult.Yes)
			{
				if (ComprobacionesErrorProvider())
				{
					objZalvovexGridSoloClass.Confirmar();
					objZalvovexGridSoloClass.RefrescarGrid();
					objErrorProviderGrid.SetError(objZalvovexWinGrid_Domiciliaciones, "");
				}
			}
			else if (dialogResult == DialogResult.No || dialogResult == DialogResult.None)
			{
				objZalvovexGridSoloClass.RefrescarGrid();
				objErrorProviderGrid.SetError(objZalvovexWinGrid_Domiciliaciones, "");
			}
		}

		/// <summary>
		/// Comprueba los errores si los hubiere en el Grid
		/// </summary>
		/// <returns>True si todo esta correcto - False si hay algún error</returns>
		private bool ComprobacionesErrorProvider()
		{
			// Two passes: field checks over the grid rows, then a duplicate check over the DataSet
			// rows; any field error returns false before duplicates are looked at.
			string strError = "";
			bool bolRepetido;
			int intRepetidos = 0;
			int intFila = 0;
			int intFilaComparada;
			DataSet objDataSet;
			int intErroresFila = 0;
			string strCodigo = string.Empty;

			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow objRow in objZalvovexWinGrid_Domiciliaciones.Rows)
			{
				// One-based row number used only in messages, so the third grid row is reported as
				// "Fila 3".
				intFila++;
				intErroresFila = 0;

				// Campos obligatorios
				if (objRow.Cells["DOMCOD"].Value == System.DBNull.Value || objRow.Cells["DOMDEN"].Value == System.DBNull.Value)
				{
					// intErroresFila works as a flag so the row header is written once. Example:
					// row 2 with no DOMDEN and unknown bank 7 gives "Error en Fila 2", the
					// Denominación line, then the bank line with no second header.
					intErroresFila++;
					strError = strError + "Error en Fila " + Convert.ToString(intFila) + "\n";
					if (objRow.Cells["DOMCOD"].Value == System.DBNull.Value)
						strError += "   Error: Debe introducir Domiciliación\n";
					if (objRow.Cells["DOMDEN"].Value == System.DBNull.Value)
						strError += "   Error: Debe introducir Denominación\n";
				}

				// Banco
				if (objRow.Cells["DOMBTERC"].Value != System.DBNull.Value)
				{
					// Uses the cell's display text; "0", after trimming, counts as no bank and
					// skips the database check.
					strCodigo = objRow.Cells["DOMBTERC"].Text;
					// Each filled, non-zero code costs one existence query on the main connection,
					// per row and per code column.
					if (!strCodigo.Trim().Equals("0") && !VelvoRia.SQLOrathor.Tablas.Teban.ExisteTeban(Convert.ToInt32(strCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						if (intErroresFila == 0)
						{
							intErroresFila++;
							strError = strError + "Fila " + Convert.ToString(intFila) + "\n";
						}
						strError += "   Error : Código Banco no existe \n";
					}
				}

				// Línea
				strCodigo = string.Empty;
				if (objRow.Cells["DOMBTERDOC"].Value != System.DBNull.Value)
				{
					strCodigo = objRow.Cells["DOMBTERDOC"].Text;
					if (!strCodigo.Trim().Equals("0") && !VelvoRia.SQLOrathor.Tablas.Tebdom.ExisteTebdom(Convert.ToInt32(strCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						if (intErroresFila == 0)
						{
							intErroresFila++;
							strError = strError + "Fila " + Convert.ToString(intFila) + "\n";
						}
						strError += "   Error : Código Línea no existe \n";
					}
				}

				// Modelo de impresión pagaré/talón
				strCodigo = string.Empty;
				// All three print-model columns are checked against the same ModImpPB table, each
				// with its own message.
				if (objRow.Cells["DOMMODPBCO"].Value != System.DBNull.Value)
				{
					strCodigo = objRow.Cells["DOMMODPBCO"].Text;
					if (!strCodigo.Trim().Equals("0") && !VelvoRia.SQLOrathor.Tablas.ModImpPB.ExisteModImpPB(Convert.ToInt32(strCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						if (intErroresFila == 0)
						{
							intErroresFila++;
							strError = strError + "Fila " + Convert.ToString(intFila) + "\n";
						}
						strError += "   Error : Mod.Imp.Pagare/Talon no existe \n";
					}
				}

				// Modelo de impresión carta pagaré
				strCodigo = string.Empty;
				if (objRow.Cells["DOMMODCPCO"].Value != System.DBNull.Value)
				{
					strCodigo = objRow.Cells["DOMMODCPCO"].Text;
					if (!strCodigo.Trim().Equals("0") && !VelvoRia.SQLOrathor.Tablas.ModImpPB.ExisteModImpPB(Convert.ToInt32(strCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						if (intErroresFila == 0)
						{
							intErroresFila++;
							strError = strError + "Fila " + Convert.ToString(intFila) + "\n";
						}
						strError += "   Error : Mod.Imp.Carta Pagare no existe \n";
					}
				}

				// Modelo de impresión carta talón
				strCodigo = string.Empty;
				if (objRow.Cells["DOMMODCTCO"].Value != System.DBNull.Value)
				{
					strCodigo = objRow.Cells["DOMMODCTCO"].Text;
					if (!strCodigo.Trim().Equals("0") && !VelvoRia.SQLOrathor.Tablas.ModImpPB.ExisteModImpPB(Convert.ToInt32(strCodigo), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
					{
						if (intErroresFila == 0)
						{
							intErroresFila++;
							strError = strError + "Fila " + Convert.ToString(intFila) + "\n";
						}
						strError += "   Error : Mod.Imp.Carta Talon no existe \n";
					}
				}
			}

			// All field messages from all rows are shown together on the grid's error icon.
			if (!strError.Equals(""))
			{
				objErrorProviderGrid.SetError(objZalvovexWinGrid_Domiciliaciones, strError);
				return false;
			}

			// Registros repetidos
			objDataSet = (DataSet)objZalvovexWinGrid_Domiciliaciones.DataSource;
			// From here intFila is a zero-based count of non-deleted rows, not the one-based
			// number used in the messages.
			intFila = 0;
			foreach (DataRow objFila in objDataSet.Tables[0].Rows)
			{
				if (objFila.RowState == DataRowState.Deleted)
					continue;

				// Counted the same way as intFila, so equal counters mean a row is being compared
				// with itself, which the conditions exclude.
				intFilaComparada = 0;
				foreach (DataRow objFilaComparada in objDataSet.Tables[0].Rows)
				{
					if (objFilaComparada.RowState == DataRowState.Deleted)
						continue;

					bolRepetido = false;
					// Rows repeat only when both codes are empty or both are filled; a row with a
					// code never matches one without. Text fields are compared after TrimEnd, so
					// "ABC  " equals "ABC".
					if (objFila["DOMCOD"] == System.DBNull.Value && objFilaComparada["DOMCOD"] == System.DBNull.Value)
					{
						if (intFila != intFilaComparada &&
							Convert.ToString(objFila["DOMDEN"]).TrimEnd() == Convert.ToString(objFilaComparada["DOMDEN"]).TrimEnd() &&
							Convert.ToInt16(objFila["DOMBTERC"]) == Convert.ToInt16(objFilaComparada["DOMBTERC"]) &&
							Convert.ToInt16(objFila["DOMBTERDOC"]) == Convert.ToInt16(objFilaComparada["DOMBTERDOC"]) &&
							Convert.ToInt16(objFila["DOMMODPBCO"]) == Convert.ToInt16(objFilaComparada["DOMMODPBCO"]) &&
							Convert.ToInt16(objFila["DOMMODCPCO"]) == Convert.ToInt16(objFilaComparada["DOMMODCPCO"]) &&
							Convert.ToInt16(objFila["DOMMODCTCO"]) == Convert.ToInt16(objFilaComparada["DOMMODCTCO"]) &&
							Convert.ToString(objFila["COMSUB"]).TrimEnd() == Convert.ToString(objFilaComparada["COMSUB"]).TrimEnd())
						{
							bolRepetido = true;
						}
					}
					else if (objFila["DOMCOD"] != System.DBNull.Value && objFilaComparada["DOMCOD"] != System.DBNull.Value &&
						intFila != intFilaComparada &&
						Convert.ToInt16(objFila["DOMCOD"]) == Convert.ToInt16(objFilaComparada["DOMCOD"]) &&
						Convert.ToString(objFila["DOMDEN"]).TrimEnd() == Convert.ToString(objFilaComparada["DOMDEN"]).TrimEnd() &&
						Convert.ToInt16(objFila["DOMBTERC"]) == Convert.ToInt16(objFilaComparada["DOMBTERC"]) &&
						Convert.ToInt16(objFila["DOMBTERDOC"]) == Convert.ToInt16(objFilaComparada["DOMBTERDOC"]) &&
						Convert.ToInt16(objFila["DOMMODPBCO"]) == Convert.ToInt16(objFilaComparada["DOMMODPBCO"]) &&
						Convert.ToInt16(objFila["DOMMODCPCO"]) == Convert.ToInt16(objFilaComparada["DOMMODCPCO"]) &&
						Convert.ToInt16(objFila["DOMMODCTCO"]) == Convert.ToInt16(objFilaComparada["DOMMODCTCO"]) &&
						Convert.ToString(objFila["COMSUB"]).TrimEnd() == Convert.ToString(objFilaComparada["COMSUB"]).TrimEnd())
					{
						bolRepetido = true;
					}

					if (bolRepetido)
					{
						// Counts rows that have at least one twin, once each thanks to the break:
						// rows 0 and 2 identical give 2, one from each side.
						intRepetidos++;
						break;
					}
					intFilaComparada++;
				}
				intFila++;
			}

			if (intRepetidos > 0)
			{
				// The count computed above is placed into the message.
				objErrorProviderGrid.SetError(objZalvovexWinGrid_Domiciliaciones, "Ha introducido " + Convert.ToString(intRepetidos) + " registros con un rango de números donde algún número dentro de ese rango coindice con algún número dentro de un rango existente que tiene igual domiciliación, es el mismo tipo de documento y tiene igual serie.\nLos rangos de dichos registros han sido borrados, debera usted introducirlos correctamente");
				return false;
			}

			// Clears any earlier message once both passes find nothing.
			objErrorProviderGrid.SetError(objZalvovexWinGrid_Domiciliaciones, "");
			return true;
		}

		/// <summary>
		/// Función llamada cuando se produce un evento de click sobre una celda de botón para Búsquedas de quotes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexWinGrid_Domiciliaciones_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Column keys are compared in upper case. An empty search result leaves the cell
			// untouched; otherwise the first column of the first row, trimmed, becomes the code
			// and the description columns are refreshed.
			if (e.Cell.Column.Key.ToUpper().Equals("DOMBTERC"))
			{
				DataTable DATA = Busquedas.Banco();
				if (DATA.Rows.Count > 0)
				{
					objZalvovexWinGrid_Domiciliaciones.Rows[e.Cell.Row.Index].Cells["DOMBTERC"].Value = Convert.ToString(DATA.Rows[0][0]).Trim();
					objZalvovexGridSoloClass.RefrescarColumnasExternas();
				}
			}
			else if (e.Cell.Column.Key.ToUpper().Equals("DOMBTERDOC"))
			{
				DataTable DATA = Busquedas.Lineas();
				if (DATA.Rows.Count > 0)
				{
					objZalvovexWinGrid_Domiciliaciones.Rows[e.Cell.Row.Index].Cells["DOMBTERDOC"].Value = Convert.ToString(DATA.Rows[0][0]).Trim();
					objZalvovexGridSoloClass.RefrescarColumnasExternas();
				}
			}
			else if (e.Cell.Column.Key.ToUpper().Equals("DOMMODPBCO"))
			{
				// The three print-model columns open the same search and differ only in the cell
				// they fill.
				DataTable DATA = Busquedas.ModeloImpresion();
				if (DATA.Rows.Count > 0)
				{
					objZalvovexWinGrid_Domiciliaciones.Rows[e.Cell.Row.Index].Cells["DOMMODPBCO"].Value = Convert.ToString(DATA.Rows[0][0]).Trim();
					objZalvovexGridSoloClass.RefrescarColumnasExternas();
				}
			}
			else if (e.Cell.Column.Key.ToUpper().Equals("DOMMODCPCO"))
			{
				DataTable DATA = Busquedas.ModeloImpresion();
				if (DATA.Rows.Count > 0)
				{
					objZalvovexWinGrid_Domiciliaciones.Rows[e.Cell.Row.Index].Cells["DOMMODCPCO"].Value = Convert.ToString(DATA.Rows[0][0]).Trim();
					objZalvovexGridSoloClass.RefrescarColumnasExternas();
				}
			}
			else if (e.Cell.Column.Key.ToUpper().Equals("DOMMODCTCO"))
			{
				DataTable DATA = Busquedas.ModeloImpresion();
				if (DATA.Rows.Count > 0)
				{
					objZalvovexWinGrid_Domiciliaciones.Rows[e.Cell.Row.Index].Cells["DOMMODCTCO"].Value = Convert.ToString(DATA.Rows[0][0]).Trim();
					objZalvovexGridSoloClass.RefrescarColumnasExternas();
				}
			}
		}

		/// <summary>
		/// Función llamada cuando se produce un evento de cerrar ventana
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormDomiciliaciones_Closed(object sender, System.EventArgs e)
		{
			// Releases the form's entry by its Name, "FormDomiciliaciones".
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}

		/// <summary>
		/// Función llamada cuando se produce un evento de cargar ventana
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormDomiciliaciones_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Función llamada cuando se insertar un nuevo registro
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexWinGrid_Domiciliaciones_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			try
			{
				// Gives DOMESPBLAD a default of 0 on the active row, which is assumed to be the
				// one just inserted.
				objZalvovexWinGrid_Domiciliaciones.ActiveRow.Cells["DOMESPBLAD"].Value = 0;

			}
			catch(BrariTorException err)
			{
				Zalvovex.WinForms.Util.FormException ex = new Zalvovex.WinForms.Util.FormException(err);
				ex.ShowDialog();
			}
			catch (Exception ex)
			{
				Zalvovex.WinForms.Util.FormException fe = new Zalvovex.WinForms.Util.FormException(ex);
				fe.ShowDialog();
			}
		}

		/// <summary>
		/// Función llamada cuando se produce un evento de cerrar ventana
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormDomiciliaciones_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);

			// Yes saves only if validation passes; otherwise the close is cancelled and the form
			// is brought forward so the errors are visible. Cancel also stops the close, and No or
			// None closes without saving.
			DialogResult dialogResult = VerificarSiHayCambios(e); 
			if (dialogResult == DialogResult.Yes)
			{
				if (ComprobacionesErrorProvider())
					objZalvovexGridSoloClass.Confirmar();
				else
				{
					this.Activate();
					e.Cancel = true;
				}
			}
			else if (dialogResult == DialogResult.Cancel)
			{
				this.Activate();
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Función llamada cuando borramos una linea
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexWinGrid_Domiciliaciones_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			// Messages may refer to rows that no longer exist, so they are cleared.
			objErrorProviderGrid.SetError(objZalvovexWinGrid_Domiciliaciones, "");
		}

		/// <summary>
		/// Función llamada cuando se refrescan las columnas externas después de modificar un elemento de la tabla
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void objZalvovexWinGrid_Domiciliaciones_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every cell exit, so a code typed by hand gets its description without
			// pressing Refresh.
			objZalvovexGridSoloClass.RefrescarColumnasExternas();
		}

		/// <summary>
		/// Función llamada para poner el identificador de la ventana junto con el nombre de la ventana
		/// </summary>
		public void setScreenId()
		{
			// Built from "02" and the same form id given to the grid helper; it is appended to
			// Text through its string form, so Text must already be set by InitializeComponent.
			VelvoRia.WinForms.Util.ScreenId idPantalla = new VelvoRia.WinForms.Util.ScreenId("02", "0200092");
			
			this.Text = this.Text + idPantalla;
		}
	}
}
