/*
 * Manages the campaign list in a grid whose loading, row creation and saving go through a grid
 * helper fed by the campaign SQL query. The constructor builds the designer controls, then
 * InitializeForm sets up the helper, columns, role and state combo and loads the rows, then it
 * translates control texts and appends the screen id to the title. Confirm checks every row first
 * and saves through the helper only if the checks pass. Buttons and function keys share the same
 * handlers, and closing the form passes its name to the CRM module's LiberarReferencia.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;


using ORATHOR.Comunicacion;

using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloCRM.CRM
{
	public partial class FormCRMCampanyas : Zalvovex.WinForms.Util.FormKey, IScreenId
	{
		/// <summary>
		/// Created once in InitializeForm and then reused by the refresh, new-row and confirm
		/// handlers.
		/// </summary>
		private ZalvovexGridSoloClass objZalvovexGridSoloClass;
		private BusinessContainer<RolOrathor> roles;
		/// <summary>
		/// Left null until GetCore first needs it.
		/// </summary>
		private ICore objCore;
		public FormCRMCampanyas()
		{
			//
			// Necesario para admitir el Diseñador de Formularios Windows
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it uses the grid and error provider created
			// there.
			InitializeForm();
			Regionalizar.recorrerControles(this, "140006", DatosUser.Idioma );
			setScreenId();
		}

		private void InitializeForm()
		{
			this.objErrorProviderCampanyas.SetIconAlignment(this.objZalvovexWinGridCampanyas , ErrorIconAlignment.TopRight);
			this.objErrorProviderCampanyas.SetIconPadding(this.objZalvovexWinGridCampanyas, 2);

			DataSet ds=new DataSet();
			BBDD bd=ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();

			string SQL=Net14Campanya.GetSQLCampanyas();
			
			// The grid and dataset are passed by ref, and row deletion is turned off on the next
			// line.
			objZalvovexGridSoloClass=new ZalvovexGridSoloClass( ref this.objZalvovexWinGridCampanyas, SQL,ref ds,false,bd,new string[]{"Net14Campanya"});
			objZalvovexGridSoloClass.setPermitirBorradoFilas(false);
			objZalvovexGridSoloClass.inicializarEventos();
			objZalvovexGridSoloClass.InsertarColumnaGrid("CodCampanya","Código",100,100,200,10,true,true,true,"Derecha",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Descripcion","Descripción",300,150,300,50,false,false,true ,"Izquierda",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("FechaInicio","Fecha Inicio",110,50,150,20,false,false,true ,"Izquierda",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("FechaFin","Fecha Fin",110,50,150,20,false,false,true ,"Izquierda",0);
			objZalvovexGridSoloClass.InsertarColumnaGrid("Estado","Estado",80,80,100,10,false,false,true ,"Izquierda",0);
			objZalvovexGridSoloClass.IdFormulario = "140006";
			// The tag joins the screen id "140006" with a grid suffix, and the same string becomes
			// the helper's IdGrid.
			objZalvovexWinGridCampanyas.Tag="140006-1";
			objZalvovexGridSoloClass.IdGrid = objZalvovexWinGridCampanyas.Tag.ToString();

			// roles
			bool encontrado = false;
			RolOrathor rol = null;
			// The loop stops at the first role with permission for "140006". For roles A (no), B
			// (yes) and C, it ends at B and IdRol becomes B's code. If no role matches, IdRol is
			// never set.
			roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
			for (int x = 0; x < roles.getSize() && !encontrado; x++)
			{
				rol = roles.getAt(x);
				encontrado = rol.tienePermisos("140006");
			}
			if (encontrado)
			{
				objZalvovexGridSoloClass.IdRol = rol.Codigo;
			}

			// The Estado column gets a two-item combo, Abierta and Cerrada, keyed by the enum
			// value and shown through Enumerados.ToString.
			Infragistics.Win.ValueList obVLEstados = new Infragistics.Win.ValueList(); 
			obVLEstados.ValueListItems.Clear();
			obVLEstados.ValueListItems.Add(Enumerados.EstadoCampanya.Abierta, Enumerados.ToString(Enumerados.EstadoCampanya.Abierta));
			obVLEstados.ValueListItems.Add(Enumerados.EstadoCampanya.Cerrada, Enumerados.ToString(Enumerados.EstadoCampanya.Cerrada));
			objZalvovexGridSoloClass.setCombo("Estado",obVLEstados);

			// The first load runs only after columns, role and combo are configured.
			objZalvovexGridSoloClass.RefrescarGrid( );
		}

		/// <summary>
		/// Get the Core
		/// </summary>
		private ICore GetCore()
		{
			// The core is created on first use and the same instance is returned afterwards.
			if (objCore == null)
			{

				objCore = CoreFactory.createCore();
			}
			return objCore;
		}


		private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
		{
			// The grid helper built at start is reused, so its grid events are not subscribed
			// again.
			objZalvovexGridSoloClass.RefrescarGrid( );
		}

		private void objZalvovexButtonNuevaCampanya_Click(object sender, System.EventArgs e)
		{
			// The new campaign is only a blank grid row until Confirm saves it.
			objZalvovexGridSoloClass.CrearFilaVacia();
		}

		private void FormCRMCampanyas_Closed(object sender, System.EventArgs e)
		{
			ORATHOR.Comunicacion.ModuloCRM.CRM.LiberarReferencia(this.Name);
		}

		private void objZalvovexButtonAgregarClientesCampanya_Click(object sender, System.EventArgs e)
		{
			// A row must be active and have a non-null code, otherwise an error message is shown
			// and no form opens.
			if (this.objZalvovexWinGridCampanyas.ActiveRow != null && this.objZalvovexWinGridCampanyas.ActiveRow.Cells["CodCampanya"].Value!=DBNull.Value)
			{
				// The code goes through its string form, so a cell value 42 becomes "42" and then
				// 42L.
				long CodCampanya=Convert.ToInt64(this.objZalvovexWinGridCampanyas.ActiveRow.Cells["CodCampanya"].Value.ToString());
				string DescripcionCampanya;
				if (this.objZalvovexWinGridCampanyas.ActiveRow.Cells["Descripcion"].Value!=DBNull.Value)
				{
					DescripcionCampanya=this.objZalvovexWinGridCampanyas.ActiveRow.Cells["Descripcion"].Value.ToString();
				}
				else
				{
					// A null description is passed on as an empty string.
					DescripcionCampanya=String.Empty;
				}
				ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMClientes(CodCampanya,DescripcionCampanya).Show();
				ORATHOR.Comunicacion.ModuloCRM.CRM.GetFormCRMClientes().Activate();
			}
			else
			{
				ZalvovexMessageBox.Show("El código de campaña es inválido!","Error",ZalvovexMessageBox.ZalvovexButtons.OK,ZalvovexMessageBox.ZalvovexIcon.Error);
			}
		}

		private void objZalvovexButton_Confirmar_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from the checks or from saving is shown in a FormException dialog
				// instead of being propagated.
				if (this.ComprobacionesErrorProvider())
				{
					objZalvovexGridSoloClass.Confirmar();
				}
			}
			catch(Exception workException)
			{
				FormException ventanaException=new FormException(workException);
				ventanaException.ShowDialog();
			}
		}
		private bool ComprobacionesErrorProvider()
		{
			bool todoBien = true;
			string miTexto = "";
			int Fila = 0;

			// Rows are numbered from 1 in the messages. If row 2 has a start after its end and row
			// 3 has no Estado, the text becomes "Fila 2: Rango de fechas incorreto.\nFila 3:
			// Estado nulo\n" and the method returns false.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow dr in objZalvovexWinGridCampanyas.Rows)
			{
				Fila ++;
				if (dr.Cells["FechaInicio"].Value != DBNull.Value)
				{
					if (dr.Cells["FechaFin"].Value != DBNull.Value)
					{
						// Both dates are re-parsed from their string form with DateTime.Parse, so
						// the comparison depends on the current culture's date format.
						if (DateTime.Parse(dr.Cells["FechaInicio"].Value.ToString()) > DateTime.Parse(dr.Cells["FechaFin"].Value.ToString() ))
						{
							miTexto += "Fila " + Convert.ToString(Fila) + ": Rango de fechas incorreto.\n" ;
						}
					}
				}

				if (dr.Cells["Estado"].Value == DBNull.Value)
				{
					miTexto += "Fila " + Convert.ToString(Fila) + ": Estado nulo\n" ;
				}

			}

			//Si el texto ha cambiado, el mensaje saldrá rojo y con el texto a mostrar y se muestra el error
			if (!miTexto.Equals(""))
			{
				this.objErrorProviderCampanyas.SetError(this.objZalvovexWinGridCampanyas , miTexto);			
				todoBien = false;
			}
			else
			{
				// Setting an empty error clears the icon left by an earlier failed check.
				this.objErrorProviderCampanyas.SetError(this.objZalvovexWinGridCampanyas , "");			
			}
			return todoBien;
		}

		#region Eventos para las teclas rápidas
		protected override bool F2()
		{
			// The shortcut handlers pass null sender and args, which the called handlers never
			// read.
			objZalvovexButton_Confirmar_Click(null,null);
			return true;
		}

		protected override bool F3()
		{
			objZalvovexButtonNuevaCampanya_Click(null,null);
			return true;
		}

		protected override bool F4()
		{
			objZalvovexButtonAgregarClientesCampanya_Click(null,null);
			return true;
		}

		protected override bool F5()
		{
			objZalvovexButtonRefrescar_Click(null,null);
			return true;
		}

		protected override bool Escape()
		{
			// Closing raises Closed, so the form reference is released the same way as with the
			// Cancelar button.
			Close();
			return true;
		}
		#endregion

		#region IScreenId


		public void setScreenId()
		{
			// The ScreenId's string form is appended to the title that was already set.
			ScreenId screenID = new ScreenId("14","140006");
			this.Text = this.Text + screenID ;
		}

		

		#endregion

		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
