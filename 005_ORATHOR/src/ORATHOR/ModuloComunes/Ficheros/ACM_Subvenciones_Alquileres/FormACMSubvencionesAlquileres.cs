/*
 * Maintains rental subsidy records on a Windows Forms screen: a header row in ALQSUBV, keyed by
 * promotion code and product type, and its detail lines in ALQSUBV1, shown in a grid.
 * InitializeForm builds the grid through ZalvovexGridClass and ties it to the header editor and
 * combo through ClassCabecera, which from then on loads, navigates and saves the data. The
 * navigation, refresh and close handlers share one flow: ask about unsaved changes, validate,
 * confirm, move to another record, then reload the promotion description. A new grid row gets the
 * header keys and zero amounts, and leaving a cell reformats large amount values.
 */
using System;
using Zalvovex;
using Zalvovex.BasesDatos;
using Zalvovex.WinForms.Util;
using WelriTor;
using BrariTor;
using Zalvovex.Interfaces.Util;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using System.Windows.Forms;
using System.Data;
using GarlaVan;
using Zalvovex.Interfaces;
using ORATHOR.Comunicacion;


using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;

namespace ORATHOR.ModuloComunes.Ficheros.ACM_Subvenciones_Alquileres
{
    public partial class FormACMSubvencionesAlquileres : ZalvovexFormPersonalizable, IScreenId
    {
        #region Variables Propias

        #region ListaOferetas
        /// <summary>
        /// Copies of the header keys taken when a grid row is inserted; each insert overwrites them
        /// with the current editor and combo values.
        /// </summary>
        private string aCodigo = string.Empty;
        private string aTipoProducto = string.Empty;
        /// <summary>
        /// The user's roles, read once in InitializeForm to find a role holding permission on
        /// screen 0200088.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Created lazily by GetCore, so at most one core instance is built per form.
        /// </summary>
        private ICore objCore;
        #endregion
        #endregion
        #region constructores
        public FormACMSubvencionesAlquileres()
        {
            // InitializeComponent must run first, because InitializeForm and the regionalization
            // pass both work on the controls it creates.
            InitializeComponent();
            InitializeForm();

            // Walks the form's controls with the screen id and the user's language. setScreenId
            // runs afterwards, so the id it appends to the title is added after this pass.
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200088", DatosUser.Idioma);
            setScreenId();
        }
        #endregion

