/*
 * Maintains the document-template table in an editable grid, letting the user add rows, attach a
 * .doc or .rtf file and save the changes. The constructor builds the controls, then InitializeForm
 * configures a grid helper with the template query, columns, a type combo and cell buttons before
 * the first load. Choosing a file stores its bytes and name in the row. Confirmar validates every
 * row before the helper saves and the grid reloads. Double-clicking a saved row opens its template
 * through a generator chosen by template type.
 */
#region Uso de Librerias

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using WelriTor;
using GarlaVan;
using Zalvovex.Interfaces;
using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces.Util;
using VelvoRia.WinForms.Util;
using VelvoRia.LogicaNegocio;


using VelvoRia.SQLOrathor.Tablas;
using VelvoRia;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using IxraRex;

using ORATHOR.Comunicacion;
using BrariTor.GeneracionDeDocumentos;

#endregion

namespace ORATHOR.ModuloComunes.Configuraciones
{
	public class FormPlantillasWord : System.Windows.Forms.Form , IScreenId
	{
		#region Atributos

		/// <summary>
		/// Built in InitializeForm from the template query and the main connection; every load, new
		/// row and save goes through it, so it must exist before any refresh or button handler
		/// runs.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		
		//BOTONES
		private ZalvovexButton objZalvovexButton_Refrescar;
		private ZalvovexButton objZalvovexButton_Confirmar;

		//GRIDS
        private ZalvovexWinGrid objZalvovexWinGridPlantillas;
		
		//BOTONES
		private ZalvovexButton objZalvovexButton_InsertarLinea;
		
		//VARIABLES
		private string sRutaTotalFichero;
		
		private System.Windows.Forms.ErrorProvider objErrorProvider;
		private System.ComponentModel.IContainer components;
        
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Cached by GetCore, which creates it on first use and reuses it afterwards.
        /// </summary>
        private ICore objCore;

		#endregion Atributos
		#region Constructores y Destructores

