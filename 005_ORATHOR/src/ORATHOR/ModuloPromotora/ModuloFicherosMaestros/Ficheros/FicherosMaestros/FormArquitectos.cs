/*
 * Shows the rows of the EmPmArq table in an editable grid and lets the user insert, save and
 * reload them through a ZalvovexGridSoloClass helper that owns the query, the DataSet and the
 * column setup. The constructor builds the controls, then InitializeForm configures the helper:
 * columns, a date format, a combo, two town-name lookup columns keyed by postal code, and the
 * user's role for screen "0800001", and then loads the data. Grid events refresh the lookup
 * columns and clear the error icon. The buttons and the closing event share one validation
 * routine, ComprobacionesErrorProvider, and call Confirmar only when it returns true. Reloading
 * and closing first ask whether to save when the helper reports unsaved changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win;
using Zalvovex.WinForms.Util;
using BrariTor;
using Zalvovex.Interfaces.Util;
using Zalvovex.Interfaces;
using VelvoRia.WinForms.Util;
using WelriTor;
using VelvoRia.SQLOrathor;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using Zalvovex.TiposDatos;
using GarlaVan;
using System.ComponentModel;
using VelvoRia.LogicaNegocio;
using Zalvovex.BasesDatos;
using IxraRex;
using VelvoRia.SQLOrathor.Tablas;
using ORATHOR.LogicaDeNegocio;
using ORATHOR.Comunicacion;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	/// <summary>
	/// Descripción breve de FormArquitectos.
	/// </summary>
	public class FormArquitectos : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// The three buttons are added to the helper's ListaBotonesADeshabilitar list in
		/// InitializeForm.
		/// </summary>
		private WelriTor.ZalvovexButton objZalvovexButton_Insertar;
		private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
		private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
		private ZalvovexWinGrid objZalvovexWinGrid_Arquitectos;
		/// <summary>
		/// Shows the whole validation message as a single icon at the top right of the grid;
		/// setting an empty string clears it.
		/// </summary>
		private System.Windows.Forms.ErrorProvider objErrorProviderGrid;
		/// <summary>
		/// Created once in InitializeForm; every load, insert and save of grid data goes through
		/// it.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;

		/// <summary>
		/// Variable del diseñador requerida.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Roles of the current user, read in InitializeForm to find the role code handed to the
		/// grid helper.
		/// </summary>
		private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
		/// <summary>
		/// Created on first use by GetCore and reused afterwards.
		/// </summary>
		private VelvoRia.Core.ICore objCore;

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; it also owns the ErrorProvider, which
			// was constructed with it.
			if (disposing)
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			this.objZalvovexButton_Insertar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
			this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
			this.objZalvovexWinGrid_Arquitectos = new WelriTor.ZalvovexWinGrid();
			this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Arquitectos)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// objZalvovexButton_Insertar
			// 
			this.objZalvovexButton_Insertar.Clave = false;
			this.objZalvovexButton_Insertar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Insertar.Location = new System.Drawing.Point(8, 8);
			this.objZalvovexButton_Insertar.ModificableDiseño = true;
			this.objZalvovexButton_Insertar.ModificableHabilitado = true;
			this.objZalvovexButton_Insertar.ModificableVisible = true;
			this.objZalvovexButton_Insertar.Name = "objZalvovexButton_Insertar";
			this.objZalvovexButton_Insertar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Insertar.SoloLectura = false;
			this.objZalvovexButton_Insertar.TabIndex = 3;
			this.objZalvovexButton_Insertar.Text = "Insertar";
			this.objZalvovexButton_Insertar.Click += new System.EventHandler(this.objZalvovexButton_Insertar_Click);
			// 
			// objZalvovexButton_Confirmar
			// 
			this.objZalvovexButton_Confirmar.Clave = false;
			this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(100, 8);
			this.objZalvovexButton_Confirmar.ModificableDiseño = true;
			this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
			this.objZalvovexButton_Confirmar.ModificableVisible = true;
			this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
			this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Confirmar.SoloLectura = false;
			this.objZalvovexButton_Confirmar.TabIndex = 4;
			this.objZalvovexButton_Confirmar.Text = "Confirmar";
			this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
			// 
			// objZalvovexButton_Refrescar
			// 
			this.objZalvovexButton_Refrescar.Clave = false;
			this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(192, 8);
			this.objZalvovexButton_Refrescar.ModificableDiseño = true;
			this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
			this.objZalvovexButton_Refrescar.ModificableVisible = true;
			this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
			this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(84, 23);
			this.objZalvovexButton_Refrescar.SoloLectura = false;
			this.objZalvovexButton_Refrescar.TabIndex = 5;
			this.objZalvovexButton_Refrescar.Text = "Refrescar";
			this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
			// 
			// objZalvovexWinGrid_Arquitectos
			// 
			this.objZalvovexWinGrid_Arquitectos.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.objZalvovexWinGrid_Arquitectos.Clave = false;
			this.objZalvovexWinGrid_Arquitectos.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGrid_Arquitectos.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.objZalvovexWinGrid_Arquitectos.Location = new System.Drawing.Point(8, 40);
			this.objZalvovexWinGrid_Arquitectos.ModificableDiseño = true;
			this.objZalvovexWinGrid_Arquitectos.ModificableHabilitado = true;
			this.objZalvovexWinGrid_Arquitectos.ModificableVisible = false;
			this.objZalvovexWinGrid_Arquitectos.Name = "objZalvovexWinGrid_Arquitectos";
			this.objZalvovexWinGrid_Arquitectos.Size = new System.Drawing.Size(848, 335);
			this.objZalvovexWinGrid_Arquitectos.SoloLectura = false;
			this.objZalvovexWinGrid_Arquitectos.TabIndex = 16;
			this.objZalvovexWinGrid_Arquitectos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGrid_Arquitectos.AfterExitEditMode += new System.EventHandler(this.objZalvovexWinGrid_Arquitectos_AfterExitEditMode);
			this.objZalvovexWinGrid_Arquitectos.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_Arquitectos_ClickCellButton);
			this.objZalvovexWinGrid_Arquitectos.AfterEnterEditMode += new System.EventHandler(this.objZalvovexWinGrid_Arquitectos_AfterEnterEditMode);
			this.objZalvovexWinGrid_Arquitectos.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_Arquitectos_AfterRowsDeleted);
			// 
			// objErrorProviderGrid
			// 
			this.objErrorProviderGrid.BlinkRate = 300;
			this.objErrorProviderGrid.ContainerControl = this;
			// 
			// FormArquitectos
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(896, 389);
			this.Controls.Add(this.objZalvovexWinGrid_Arquitectos);
			this.Controls.Add(this.objZalvovexButton_Refrescar);
			this.Controls.Add(this.objZalvovexButton_Confirmar);
			this.Controls.Add(this.objZalvovexButton_Insertar);
			this.Name = "FormArquitectos";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Trabajar con Arquitectos";
			this.Closed += new System.EventHandler(this.FormArquitectos_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormArquitectos_Closing);
			((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_Arquitectos)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// InitializeComponent must run before InitializeForm, which uses the controls it creates.
		/// setScreenId runs last and appends to whatever title text exists at that point.
		/// </summary>
		public FormArquitectos()
		{
			InitializeComponent();
			InitializeForm();

			// Cambio de idioma
			Regionalizar.recorrerControles(this, "0800001", DatosUser.Idioma);
			setScreenId();
		}

		private void InitializeForm()
		{
			BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();

			objZalvovexButton_Insertar.Appearance.Image=Imagenes.GetBotonInsertarLinea();
			objZalvovexButton_Confirmar.Appearance.Image=Imagenes.GetBotonConfirmar();
			objZalvovexButton_Refrescar.Appearance.Image=Imagenes.GetBotonRefrescar();

			objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_Arquitectos, ErrorIconAlignment.TopRight);
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_Arquitectos, 2);
			
			DataSet objDSArquitectos=new DataSet();
			// Pob and PobDoc are not in this SELECT; they are added further down as external
			// columns filled from CPostale.
			String strSQLArquitectos="select PromADNI, PromATipDN, PromANom, PromAAp1, PromAAp2, PromADi, PromACP, PromAFDni, PromACPDNI, PromANaci from EmPmArq";			
			this.objZalvovexGridSoloClass=new ZalvovexGridSoloClass(ref objZalvovexWinGrid_Arquitectos,strSQLArquitectos,ref objDSArquitectos,false,objBBDD,new string[1]{"EMPMARQ"});
			this.objZalvovexGridSoloClass.inicializarEventos();
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Insertar);
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Confirmar);
			this.objZalvovexGridSoloClass.ListaBotonesADeshabilitar.Add(objZalvovexButton_Refrescar);

			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromADNI", "Documento", 80, 50, 250,10,false,false,true,"Derecha",0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromATipDN",  "Tipo", 140, 50, 140, 30, false, false,true,"Izquierda",0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromANom", "Nombre", 150, 50, 300, 30, false, false, true,"Izquierda",0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromAAp1", "1er Apellido", 100, 50, 200, 20, false, false,true,"Izquierda",0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromAAp2", "2º Apellido", 100, 50, 200, 20, false, false,true,"Izquierda",0);	
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromAdi", "Domicilio", 200, 150, 300, 30, false, false, true,"Izquierda",0);
			this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromACP", "C. Postal", 100, 50, 140, 10, false, false,true,"Izquierda",0);
            // Pob and PobDoc pass true where the query columns pass false in the sixth argument,
            // and are registered as external columns below.
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Pob", "Población", 100, 50, 250, 30, false, true, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromAFDni", "Fecha Doc.", 100, 50, 140, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromACPDNI", "Lugar Doc.", 100, 50, 140, 10, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("PobDoc", "Población Doc.", 100, 50, 250, 30, false, true, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("PromANaci", "Nacionalidad", 80, 50, 200, 20, false, false, true, "Izquierda", 0);

            // PromAFDni is shown as day/month/year, and PromATipDN gets its values from the
            // document-type combo.
            this.objZalvovexGridSoloClass.setFecha("PromAFDni","dd/MM/yyyy");
			this.objZalvovexGridSoloClass.setCombo("PromATipDN",Combos.CargarComboTipoDocDNI());
			this.objZalvovexGridSoloClass.setColumnaExterna("Pob",true,7);
            this.objZalvovexGridSoloClass.setColumnaExterna("PobDoc", true, 10);

			// Pob shows CPosPob from CPostale for the row whose CPosCod matches this row's
			// PromACP; each list holds a single column name.
			ArrayList arColumnasOrigen=new ArrayList();
			ArrayList arColumnasDestino=new ArrayList();
			arColumnasOrigen.Add("CPosCod"); 
			arColumnasDestino.Add("PromACP"); 
			
			this.objZalvovexGridSoloClass.setParametrosColExterna("Pob","CPosPob","CPostale",arColumnasOrigen,arColumnasDestino);

			// The same lookup for PobDoc, keyed by PromACPDNI instead of PromACP.
			ArrayList arColumnasOrigen1 = new ArrayList();
			ArrayList arColumnasDestino1 = new ArrayList();
			arColumnasOrigen1.Add("CPosCod");
			arColumnasDestino1.Add("PromACPDNI");

			this.objZalvovexGridSoloClass.setParametrosColExterna("PobDoc","CPosPob","CPostale", arColumnasOrigen1, arColumnasDestino1);

			// These edit buttons raise ClickCellButton, which opens the postal-code search for
			// either column.
			this.objZalvovexGridSoloClass.setBotonEditar("PromACP",Imagenes.GetBotonBuscarConcreto());
            this.objZalvovexGridSoloClass.setBotonEditar("PromACPDNI", Imagenes.GetBotonBuscarConcreto());
			this.objZalvovexGridSoloClass.IdFormulario ="0800001";
			
			// The grid tag is built from the same screen code used for translation, permissions
			// and the screen id.
			this.objZalvovexWinGrid_Arquitectos.Tag="0800001-1";
			this.objZalvovexGridSoloClass.IdGrid=this.objZalvovexWinGrid_Arquitectos.Tag.ToString();	

			// Stops at the first role that has permission for "0800001". If none does, IdRol is
			// left unset. An empty role list skips the loop.
			bool blnEncontradoRol=false;
			RolOrathor objRol=null;
			this.roles=this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for(int i=0;i<this.roles.getSize() && !blnEncontradoRol;i++)
			{
				objRol=this.roles.getAt(i);
				blnEncontradoRol=objRol.tienePermisos("0800001");
			}

			if(blnEncontradoRol)
			{
				this.objZalvovexGridSoloClass.IdRol=objRol.Codigo;
			}	

			// Data is loaded last, after the columns, the lookups and the role are configured.
			objZalvovexGridSoloClass.RefrescarGrid();
		}

		private ICore GetCore()
		{
			if(objCore==null)
			{
				objCore=CoreFactory.createCore();
			}
			return objCore; 
		}

		#region eventos del grid

		/// <summary>
		/// Revalidates so the error icon reflects only the rows that remain.
		/// </summary>
		private void objZalvovexWinGrid_Arquitectos_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			this.ComprobacionesErrorProvider();	
		}

		/// <summary>
		/// For either postal-code column, runs the postal-code search. If it returns rows, the
		/// trimmed third field of the first row is written into the clicked row's cell. An empty
		/// result leaves the cell unchanged, but the lookup columns are still refreshed.
		/// </summary>
		private void objZalvovexWinGrid_Arquitectos_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			//Código postal
			if(e.Cell.Column.Key.ToUpper().Equals("PROMACP"))
			{
				DataTable dataTable=Busquedas.CodigosPostales();
				if (dataTable.Rows.Count>0)
				{
					this.objZalvovexWinGrid_Arquitectos.Rows[e.Cell.Row.Index].Cells["PromACP"].Value = (System.Convert.ToString(dataTable.Rows[0][2])).Trim();
				}

				this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
			}

            //Documento
            if (e.Cell.Column.Key.ToUpper().Equals("PROMACPDNI"))
            {
                DataTable dataTable = Busquedas.CodigosPostales();
                if (dataTable.Rows.Count > 0)
                {
                    this.objZalvovexWinGrid_Arquitectos.Rows[e.Cell.Row.Index].Cells["PromACPDNI"].Value = (System.Convert.ToString(dataTable.Rows[0][2])).Trim();
                }

                this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
            }
		}


		/// <summary>
		/// Refreshes after every edit, so a postal code typed by hand also updates the Pob and
		/// PobDoc town names.
		/// </summary>
		private void objZalvovexWinGrid_Arquitectos_AfterExitEditMode(object sender, System.EventArgs e)
		{
			this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
		
		}

		/// <summary>
		/// Clears the previous validation message as soon as the user starts editing a cell.
		/// </summary>
		private void objZalvovexWinGrid_Arquitectos_AfterEnterEditMode(object sender, System.EventArgs e)
		{
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Arquitectos,""); 
		}

		#endregion

		#region eventos de botones

		/// <summary>
		/// Adds an empty row and clears any earlier validation message.
		/// </summary>
		private void objZalvovexButton_Insertar_Click(object sender, System.EventArgs e)
		{
			this.objZalvovexGridSoloClass.CrearFilaVacia();
			this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Arquitectos,""); 
		}

		/// <summary>
		/// Nothing is saved while validation reports any message.
		/// </summary>
		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			if(this.ComprobacionesErrorProvider())
			{
				this.objZalvovexGridSoloClass.Confirmar();
			}
		}

		/// <summary>
		/// Yes validates, saves, reloads and revalidates; if validation fails, nothing is saved or
		/// reloaded and the errors stay shown. No, or None when nothing is pending, reloads and
		/// discards edits. Cancel does nothing.
		/// </summary>
		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			DialogResult dlrResultado=this.VerificarSiHayCambios(new CancelEventArgs());
			if (dlrResultado == DialogResult.Yes) 
			{
				if(this.ComprobacionesErrorProvider()) 
				{
					this.objZalvovexGridSoloClass.Confirmar();
					this.objZalvovexGridSoloClass.RefrescarGrid();
					this.ComprobacionesErrorProvider();
				}
			} 
			else if (dlrResultado == DialogResult.No || dlrResultado == DialogResult.None) 
			{
				this.objZalvovexGridSoloClass.RefrescarGrid ();
				this.ComprobacionesErrorProvider();
			}		
		}

		#endregion

		#region eventos de formulario

		/// <summary>
		/// Releases the reference to this window kept by the communication module, looked up by
		/// form name.
		/// </summary>
		private void FormArquitectos_Closed(object sender, System.EventArgs e)
		{
			//Por si se ha quedado la referencia de la ventana en algún lado liberar...
			ORATHOR.Comunicacion.ModuloPromotora.Ficheros.liberarReferencia(this.Name);
		}
		
		/// <summary>
		/// Yes saves only valid data; invalid data keeps the form open with the errors shown.
		/// Cancel also keeps it open. No and None let it close without saving.
		/// </summary>
		private void FormArquitectos_Closing(object sender, CancelEventArgs e)
		{
			DialogResult dlResultado=this.VerificarSiHayCambios(e);
			if (dlResultado == DialogResult.Yes) 
			{
				if(this.ComprobacionesErrorProvider())
				{
					this.objZalvovexGridSoloClass.Confirmar();
				}
				else
				{
					this.Activate();
					e.Cancel=true;	
				}
			}
			else if (dlResultado==DialogResult.Cancel)
			{
				this.Activate();
				e.Cancel=true;
			}			
		}
		/// <summary>
		/// Returns None when the helper reports that all data is saved. Otherwise it returns the
		/// user's Yes, No or Cancel choice, which is also stored in this.DialogResult.
		/// </summary>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		{
			if(!this.objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{										
				this.DialogResult =ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿Desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()),ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,ZalvovexMessageBox.ZalvovexIcon.Question );
				return this.DialogResult;
			}
			else
			{
				return DialogResult.None;
			}
		}

		#endregion

		#region otras funciones locales para validar grid
		
		/// <summary>
		/// Walks every grid row with a 1-based row number and builds one message text. The result
		/// is false if any document or type is missing, if any duplicate is found, or if any
		/// message at all was produced.
		/// </summary>
		private bool ComprobacionesErrorProvider()
		{
			bool blnDatosCorrectos=true;
			string strResultadoComprobacion="";
			string strDni=string.Empty;
			string strTipoDni=string.Empty;
			long lngNumFila=0;
			long contadorFila=0;
			long lngDniRepetidos=0;

			try 
			{
				foreach(UltraGridRow objFila in this.objZalvovexWinGrid_Arquitectos.Rows)
				{
					lngNumFila++;
					// A missing document or type reports each missing cell and skips the duplicate
					// scan for this row.
					if(objFila.Cells["PromADNI"].Value == System.DBNull.Value || objFila.Cells["PromATipDN"].Value == System.DBNull.Value)
					{
						if (objFila.Cells["PromADNI"].Value == System.DBNull.Value)
						{
							strResultadoComprobacion=strResultadoComprobacion+"Fila "+Convert.ToString(lngNumFila)+"  Columna \"Documento\": Debe introducir Documento" + "\n";
						}	
						if (objFila.Cells["PromATipDN"].Value == System.DBNull.Value)
						{
							strResultadoComprobacion=strResultadoComprobacion+"Fila "+Convert.ToString(lngNumFila)+"  Columna \"Tipo\": Debe introducir Tipo de Documento" +  "\n";
						}
						blnDatosCorrectos=false;
					}
					else
					{
						strDni = objFila.Cells["PromADNI"].Text;
						strTipoDni = objFila.Cells["PromATipDN"].Text;

						// The scan runs only while no earlier row has failed. Example: rows 1 and
						// 3 hold "12345A" and " 12345a". Scanning from row 1, the first match is
						// row 1 itself and the second reports "Fila 3". The flag then turns false,
						// so row 3 never scans and the pair is reported once.
						if (blnDatosCorrectos)
						{
							foreach (UltraGridRow objFila1 in this.objZalvovexWinGrid_Arquitectos.Rows)
							{
								contadorFila++;
								if (objFila1.Cells["PromADNI"].Text.Trim().ToUpper() == strDni.Trim().ToUpper())
								{
									lngDniRepetidos++;
									if (lngDniRepetidos > 1)
									{
										strResultadoComprobacion = strResultadoComprobacion + "Fila " + contadorFila + "   Documento Duplicado " + "\n";
										blnDatosCorrectos = false;
									}
								}
							}
						}
						// Reset so the next outer row counts its matches and row numbers from
						// zero.
						lngDniRepetidos = 0;
						contadorFila = 0;
					}

					// Postal-code problems only add messages; they block saving through the
					// non-empty message check after the loop.
					if(objFila.Cells["PromACP"].Value == System.DBNull.Value)
					{
						strResultadoComprobacion=strResultadoComprobacion+"Fila "+Convert.ToString(lngNumFila)+"  Columna \"C. Postal\": Debe ingresar un código" + "\n";
					}
					else
					{
						// The cell value is unboxed as long; any exception is logged and shown by
						// the catch blocks below, and the messages gathered so far are still
						// applied.
						if(!VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion((long)(objFila.Cells["PromACP"].Value),BBDDOrathor.GetConexionPrincipal()))
						{
							strResultadoComprobacion=strResultadoComprobacion+"Fila "+Convert.ToString(lngNumFila)+"  Columna \"C. Postal\": "+objFila.Cells["PromACP"].Text+" Código Inválido"+ "\n";;
						}
					}

					if (objFila.Cells["PromACPDNI"].Value == System.DBNull.Value)
					{
						strResultadoComprobacion = strResultadoComprobacion + "Fila " + Convert.ToString(lngNumFila) + "  Columna \"Lugar Doc.\": Debe ingresar un código" + "\n";
					}
					else
					{
						if (!VelvoRia.SQLOrathor.Tablas.CPostale.ExistePoblacion((long)(objFila.Cells["PromACPDNI"].Value), BBDDOrathor.GetConexionPrincipal()))
						{
							strResultadoComprobacion = strResultadoComprobacion + "Fila " + Convert.ToString(lngNumFila) + "  Columna \"Lugar Doc.\": " + objFila.Cells["PromACPDNI"].Text + " Código Inválido" + "\n"; ;
						}
					}
				}
			}
			catch(BrariTorException ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				LogicaNegocio.MensajeErrorEstandar(ex);
			}
				
			// Any message, including postal-code ones, makes the result false and is shown on the
			// grid icon; otherwise the icon is cleared.
			if (!strResultadoComprobacion.Equals(""))
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Arquitectos,strResultadoComprobacion);
				blnDatosCorrectos=false;
			}
			else
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Arquitectos,"");
			}
			return blnDatosCorrectos;
		}

		#endregion 

		#region IScreenId Members

		/// <summary>
		/// Appends the text form of the screen id to the title; each further call would append it
		/// again.
		/// </summary>
		public void setScreenId()
		{
			ScreenId screenId = new ScreenId("08", "0800001");
			this.Text = this.Text + screenId;
		}
		#endregion
	}
}