        #region Métodos y Eventos
        #region Inicializar FormACMSubvencionesAlquileres
        /// <summary>
        /// Builds the whole data layer of the screen, and the order matters: the grid columns and
        /// formats are set up before ClassCabecera receives the grid class, the default button
        /// actions are cancelled before SetBotones attaches the form's own buttons, and the key
        /// editor and combo are registered before Inicializar loads the first record. The
        /// description field is filled last, once a promotion code may be present.
        /// </summary>
        private void InitializeForm()
        {
            // One principal connection is shared by the grid class and ClassCabecera, so both
            // query the same database.
            BBDD objConexionQueryPrincipal = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
            // The product type combo is filled here, before it is registered as a header key
            // further down.
            CargarCombos();

            objZalvovexButton_Confirmar.Appearance.Image = global::IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButton_Refrescar.Appearance.Image = global::IxraRex.Imagenes.GetBotonRefrescar();

            // Error Provider:
            objErrorProviderGrid.SetIconAlignment(objZalvovexWinGrid_SubvencionesAlquileres, ErrorIconAlignment.TopRight);
            // Moves the grid's error icon to the top right corner with 2 pixels of padding, where
            // ComprobacionesErrorProvider places its per-row messages.
            objErrorProviderGrid.SetIconPadding(objZalvovexWinGrid_SubvencionesAlquileres, 2);
            // Instanciar los GRIDs:
            DataSet PrimarySet = new DataSet();

            // Passed by ref to ClassCabecera, which uses this table to hold the header row;
            // PrimarySet holds the grid lines.
            DataTable dtTablaCabecera = new DataTable();

            // The header query selects only the two key columns, because the header carries no
            // data besides the promotion and product type.
            string sSelectDeCabecera = "SELECT SALPROM, SALTIPPRO  FROM ALQSUBV";

            // The grid query also returns the two key columns, which AfterRowInsert fills for each
            // new line so that lines match their header.
            string sSelectDeGrid = "SELECT SALPROM, SALTIPPRO, SALPROD, SALCLI, SALFRENO, SALTRANT, SALPANT, SALTRACT, SALPACT FROM ALQSUBV1";

            // The grid class is created over ALQSUBV1 with PrimarySet, and its events are
            // initialized before any columns are added.
            objZalvovexGridClass = new ZalvovexGridClass(ref objZalvovexWinGrid_SubvencionesAlquileres,
                                                ref PrimarySet,
                                                false, objConexionQueryPrincipal, new string[] { "ALQSUBV1" });
            objZalvovexGridClass.inicializarEventos();

            // SALPROM and SALTIPPRO are inserted with a different final boolean from the other
            // seven columns. They are the key columns that AfterRowInsert fills from the header.
            objZalvovexGridClass.InsertarColumnaGrid("SALPROM", "Cod.Prom", 50, 50, (short)140, 4, false, false, false, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALTIPPRO", "Cod.Gast.", 50, 50, (short)190, 2, false, false, false, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALPROD", "Cod.Prod.", 80, 50, (short)190, 10, false, false, true, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALCLI", "Cliente", 150, 50, (short)726, 15, false, false, true, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALFRENO", "F.Renov.", 100, 50, (short)160, 30, false, false, true, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALTRANT", "Tr.Ant.", 100, 50, (short)140, 6, false, false, true, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALPANT", "% Ant.", 100, 50, (short)190, 6, false, false, true, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALTRACT", "Tr.Act.", 100, 50, (short)190, 6, false, false, true, (string)("Derecha"), 0);
            objZalvovexGridClass.InsertarColumnaGrid("SALPACT", "% Act.", 100, 50, (short)190, 6, false, false, true, (string)("Derecha"), 0);
            // Campos tipo fecha y decimales con formato
            objZalvovexGridClass.setFecha((System.String)("SALFRENO"), (System.String)("dd/MM/yyyy"));
            // Two decimal places are set for the four amount columns. These are the same columns
            // that AfterExitEditMode inspects and Decimales rewrites.
            objZalvovexGridClass.setDecimal((System.String)("SALTRANT"), 2);
            objZalvovexGridClass.setDecimal((System.String)("SALPANT"), 2);
            objZalvovexGridClass.setDecimal((System.String)("SALTRACT"), 2);
            objZalvovexGridClass.setDecimal((System.String)("SALPACT"), 2);

            objZalvovexGridClass.IdFormulario = "0200088"; //FICHEROS - A/C/M SUBVENCIONES DE ALQUILER
            objZalvovexWinGrid_SubvencionesAlquileres.Tag = "0200088" + "-" + "1"; // Número de Grid 1
            // IdGrid is read from the Tag set on the line above, so the Tag must be assigned
            // first.
            objZalvovexGridClass.IdGrid = objZalvovexWinGrid_SubvencionesAlquileres.Tag.ToString();
            // Permiso para borrar linea del grid
            Boolean bPermisoParaLinea = false;
            // Starts as null; if the user has no roles, it stays null and no role id is set.
            RolOrathor unRol = null;


            // Roles are read for the user in DatosUserGeneral.Nombre through the lazily created
            // core.
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);

            // Stops at the first role with permission on 0200088, so unRol then points to that
            // role. If no role matches, the loop runs to the end and the if below is skipped.
            for (int i = 0; (i < roles.getSize()) && (!bPermisoParaLinea); i++)
            {
                unRol = roles.getAt(i);
                bPermisoParaLinea = unRol.tienePermisos("0200088");
            }
            if (bPermisoParaLinea)
            {
                // IdRol is set only when a permitted role was found; otherwise the grid class
                // keeps whatever default it has.
                objZalvovexGridClass.IdRol = unRol.Codigo;
            }
            // No permitir el borrado de líneas en pantalla de A/C/M Subvenciones Alquileres
            objZalvovexGridClass.setPermitirBorradoFilas(false);
            // Instanciar ClassCabecera:

            objClassCabecera = new ClassCabecera("ALQSUBV", "ALQSUBV1",
                                                    sSelectDeCabecera, sSelectDeGrid, ref dtTablaCabecera, ref PrimarySet,
                                                    ref objZalvovexTextEditorNumeroRegistro, ref objZalvovexLabelNumeroRegistro, ref objZalvovexGridClass,
                                                    objConexionQueryPrincipal);

            //Anular todos los botones, porque no queremos que se ejecuten sus ev. acciones "por defecto":
            objClassCabecera.anularBotonAnterior_Click();
            // Together with the other anular calls, this removes ClassCabecera's default click
            // actions. The buttons then run only the handlers wired in the designer, which add the
            // unsaved-change prompt and validation.
            objClassCabecera.anularBotonBorrar_Click();
            objClassCabecera.anularBotonConfirmar_Click();
            objClassCabecera.anularBotonPrimero_Click();
            objClassCabecera.anularBotonRefrescar_Click();
            objClassCabecera.anularBotonSiguiente_Click();
            objClassCabecera.anularBotonUltimo_Click();

            // Hay acciones diferentes para cada botón; hay que anularlos 
            objClassCabecera.SetBotones(ref objZalvovexButtonEliminar, ref objZalvovexButtonAtras, ref objZalvovexButtonAdelante,
                ref objZalvovexButtonPrimero, ref objZalvovexButtonUltimo, ref objZalvovexButton_Refrescar,
                ref objZalvovexButton_Confirmar);

            // Registers the promotion code editor and the product type combo as the header key,
            // matching the two columns of the header query.
            objClassCabecera.InsertarClaveEditor(ref objZalvovexTextEditorCodigoPromocion, "SALPROM", "System.String");
            objClassCabecera.InsertarClaveCombo(ref objZalvovexComboEditorTipoProducto, "SALTIPPRO");

            // Loads the initial record. ActualizarCamposExternos then fills the read-only
            // description from whatever code was loaded.
            objClassCabecera.Inicializar();
            ActualizarCamposExternos();
        }

