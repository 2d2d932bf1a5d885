/*
 * Edits the country table in one grid, with columns Paiscod, Paisnom and PaisConNeg.
 * InitializeForm loads the grid through objZalvovexGridSoloClass, which holds the grid's rows and
 * save state. The Insertar, Confirmar and Refrescar buttons work on those rows, and so does form
 * closing. ComprobacionesErrorProvider validates the rows before any save and shows the errors on
 * the grid's ErrorProvider. VerificarSiHayCambios decides whether the user is asked to save.
 */
using ORATHOR.Comunicacion;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace ORATHOR.ModuloComunes.Ficheros.Paises
{
    public partial class FormPaises : Zalvovex.Interfaces.ZalvovexFormPersonalizable, IScreenId
    {
        #region Constructor

        public FormPaises()
            : base()
        {
            // The designer must build the controls first, because InitializeForm sets their images
            // and hands the grid to objZalvovexGridSoloClass.
            InitializeComponent();
            InitializeForm();
            Regionalizar.recorrerControles(this, "0200095", DatosUser.Idioma);
            // Appends the screen id to Text, so each further call would append it again.
            this.setScreenId();
        }

		private void InitializeForm()
		{

            BBDDOrathor.GetConexionPrincipal();
			objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
			objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
			objZalvovexButton_InsertarLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();

			objErrorProviderGrid.SetIconAlignment( objZalvovexWinGrid_Paises, ErrorIconAlignment.TopRight );
			objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_Paises, 2);

			//OBJETOS CHILDGRID
            DataSet dsGridPaises = new DataSet();

            string strSQLGridPaises = Pais.GetSQLGridPaises();

			// The grid helper gets the grid, the query and the empty DataSet, and from then on it
			// handles every later load, insert and save.
			objZalvovexGridSoloClass = new ZalvovexGridSoloClass( ref objZalvovexWinGrid_Paises, strSQLGridPaises, ref dsGridPaises, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "PAIS"} );
			//se inicializan los eventos
            objZalvovexGridSoloClass.inicializarEventos();

			//se insertan las columnas del grid que sean necesarias
			objZalvovexGridSoloClass.InsertarColumnaGrid("Paiscod", "Código", 80,50,140,10,false,false,true,"Izquierda",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Paisnom", "Nombre", 200,50,726,30,false,false,true,"Izquierda",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("PaisConNeg", "PaisConNet", 80,50,140,10,false,false,false,"Derecha",0);	

			//id del formulario para las claves secundarias --> facturacion
			objZalvovexGridSoloClass.IdFormulario = "0200095";
			// The tag becomes "0200095-1", which is reused as the helper's IdGrid.
			objZalvovexWinGrid_Paises.Tag = "0200095" + "-" + "1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGrid_Paises.Tag.ToString();
			
			//para que inserte en rolformpermiso
			bool bEncontrado = false;
			Rol rol = null;

			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			// The loop stops at the first role with permission on "0200095", so rol holds that
			// role. If no role matches, or the user has no roles, IdRol is left unset and the null
			// rol is never read.
			for (int i = 0; i < roles.getSize() && !bEncontrado; i++) 
			{
				rol = roles.getAt(i);
				bEncontrado = rol.tienePermisos("0200095");
			}

			if (bEncontrado) 
			{
				objZalvovexGridSoloClass.IdRol = rol.Codigo;
			}
            // The first load happens only after the columns, ids and role are set.
            objZalvovexGridSoloClass.RefrescarGrid();

		}

        /// <summary>
        /// Creates the core lazily on first use and reuses it for the life of the form.
        /// </summary>
        private ICore GetCore() {
            if (this.objCore == null) {
                this.objCore = CoreFactory.createCore();
            }
            return this.objCore;
        }

		private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
		{

			// Asks only when the helper reports unsaved data, and otherwise returns None, which
			// callers treat like No.
			if(! objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
			{
				this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"),Regionalizar.traducirTexto(this.Text.ToLower()),ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Question);

				return this.DialogResult;
			}
			else
			{
				return DialogResult.None;
			}
		}

		/// <summary>
		/// ComprobacionesErrorProvider
		/// </summary>
		/// <returns></returns>
		private bool ComprobacionesErrorProvider()
		{
			string sError = "";
			bool bErrorVacios = true;

			string strCodPais = string.Empty;
			int iNFila = 0;
			int iNErrores = 0;
			int iNFilaRepetido = 0;
			int iNRepetido= 0;

			foreach( UltraGridRow objUltraGridRows in objZalvovexWinGrid_Paises.Rows)
			{
				iNFila++;
				iNErrores = 0;

				// The first pass collects one message block per row that lacks a code or a name.
				// It does not clear bErrorVacios, which happens below only once messages exist.
				if( ( objUltraGridRows.Cells["Paiscod"].Value == System.DBNull.Value ) || ( objUltraGridRows.Cells["Paisnom"].Value == System.DBNull.Value ))
				{
					iNErrores ++;	
					sError = sError +  "Error en Fila " + Convert.ToString(iNFila) + "\n";
					if( objUltraGridRows.Cells["Paiscod"].Value == System.DBNull.Value )
					{
						sError = sError + "   Error : Debe introducir un código de país\n";
					}
					if( objUltraGridRows.Cells["Paisnom"].Value == System.DBNull.Value )
					{
						sError = sError + "   Error : Debe introducir un nombre\n";
					}
				}
			}
			foreach( UltraGridRow objUltraGridRows in objZalvovexWinGrid_Paises.Rows)
			{
				if( objUltraGridRows.Cells["Paiscod"].Value != System.DBNull.Value )
				{
					strCodPais = objUltraGridRows.Cells["Paiscod"].Text;
					
					// The duplicate search runs only until the first duplicate is found. For rows
					// "ES", "es ", "FR" the outer row "ES" matches rows 1 and 2 after trim and
					// upper-casing, which reports "Fila Número 2" and skips the remaining outer
					// rows.
					if(bErrorVacios)
					{
						foreach( UltraGridRow objUltraGridRows2 in objZalvovexWinGrid_Paises.Rows)
						{
							iNFilaRepetido ++;

							if( objUltraGridRows2.Cells["Paiscod"].Text.Trim().ToUpper() == strCodPais.Trim().ToUpper())
							{
								iNRepetido++;

								if(iNRepetido > 1 )
								{
									sError = sError + "   Fila Número " + iNFilaRepetido + " \n";
									sError = sError + "   Error Registro Duplicado \n";
									bErrorVacios = false;
								}
							}
						}
					}
					// The counters are reset for each outer row, so each scan counts positions and
					// matches from zero.
					iNRepetido = 0;
					iNFilaRepetido = 0;

				}
			}

			// Any message, whether from an empty field or a duplicate, blocks saving. An empty
			// message clears the grid's error icon.
			if(! sError.Equals(""))
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Paises, sError);
				bErrorVacios = false;
			}
			else
			{
				this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Paises,"");
			}
			return bErrorVacios;
		}
		#endregion Constructor

		#region Métodos
		#endregion Métodos

		#region Eventos
		private void objZalvovexButton_InsertarLinea_Click(object sender, System.EventArgs e)
		{
			try
			{
				objZalvovexGridSoloClass.CrearFilaVacia();
				objErrorProviderGrid.SetError(this.objZalvovexWinGrid_Paises,"");

			}
			catch( Exception ex )
			{
				ZalvovexMessageBox.Show(ex.Message,"Aviso",ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Warning);
			}
		}

		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			if( ComprobacionesErrorProvider() )
			{
				objZalvovexGridSoloClass.Confirmar();
			}

		}

		private void objZalvovexButton_Refrescar_Click(object sender, System.EventArgs e)
		{
			DialogResult Answer = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
			
			if (Answer == DialogResult.Yes )
			{
				// Both the save and the refresh are skipped if validation fails, which keeps the
				// user's edits and the error icon on screen.
				if( ComprobacionesErrorProvider() )
				{
					objZalvovexGridSoloClass.Confirmar();
					objZalvovexGridSoloClass.RefrescarGrid();
					ComprobacionesErrorProvider();
				}
			}
			else if ((Answer == DialogResult.No) || (Answer == DialogResult.None))
			{
				objZalvovexGridSoloClass.RefrescarGrid();
				ComprobacionesErrorProvider();
			}
		}

		private void FormPaises_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			DialogResult Answer = VerificarSiHayCambios(e);
			
			if (Answer == DialogResult.Yes )
			{
				// Closing goes ahead after a valid save. An invalid save cancels the close and
				// brings the form forward so the errors stay visible.
				if( ComprobacionesErrorProvider() )
				{
					objZalvovexGridSoloClass.Confirmar();
				}
				else
				{
					this.Activate();
					e.Cancel = true;
				}
			}
			else if (Answer == DialogResult.Cancel)
			{
				this.Activate();
				e.Cancel = true;
			}
		}

		private void FormPaises_Closed(object sender, System.EventArgs e)
		{
			// Passes the form's Name, "FormPaises", to the module.
			ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(Name);
		}
		#endregion Eventos

		private void objZalvovexWinGrid_Paises_AfterRowsDeleted(object sender, EventArgs e)
		{
			// Validation runs again after a delete, so the error text matches the rows that
			// remain.
			ComprobacionesErrorProvider();
		}

		private void FormPaises_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

        #region IScreenId
        public void setScreenId() {
            // The resulting screen id is appended to the title set in InitializeComponent.
            ScreenId objScreenId = new ScreenId("02", "0200095");
            this.Text = this.Text + objScreenId.ToString();
        }
        #endregion
	}
}
