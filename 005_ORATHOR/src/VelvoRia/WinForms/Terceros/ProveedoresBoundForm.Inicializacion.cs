/*
 * Sets up and maintains a supplier edit form. It builds the delivery-address grid column by
 * column, starts the detail grids, and reports unsaved grid edits. It also loads button images and
 * combos, checks a Spanish tax identifier and refreshes description fields from their code fields
 * through getCore() lookups. Finally, it generates supplier accounts for the companies picked in a
 * dialog. Most lookups write the found description into an editor and blank it when nothing is
 * found. The delivery grid binds to objProveedor, so that object must be loaded before the grids
 * are started.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using WelriTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Terceros;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Comunes;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using Imagenes = IxraRex;

using Zalvovex.Interfaces;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace VelvoRia.WinForms.Terceros
{
	/// <summary>
	/// Summary description for ProveedoresBoundForm.
	/// </summary>
	public partial class ProveedoresBoundForm : FormKey, IScreenId
	{
		/// <summary>
		/// Initializes the primary datasource grid
		/// </summary>
		private void iniciarGridDelegacion()
		{
			// The manager wraps the delivery-address grid with AvoidEditingKeys set. It routes
			// blocked-object notices and managed cell-button clicks to this form's handlers.
			objZalvovexUltraGridManagerDelegacion = new ZalvovexUltraGridManager(objZalvovexWinGridDireccionEntrega);
            objZalvovexUltraGridManagerDelegacion.AvoidEditingKeys = true;
			objZalvovexUltraGridManagerDelegacion.ObjectAlreadyBlocked += new ObjectAlreadyBlockedEventHandler(objUltraGridManager_ObjectAlreadyBlocked);
            objZalvovexUltraGridManagerDelegacion.ManagedClickCellButton += new ManagedClickCellButtonEventHandler(objZalvovexUltraGridManager_ClickCellButton);

            // One info value is changed and passed again for each column, so any field not reset
            // carries over. For example, ColHAlignment Center from CodDireccion stays for every
            // later column, and MaxLength 10 from CodAPostal stays for Poblacion, which sets no
            // MaxLength of its own.
            ZalvovexUltraGridManager.StructColumnInfo info = new ZalvovexUltraGridManager.StructColumnInfo();

            // Band name and the filtering, grouping and summary flags are set once and shared by
            // all seven columns.
            info.BandName = "ProveedorDireccion";
            info.AllowFiltering = true;
            info.AllowGrouping = false;
            info.AllowSummary = AllowRowSummaries.False;

            info.ColumnName = "CodDireccion";
			info.ColumnCaption = "Código";
			info.MinWidth = 60;
			info.Width = 80;
			info.MaxWidth = 150;
            info.MaxLength = 10;
            info.ColHAlignment = ColHAlignment.Center;
			objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(info);

            info.ColumnName = "Descripcion";
			info.ColumnCaption = "Descripción";
            info.MinWidth = 60;
			info.Width = 200;
			info.MaxWidth = 280;
            info.MaxLength = 60;
			objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(info);

            info.ColumnName = "Direccion";
			info.ColumnCaption = "Dirección";
            info.MinWidth = 60;
			info.Width = 200;
			info.MaxWidth = 280;
			info.MaxLength = 30;
			objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(info);

            // Only the postal code column gets a cell button. Its click goes to
            // objZalvovexMultiGridManager_ClickCellButton through ManagedClickCellButton.
            info.ColumnName = "CodAPostal";
            info.ColumnCaption = "Cod. Postal";
            info.EditButton = true;
            info.RaiseManagedClickCellButton = true;
            info.MinWidth = 60;
            info.Width = 100;
			info.MaxWidth = 120;
			info.MaxLength = 10;
			objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(info); 

            info.ColumnName = "Poblacion";
			info.ColumnCaption = "Población";
            // EditButton and RaiseManagedClickCellButton must be turned off here. Otherwise
            // Poblacion, Provincia and Pais would inherit the cell button given to CodAPostal.
            // ReadOnly, set true here, carries on to the remaining columns.
            info.EditButton = false;
            info.RaiseManagedClickCellButton = false;
            info.ReadOnly = true;
            info.MinWidth = 60;
			info.Width = 180;
			info.MaxWidth = 280;
			objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(info);

            info.ColumnName = "Provincia";
			info.ColumnCaption = "Provincia";
            info.ReadOnly = true;
            info.MinWidth = 100;
			info.Width = 150;
			info.MaxWidth = 200;
			info.MaxLength = 30;
			objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(info);

            info.ColumnName = "Pais";
			info.ColumnCaption = "País";
            info.ReadOnly = true;
            info.MinWidth = 100;
			info.Width = 150;
			info.MaxWidth = 200;
			info.MaxLength = 30;
			objZalvovexUltraGridManagerDelegacion.AddVisibleColumn(info);

			// Core access and the add-row and autosave options are set before SetSource binds the
			// data. With Autosave off, edits stay in the manager, where HasModifiedData can report
			// them.
			objZalvovexUltraGridManagerDelegacion.CoreAccess = getCore();
			objZalvovexUltraGridManagerDelegacion.Autosave = false;
			objZalvovexUltraGridManagerDelegacion.UseFixedAddRowFeature = false;
			// Binds to objProveedor.ProveedorDelegaciones, so objProveedor must already hold the
			// supplier when this runs.
			objZalvovexUltraGridManagerDelegacion.SetSource(objProveedor.ProveedorDelegaciones);

		}

		/// <summary>
		/// Initializes all the grids
		/// </summary>
		private void iniciarGrids()
		{
			// Each grid is initialised in turn. The delegation grid depends on objProveedor being
			// loaded first.
			iniciarGridContacto();
			iniciarGridCuentas();
			iniciarGridFinanciero();
			iniciarGridDomiciliacion();
            iniciarGridDelegacion();
			iniciarGridInternacionales();
		}

        #region IScreenId Members

        public void setScreenId()
		{
			// The ScreenId instance is created with the section and screen codes and not kept. Any
			// effect comes from its constructor.
			new ScreenId("03", "0300006");
        }
        #endregion

		/// <summary>
		/// Returns wheter the form is closed or opened
		/// </summary>
		/// <returns></returns>
		public bool isClosed()
		{
            // Reads the closed flag kept by the form.
            return this.closed;
        }

		/// <summary>
		/// Returns true if there's any changes in-memory, made in any grid
		/// </summary>
		/// <returns></returns>
		public bool hasDataChange()
		{
            // Managers are checked in turn and the first one with modified data ends the search
            // with true. A null manager counts as unchanged, so grids never initialised do not
            // block the result.
            if (objZalvovexUltraGridManagerContacto != null && objZalvovexUltraGridManagerContacto.HasModifiedData)
			{
				return true;
			}
			if (objZalvovexUltraGridManagerCuenta != null && objZalvovexUltraGridManagerCuenta.HasModifiedData)
			{
				return true;
			}
			if (objZalvovexUltraGridManagerDelegacion != null && objZalvovexUltraGridManagerDelegacion.HasModifiedData)
			{
				return true;
			}
			if (objZalvovexUltraGridManagerDomiciliacion != null && objZalvovexUltraGridManagerDomiciliacion.HasModifiedData)
			{
				return true;
			}
			if (objZalvovexUltraGridManagerFinanciero != null && objZalvovexUltraGridManagerFinanciero.HasModifiedData)
			{
				return true;
			}
			if (objZalvovexUltraGridManagerSRI != null && objZalvovexUltraGridManagerSRI.HasModifiedData)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Para Activar o desactivar los cammpos del apoderado
		/// </summary>
		/// <param name="bActivar"></param>
		private void ActivarApoderado(bool bActivar)
		{
			// bActivar is passed straight to ReadOnly, so true locks the five representative
			// fields and false makes them editable.
			this.objZalvovexTextEditor_NombreApoderado.ReadOnly = bActivar;
			this.objZalvovexTextEditor_ApellidoApoderado.ReadOnly = bActivar;
			this.objZalvovexTextEditor_ApellidoApoderado2.ReadOnly = bActivar;
			this.objZalvovexTextEditor_DomicilioApoderado.ReadOnly = bActivar;
			this.objZalvovexTextEditorPostalApoderado.ReadOnly = bActivar;
		}

		/// <summary>
		/// Carga la imagen de los botones
		/// </summary>
		private void cargarDibujosBotones()
		{
			// Assigns a shared image to each action button. Search buttons use the specific-search
			// image, and add buttons use the insert-line or insert-record image.
			objZalvovexButtonConfirmarProveedor.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
			objZalvovexButtonCerrar.Appearance.Image = Imagenes.Imagenes.GetBotonSalir();
			objZalvovexButtonRefrescarProveedor.Appearance.Image = Imagenes.Imagenes.GetBotonRefrescar();
			this.objZalvovexButtonNuevoContacto.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButton_BuscarCodigoPostal.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			
			this.objZalvovexButtonBuscarTipoCual.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonBuscarProvincia.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonLineaCuenta.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButton_BuscaTipoIva.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButton_BuscaRetencion.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButton_BuscaFormaPago.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonLineaDatosFinancieros.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			this.objZalvovexButton_BuscaDomiciliacion.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			this.objZalvovexButtonNuevaDomiciliacion.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarRegistro();
			this.objZalvovexButtonInsertarDireccion.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarRegistro();
			
			#region apartado DATOS POSTALES APODERADO
			this.objZalvovexButton_BuscarPostalApoderado.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			#endregion
			#region apartado CUENTAS INTERNACIONAL
			this.objZalvovexButtonNuevaLineaSRI.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			#endregion
		}

		private void CargarCombos()
		{
            // Both combos are passed by reference to the shared loaders, which fill their items.
            LogicaNegocio.Combos.cargarComboIvaFactura(ref objZalvovexComboEditor_TipoIvaAplicar);
            LogicaNegocio.Combos.cargarComboTipoIdentificador(ref objZalvovexComboEditorTipoIdentificador);
		}

		private void CargarCheckEditor()
		{
			// The supplier-qualification check editor gets the tag value "N".
			this.objZalvovexCheckEditorProveedorCual.Tag = "N";
		}

		private void ComprobarNif(string sNif)
		{
						
			int nNifCorrecto = 0;
			string sDomingoCalculado = "";
			
			// The check runs only when the main postal code is set and not zero, and it resolves
			// to a province whose country code is "ES". In any other case the identifier colour is
			// left as it was.
			if ((objZalvovexNumericEditor_CodigoPostal.Value != DBNull.Value ) && (objZalvovexNumericEditor_CodigoPostal.Value.ToString() != "0") )
			{
				CodigoPostal ocodigoPostal            = getCore().readCodigoPostal(Convert.ToInt64(objZalvovexNumericEditor_CodigoPostal.Value));
				if (ocodigoPostal != null)
				{
					Provincia        ProvinciaProveedor   = getCore().readProvincia(ocodigoPostal.Provincia);
					if ((ProvinciaProveedor!=null)&&(ProvinciaProveedor.PAISCOD.Equals("ES")))
					{
						// Identifiers up to nine characters are tried first as NIF and then, only
						// if that fails, as CIF. The counter therefore ends at 1 when either check
						// passes and 0 otherwise. Text longer than nine characters goes straight
						// to red.
						if (sNif.Length<=9)
						{
							if (FuncionesGenericas.Verificar_NIF(sNif.Trim(), sDomingoCalculado))
							{
								nNifCorrecto++;
							}
							else if (FuncionesGenericas.Verificar_CIF(sNif.Trim(), sDomingoCalculado))
							{
								nNifCorrecto++;
							}
				
							// Red marks an identifier that failed both checks; black marks one
							// that passed.
							if (nNifCorrecto == 0 || nNifCorrecto == 2)
							{
								this.objZalvovexTextEditorDni.Appearance.ForeColor = System.Drawing.Color.Red;
							}
							else //Sera un NIF o un CIF
							{
								this.objZalvovexTextEditorDni.Appearance.ForeColor = System.Drawing.Color.Black;
							}
						}
						else
						{
							this.objZalvovexTextEditorDni.Appearance.ForeColor = System.Drawing.Color.Red;
						}
					}
				}
			}			
		}
		
		/// <summary>
		/// Actualiza los campos externos en base a las claves correspondientes
		/// </summary>
		private void ActualizarCamposExternos()
		{
		
			// The identifier check runs only for non-empty text when the identifier type combo
			// holds 1. The combo value must parse as an integer, or int.Parse throws.
			if ( (!this.objZalvovexTextEditorDni.Text.Equals(""))  
				&& (int.Parse(objZalvovexComboEditorTipoIdentificador.Value.ToString()) ==  1 )        ) 
			{
				ComprobarNif(objZalvovexTextEditorDni.Text);
			}
			
			// All lookups are read before any field is written. Later steps therefore use the
			// codes as they stood when the method started.
			TipoIva iva               = getCore().readTipoIva(objZalvovexTextEditor_TipoIva.Text);
			Retencion ret             = getCore().readRetencion(objZalvovexTextEditor_CodigoRetencion.Text);
			// The province for the retention is read from the numeric value of the
			// retention-province editor, which this method later rewrites.
			Provincia prov            = getCore().readProvincia(Convert.ToInt64(this.objZalvovexTextEditor_ProvinciaRetencion.Value));
			FormaDePago fpago         = getCore().readFormaDePago(objZalvovexTextEditor_FormaPago.Text);
			Domiciliacion dom         = getCore().readDomiciliacion(objZalvovexTextEditor_Domiciliacion.Text);
			TipoCualificacion tipCual = getCore().readTipoCualificacion(objZalvovexTextEditorTipoCual.Text);
			CodigoPostal codPostal    = getCore().readCodigoPostal(Convert.ToInt64(objZalvovexNumericEditor_CodigoPostal.Value));
			CodigoPostal PostApoderado= getCore().readCodigoPostal(Convert.ToInt64(objZalvovexNumericEditor_PostalApoderado.Value));
			RetencionProvincia ProvRet = null;
			//Iva
			if (iva != null)
			{
				objZalvovexTextEditor_DescripcionIva.Text = iva.Descripcion;
			}
			else
			{
				objZalvovexTextEditor_DescripcionIva.Text = "";
			}
			
			//Retencion
			if (ret != null)
			{
				this.objZalvovexTextEditor_DescripcionRetencion.Text = ret.Descripcion;
			}
			else
			{
				this.objZalvovexTextEditor_DescripcionRetencion.Text = "";
			}
			//Retencion Provincia: Si cambia la Provincia, se mostrara la retencion Correspondiente para dicha provincia
			if ((prov != null) && (ret != null))
			{
				// The province-specific rate is looked up only when both the retention and the
				// province were found. It is keyed by the retention code and the province's
				// REGICOD.
				ProvRet = getCore().readRetencionProvincia(ret.CodRetencion, prov.REGICOD);
			}
			
			// If no province rate exists, the province fields are cleared and the IRPF percentage
			// drops to 0. For example, a valid retention with an unknown province leaves ProvRet
			// null, blank province fields and RetIrpf 0.
			if (ProvRet != null)
			{
				this.objZalvovexTextEditor_ProvinciaRetencion.Text = prov.REGIACOD;
				this.objZalvovexTextEditor_DescripcionProvincia.Text = prov.REGIDEN;
				objZalvovexTextEditor_RetIrpf.Value = ProvRet.Porcentaje;
			}
			else
			{
				this.objZalvovexTextEditor_ProvinciaRetencion.Text = "";
				this.objZalvovexTextEditor_DescripcionProvincia.Text = "";
				objZalvovexTextEditor_RetIrpf.Value = 0;
			}
			
			//Forma de Pago
			if (fpago != null)
			{
				this.objZalvovexTextEditorDescripcionPago.Text = fpago.Descripcion;
			}
			else
			{
				this.objZalvovexTextEditorDescripcionPago.Text = "";
			}

			//Domicialicion
			if (dom != null)
			{
				this.objZalvovexTextEditorDescripcionDomiciliacion.Text = dom.Denominacion;
			}
			else
			{
				this.objZalvovexTextEditorDescripcionDomiciliacion.Text = "";
			}
						
			//Actualizar Codigo Postal
			ActualizarCodigoPostal();

			//Tipo Cualificacion
			if (tipCual != null)
			{
				this.objZalvovexTextEditorDescripcionTipoCual.Text = tipCual.Descripcion;
			}
			else
			{
				this.objZalvovexTextEditorDescripcionTipoCual.Text = "";
			}

			//Codigo Postal
			if (PostApoderado != null)
			{
				this.objZalvovexTextEditorPostalApoderado.Text = PostApoderado.CodPos;
				this.objZalvovexTextEditor_PoblacionApoderado.Text = PostApoderado.Poblacion;
			}
			else
			{
				this.objZalvovexNumericEditor_PostalApoderado.Value = 0;
				this.objZalvovexTextEditor_PoblacionApoderado.Text = "";
			}

		}//Fin Actualizar Campos Externos
	
		/// <summary>
		/// Actualiza las descripciones pertinentes segun las claves proporcionadas
		/// </summary>
		/// <param name="obxjTextBox"></param>
		private void loadDomiciliacion(WelriTor.ZalvovexTextEditor obxjTextBox)
		{
			// Repeats the domiciliation step of ActualizarCamposExternos for any given editor: the
			// denomination is shown when found and blanked otherwise.
			Domiciliacion dom = getCore().readDomiciliacion(obxjTextBox.Text);
			if (dom != null)
			{
				this.objZalvovexTextEditorDescripcionDomiciliacion.Text = dom.Denominacion;
			}
			else
			{
				this.objZalvovexTextEditorDescripcionDomiciliacion.Text = "";
			}
		}//Fin loadDomiciliacion

        #region "Generar Cuentas Nuevas"

		/// <summary>
		/// Genera Cuentas nuevas para el proveedor segun las q ya estan insertadas
		/// </summary>
		private void generarCuentas()
		{
			// bCuentasNuevas stays true only when the accounts grid is empty. It is sent to
			// generarCuentasProveedor together with the supplier code and the selected company
			// codes.
			ArrayList arrCod = new ArrayList();
			int nCodProveedor = Convert.ToInt32(objZalvovexNumericEditor_Codigo.Value);
			bool bCuentasNuevas = true;
            
			try
			{
				// With existing rows, each row's second and third cells are copied, trimmed, into
				// a pair. For example, three rows give a 3×2 array.
				if (objZalvovexWinGridCuentas.Rows.Count > 0)
				{
					bCuentasNuevas = false;

					string[][] sCuentasCon = new string[objZalvovexWinGridCuentas.Rows.Count][];
					int cuenta = 0;
					foreach (UltraGridRow row in objZalvovexWinGridCuentas.Rows)
					{
						sCuentasCon[cuenta] = new string[2];
						sCuentasCon[cuenta][0] = Convert.ToString(row.Cells[1].Text).Trim();
						sCuentasCon[cuenta][1] = Convert.ToString(row.Cells[2].Text).Trim();
						cuenta++;
					}
					// Accounts are generated only if the company dialog closes with OK. Cancelling
					// leaves everything unchanged.
					using (EmpresasSearchBoundForm form = new EmpresasSearchBoundForm(true))
					{
						if (form.ShowDialog() == DialogResult.OK)
						{
							BusinessContainer<Core.BusinessObject> objeto = form.getSelectedObjects();
							foreach (EmpresaOrathor empresa in objeto)
							{
								arrCod.Add(empresa.CodEmpresa);
							}

							// The text returned by the core is shown translated in this branch. In
							// the empty-grid branch the same kind of text is shown untranslated.
							string sCuentasDuplicadas = getCore().generarCuentasProveedor(nCodProveedor, arrCod, bCuentasNuevas);
							ZalvovexMessageBox.Show(Regionalizar.traducirTexto(sCuentasDuplicadas), Regionalizar.traducirTexto("Información"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
						}
					}//Using
				}//if (objZalvovexWinGridCuentas.Rows.Count > 0)
				else
				{
					using (EmpresasSearchBoundForm form = new EmpresasSearchBoundForm(true))
					{
						if (form.ShowDialog() == DialogResult.OK)
						{
							BusinessContainer<Core.BusinessObject> objeto = form.getSelectedObjects();
							foreach (EmpresaOrathor empresa in objeto)
							{
								arrCod.Add(empresa.CodEmpresa);
							}

							// Same flow as above for a supplier with no accounts yet, with
							// bCuentasNuevas still true.
							string sCuentasDuplicadas = getCore().generarCuentasProveedor(nCodProveedor, arrCod, bCuentasNuevas);
							ZalvovexMessageBox.Show(sCuentasDuplicadas, "Información", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
						}
					}//Cierra Using
				}
			}//Cierra Try
			catch (Exception ex)
			{
				// Any exception from the dialog, the generation or the message is shown in an
				// exception form and not rethrown, so the caller continues normally.
				FormException resultPg = new FormException(ex);
				resultPg.Show();
			}//Cierra Catch
		}//Fin Generar Cuentas


		#endregion
	}
}