        /// <summary>
        /// Creates the core through CoreFactory on first use and returns the same instance on every
        /// later call.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }
        #endregion

        #region CargarCombos
        /// <summary>
        /// Fills the product type combo from the principal connection; InitializeForm calls it
        /// before the combo is registered as a key.
        /// </summary>
        private void CargarCombos()
        {
            // Cargar Combo de tipo de producto:
            Combos.CargarComboProducto(ref objZalvovexComboEditorTipoProducto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }
        #endregion

        #region Métodos

        #region Decimales

        /// <summary>
        /// Metodo para los campos decimales en la BBDD
        /// </summary>
        /// <param name="sCantidad">cantidad</param>
        /// <param name="iColumna">columna del grid</param>

        private void Decimales(string sCantidad, int iColumna)
        {
            // Rewrites an amount as a string with three integer digits and up to two decimals,
            // using the current culture's decimal separator, and stores it in the active row's
            // cell chosen by iColumna (0 SALTRANT, 1 SALPANT, 2 SALTRACT, 3 SALPACT; any other
            // value writes nothing).
            string Entero = string.Empty;
            string Decimal = string.Empty;
            // Removes both possible separators, so "1.234,5" and "1234.5" both become "12345"
            // before the digits are split.
            sCantidad = sCantidad.Replace(".", "").Trim();
            sCantidad = sCantidad.Replace(",", "").Trim();
            string dSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // A 4-digit string gives a one-digit decimal part ("1234" becomes 123 and 4). Five or
            // more digits give two ("123456" becomes "123" and "45", and later digits are
            // dropped). Three digits leave Decimal empty.
            if (sCantidad.Length == 4)
            {
                Decimal = sCantidad.Substring(3, 1);
            }
            else
                if (sCantidad.Length > 4)
                {
                    Decimal = sCantidad.Substring(3, 2);
                }
            // Needs at least three characters after stripping; shorter input makes Substring
            // throw, which the calling handler's catch then shows.
            Entero = sCantidad.Substring(0, 3);

            // With no decimal part, only the integer digits are written, without a separator.
            if (Decimal.Trim().Equals(""))
            {
                switch (iColumna)
                {
                    case 0:
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRANT"].Value = Entero;
                        break;
                    case 1:
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPANT"].Value = Entero;
                        break;
                    case 2:
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRACT"].Value = Entero;
                        break;
                    case 3:
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPACT"].Value = Entero;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (iColumna)
                {
                    case 0:
                        // Example with a comma culture: "123456" is stored as "123,45".
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRANT"].Value = Entero + dSep + Decimal;
                        break;
                    case 1:
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPANT"].Value = Entero + dSep + Decimal;
                        break;
                    case 2:
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRACT"].Value = Entero + dSep + Decimal;
                        break;
                    case 3:
                        objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPACT"].Value = Entero + dSep + Decimal;
                        break;
                    default:
                        break;
                }

            }
        }
        #endregion




        #region ComprobacionesErrorProvider
        /// <summary>
        /// Validates the header and every grid line. For each failed check it sets an error icon,
        /// and it clears the icon of each check that passes. All checks run even after a failure,
        /// so every icon reflects the current state. It returns false if any check failed.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            bool resultado = true;

            // 1-Comprobaciones de Cabecera:
            if (objZalvovexTextEditorCodigoPromocion.Text.Equals(""))
            {
                objErrorProviderFiltros.SetError(objZalvovexTextEditorCodigoPromocion, "Debe Seleccionar el codigo de Promocion");
                resultado = false;
            }
            else
            {
                objErrorProviderFiltros.SetError(objZalvovexTextEditorCodigoPromocion, "");
            }

            // The combo is checked by its displayed text against the literal "No seleccionado",
            // not by its value.
            if (objZalvovexComboEditorTipoProducto.Text.Trim().Equals("No seleccionado"))
            {
                objErrorProviderFiltros.SetError(objZalvovexComboEditorTipoProducto, "Debe Seleccionar tipo de producto");
                resultado = false;
            }
            else
            {
                objErrorProviderFiltros.SetError(objZalvovexComboEditorTipoProducto, "");
            }

            // 2-Comprobaciones de Grid:
            string cadenaError = "";
            // Row numbers in the message are 1-based, counted in the grid's Rows order.
            int iFila = 0;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow unaFila in objZalvovexWinGrid_SubvencionesAlquileres.Rows)
            {
                iFila = iFila + 1;

                // Los errores de una misma fila se unen en un solo error...        
                if (unaFila.Cells["SALPROD"].Value == System.DBNull.Value ||
                    unaFila.Cells["SALCLI"].Value == System.DBNull.Value)
                {
                    // A row missing SALPROD or SALCLI gets one heading line followed by one
                    // indented line per missing column, so row 2 missing both adds three lines.
                    cadenaError = cadenaError + "Fila " + Convert.ToString(iFila) + "  Columna " + "\"" + "Codigo de Producto" + "\"" + ": " +
                                                    unaFila.Cells["SALPROD"].Text + "\n";

                    if (unaFila.Cells["SALPROD"].Value == System.DBNull.Value)
                    {
                        cadenaError = cadenaError + "   Columna " + "\"" + "Codigo de Producto" + "\"" + ": Debe introducir código de  producto" + "\n";
                    }

                    if (unaFila.Cells["SALCLI"].Value == System.DBNull.Value)
                    {
                        cadenaError = cadenaError + "   Columna " + "\"" + "Cliente " + "\"" + ": Debe introducir cliente " + "\n";
                    }
                }
            }

            // All row messages are combined into one tooltip on the grid, not attached to single
            // cells.
            if (!cadenaError.Equals(""))
            {
                objErrorProviderGrid.SetError(objZalvovexWinGrid_SubvencionesAlquileres, cadenaError);
                resultado = false;
            }
            else
            {
                objErrorProviderGrid.SetError(objZalvovexWinGrid_SubvencionesAlquileres, "");
            }

            return resultado;
        }
        #endregion

