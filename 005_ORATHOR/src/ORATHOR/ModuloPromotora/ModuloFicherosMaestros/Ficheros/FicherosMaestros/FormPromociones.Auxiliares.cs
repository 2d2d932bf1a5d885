/*
 * Helper methods of the promotions form: they build the built-surfaces grid for one promotion
 * code, read its floor and overall totals into numeric editors, resolve typed codes into
 * description fields, load a logo from a file path, and place, show and clear error-provider
 * icons. CodigoPromocionSeleccionado drives most of them: when the typed promotion exists it tabs
 * the header key, builds the secondary tabs and statistics, fills the read-only header and then
 * the lookups, and clears every error icon; otherwise it resets the screen to code "0". The
 * methods share form-level state such as objClassCabecera, the grid wrapper objects and the roles
 * field.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Infragistics.Win;

using Zalvovex.BasesDatos;
using BrariTor;
using Zalvovex.WinForms;
using Zalvovex.WinForms.Util;
using VelvoRia.Core.Seguridad;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.LogicaNegocio;

using GarlaVan;

using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;

using VelvoRia.SQLOrathor.Tablas;
using IxraRex;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros
{
    public partial class FormPromociones : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId

    {
        /// <summary>
        /// Builds the grid wrapper for the ProdSC rows of one promotion, defines its columns, tags
        /// it with the screen id and the first role of the user that has permission for that id,
        /// and only then refreshes it, so the refresh runs with all of this already set.
        /// </summary>
        private void InicializeTabSuperficiesConstruidas(String sCodigoPromocion)
        {
            BBDD objBD = BBDDOrathor.GetConexionPrincipal();

            DataSet DS = new DataSet();
            // The PromCod condition is produced by objBD.SQL.TratarCadena from the given code and
            // appended to the query text.
            String SQL = "SELECT PromCod, ContOSup, POSupConc, POSupSC FROM ProdSC WHERE" + objBD.SQL.TratarCadena("PromCod", sCodigoPromocion);
            // The grid and the DataSet are passed by reference, and "ProdSC" is the only table
            // name given to the wrapper.
            objZalvovexGridSoloClassSuperficies = new ZalvovexGridSoloClass(ref objZalvovexWinGridSuperficies, SQL, ref DS, false, objBD, (new string[1] { "ProdSC" }));
            objZalvovexGridSoloClassSuperficies.inicializarEventos();
            // The four columns are inserted in the same order as the SELECT list: PromCod,
            // ContOSup, POSupConc and POSupSC.
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("PromCod", "Codigo", 50, 50, 240, 4, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("ContOSup", "Cont.", 70, 60, 240, 3, false, true, true, "Derecha", 0); 
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("POSupConc", "Concepto Otras Superficies", 250, 170, 400, 50, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSuperficies.InsertarColumnaGrid("POSupSC", "M2 Construidos", 135, 90, 240, 10, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSuperficies.setDecimal("POSupSC", "nnnnnnn.nn");

            // The same "0800004" string is used below as the permission code in the role search,
            // so changing the screen id here means changing it there as well.
            objZalvovexGridSoloClassSuperficies.IdFormulario = "0800004";
            objZalvovexWinGridSuperficies.Tag = "0800004-4";
            // IdGrid is copied from the grid's Tag rather than written again, so the wrapper id
            // and the Tag cannot drift apart.
            objZalvovexGridSoloClassSuperficies.IdGrid = objZalvovexWinGridSuperficies.Tag.ToString();
            
            Boolean bEncontradoRol = false;
            Rol rolEncontrado = null;
            // The result is stored in the form-level roles field, so other code in the form sees
            // the roles of the current user after this call.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // The !bEncontradoRol test stops the loop at the first role that has the permission,
            // so with several matching roles the one earliest in the list wins.
            for (int i = 0; i < roles.getSize() && !bEncontradoRol; i++)
            {
                rolEncontrado = (Rol)roles.getAt(i);
                bEncontradoRol = rolEncontrado.tienePermisos("0800004");
            }
            // When no role matches, rolEncontrado still points at the last role examined, which is
            // why IdRol is set only under this flag; in that case the wrapper keeps whatever IdRol
            // it already had.
            if (bEncontradoRol)
            {
                objZalvovexGridSoloClassSuperficies.IdRol = rolEncontrado.Codigo;
            }
            objZalvovexGridSoloClassSuperficies.RefrescarGrid();
        }

        /// <summary>
        /// Fills the four floor totals and the overall total from two separate queries; each query
        /// has its own try block, so a failure in the first still lets the overall total load.
        /// </summary>
        private void InicializeTabSuperficiesContruidasTotales(String sCodigoPromocion)
        {
            BBDD objBD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            try
            {
                DataTable resultado = Promocio.dtTotalFilas(sCodigoPromocion, objBD);
                // With several rows the last one wins, and with no rows the editors keep their
                // previous values.
                foreach (DataRow fila in resultado.Rows)
                {
                    // Convert.ToInt64 rounds fractional values to the nearest even integer (12.5
                    // becomes 12, 13.5 becomes 14) and throws InvalidCastException on a DBNull
                    // column, which the general catch below logs and reports.
                    objZalvovexNumericEditorSTotal.Value   = System.Convert.ToInt64(fila["TSotano"]);
                    objZalvovexNumericEditorBTotal.Value   = System.Convert.ToInt64(fila["TBaja"]);
                    objZalvovexNumericEditorETotal.Value   = System.Convert.ToInt64(fila["TElevada"]);
                    objZalvovexNumericEditorCTotal.Value   = System.Convert.ToInt64(fila["TCubierta"]);
                }
            }
            catch (BrariTorException ex)
            {
                // Handled exactly like the general catch below: logged, then shown to the user
                // through the standard error message.
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);

            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }

            try
            {
                DataTable resultado = Promocio.dtTotalGeneral(sCodigoPromocion, objBD);
                // An empty result makes Rows[0] throw IndexOutOfRangeException, which lands in the
                // general catch, and the total editor keeps its old value.
                objZalvovexNumericEditorTTotal.Value = System.Convert.ToInt64(resultado.Rows[0][0]);
            }
            catch (BrariTorException ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
                LogicaNegocio.MensajeErrorEstandar(ex);

            }
        }

        /// <summary>
        /// Asks Yes/No/Cancel only when the header reports data not yet saved, and returns None
        /// otherwise, so callers must treat None as "nothing to save". The answer is also assigned
        /// to the Form's own DialogResult property, and on a modally shown form any non-None value
        /// there requests closing.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!objClassCabecera.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Information);
                return DialogResult;
            }
            return DialogResult.None;
        }

        /// <summary>
        /// Reloads the logo from the path held in the file text box; an empty path, or any failure
        /// while loading the file, clears the picture without logging or a message, unlike
        /// InsertarLogo.
        /// </summary>
        private void CargarImagenLogo()
        {
            try
            {
                if (!objZalvovexTextEditorArchivo.Text.Equals(""))
                {
                    FileInfo f = new FileInfo(objZalvovexTextEditorArchivo.Text);
                    // Image.FromFile keeps the file open for as long as the loaded image exists.
                    objZalvovexUltraPictureBoxLogo.Image = System.Drawing.Image.FromFile(f.FullName);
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
        /// Search buttons share one image, line-insert buttons share another, and the remaining
        /// buttons each get their own image.
        /// </summary>
        private void CargarDibujosBotones()
        {
            objZalvovexButtonConfirmarPromocion.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonEliminarPromocion.Appearance.Image = Imagenes.GetBotonEliminar();
            objZalvovexButtonRefrescarPromocion.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonNuevaPromocion.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButtonBuscarPromocion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPostal.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarEmpresa.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarZona.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarFase.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarBanco.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarAgencia.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonNuevaLineaAquitectos.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonBuscarArchivo.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonNuevaLineaFechaEntrega.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonNuevaLineaConstructivo.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonNuevaLineaSuperficie.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonBuscarPoblacionNotario.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarPostalNotaria.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBuscarDomiciliacion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonGenerarPortales.Appearance.Image = Imagenes.GetBotonInsertarLinea();
        }

        private void CargarCombos()
        {
            // Fills the type combo with promotion types; InicializarCombosConValorDefault later
            // selects its index from these items.
            VelvoRia.LogicaNegocio.Combos.CargarComboTipoPromociones(ref objZalvovexComboEditorTipo);
        }

        private void CargarCheckEditor()
        {
            objZalvovexCheckEditorLlega.Tag = "N";
        }

        /// <summary>
        /// Resolves each code typed in the form into its description through a separate lookup,
        /// opening a fresh main connection per call. Exceptions from the lookups are not caught
        /// here and reach the caller.
        /// </summary>
        private void ActualizarCamposExternos()
        {
            objZalvovexTextEditorDescripcionEmpresa.Text   = Empresa.Descripcion(objZalvovexTextEditorEmpresa.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionZona.Text      = Zonas.Denominacion(objZalvovexTextEditorZona.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionFase.Text      = Fases.Denominacion(objZalvovexTextEditorFase.Text.Trim(), BBDDOrathor.GetConexionPrincipal());

            // The postal editors are converted with Convert.ToInt64, so an empty or non-numeric
            // text throws FormatException here. A single postal id feeds four lookups: town,
            // postal code, province and country.
            objZalvovexTextEditorDescripcionPostal.Text = CPostale.Poblacion(System.Convert.ToInt64((objZalvovexNumericEditorPostal.Text)), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorPostal.Text = CPostale.CodigoPostal(System.Convert.ToInt64(objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(System.Convert.ToInt64(objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());
            objshmTextEditorPais.Text = CPostale.Pais(System.Convert.ToInt64(objZalvovexNumericEditorPostal.Text), BBDDOrathor.GetConexionPrincipal());

            objZalvovexTextEditorDescripcionBanco.Text     = Bancos.Descripcion(objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            // The agency description needs both the agency code and the bank code, so it depends
            // on the bank field as well.
            objZalvovexTextEditorDescripcionAgencia.Text   = Agencias.Descripcion(objZalvovexTextEditorAgencia.Text.Trim(), objZalvovexTextEditorBanco.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
            // The notary and the notary's office each have their own postal id, and each resolves
            // to a town and a postal code.
            objZalvovexTextEditorNotarioPoblacion.Text = CPostale.Poblacion(System.Convert.ToInt64((objZalvovexNumericEditorPostalNotario.Text)), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorPostalNotario.Text = CPostale.CodigoPostal(System.Convert.ToInt64(objZalvovexNumericEditorPostalNotario.Text), BBDDOrathor.GetConexionPrincipal());

            objZalvovexTextEditorPoblacionNotaria.Text = CPostale.Poblacion(System.Convert.ToInt64((objZalvovexNumericEditorPostalNotaria.Text)), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorPostalNotaria.Text = CPostale.CodigoPostal(System.Convert.ToInt64(objZalvovexNumericEditorPostalNotaria.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorDescripcionDomiciliacion.Text   = Domicili.Descripcion(objZalvovexTextEditorDomiciliacion.Text.Trim(), BBDDOrathor.GetConexionPrincipal());
        }

        /// <summary>
        /// Clears the general-tab descriptions filled by ActualizarCamposExternos; the notary,
        /// notary-office and domiciliation fields are not in this list and keep their text.
        /// </summary>
        private void LimpiarCamposExternos()
        {
            objZalvovexTextEditorDescripcionEmpresa.Text = string.Empty;
            objZalvovexTextEditorDescripcionZona.Text = string.Empty;
            objZalvovexTextEditorDescripcionFase.Text = string.Empty;
            objZalvovexTextEditorDescripcionPostal.Text = string.Empty;
            objZalvovexTextEditorPostal.Text = string.Empty;
            objZalvovexTextEditorProvincia.Text = string.Empty;
            objshmTextEditorPais.Text = string.Empty;
            objZalvovexTextEditorDescripcionBanco.Text = string.Empty;
            objZalvovexTextEditorDescripcionAgencia.Text = string.Empty;
        }

        private void InicializarCombosConValorDefault()
        {
            // Raises the selection to at least index 1: no selection (-1) becomes 1, the first
            // item (0) becomes 1, and index 3 stays 3.
            objZalvovexComboEditorTipo.SelectedIndex = Math.Max(objZalvovexComboEditorTipo.SelectedIndex, 1);
        }

        /// <summary>
        /// The &amp;&amp; short-circuit skips the Existe lookup for an empty code. A blank but
        /// non-empty code passes the first test and is trimmed to "" before Existe. The
        /// existing-promotion branch tabs the key before the tabs are built, and it clears error
        /// icons last so that icons raised while loading are removed.
        /// </summary>
        private void CodigoPromocionSeleccionado()
        {
            if (objZalvovexTextEditorCodigoPromocion.Text != "" && Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
            {
                objClassCabecera.TabularClave();
                InitializeTabsSecundarios(objZalvovexTextEditorCodigoPromocion.Text.Trim());
                InicializeTabEstadisticos();
                LlenarCabeceraLectura();
                ActualizarCamposExternos();
                LimpiarErrorProvidersFormulario();
            }
            else
            {
                // On an unknown code the screen returns to the first tab and clears. "0" is
                // written after LimpiarPantalla so the clear cannot erase it, and then the key is
                // tabbed again with that value.
                objZalvovexTabControlPromociones.Tabs[0].Selected = true;
                objClassCabecera.LimpiarPantalla();
                objZalvovexTextEditorCodigoPromocion.Text = "0";
                objClassCabecera.TabularClave();
                objZalvovexTextEditorCodigoPromocion.Focus();
                objZalvovexTextEditorLecturaPromocion.Text = string.Empty;
            }
        }

        

        /// <summary>
        /// Loads the logo, shows the promotion description, then copies the delivery date into the
        /// current-date editor.
        /// </summary>
        private void LlenarCabeceraLectura()
        {
            CargarImagenLogo();
            // Clearing first means that if the Descripcion lookup throws, the field stays empty
            // rather than keeping the previous promotion's description.
            objZalvovexTextEditorLecturaPromocion.Text = string.Empty;
            objZalvovexTextEditorLecturaPromocion.Text = Promocio.Descripcion(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal());
            objZalvovexDateTimeEditorFechaActual.Value = objZalvovexDateTimeEditorFechaEntrega.Value;
        }

        /// <summary>
        /// Lets the user pick an image file, stores its full path in the file text box and shows it
        /// as the logo.
        /// </summary>
        private void InsertarLogo()
        {
            OpenFileDialog fd = new OpenFileDialog();
            DialogResult dlgResult = fd.ShowDialog();
            // Any result other than Cancel is taken as a choice of file.
            if (dlgResult != System.Windows.Forms.DialogResult.Cancel)
            {
                try
                {
                    FileInfo f = new FileInfo(fd.FileName);
                    // The path is stored before the image loads, so if loading fails the text box
                    // holds the new path while the picture keeps its previous image.
                    objZalvovexTextEditorArchivo.Text = f.FullName;
                    objZalvovexUltraPictureBoxLogo.Image = System.Drawing.Image.FromFile(f.FullName);
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    ZalvovexMessageBox.Show(Regionalizar.traducirTexto("error inesperado al insertar el fichero correspondiente al Aval"), (Regionalizar.traducirTexto("error")), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error);
                }
            }
        }

        /// <summary>
        /// Confirms the header first, then the four grid wrappers in this order; an exception from
        /// one stops the rest from being confirmed.
        /// </summary>
        private void ConfirmaCambios()
        {
            objClassCabecera.Confirmar();
            objZalvovexGridSoloClassFechaEntrega.Confirmar();
            objZalvovexGridSoloClassConstructivos.Confirmar();
            objZalvovexGridSoloClassDireccionDefinitiva.Confirmar();
            objZalvovexGridSoloClassSuperficies.Confirmar();
        }

        /// <summary>
        /// Setting an empty error string removes that provider's icon. The tab-level providers all
        /// hang on objLabel_Posicion, so clearing them uses that label rather than the tabs
        /// themselves.
        /// </summary>
        private void LimpiarErrorProvidersFormulario()
        {
            objErrorProviderTabArquitectos.SetError(objLabel_Posicion, "");
            objErrorProviderTabDireccionDefinitiva.SetError(objLabel_Posicion, "");
            objErrorProviderTabFechaEntrega.SetError(objLabel_Posicion, "");
            objErrorProviderTabNotaria.SetError(objLabel_Posicion, "");
            objErrorProviderTabGeneral.SetError(objLabel_Posicion, "");
            objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "");
            objErrorProviderEmpresa.SetError(objZalvovexTextEditorEmpresa, "");
            objErrorProviderZona.SetError(objZalvovexTextEditorZona, "");
            objErrorProviderFase.SetError(objZalvovexTextEditorFase, "");
            objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
            objErrorProviderBanco.SetError(objZalvovexTextEditorBanco, "");
            objErrorProviderAgencia.SetError(objZalvovexTextEditorAgencia, "");
            objErrorProviderPromocion.SetError(objZalvovexTextEditorPromocion, "");
            objErrorProviderGridArquitectos.SetError(objZalvovexWinGridAquitectos, "");
            objErrorProviderGridConstructivos.SetError(objZalvovexWinGridConstructivos, "");
            objErrorProviderGridFechaEntrega.SetError(objZalvovexWinGridFechaEntrega, "");
            objErrorProviderGridSuperficies.SetError(objZalvovexWinGridSuperficies, "");
            objErrorProviderPostalNotaria.SetError(objZalvovexTextEditorPostalNotaria, "");
            objErrorProviderPostalNotario.SetError(objZalvovexTextEditorPostalNotario, "");
            objErrorProviderDomiciliacion.SetError(objZalvovexTextEditorDomiciliacion, "");
            objErrorProviderGridDireccionDefinitiva.SetError(objZalvovexWinGridDireccionDefinitiva, "");
        }

        /// <summary>
        /// Sets where each error icon appears. Icons for fields and grids sit at the top right of
        /// their own control, 2 pixels away.
        /// </summary>
        private void InicializarErrorProvider()
        {
            // All six tab providers are anchored to objLabel_Posicion, so each one gets a
            // different padding: 5 for the general tab up to 650 for the final-address tab. This
            // spreads their icons along the label instead of stacking them on one spot.
            objErrorProviderTabGeneral.SetIconAlignment(objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderTabGeneral.SetIconPadding(objLabel_Posicion, 5);
            objErrorProviderTabArquitectos.SetIconAlignment(objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderTabArquitectos.SetIconPadding(objLabel_Posicion, 65);
            objErrorProviderTabFechaEntrega.SetIconAlignment(objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderTabFechaEntrega.SetIconPadding(objLabel_Posicion, 300);
            objErrorProviderTabSuperficies.SetIconAlignment(objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderTabSuperficies.SetIconPadding(objLabel_Posicion, 470);
            objErrorProviderTabNotaria.SetIconAlignment(objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderTabNotaria.SetIconPadding(objLabel_Posicion, 570);
            objErrorProviderTabDireccionDefinitiva.SetIconAlignment(objLabel_Posicion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderTabDireccionDefinitiva.SetIconPadding(objLabel_Posicion, 650);

            objErrorProviderCodigoPromocion.SetIconAlignment(objZalvovexTextEditorCodigoPromocion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderCodigoPromocion.SetIconPadding(objZalvovexTextEditorCodigoPromocion, 2);

            objErrorProviderPromocion.SetIconAlignment(objZalvovexTextEditorPromocion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderPromocion.SetIconPadding(objZalvovexTextEditorPromocion, 2);

            objErrorProviderEmpresa.SetIconAlignment(objZalvovexTextEditorEmpresa, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderEmpresa.SetIconPadding(objZalvovexTextEditorEmpresa, 2);

            objErrorProviderPostal.SetIconAlignment(objZalvovexTextEditorPostal, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderPostal.SetIconPadding(objZalvovexTextEditorPostal, 2);

            objErrorProviderZona.SetIconAlignment(objZalvovexTextEditorZona, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderZona.SetIconPadding(objZalvovexTextEditorZona, 2);

            objErrorProviderFase.SetIconAlignment(objZalvovexTextEditorFase, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderFase.SetIconPadding(objZalvovexTextEditorFase, 2);

            objErrorProviderBanco.SetIconAlignment(objZalvovexTextEditorBanco, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderBanco.SetIconPadding(objZalvovexTextEditorBanco, 2);

            objErrorProviderAgencia.SetIconAlignment(objZalvovexTextEditorAgencia, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderAgencia.SetIconPadding(objZalvovexTextEditorAgencia, 2);

            // This provider uses the same control, alignment and padding as
            // objErrorProviderCodigoPromocion, so when both show errors their icons occupy the
            // same place.
            objErrorProviderExisteObra.SetIconAlignment(objZalvovexTextEditorCodigoPromocion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderExisteObra.SetIconPadding(objZalvovexTextEditorCodigoPromocion, 2);

            objErrorProviderGridArquitectos.SetIconAlignment(objZalvovexWinGridAquitectos, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderGridArquitectos.SetIconPadding(objZalvovexWinGridAquitectos, 2);

            objErrorProviderGridFechaEntrega.SetIconAlignment(objZalvovexWinGridFechaEntrega, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderGridFechaEntrega.SetIconPadding(objZalvovexWinGridFechaEntrega, 2);

            objErrorProviderGridConstructivos.SetIconAlignment(objZalvovexWinGridConstructivos, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderGridConstructivos.SetIconPadding(objZalvovexWinGridConstructivos, 2);

            // Only the alignment is set for the surfaces grid, so its icon uses ErrorProvider's
            // default padding of 0.
            objErrorProviderGridSuperficies.SetIconAlignment(objZalvovexWinGridSuperficies, System.Windows.Forms.ErrorIconAlignment.TopRight);

            objErrorProviderPostalNotario.SetIconAlignment(objZalvovexTextEditorPostalNotario, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderPostalNotario.SetIconPadding(objZalvovexTextEditorPostalNotario, 2);

            objErrorProviderPostalNotaria.SetIconAlignment(objZalvovexTextEditorPostalNotaria, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderPostalNotaria.SetIconPadding(objZalvovexTextEditorPostalNotaria, 2);

            objErrorProviderDomiciliacion.SetIconAlignment(objZalvovexTextEditorDomiciliacion, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderDomiciliacion.SetIconPadding(objZalvovexTextEditorDomiciliacion, 2);

            objErrorProviderGridDireccionDefinitiva.SetIconAlignment(objZalvovexWinGridDireccionDefinitiva, System.Windows.Forms.ErrorIconAlignment.TopRight);
            objErrorProviderGridDireccionDefinitiva.SetIconPadding(objZalvovexWinGridDireccionDefinitiva, 2);
        }
    }
}