		/// <summary>
		/// InitializeComponent must run first because InitializeForm configures the controls it
		/// creates; setScreenId then appends to the title set by the designer.
		/// </summary>
		public FormPlantillasWord()
		{
			InitializeComponent();
			InitializeForm();
			setScreenId();
		}
		#endregion Constructores y Destructores
		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is disposed explicitly; the base class
			// disposes the child controls.
			if( disposing )
			{
				if (components != null) 
				{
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.objZalvovexWinGridPlantillas = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPlantillas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridPlantillas
            // 
            this.objZalvovexWinGridPlantillas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridPlantillas.Clave = false;
            this.objZalvovexWinGridPlantillas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridPlantillas.Location = new System.Drawing.Point(8, 40);
            this.objZalvovexWinGridPlantillas.ModificableDiseño = true;
            this.objZalvovexWinGridPlantillas.ModificableHabilitado = true;
            this.objZalvovexWinGridPlantillas.ModificableVisible = false;
            this.objZalvovexWinGridPlantillas.Name = "objZalvovexWinGridPlantillas";
            this.objZalvovexWinGridPlantillas.Size = new System.Drawing.Size(920, 433);
            this.objZalvovexWinGridPlantillas.SoloLectura = false;
            this.objZalvovexWinGridPlantillas.TabIndex = 20;
            this.objZalvovexWinGridPlantillas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridPlantillas.DoubleClick += new System.EventHandler(this.objZalvovexWinGridPlantillas_DoubleClick);
            this.objZalvovexWinGridPlantillas.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridPlantillas_ClickCellButton);
            this.objZalvovexWinGridPlantillas.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGridPlantillas_AfterEnterEditMode);
            this.objZalvovexWinGridPlantillas.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.objZalvovexWinGridPlantillas_AfterSortChange);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(179, 8);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 18;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(92, 8);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 19;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Enabled = false;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 21;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // FormPlantillasWord
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(952, 478);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGridPlantillas);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Name = "FormPlantillasWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Plantillas de documentos";
            this.Closed += new System.EventHandler(this.FormPlantillasWord_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridPlantillas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion Código generado por el Diseñador de Windows Forms
		#endregion Código Generado

		#region Métodos

		#region Métodos Privados
		/// <summary>
		/// Método de inicialización de datos de la pantalla
		/// </summary>
		///	<returns>Nada </returns>
		private void InitializeForm()
		{            
            CargarDibujosBotones();

			//ALINEACIÓN DE LOS ICONOS DE ERROR
			objErrorProvider.SetIconAlignment(objZalvovexWinGridPlantillas, ErrorIconAlignment.TopRight);
			//OFFSET DISTANCIA ENTRE EL CONTROL Y EL ICONO QUE SE VISUALIZA
			objErrorProvider.SetIconPadding(objZalvovexWinGridPlantillas, 2);
			


			//*********	PESTAÑA PRINCIPAL	************
			DataSet dr = new DataSet();
			// The same main connection is used both to build the query and to construct the grid
			// helper, with "NetPlantillasWord" as the table name list.
			string objQuery = NetPlantillasWord.SelectGetPlantillas(BBDDOrathor.GetConexionPrincipal());
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGridPlantillas, objQuery, ref dr, false, BBDDOrathor.GetConexionPrincipal(), new string[] {"NetPlantillasWord"});
			objZalvovexGridSoloClass.inicializarEventos();

			//INSERTAMOS LAS COLUMNAS EN EL GRID
			objZalvovexGridSoloClass.InsertarColumnaGrid("Codigo", "Cód.", 50, 50, 140, 10, true, true, true, "Derecha");
			// These column keys must match the ones read elsewhere: Tipo, Descripcion and
			// NombreDocumento are validated before saving, and Codigo and Tipo are needed to open
			// a template.
			objZalvovexGridSoloClass.InsertarColumnaGrid("Tipo", "Tipo", 200, 50, 600, 0, false, false, true, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion", "Descripción", 300, 50, 500, 200, false, false, true, "Izquierda");
			// Holds the raw bytes of the chosen file, written by the NombreDocumento cell button
			// handler.
			objZalvovexGridSoloClass.InsertarColumnaGrid("Documento", "Contenido", 10, 10, 100, 10, false, true, false, "Izquierda");
			objZalvovexGridSoloClass.InsertarColumnaGrid("NombreDocumento", "Nombre documento", 250, 10, 600, 255, false, true, true, "Izquierda");
			// Has no data of its own; RefrescarGrid and the Insertar button write the "Ver Campos"
			// text into it.
			objZalvovexGridSoloClass.InsertarColumnaGrid("Campos", "Campos de la plantilla", 80, 80, 80, 10, false, false, true, "Centro");

			//CONFIGURACION DE LOS TIPOS DE PLANTILLA
			ArrayList listaPlantillasWord = Enumerados.ObtenerArrayListTipoPlantilla();
			// Each list entry stores the enum value and shows its text, so the Tipo cell is later
			// turned back into a TipoPlantilla through Convert.ToString and
			// Enumerados.ToTipoPlantilla.
			Infragistics.Win.ValueList lista = new Infragistics.Win.ValueList();

			//CADA VEZ DEBE SELECCIONAR UN VALUE Y QUEDAR ASI EN PANTALLA
			foreach (Enumerados.TipoPlantilla oTipoPlantilla in listaPlantillasWord)
			{
				lista.ValueListItems.Add(oTipoPlantilla, Enumerados.ToString(oTipoPlantilla));
			}

			//LLAMADAS PREDEFINIDAS PARA EL COMBO Y PARA EL BOTON
			objZalvovexGridSoloClass.setCombo("Tipo", lista);
			objZalvovexGridSoloClass.setColumnaExterna("Campos", true, 5);
			// Clicks on this button column reach objZalvovexWinGridPlantillas_ClickCellButton,
			// which routes them to ClickBotonVerCampos.
			objZalvovexGridSoloClass.setBotonNormal("Campos");
			// The edit button on NombreDocumento opens the file picker in the same click handler.
			objZalvovexGridSoloClass.setBotonEditar("NombreDocumento", IxraRex.Imagenes.GetBotonBuscarConcreto());
							
			// Runs before the first load, so Insertar's state does not depend on the loaded rows.
			EstablecerEstadoBotones();

			RefrescarGrid();

			//INDICAMOS QUE BOTONES NO PUEDEN SER CLICADOS MIENTRAS EL GRID ESTÁ EN MODO EDICION
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Confirmar);
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_InsertarLinea);
			objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(this.objZalvovexButton_Refrescar);
		}

		/// <summary>
		/// Lazy accessor: the first call creates the core through CoreFactory and later calls
		/// return the same instance.
		/// </summary>
		private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

		/// <summary>
		/// Also called after each sort change; because HayPermisosEscritura returns true, Insertar
		/// ends up enabled in every case.
		/// </summary>
		private void EstablecerEstadoBotones()
        {
            if (HayPermisosEscritura())
            {
                objZalvovexButton_InsertarLinea.Enabled = true;
            }
            else
            {
                objZalvovexButton_InsertarLinea.Enabled = false;
            }            
        }

		/// <summary>
		/// Carga los datos en el grid
		/// </summary>
		private void RefrescarGrid()
		{
			// The helper's reload repopulates the rows, so the button label has to be written
			// again after every reload. A failure on one row is swallowed so the remaining rows
			// still get their label.
			this.objZalvovexGridSoloClass.RefrescarGrid();
			
			foreach (UltraGridRow objFila in this.objZalvovexWinGridPlantillas.Rows)
			{
				try
				{
					objFila.Cells["Campos"].Value = "Ver Campos";
				}
				catch{}
			}
		}

		private void CargarDibujosBotones()
		{
			objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
			objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
			objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
		}

		private bool HayPermisosEscritura()
		{
			return true;
		}

        /// <summary>
        /// Tipo must be chosen first: its stored value is converted to string and then to the enum,
        /// and a non-modal fields form for that type is shown. An empty Tipo only produces a
        /// warning.
        /// </summary>
        private void ClickBotonVerCampos(CellEventArgs e)
        {
            if (e.Cell.Row.Cells["Tipo"].Value != DBNull.Value)
            {
                Enumerados.TipoPlantilla eTipoPlantilla = Enumerados.ToTipoPlantilla(Convert.ToString(e.Cell.Row.Cells["Tipo"].Value));
                ORATHOR.Comunicacion.ModuloComunes.getFormVerCamposPlantillasWord(eTipoPlantilla).Show();
            }
            else
            {
                ZalvovexMessageBox.Show("Debe indicar el tipo de plantilla.", "Atención:", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);  
            }
        }
		#endregion Métodos Privados
		#region Métodos Gestionados por el Diseñador
		/// <summary>
		/// The column key is compared in upper case, so the match does not depend on how the key is
		/// cased. Clicks on any other button column are ignored.
		/// </summary>
		private void objZalvovexWinGridPlantillas_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
		    DialogResult drElegirRuta;
			FileInfo objInfo;
			FileStream objImagen;
			byte [] byteDocumento;

			if(e.Cell.Column.Key.ToUpper() ==  "NOMBREDOCUMENTO")
			{
				//ABRIMOS UNA VENTANA DE BUSQUEDA, PARA ESCOGER UN DOCUMENTO WORD
				OpenFileDialog myOpenFileDialog = new OpenFileDialog();
				//SÓLO PERMITIMOS DOCUMENTOS WORD
				myOpenFileDialog.Filter = "Archivos Word (*.doc, *.rtf) |*.doc; *.rtf";
			
				//SI SE HA ESCOGIDO ALGÚN FICHERO
				drElegirRuta= myOpenFileDialog.ShowDialog();

				// Cancelling the dialog leaves the row unchanged.
				if (drElegirRuta == DialogResult.OK)
				{
					try
					{
						// The inner block turns an IOException into BrariTorException(27), which
						// the outer catch shows. Any other failure is shown directly by the inner
						// catch.
						try
						{
							objInfo = new FileInfo(myOpenFileDialog.FileName);
							sRutaTotalFichero = objInfo.FullName;

							//LEEMOS EN MEMORIA TODO EL CONTENIDO DEL ARCHIVO
							objImagen =  new FileStream(sRutaTotalFichero, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
																
							// The buffer is sized to the whole file and filled by one Read; for
							// example, a 40,000-byte file gives a 40,000-byte array.
							byteDocumento = new byte[(int) objImagen.Length];

							objImagen.Read(byteDocumento, 0, (int) objImagen.Length);
							objImagen.Close();

							//CARGAMOS EN EL CAMPO OCULTO O IMG
	                        UltraGridRow objFilaGestionar = e.Cell.Row;

	                        // The bytes go to the Documento cell and only the bare file name goes
	                        // to NombreDocumento. The full path is kept in sRutaTotalFichero.
	                        objFilaGestionar.Cells["Documento"].Value = byteDocumento;
	                        objFilaGestionar.Cells["NombreDocumento"].Value = objInfo.Name; 

	                    }
	                    catch (System.IO.IOException)
	                    {
	                        throw new BrariTorException(27);
	                    }
	                    catch (Exception ex)
	                    {
	                        FormException FormularioExcepcion = new FormException(ex);
	                        FormularioExcepcion.ShowDialog();
	                    }
					}
					catch (BrariTorException exGeneral)
					{
						FormException FormularioExcepcion = new FormException(exGeneral);
						FormularioExcepcion.ShowDialog();
					}
                }
			}
			else if (e.Cell.Column.Key.ToUpper() ==  "CAMPOS")
			{
                ClickBotonVerCampos(e);
			}
		}
		/// <summary>
		/// The label is written to ActiveRow, so this relies on CrearFilaVacia leaving the new row
		/// active; a null ActiveRow would throw here.
		/// </summary>
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			this.objZalvovexGridSoloClass.CrearFilaVacia();

			this.objZalvovexWinGridPlantillas.ActiveRow.Cells["CAMPOS"].Value = "Ver Campos";
		}
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			RefrescarGrid();
		}
		/// <summary>
		/// Nothing is saved or reloaded unless every row passes validation. Exceptions from saving
		/// are shown in FormException, and the grid keeps its unsaved edits.
		/// </summary>
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(ComprobacionesErrorProvider())
				{
					//CONFIRMAMOS LA SESION
					objZalvovexGridSoloClass.Confirmar();
			
					RefrescarGrid();
				}
			}
			catch (ZalvovexException exZalvovex) 
			{
				//OBTENER LAS EXCEPCIONES POR ARGUMENTO
				FormException FormularioExcepcion = new FormException(exZalvovex);
				FormularioExcepcion.ShowDialog();
			}
			catch (Exception ex)
			{
				FormException FormularioExcepcion = new FormException(ex);
				FormularioExcepcion.ShowDialog();
			}
		}

		/// <summary>
		/// A row whose Codigo or Tipo is still empty is ignored, so a newly inserted template can
		/// only be opened after it is saved. The file name is passed as the cell's displayed text.
		/// </summary>
		private void objZalvovexWinGridPlantillas_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.objZalvovexWinGridPlantillas.ActiveRow == null)
			{
				return;
			}

			UltraGridCell celdaCodigo = this.objZalvovexWinGridPlantillas.ActiveRow.Cells["Codigo"];
			UltraGridCell celdaTipo = this.objZalvovexWinGridPlantillas.ActiveRow.Cells["Tipo"];
			UltraGridCell celdaNombreDoc = this.objZalvovexWinGridPlantillas.ActiveRow.Cells["NombreDocumento"];

			//SI HAY ALGUNA FILA SELECCIONADA
			if (this.objZalvovexWinGridPlantillas.ActiveRow != null && celdaCodigo.Value != DBNull.Value && celdaTipo.Value != DBNull.Value)
			{
				AbrirPlantilla(Convert.ToInt32(celdaCodigo.Value), Enumerados.ToTipoPlantilla(celdaTipo.Value.ToString()), celdaNombreDoc.Text);
			}
		}

		/// <summary>
		/// Releases the reference registered under this form's Name.
		/// </summary>
		private void FormPlantillasWord_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
		}

		/// <summary>
		/// Realiza las comprobaciones de datos de columnas obligatorias en el control objZalvovexWinGridPlantillas para marcarlas con el error provider
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			// Checks every row and gathers all messages into one string, numbering rows from 1.
			// For example, if row 2 lacks Tipo and Descripcion, it adds two lines beginning "Fila
			// 2".
			bool bCorrecto = true;
			string sError = "";
			int filaGrid = 0;
			int iNumErrores = 0;

			foreach(Infragistics.Win.UltraWinGrid.UltraGridRow objFilaGrid in this.objZalvovexWinGridPlantillas.Rows)
			{
				filaGrid ++;
				iNumErrores = 0;

				if (objFilaGrid.Cells["Tipo"].Value == DBNull.Value)
				{
					iNumErrores++;
					sError = sError + "Fila " + Convert.ToString(filaGrid) + "  Columna \"Tipo de plantilla\": Debe seleccionar un tipo de plantilla" + "\n";				
				}
				if (objFilaGrid.Cells["Descripcion"].Value == DBNull.Value)
				{
					iNumErrores++;
					sError = sError + "Fila " + Convert.ToString(filaGrid) + "  Columna \"Descripción\": Debe indicar una descripción para el documento" + "\n";	
				}
				if (objFilaGrid.Cells["NombreDocumento"].Value == DBNull.Value)
				{
					iNumErrores++;
					sError = sError + "Fila " + Convert.ToString(filaGrid) + "  Columna \"Nombre Documento\": Debe seleccionar un documento Word" + "\n";	
				}
			}

			//EN EL CASO DE QUE ALGO HAYA SALIDO MAL
			if (!sError.Equals(""))
			{
				// The whole message list is attached to the grid as a single error icon rather
				// than to individual cells. An empty string clears the icon.
				objErrorProvider.SetError(this.objZalvovexWinGridPlantillas, sError);
				bCorrecto = false;
			}
			else
			{	
				objErrorProvider.SetError(this.objZalvovexWinGridPlantillas, "");
			}

			return bCorrecto;
		}

		/// <summary>
		/// Crear el generador de word que es la bse que irá generando el documento word a medida que se vayan utilizando los métodos limplementados en los hijos
		/// </summary>
		private void AbrirPlantilla(int iCodPlantilla, Enumerados.TipoPlantilla eTipoPlantilla, string sNombreArchivo)
		{
			// The generator is built from the template code, the main connection and the file
			// name, and PlantillaRTF is built on top of it. The switch then calls the one method
			// that matches the type; a type not listed does nothing.
			GeneradorDeDocumentos generadorDocumentos;
			PlantillaRTF objPlantilla;
			try
			{
				//CREAMOS EL GENERADOR DE DOCUMENTOS EN LA CLASE DE LOGICA DE NEGOCIOS 
				generadorDocumentos = new GeneradorDeDocumentos(iCodPlantilla, BBDDOrathor.GetConexionPrincipal(), sNombreArchivo);
				objPlantilla = new PlantillaRTF(generadorDocumentos);

				//SEGÚN EL TIPO DE LA PLANTILLA SE PASA A UN DOCUMENTO RICH TEXT
				switch(eTipoPlantilla)
				{
					case Enumerados.TipoPlantilla.PeticionPrecioArticulos:
						objPlantilla.PeticionPrecioArticulos();
						break;
					case Enumerados.TipoPlantilla.SuministroArticulos:
						objPlantilla.ContratoSuministroArticulos();
						break;
					case Enumerados.TipoPlantilla.PeticionPrecioDescompuestos:
						objPlantilla.PeticionPrecioDescompuestos();
						break;
					case Enumerados.TipoPlantilla.GeneracionSubcontratas:
						objPlantilla.GeneracionSubcontratas();
						break;
					case Enumerados.TipoPlantilla.PedidoArticulos:
						objPlantilla.PedidoArticulos();
						break;
					case Enumerados.TipoPlantilla.FacturasDeVentaFacturas:
						objPlantilla.FacturasDeVentaFacturas();
						break;
                    case Enumerados.TipoPlantilla.DocumentoDeReserva:
						objPlantilla.DocumentoDeReserva();
						break;
					case Enumerados.TipoPlantilla.RetencionDeIVA:
						objPlantilla.ComprobanteRetencionIva();
						break;
				}
			}
			catch(IOException)
			{
				// An IOException is reported as the file already being open elsewhere, naming the
				// file.
				ZalvovexMessageBox.Show("Existe una copia abierta de " + sNombreArchivo + ".\nCiérrelo e inténtelo nuevamente", "No es posible abrir el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
			}
			catch(Exception ex)
			{
				FormException FormularioExcepcion = new FormException(ex);
				FormularioExcepcion.ShowDialog();
			}
		}

		/// <summary>
		/// Entering edit mode clears any validation icon, so old messages stay hidden until the
		/// next Confirmar checks the rows again.
		/// </summary>
		private void objZalvovexWinGridPlantillas_AfterEnterEditMode(object sender, EventArgs e)
		{
            objErrorProvider.SetError(this.objZalvovexWinGridPlantillas, "");
		}

        /// <summary>
        /// Button state is recomputed after every sort change.
        /// </summary>
        private void objZalvovexWinGridPlantillas_AfterSortChange(object sender, Infragistics.Win.UltraWinGrid.BandEventArgs e)
        {
            EstablecerEstadoBotones();
        }
		#endregion Métodos Gestionados por el Diseñador
        #region IScreenId Members

        /// <summary>
        /// Each call appends the screen id to the current title, so calling it more than once would
        /// repeat the id.
        /// </summary>
        public void setScreenId() {
            ScreenId id = new ScreenId("02", "0200084");
            this.Text += id;
        }

        #endregion
        #endregion Métodos
    }
}