        #region Confirmar

        /// <summary>
        /// Confirma los datos del formulario si superan las comprobaciones
        /// </summary>
        private void Confirmar()
        {
            // Hay ocasiones en las que NO queremos Guardar, porque no hay datos 
            // necesarios para el mantenimiento o por otras causas justificadas:
            if (ComprobacionesErrorProvider())
            {
                // Saving is delegated to ClassCabecera, which handles both the header and the grid
                // lines.
                objClassCabecera.Confirmar();
            }
        }
        #endregion

        #region ActualizarCamposExternos

        private void ActualizarCamposExternos()
        {
            // Looks up the promotion's description for the trimmed code. It is called after every
            // record change, because ClassCabecera fills only the key editors.
            objZalvovexTextEditorPromocion.Text = Promocio.Descripcion(objZalvovexTextEditorCodigoPromocion.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }
        #endregion
        #region "DetectarCambio"
        /// <summary>
        /// Devuelve si se han realizado cambios en el Mantenimiento, tanto de la cabecera como de los grid's
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            // Unsaved data in either the grid lines or the header triggers the prompt. The answer
            // is stored in the form's DialogResult property and also returned, while None means
            // there was nothing to save.
            if (!objZalvovexGridClass.IsDatosGuardadosEnBaseDatos() || !objClassCabecera.IsDatosGuardadosEnBaseDatos())
            {
                DialogResult = ZalvovexMessageBox.Show(this, Zalvovex.WinForms.Util.Regionalizar.traducirTexto("¿desea guardar los cambios?"),
                      Zalvovex.WinForms.Util.Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel
                      , ZalvovexMessageBox.ZalvovexIcon.Question);
                return DialogResult;
            }

            return DialogResult.None; //Si no hay cambios devolvemos None
        }
        #endregion

