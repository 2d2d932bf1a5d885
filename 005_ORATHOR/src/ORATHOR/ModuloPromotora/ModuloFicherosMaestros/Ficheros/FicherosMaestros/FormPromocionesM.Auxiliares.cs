/*
 * Supports the promotion maintenance form: it loads the lookup combos and button icons, fills
 * read-only description fields from the main database connection, and shows the logo and preview
 * images. When a promotion code is entered, CodigoPromocionSeleccionado checks that it exists and,
 * unless bTodas is set, that the current user may open it. It then loads the secondary tabs, the
 * header and the external fields in a fixed order, or offers to create a new record.
 * ConfirmaCambios pushes the header and grid editors' changes, and VerificarSiHayCambios asks
 * whether to save when a checked editor holds unsaved data. Form fields such as sPromocion,
 * sCodPost and bPromocion carry state between these steps.
 */
#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;
using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;
using BrariTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using Zalvovex.WinForms.Util;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Imagenes = IxraRex;

#endregion

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
	public partial class FormPromocionesM : Form, Zalvovex.WinForms.Util.IScreenId
	{
		#region Metodos Privados
		
		/// <summary>
		/// Returns DialogResult.None when every listed editor reports its data as stored in the
		/// database. Otherwise it returns the user's Yes, No or Cancel answer, so callers must
		/// treat None as "nothing to save" and not as a cancelled prompt.
		/// </summary>
		private DialogResult VerificarSiHayCambios(CancelEventArgs e)
		{
			if (
					!objClassCabecera.IsDatosGuardadosEnBaseDatos() || 
					!objZalvovexGridClassArquitectos.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassResponsable.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassFechaEntrega.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassCaracateristicasGen.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassCaracateristicasProm.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassConstructivos.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassDireccionDefinitiva.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassFechaEntrega.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassRestriccionesCon.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassSuperficies.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassSuperficiesTipoProm.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassTerminacion.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassComponentes.IsDatosGuardadosEnBaseDatos() ||
					!objZalvovexGridSoloClassExtras.IsDatosGuardadosEnBaseDatos()
				)
			{
				// The answer is also kept in the form's own DialogResult property before it is
				// returned. The caption is the form title, lowercased and then passed through the
				// translator.
				DialogResult = ZalvovexMessageBox.Show(
					this,
					Regionalizar.traducirTexto("¿desea guardar los cambios?"),
					Regionalizar.traducirTexto(this.Text.ToLower()),
					ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
					ZalvovexMessageBox.ZalvovexIcon.Question
				);

				return DialogResult;
			}

			return DialogResult.None;
		}

		/// <summary>
		/// Same prompt and return rules as VerificarSiHayCambios, but only the Terminacion grid is
		/// checked. This lets that grid be handled on its own without looking at the rest of the
		/// form.
		/// </summary>
		private DialogResult VerificarSiHayCambiosTerminacion(CancelEventArgs e)
		{
			if (!objZalvovexGridSoloClassTerminacion.IsDatosGuardadosEnBaseDatos())
			{
				DialogResult = ZalvovexMessageBox.Show(
					this,
					Regionalizar.traducirTexto("¿desea guardar los cambios?"),
					Regionalizar.traducirTexto(this.Text.ToLower()),
					ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,
					ZalvovexMessageBox.ZalvovexIcon.Question
				);

				return DialogResult;
			}

			return DialogResult.None;
		}

		/// <summary>
		/// The logo is rebuilt from the file path held in the archive text editor, the same path
		/// that InsertarLogo writes there. An empty path clears the picture box.
		/// </summary>
		private void CargarImagenLogo()
		{
			//Carga y actualiza el control de image de la logo
			try
			{
				if (!objZalvovexTextEditorArchivo.Text.Equals(""))
				{
					FileInfo fichero = new FileInfo(objZalvovexTextEditorArchivo.Text);
					// A missing file, a bad path or a format that cannot be read throws here, and
					// the catch below blanks the logo instead of letting the error escape.
					objZalvovexUltraPictureBoxLogo.Image = System.Drawing.Image.FromFile(fichero.FullName);
				}
				else
				{
					objZalvovexUltraPictureBoxLogo.Image = "";
				}
			}
			catch 
			{
				objZalvovexUltraPictureBoxLogo.Image = "";
			}
		}

		/// <summary>
		/// Assigns icons from the shared image library. All search buttons share one icon and all
		/// "new line" buttons share another, so changing one of those getters changes every button
		/// that uses it.
		/// </summary>
		private void CargarDibujosBotones()
		{
			//Coloca en los botones de información los iconos
			objZalvovexButtonConfirmarPromocion.Appearance.Image = Imagenes.Imagenes.GetBotonConfirmar();
			objZalvovexButtonEliminarPromocion.Appearance.Image = Imagenes.Imagenes.GetBotonEliminar();
			objZalvovexButtonRefrescarPromocion.Appearance.Image = Imagenes.Imagenes.GetBotonRefrescar();
			objZalvovexButtonNuevaPromocion.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarRegistro();
			objZalvovexButtonBuscarPromocion.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarPostal.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarEmpresa.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarZona.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarFase.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarBanco.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonBuscarAgencia.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonNuevaLineaAquitectos.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonNuevaLineaResponsables.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonBuscarArchivo.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonNuevaLineaFechaEntrega.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonNuevaLineaConstructivo.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonNuevaLineaSuperficie.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
            #region Notaría
            objZalvovexButtonBuscarPoblacionNotario.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPostalNotaria.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarDomiciliacion.Appearance.Image = Imagenes.Imagenes.GetBotonBuscarConcreto();
            #endregion
			objZalvovexButtonGenerarPortales.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();

			//Caracteristicas
			objZalvovexButtonNuevaRestriccion.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonNuevaTerminacion.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonNuevoComponente.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
			objZalvovexButtonNuevaExtra.Appearance.Image = Imagenes.Imagenes.GetBotonInsertarLinea();
		}

		/// <summary>
		/// The type combo is filled without a connection. Districts, neighbourhoods and plusvalías
		/// are read through the main database connection, so these calls depend on that connection
		/// being available.
		/// </summary>
		private void CargarCombos()
		{		
			Combos.CargarComboTipoPromociones(ref objZalvovexComboEditorTipo);
			Combos.CargarComboDistritos(ref objZalvovexComboEditorParroquia, BBDDOrathor.GetConexionPrincipal());
			Combos.CargarComboBarrios(ref objZalvovexComboEditorBarrio, BBDDOrathor.GetConexionPrincipal());
			Combos.CargarComboPlusvalias(ref objZalvovexComboEditorPlusvalia, BBDDOrathor.GetConexionPrincipal());
		}

		private void CargarCheckEditor()
		{
			// The tag value is set here and is not read anywhere else in this code.
			objZalvovexCheckEditorLlega.Tag = "N"; 
		}

		/// <summary>
		/// Refreshes every read-only description that hangs off a code typed in the header or
		/// notary section. It does this by looking each code up through the main connection, then
		/// reloads the preview image and applies the enable/disable rules.
		/// </summary>
		private void ActualizarCamposExternos()
		{
			//Parte superior
			objZalvovexTextEditorDescripcionEmpresa.Text = Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorDescripcionZona.Text = Zonas.Denominacion(objZalvovexTextEditorZona.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorDescripcionFase.Text = VelvoRia.SQLOrathor.Tablas.Fases.Denominacion(objZalvovexTextEditorFase.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
			// An empty numeric editor is turned into "0" before Convert.ToInt64, because
			// converting an empty string throws FormatException. Each postal lookup therefore gets
			// the key 0 when no postal code has been entered.
			objZalvovexTextEditorDescripcionPostal.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostal.Text == "" ? "0" : objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorPostal.Text = CPostale.CodigoPostal(Convert.ToInt64(objZalvovexNumericEditorPostal.Text == "" ? "0" : objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
			// sCodPost keeps the resolved postal code text, and LimpiarCamposExternos resets it
			// together with the visible field.
			sCodPost = objZalvovexTextEditorPostal.Text;
			objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64(objZalvovexNumericEditorPostal.Text == "" ? "0" : objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
			objshmTextEditorPais.Text = CPostale.Pais(Convert.ToInt64(objZalvovexNumericEditorPostal.Text == "" ? "0" : objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorDescripcionBanco.Text = Bancos.Descripcion(objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
			// The agency lookup needs both the agency code and the bank code, so the bank field
			// has to hold the matching bank for this description to resolve.
			objZalvovexTextEditorDescripcionAgencia.Text = Agencias.Descripcion(objZalvovexTextEditorAgencia.Text.Trim(), objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());

            #region Notaría
            objZalvovexTextEditorNotarioPoblacion.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostalNotario.Text == "" ? "0" : objZalvovexNumericEditorPostalNotario.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorPostalNotario.Text = CPostale.CodigoPostal(Convert.ToInt64(objZalvovexNumericEditorPostalNotario.Text == "" ? "0" : objZalvovexNumericEditorPostalNotario.Text), BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorPoblacionNotaria.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexNumericEditorPostalNotaria.Text == "" ? "0" : objZalvovexNumericEditorPostalNotaria.Text), BBDDOrathor.GetConexionPrincipal());
			objZalvovexTextEditorPostalNotaria.Text = CPostale.CodigoPostal(Convert.ToInt64(objZalvovexNumericEditorPostalNotaria.Text == "" ? "0" : objZalvovexNumericEditorPostalNotaria.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionDomiciliacion.Text = Domicili.Descripcion(objZalvovexTextEditorDomiciliacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            #endregion

            //Inicializa los combos comboProvParroquia barrios plusvalias _default con "-1 sin dato"
			InicializarCombosConValorDefault();
			
			//Parte de Imagenes
			DataTable dtPrimerFichero = Net08PromocionesArchivos.GetPrimerFicheroImagen(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
			// Only the first image file stored for the promotion is shown. With no rows the
			// preview is cleared rather than left showing the previous promotion's picture.
			if (dtPrimerFichero.Rows.Count > 0)
			{
				try
				{
					//Primero transformamos el campo en una cadena de bytes con la que ya sabemos trabajar
					byte[] campo = (byte[])(dtPrimerFichero.Rows[0]["Fichero"]);

					//luego la pasamos a un MemoryStream para poderlo interpretar como imagen y lo leemos, que es el ultimo requisito
					MemoryStream ms = new MemoryStream(campo);
					// The stream is moved back to its start after this Read, so FromStream reads
					// the whole image; the decoded image keeps using the stream data, so
					// the stream must stay readable while the picture box shows it.
					ms.Read(campo, 0, campo.Length);
					ms.Position = 0;
					System.Drawing.Image.FromStream(ms);
					ms.Position = 0;
                    objZalvovexUltraPictureBoxImagenPreliminar.Image = System.Drawing.Image.FromStream(ms);
					ms.Close();
				}
				catch(Exception exc)
				{
					Log.LogException(exc, new string[] { "No se pudo cargar la imagen para la promocion " + objZalvovexTextEditorCodigoPromocion.Text});
					objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
				}
			}
			else
			{
                objZalvovexUltraPictureBoxImagenPreliminar.Image = null;
			}

			TraerDescripcion();
			CalculosGrid();

			// When bPromocion is set, the delivery date cannot be edited.
			// CodigoPromocionSeleccionado clears the flag before calling here, so on that path the
			// editor is not disabled.
			if(bPromocion)
					objZalvovexDateTimeEditorFechaEntrega.Enabled=false;
			
			BloquearCeldaFecha();
			SetearDescripcionBotonGrid();
			//Comprobar Fecha de entrega habilitada
			VerificarFechaEntrega();
            //Comprobar EMPRESA habilitada
            if (!Empresa.Modificable(objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
            {
                objZalvovexTextEditorEmpresa.Enabled = true;
                objZalvovexButtonBuscarEmpresa.Enabled = true;
            }
            else
            {
                objZalvovexTextEditorEmpresa.Enabled = false;
                objZalvovexButtonBuscarEmpresa.Enabled = false;
            }


            //Inicializa los combos comboProvParroquia barrios plusvalias _default con "-1 sin dato"
			InicializarCombosConValorDefault();
		}

		/// <summary>
		/// Clears only the top-section descriptions and the cached sCodPost. The notary
		/// descriptions filled by ActualizarCamposExternos are not touched here.
		/// </summary>
		private void LimpiarCamposExternos()
		{
			objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
			objZalvovexTextEditorDescripcionZona.Text = string.Empty;
			objZalvovexTextEditorDescripcionFase.Text = string.Empty;
			objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
			objZalvovexTextEditorPostal.Text = string.Empty;
			sCodPost = string.Empty;
			objZalvovexTextEditorProvincia.Text = string.Empty;
			objshmTextEditorPais.Text = string.Empty;
			objZalvovexTextEditorDescripcionBanco.Text = string.Empty;
			objZalvovexTextEditorDescripcionAgencia.Text = string.Empty;
		}

		/// <summary>
		/// Any index below the floor is raised to it, and larger indices are kept. For the type
		/// combo, -1 (no selection) or 0 become 1, while 3 stays 3. For the other three combos, -1
		/// becomes 0.
		/// </summary>
		private void InicializarCombosConValorDefault()
		{
			objZalvovexComboEditorTipo.SelectedIndex = Math.Max(objZalvovexComboEditorTipo.SelectedIndex, 1);//tipo de promocion
			objZalvovexComboEditorParroquia.SelectedIndex = Math.Max(objZalvovexComboEditorParroquia.SelectedIndex,0);
			objZalvovexComboEditorBarrio.SelectedIndex = Math.Max(objZalvovexComboEditorBarrio.SelectedIndex, 0);
			objZalvovexComboEditorPlusvalia.SelectedIndex = Math.Max(objZalvovexComboEditorPlusvalia.SelectedIndex, 0);
		}

		/// <summary>
		/// The code is read before LimpiarCamposExternos runs, so the value typed by the user is
		/// what gets looked up and, if it is new, put back after NuevoRegistro.
		/// </summary>
		private void CodigoPromocionSeleccionado()
		{
			string sPromocionNueva = objZalvovexTextEditorCodigoPromocion.Text;
			LimpiarCamposExternos();
			bool bEncontrada = Promocio.Existe(sPromocionNueva,BBDDOrathor.GetConexionPrincipal());
			
			if (bEncontrada)
			{							
				// With bTodas set, any existing promotion loads. Otherwise ExistePromo must also
				// confirm access for the current user name. Both branches run the same loading
				// sequence in the same order.
				if(bTodas)
				{
					bPromocion=false;
					// The order matters: the tabs are built for the code, then the header is read,
					// which records sPromocion. The external descriptions that depend on the
					// loaded fields are filled after that, and stale error icons are cleared last.
					objClassCabecera.TabularClave();
					InitializeTabsSecundarios(objZalvovexTextEditorCodigoPromocion.Text.Trim());
					InicializeTabEstadisticos();
					LlenarCabeceraLectura();							
					ActualizarCamposExternos();					
					LimpiarErrorProvidersFormulario();					
				}
				else
				{
					bool bEncontrada1 =Promocio.ExistePromo(sPromocionNueva,BrariTor.DatosUserGeneral.Nombre,BBDDOrathor.GetConexionPrincipal());
					if(bEncontrada1)
					{
						bPromocion=false;
						objClassCabecera.TabularClave();
						InitializeTabsSecundarios(objZalvovexTextEditorCodigoPromocion.Text.Trim());
						InicializeTabEstadisticos();
						LlenarCabeceraLectura();							
						ActualizarCamposExternos();					
						LimpiarErrorProvidersFormulario();										
					}
					else
					{
						ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El usuario actual no tiene acceso a esa promoción."), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Warning);
						// Puts back the last loaded code, stored by LlenarCabeceraLectura, and
						// runs the lookup again so the form shows that promotion instead of the
						// denied one.
						objZalvovexTextEditorCodigoPromocion.Text=sPromocion;
						CodigoPromocionSeleccionado();
					}
				}
			}
			else
			{
				// An unknown code only offers creation when changes are allowed and bPromocion is
				// false. A No or Cancel answer leaves the typed code and the cleared descriptions
				// as they are.
				if ((bPermitirCambios) && (!bPromocion))
				{
					DialogResult RespuestaAM = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("La promoción introducida no existe","¿desea dar de alta una nuevA promoción?"),Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel,ZalvovexMessageBox.ZalvovexIcon.Question);
					if (RespuestaAM == DialogResult.Yes)
					{
						// NuevoRegistro runs before the code is written back, so whatever it
						// resets does not wipe the code the user typed.
						NuevoRegistro();
						objZalvovexTextEditorCodigoPromocion.Text=sPromocionNueva;
						objZalvovexTextEditorCodigoPromocion.Focus();
					}
				}
			}
		}
		
		private void LlenarCabeceraLectura()
		{
			//Esta garantizada la exisencia de las datas, pues debe haber sido buscada con anterioridad
			CargarImagenLogo();
			sPromocion=string.Empty;
			// sPromocion becomes the last successfully loaded code, which is the value restored
			// when a user is denied access to another promotion.
			sPromocion=objZalvovexTextEditorCodigoPromocion.Text;
			// The current-date editor is set to the delivery date just loaded.
			objZalvovexDateTimeEditorFechaActual.Value = objZalvovexDateTimeEditorFechaEntrega.Value;
		}

		/// <summary>
		/// Only the chosen file's full path is stored in the archive editor, and the image is
		/// loaded from disk for display. CargarImagenLogo later rebuilds the logo from that same
		/// path.
		/// </summary>
		private void InsertarLogo()
		{
			//Da de alta la imagen del logo
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "Archivos de imagen(*.BMP;*.JPG;*.GIF)|*.BMP;*.JPG;*.GIF|Todos los archivos (*.*)|*.*";
			// Any result other than Cancel is treated as a file choice.
			if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
			{
				try 
				{
					FileInfo fichero = new FileInfo(openFileDialog1.FileName);
					objZalvovexTextEditorArchivo.Text = fichero.FullName;
					objZalvovexUltraPictureBoxLogo.Image = System.Drawing.Image.FromFile(fichero.FullName);
				}
				catch(Exception exc)
				{
					Log.LogException(exc);
					ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al insertar el fichero correspondiente al Aval"),Regionalizar.traducirTexto("error"), ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Error);	
				}
			}
		}

		/// <summary>
		/// Confirms the header first and then each grid in turn. An exception from any grid not
		/// wrapped below leaves the calls after it unrun, along with the final inactive-delegation
		/// and static-surface updates.
		/// </summary>
		private void ConfirmaCambios()
		{
			objClassCabecera.Confirmar();
			objZalvovexGridSoloClassResponsable.Confirmar();
			objZalvovexGridSoloClassFechaEntrega.Confirmar();
			objZalvovexGridSoloClassConstructivos.Confirmar();
			objZalvovexGridSoloClassDireccionDefinitiva.Confirmar();
			objZalvovexGridSoloClassSuperficies.Confirmar();
			objZalvovexGridSoloClassSuperficiesTipoProm.Confirmar();

			// Failures confirming the general characteristics are logged and shown to the user,
			// then the method goes on, so the later grids are still confirmed.
			try
			{
				objZalvovexGridSoloClassCaracateristicasGen.Confirmar();
			}
			catch(BrariTorException ExceptionPrincipalComunicacion)
			{
				Log.LogException(ExceptionPrincipalComunicacion);
				LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ExceptionPrincipalComunicacion);
			}
			catch(Exception exc)
			{
				Log.LogException(exc);
				LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);	
			}

			objZalvovexGridSoloClassCaracateristicasProm.Confirmar();
			objZalvovexGridSoloClassRestriccionesCon.Confirmar();

			// The finishes grid gets the same treatment: a failure is reported but does not stop
			// the components and extras grids from being confirmed.
			try
			{
				objZalvovexGridSoloClassTerminacion.Confirmar();
			}
			catch (BrariTorException ExceptionPrincipalComunicacion)
			{
				Log.LogException(ExceptionPrincipalComunicacion);
				LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(ExceptionPrincipalComunicacion);
			}
			catch (Exception exc)
			{
				Log.LogException(exc);
				LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exc);
			}

			objZalvovexGridSoloClassComponentes.Confirmar();
			objZalvovexGridSoloClassExtras.Confirmar();

			// These two steps run only after all the grid confirmations, so they work on the data
			// those grids have just saved.
			MarcarDelegacionesInactivas();
			ActualizarSuperficiesEstaticas();
		}

		/// <summary>
		/// Calling SetError with an empty string removes the error icon. The tab-level providers
		/// all point at the same label, so each one has to be cleared separately for every tab
		/// marker to disappear.
		/// </summary>
		private void LimpiarErrorProvidersFormulario()
		{
			//Errores de tabs
			objErrorProviderTabArquitectos.SetError(objLabel_Posicion , "");
			objErrorProviderTabEstadistico.SetError(objLabel_Posicion, "");
			objErrorProviderTabDireccionDefinitiva.SetError(objLabel_Posicion, "");
			objErrorProviderTabFechaEntrega.SetError(objLabel_Posicion, "");
			objErrorProviderTabNotaria.SetError(objLabel_Posicion, "");
			objErrorProviderTabGeneral.SetError(objLabel_Posicion, "");
			objErrorProviderTabCaracteriticas.SetError(objLabel_Posicion, "");
			objErrorProviderTabRestricciones.SetError(objLabel_Posicion, "");
			objErrorProviderTabSuperficies.SetError(objLabel_Posicion, "");
			objErrorProviderTabTerminaciones.SetError(objLabel_Posicion, "");

			//Errores de controles
			objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion , "");
			objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa , "");
			objErrorProviderZona.SetError(objZalvovexTextEditorZona , "");
			objErrorProviderFase.SetError(objZalvovexTextEditorFase , "");
			objErrorProviderPostal.SetError(objZalvovexTextEditorPostal , "");
			objErrorProviderPromocion.SetError(objZalvovexTextEditorLecturaPromocion , "");
			objErrorProviderBanco.SetError(objZalvovexTextEditorBanco , "");
			objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia , "");
			objErrorProviderGridArquitectos.SetError(objZalvovexWinGridAquitectos , "");
			objErrorProviderGridResponsable.SetError(objZalvovexWinGridResponsables, "");
			objErrorProviderLogoPromocion.SetError(objZalvovexTextEditorArchivo, "");
			objErrorProviderGridConstructivos.SetError(objZalvovexWinGridConstructivos, "");
			objErrorProviderGridFechaEntrega.SetError(objZalvovexWinGridFechaEntrega, "");
			objErrorProviderGridSuperficies.SetError(objZalvovexWinGridSuperficies, "");

			//Notario
			objErrorProviderPostalNotaria.SetError(objZalvovexTextEditorPostalNotaria, "");
			objErrorProviderPostalNotario.SetError(objZalvovexTextEditorPostalNotario, "");
			objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDomiciliacion, "");
			objErrorProviderGridDireccionDefinitiva.SetError(objZalvovexWinGridDireccionDefinitiva, "");

			//Características
			objErrorProviderGridCaracteristicasGen.SetError(objZalvovexWinGridCaracterísticasGenerales, "");
			objErrorProviderGridRestricciones.SetError(objZalvovexWinGridRestricciones, "");
			objErrorProviderGridTerminacion.SetError(objZalvovexWinGridTerminacion, "");
			objErrorProviderGridComponentes.SetError(objZalvovexWinGridComponentes, "");
			objErrorProviderGridExtras.SetError(objZalvovexWinGridExtras, "");
		}

		/// <summary>
		/// Recomputes each type row's Total as the sum of the four floor columns. Each value is
		/// converted by the helper with -1 as its second argument. For example, 10, 20, 0 and 5
		/// give a Total of 35.
		/// </summary>
		private void CalculosGrid()
		{
			foreach (UltraGridRow row in objZalvovexWinGridTipoPromociones.Rows)
			{
				row.Cells["Total"].Value = BrariTor.General.ConvertirADecimalIncluidosNulos(row.Cells["PSotano"].Value, -1) + 
											BrariTor.General.ConvertirADecimalIncluidosNulos(row.Cells["PBaja"].Value, -1) + 
											BrariTor.General.ConvertirADecimalIncluidosNulos(row.Cells["PElevada"].Value, -1) + 
											BrariTor.General.ConvertirADecimalIncluidosNulos(row.Cells["PBCubierta"].Value, -1);
			}
		}

		#endregion		
	}
}