        #endregion

        #region Eventos Propios
        #region objZalvovexButtonBusquedaPromocion_Click
        /// <summary>
        /// Takes the code from column 0 and the description from column 1 of the first row returned
        /// by the search. An empty result leaves both fields unchanged.
        /// </summary>
        private void objZalvovexButtonBusquedaPromocion_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = Busquedas.Promociones();
                if (dt.Rows.Count > 0)
                {
                    objZalvovexTextEditorCodigoPromocion.Text = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexTextEditorPromocion.Text = Convert.ToString(dt.Rows[0][1]).Trim();
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }
        #endregion
        #region FormACMSubvencionesAlquileres_Closed
        private void FormACMSubvencionesAlquileres_Closed(object sender, EventArgs e)
        {
            // Releases the form's entry, found by its Name, in ModuloComunes once the form has
            // closed.
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
        }
        #endregion
        #region objZalvovexButton_Refrescar_Click
        private void objZalvovexButton_Refrescar_Click(object sender, EventArgs e)
        {
            // Same flow as the navigation buttons. On Yes, the record is reloaded only if
            // validation passes and the save runs; Cancel does nothing. The grid error is cleared
            // after a reload because the lines have been replaced.
            DialogResult DecisionEnTratarCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (DecisionEnTratarCambios == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.RefrescarPorClave();
                    ActualizarCamposExternos();
                    objErrorProviderGrid.SetError(objZalvovexWinGrid_SubvencionesAlquileres, "");
                }
            }
            else if ((DecisionEnTratarCambios == DialogResult.No) || (DecisionEnTratarCambios == DialogResult.None))
            {
                objClassCabecera.RefrescarPorClave();
                ActualizarCamposExternos();
                objErrorProviderGrid.SetError(objZalvovexWinGrid_SubvencionesAlquileres, "");
            }
        }
        #endregion

        #region objZalvovexButton_Confirmar_Click
        private void objZalvovexButton_Confirmar_Click(object sender, EventArgs e)
        {
            // Validation runs here and again inside Confirmar, so the error icons are set twice
            // with the same checks.
            if (ComprobacionesErrorProvider())
            {
                Confirmar();
                ActualizarCamposExternos();
            }
        }
        #endregion

        #region objZalvovexWinGrid_SubvencionesAlquileres_AfterRowInsert
        /// <summary>
        /// Fills the active row with the header's promotion code and product type and sets the four
        /// amounts to 0, so that a new line matches its header and carries no null amounts.
        /// </summary>
        private void objZalvovexWinGrid_SubvencionesAlquileres_AfterRowInsert(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            try
            {
                // Initialize de las columnas claves!
                aCodigo = objZalvovexTextEditorCodigoPromocion.Text.Trim();
                // The combo's Value, not its displayed text, is stored as the product type key.
                aTipoProducto = Convert.ToString(objZalvovexComboEditorTipoProducto.Value);
                objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPROM"].Value = aCodigo;
                objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTIPPRO"].Value = aTipoProducto;
                objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRANT"].Value = 0;
                objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPANT"].Value = 0;
                objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRACT"].Value = 0;
                objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPACT"].Value = 0;
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }
        #endregion
        #region objZalvovexWinGrid_SubvencionesAlquileres_AfterExitEditMode
        /// <summary>
        /// For each amount cell of the active row that is not null, the value is converted to
        /// Int32. If value/100 is above 999 (for example, 100000 gives 1000), Decimales rewrites
        /// it, so 100000 becomes "100,00" in a comma culture. Values up to 99900 are left alone.
        /// </summary>
        private void objZalvovexWinGrid_SubvencionesAlquileres_AfterExitEditMode(object sender, EventArgs e)
        {
            try
            {
                if (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRANT"].Value != DBNull.Value ||
                    objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPANT"].Value != DBNull.Value ||
                    objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRACT"].Value != DBNull.Value ||
                    objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPACT"].Value != DBNull.Value)
                {
                    String sCadena = String.Empty;
                    int iColumna = 4;
                    if (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRANT"].Value != DBNull.Value)
                    {
                        // Convert.ToInt32 rounds a fractional value and throws on values outside
                        // the Int32 range; that exception ends up in the general catch below.
                        if (Convert.ToInt32(objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRANT"].Value) / 100m > 999)
                        {
                            sCadena = (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRANT"].Value).ToString();
                            iColumna = 0;
                            Decimales(sCadena, iColumna);
                        }
                    }
                    if (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPANT"].Value != DBNull.Value)
                    {
                        if (Convert.ToInt32(objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPANT"].Value) / 100m > 999)
                        {
                            sCadena = (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPANT"].Value).ToString();
                            iColumna = 1;
                            Decimales(sCadena, iColumna);
                        }
                    }
                    if (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRACT"].Value != DBNull.Value)
                    {
                        if (Convert.ToInt32(objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRACT"].Value) / 100m > 999)
                        {
                            sCadena = (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALTRACT"].Value).ToString();
                            iColumna = 2;
                            Decimales(sCadena, iColumna);
                        }
                    }
                    if (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPACT"].Value != DBNull.Value)
                    {
                        if (Convert.ToInt32(objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPACT"].Value) / 100m > 999)
                        {
                            sCadena = (objZalvovexWinGrid_SubvencionesAlquileres.ActiveRow.Cells["SALPACT"].Value).ToString();
                            iColumna = 3;
                            Decimales(sCadena, iColumna);
                        }
                    }
                }
            }
            catch (BrariTorException ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException frmEx = new FormException(ex);
                frmEx.ShowDialog();
            }
        }
        #endregion
        #region FormACMSubvencionesAlquileres_Closing
        private void FormACMSubvencionesAlquileres_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The base closing logic runs before the unsaved-change prompt, using the same event
            // arguments.
            base.OnClosing(e);

            DialogResult DecisionEnTratarCambios = VerificarSiHayCambios(e);

            // On Yes, a valid record is saved and then Siguiente is called before the form closes.
            // If validation fails, the close is cancelled and the form is brought to the front so
            // the user can see the error icons.
            if (DecisionEnTratarCambios == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();
                }
                else
                {
                    //A veces no se trae al frente el form porque se lanza algún mensaje desde el form a la vez que se cierra...
                    //Así nos aseguramos...
                    this.Activate();
                    e.Cancel = true;
                }
            }
            else if (DecisionEnTratarCambios == DialogResult.Cancel)
            {
                this.Activate();
                e.Cancel = true;
            }
        }
        #endregion
        #region objZalvovexWinGrid_SubvencionesAlquileres_AfterRowsDeleted
        private void objZalvovexWinGrid_SubvencionesAlquileres_AfterRowsDeleted(object sender, EventArgs e)
        {
            // Deleting rows clears the grid's error tooltip, which may have listed rows that are
            // now gone.
            objErrorProviderGrid.SetError(objZalvovexWinGrid_SubvencionesAlquileres, "");
        }
        #endregion
        #region objZalvovexButtonPrimero_Click
        private void objZalvovexButtonPrimero_Click(object sender, EventArgs e)
        {
            // Yes saves and then moves only if validation passes. No or None moves without saving.
            // Cancel stays on the record. The description is refreshed after each move.
            DialogResult DecisionEnTratarCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (DecisionEnTratarCambios == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.PrimerRegistro();
                    ActualizarCamposExternos();
                }
            }
            else if ((DecisionEnTratarCambios == DialogResult.No) || (DecisionEnTratarCambios == DialogResult.None))
            {
                objClassCabecera.PrimerRegistro();
                ActualizarCamposExternos();
            }
        }
        #endregion
        #region objZalvovexButtonAtras_Click
        private void objZalvovexButtonAtras_Click(object sender, EventArgs e)
        {
            // Same prompt, validate and save flow as the first-record button, but moves to the
            // previous record.
            DialogResult DecisionEnTratarCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (DecisionEnTratarCambios == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Anterior();
                    ActualizarCamposExternos();
                }
            }
            else if ((DecisionEnTratarCambios == DialogResult.No) || (DecisionEnTratarCambios == DialogResult.None))
            {
                objClassCabecera.Anterior();
                ActualizarCamposExternos();
            }
        }
        #endregion
        #region objZalvovexButtonAdelante_Click
        private void objZalvovexButtonAdelante_Click(object sender, EventArgs e)
        {
            // Same flow as the first-record button, but moves to the next record.
            DialogResult DecisionEnTratarCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (DecisionEnTratarCambios == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.Siguiente();
                    ActualizarCamposExternos();
                }
            }
            else if ((DecisionEnTratarCambios == DialogResult.No) || (DecisionEnTratarCambios == DialogResult.None))
            {
                objClassCabecera.Siguiente();
                ActualizarCamposExternos();
            }
        }
        #endregion

        #region objZalvovexButtonUltimo_Click
        private void objZalvovexButtonUltimo_Click(object sender, EventArgs e)
        {
            // Same flow as the first-record button, but moves to the last record.
            DialogResult DecisionEnTratarCambios = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());
            if (DecisionEnTratarCambios == DialogResult.Yes)
            {
                if (ComprobacionesErrorProvider())
                {
                    objClassCabecera.Confirmar();
                    objClassCabecera.UltimoRegistro();
                    ActualizarCamposExternos();
                }
            }
            else if ((DecisionEnTratarCambios == DialogResult.No) || (DecisionEnTratarCambios == DialogResult.None))
            {
                objClassCabecera.UltimoRegistro();
                ActualizarCamposExternos();
            }
        }
        #endregion

        #region objZalvovexButton_GenerarLineas_Click
        private void objZalvovexButton_GenerarLineas_Click(object sender, EventArgs e)
        {
            // As the IBI screen (0200099) generates its lines: one per product of the development and type.
            if (ComprobacionesErrorProvider() && AlqSubv.GenerarRegistrosAlqSubv1(objZalvovexTextEditorCodigoPromocion.Text.TrimEnd(),
                objZalvovexComboEditorTipoProducto.Value.ToString(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objClassCabecera.RefrescarPorClave();
                ActualizarCamposExternos();
            }
        }
        #endregion
        #endregion
        #region Implements
        /*
        * 
        * ID_PAGINA : 0200088
        * 
        * PAGINA: A-C-M_Subvenciones alquiler. 
        * 1)Añadir 
        * 2)Consultar
        * 3)Modificar
        * 
       */
        public void setScreenId()
        {
            // Builds the screen id from "02" and "0200088" and appends it to the current window
            // title through string concatenation.
            ScreenId texto = new ScreenId("02", "0200088");

            this.Text = this.Text + texto;
        }

        #endregion
        #endregion
    }
}
