/*
 * Validation and setup helpers for the product form: checking fields, clearing error marks,
 * loading button images, combos and check-editor tags, locking controls, and loading a product by
 * its code. ComprobacionErrorProviders checks each input, sets or clears the error provider next
 * to it, and sorts failures into per-tab flags. It then sets one summary message on the confirm
 * button and returns the combined result. CodigoProductoSeleccionado either loads an existing
 * product, subject to bTodas or a promotion-access check, or offers to start a new record when the
 * code is not found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ORATHOR.Comunicacion;

using WelriTor;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia;
using VelvoRia.LogicaNegocio;
using Zalvovex.WinForms.Util;

using Tablas = VelvoRia.SQLOrathor.Tablas;

namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.Productos
{
    /// <summary>
    /// Formulario de productos
    /// </summary>
    public partial class FormProductos : Form, IScreenId
    {
        #region Metodos

        /// <summary>
        /// Returns true only when all four tab flags stay true. Each check either clears its
        /// provider with "" or sets a translated message, so marks left from an earlier run are
        /// replaced rather than piling up. Several checks query the main database connection:
        /// product code, promotion, IVA, zone and postal code.
        /// </summary>
        private bool ComprobacionErrorProviders()
        {
            // One flag per tab; each flag decides which line is added to the summary message built
            // at the end.
            bool bDatosProductoValidos = true;
            bool bDatosCaracteristicaValidos1 = true;
            bool bDatosCaracteristicaValidos3 = true;
            bool bDatosIntermediacionValidos = true;

            // Trim makes a code of only spaces count as empty, so it gets the "Debe ingresar"
            // message rather than a lookup.
            if (this.objZalvovexTextEditorCodigoProducto.Text.Trim() != string.Empty)
            {

                // When bNuevoRegistro is true, any non-empty code passes without a lookup. When
                // editing an existing record, the code must be found by isCodigoProductoEnBBDD.
                if (bNuevoRegistro == true || Tablas.Producto.isCodigoProductoEnBBDD(this.objZalvovexTextEditorCodigoProducto.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderCodigoProducto.SetError(objZalvovexTextEditorCodigoProducto, "");
                }
                else
                {
                    bDatosProductoValidos = false;
                    objErrorProviderCodigoProducto.SetError(objZalvovexTextEditorCodigoProducto, Regionalizar.traducirTexto("código de producto erróneo"));
                }
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderCodigoProducto.SetError(this.objZalvovexTextEditorCodigoProducto, Regionalizar.traducirTexto("Debe ingresar un código de producto"));
            }

            // The promotion code is looked up even when empty, with no emptiness check first, so
            // the result depends only on Tablas.Promocio.Existe.
            if (Tablas.Promocio.Existe(this.objZalvovexTextEditorCodigoPromocion.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "");
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, Regionalizar.traducirTexto("el código de promoción introducido no es correcto"));
            }
            //tipo de producto
            if (objZalvovexComboEditorProducto.SelectedItem == null || objZalvovexComboEditorProducto.SelectedItem.DataValue == DBNull.Value)
            {
                // Covers both an unselected combo and a selected item whose DataValue is DBNull.
                bDatosProductoValidos = false;
                objErrorProviderTipoProducto.SetError(objZalvovexComboEditorProducto, Regionalizar.traducirTexto("seleccione un tipo de producto"));
            }
            else
            {
                objErrorProviderTipoProducto.SetError(objZalvovexComboEditorProducto, "");
            }
            
            //tipo de venta o alquiler
            if (objZalvovexComboEditorVemtaAlquiler.SelectedItem == null || objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue == DBNull.Value)
            {
                bDatosProductoValidos = false;
                objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("seleccione un tipo Venta o Alquiler"));
            }
            else
            {
                objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, "");
            }
            // The price checks run after the selection check and use the same provider, so a
            // missing price message replaces the "" set just above. Example: with "Venta" selected
            // and a sale price of 0, the flag becomes false and the combo shows "Debe establecer
            // un precio de venta".
            if (objZalvovexComboEditorVemtaAlquiler.SelectedItem != null)
            {
                // The match is on the DataValue text. Only "Venta", "Alquiler" and
                // "VentaOAlquiler" lead to a price rule; any other value passes with no price
                // check.
                if (((objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue)).ToString() == "Venta")
                {
                    if (objZalvovexCurrencyEditorPrecioVenta.Value == 0)
                    {
                        bDatosProductoValidos = false;
                        objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("Debe establecer un precio de venta"));
                    }
                }
                else if (((objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue)).ToString() == "Alquiler")
                {
                    if (objZalvovexCurrencyEditorPrecioAlquiler.Value == 0)
                    {
                        bDatosProductoValidos = false;
                        objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("Debe establecer un precio de alquiler"));
                    }
                }
                else if (((objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue)).ToString() == "VentaOAlquiler")
                {
                    // With "VentaOAlquiler" selected, both prices must be non-zero; a single zero
                    // price is enough to fail.
                    if (objZalvovexCurrencyEditorPrecioVenta.Value == 0 || objZalvovexCurrencyEditorPrecioAlquiler.Value == 0)
                    {
                        bDatosProductoValidos = false;
                        objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("Debe establecer un precio de venta y alquiler"));
                    }
                }
            }

            //comprobacion control portal
            if (objZalvovexTextEditorPortal.Text != "")
            {
                objErrorProviderPortal.SetError(objZalvovexTextEditorPortal, "");
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderPortal.SetError(objZalvovexTextEditorPortal, Regionalizar.traducirTexto("introduzca un portal"));
            }

            //comprobacion control planta
            if (objZalvovexTextEditorPlanta.Text != "")
            {
                objErrorProviderPlanta.SetError(objZalvovexTextEditorPlanta, "");
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderPlanta.SetError(objZalvovexTextEditorPlanta, Regionalizar.traducirTexto("introduzca una planta"));
            }
            
            //comprobacion control letra
            if (objZalvovexTextEditorLetra.Text != "")
            {
                objErrorProviderLetra.SetError(objZalvovexTextEditorLetra, "");
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderLetra.SetError(objZalvovexTextEditorLetra, Regionalizar.traducirTexto("introduzca una letra"));
            }

            //comprobacion numericoeditor bloque
            if (objZalvovexNumericEditorBloque.Value != DBNull.Value)
            {
                objErrorProviderBloque.SetError(objZalvovexNumericEditorBloque, "");
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderBloque.SetError(objZalvovexNumericEditorBloque, Regionalizar.traducirTexto("introduzca un bloque"));
            }
            
            //categoria de producto
            if (objZalvovexComboEditorCategoriaProducto.SelectedItem == null || objZalvovexComboEditorCategoriaProducto.SelectedItem.DataValue == DBNull.Value)
            {
                bDatosProductoValidos = false;
                objErrorProviderCategoriaProducto.SetError(objZalvovexComboEditorCategoriaProducto, Regionalizar.traducirTexto("seleccione una Categoría de Producto"));
            }
            else
            {
                objErrorProviderCategoriaProducto.SetError(objZalvovexComboEditorCategoriaProducto, "");
            }

            if (objZalvovexTextEditorIva.Text != "")
            {
                objErrorProviderIva.SetError(objZalvovexTextEditorIva, "");
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderIva.SetError(objZalvovexTextEditorIva, Regionalizar.traducirTexto("introduzca un tipo de iva"));
            }

            // This lookup runs after the empty-text check on the same provider and always sets its
            // own result, so its message or "" replaces what the previous block set.
            if (VelvoRia.SQLOrathor.Tablas.Ivas.Existe(this.objZalvovexTextEditorIva.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderIva.SetError(this.objZalvovexTextEditorIva, "");
            }
            else
            {
                bDatosProductoValidos = false;
                objErrorProviderIva.SetError(this.objZalvovexTextEditorIva, Regionalizar.traducirTexto("el código de iva introducido no es correcto"));
            }

            //control zonas
            if (this.objZalvovexTextEditorZona.Text != "")
            {
                // The zone is optional: an empty zone is neither checked nor cleared here, and
                // only a non-empty zone must exist in Zonas.
                if (Tablas.Zonas.Existe(this.objZalvovexTextEditorZona.Text, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderZona.SetError(objZalvovexTextEditorZona, "");
                }
                else
                {
                    bDatosProductoValidos = false;
                    objErrorProviderZona.SetError(objZalvovexTextEditorZona, Regionalizar.traducirTexto("la zona introducida no es correcta"));
                }
            }

            //--------------------------------------------------
            //comprobacion control CaracterísticasGenerales1
            //--------------------------------------------------
            string sMensaje = "";
            // 1-based row counter used in the message; it counts every row, not only failing ones.
            // Example: if rows 2 and 4 lack a Descripcion, the message holds two lines, "Fila 2 …"
            // and "Fila 4 …".
            int cont = 0;

            UltraGridRow objUltraGridRow;
            // A DBNull Descripcion in any row marks the Características (3) flag invalid and adds
            // one line per such row to sMensaje.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow Fila in this.objZalvovexWinGridCaracterísticasGenerales1.Rows)
            {
                cont++;
                objUltraGridRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)Fila;
                if (objUltraGridRow.Cells["Descripcion"].Value == System.DBNull.Value)
                {
                    if (objUltraGridRow.Cells["Descripcion"].Value == System.DBNull.Value)
                    {
                        sMensaje = sMensaje + "Fila " + Convert.ToString(cont) + "  Columna \"Descripción\": Debe introducir una Descripción\n";
                    }
                    bDatosCaracteristicaValidos3 = false;
                }
            }

            // The grid gets a single error holding all row messages; an empty sMensaje clears it.
            if (!sMensaje.Equals(""))
            {
                objErrorProviderCaracteristicaGen.SetError(this.objZalvovexWinGridCaracterísticasGenerales1, sMensaje);
                bDatosCaracteristicaValidos3 = false;
            }
            else
            {
                objErrorProviderCaracteristicaGen.SetError(this.objZalvovexWinGridCaracterísticasGenerales1, "");
            }
            // The postal code is optional and is trimmed before lookup. A failure here counts
            // against the Intermediacion tab, not the Producto tab.
            if (this.objZalvovexTextEditorPostal.Text.Trim() != "")
            {
                if (Tablas.CPostale.ExistePoblacion(this.objZalvovexTextEditorPostal.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
                }
                else
                {
                    bDatosIntermediacionValidos = false;
                    objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, Regionalizar.traducirTexto("Código postal erróneo"));
                }
            }
            // Builds one line per failing tab, in the order Producto, Características (1),
            // Características (3), Intermediacion. Example: if Producto and Intermediacion fail,
            // the button shows those two lines separated by "\n".
            string sErrores = "";
            if (!bDatosProductoValidos)
            {
                sErrores = sErrores + Regionalizar.traducirTexto("existe algún campo erróneo la pestaña Producto");
            }

            if (!bDatosCaracteristicaValidos1)
            {
                sErrores = sErrores + "\n" + Regionalizar.traducirTexto("existe algún campo erróneo en la pestaña Características (1)");
            }

            if (!bDatosCaracteristicaValidos3)
            {
                sErrores = sErrores + "\n" + Regionalizar.traducirTexto("existe algún campo erróneo en la pestaña Características (3)");
            }

            if (!bDatosIntermediacionValidos)
            {
                sErrores = sErrores + "\n" + Regionalizar.traducirTexto("existe algún campo erróneo en la pestaña Intermediacion");
            }
            // The summary goes on the confirm button's provider and is set even when empty, which
            // clears an earlier summary.
            this.objErrorProviderGlobal.SetError(objZalvovexButtonConfirmar, sErrores);
            return (bDatosProductoValidos && bDatosCaracteristicaValidos1 && bDatosCaracteristicaValidos3 && bDatosIntermediacionValidos);
        }

        /// <summary>
        /// Sets "" on the listed providers so their error marks disappear.
        /// </summary>
        private void LimpiarErrorProviders()
        {
            //limpiar error providers
            this.objErrorProviderPlanta.SetError(this.objZalvovexTextEditorPlanta, "");
            this.objErrorProviderLetra.SetError(this.objZalvovexTextEditorLetra, "");
            this.objErrorProviderBloque.SetError(this.objZalvovexNumericEditorBloque, "");
            this.objErrorProviderCodigoPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "");
            this.objErrorProviderCodigoProducto.SetError(this.objZalvovexTextEditorCodigoProducto, "");
            this.objErrorProviderProducto.SetError(this.objZalvovexComboEditorProducto, "");
            this.objErrorProviderVentaAlquiler.SetError(this.objZalvovexComboEditorVemtaAlquiler, "");
            this.objErrorProviderPortal.SetError(this.objZalvovexTextEditorPortal, "");
            objErrorProviderIva.SetError(this.objZalvovexTextEditorIva, "");
            objErrorProviderZona.SetError(this.objZalvovexTextEditorZona, "");
            
            
            objErrorProviderCaracteristicaGen.SetError(this.objZalvovexWinGridCaracterísticasGenerales1, "");
            this.objErrorProviderGlobal.SetError(this.objZalvovexButtonConfirmar, "");
            this.objErrorProviderCategoriaProducto.SetError(this.objZalvovexComboEditorCategoriaProducto, ""); 
        }

        /// <summary>
        /// Assigns button images from Imagenes; all search buttons share the GetBotonBuscarConcreto
        /// image.
        /// </summary>
        private void CargarDibujosBotones()
        {
            objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            objZalvovexButtonEliminar.Appearance.Image = Imagenes.GetBotonEliminar();
            objZalvovexButtonBusquedaAgencia.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonNuevoRegistro.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            objZalvovexButtonNuevaLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonBusquedaCodigoProducto.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaCodigoPromocion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaZona.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaIva.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaBanco.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            objZalvovexButtonBusquedaAgencia.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaPropietario.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
           

        }

        /// <summary>
        /// Fills the form's combos. Seven of the loaders take the main database connection and six
        /// take none.
        /// </summary>
        private void CargarCombos()
        {
            Combos.CargarComboProducto(ref this.objZalvovexComboEditorProducto, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboCategoriasProducto(ref this.objZalvovexComboEditorCategoriaProducto);
            Combos.CargarComboTipoAmortizacion(ref this.objZalvovexComboEditorTipoAmortizacion);
            Combos.CargarComboPeriodo(ref this.objZalvovexComboEditorPeriodo);
            Combos.CargarComboTipoChalet(ref this.objZalvovexComboEditorTipoChalet, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboPaisaje(ref this.objZalvovexComboEditorPaisaje, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboTipoSuelo(ref this.objZalvovexComboEditorTipoSuelo, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboPiscina(ref this.objZalvovexComboEditorPiscina, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboJardin(ref this.objZalvovexComboEditorJardin, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
            // Validation compares this combo's DataValue text with "Venta", "Alquiler" and
            // "VentaOAlquiler", so those values decide which prices are required.
            Combos.CargarComboVentaOAlquiler(ref this.objZalvovexComboEditorVemtaAlquiler);
            Combos.CargarComboExclusiva(ref this.objZalvovexComboEditorExclusiva);
            Combos.CargarComboEstado(ref this.objZalvovexComboEditorEstado);
            Combos.CargarComboEstadoBien(ref this.objZalvovexComboEditorEstadoBien, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());

        }

        /// <summary>
        /// Sets starting tags on the check editors. Ten take the string "N" and the last five take
        /// the boxed int 0, so the two groups hold values of different types.
        /// </summary>
        private void CargarCheckEditor()
        {
            this.objZalvovexCheckEditorAlquilado.Tag = "N";
            this.objZalvovexCheckEditorContratado.Tag = "N";
            this.objZalvovexCheckEditorInmovilizado.Tag = "N";
            this.objZalvovexCheckEditorEscriturado.Tag = "N";
            this.objZalvovexCheckEditorReservado.Tag = "N";
            this.objZalvovexCheckEditorEntregado.Tag = "N";
            this.objZalvovexCheckEditorAtico.Tag = "N";
            this.objZalvovexCheckEditorDuplex.Tag = "N";
            this.objZalvovexCheckEditorNormal.Tag = "N";
            objZalvovexCheckEditorMuebles.Tag = "N";
            this.objZalvovexCheckEditorAireAcondicionado.Tag = 0;
            this.objZalvovexCheckEditorCalefaccion.Tag = 0;
            this.objZalvovexCheckEditorPorteroAutomatico.Tag = 0;
            this.objZalvovexCheckEditorPuertaBlindada.Tag = 0;
            this.objZalvovexCheckEditorAscensor.Tag = 0;
        }

        /// <summary>
        /// Locks the product code, its search button and the four navigation buttons, and shows the
        /// reserve button.
        /// </summary>
        private void BloquearControles()
        {
            objZalvovexTextEditorCodigoProducto.Enabled = false;
            objZalvovexButtonBusquedaCodigoProducto.Enabled = false;
            objshmButtonReservar.Visible = true;
            objZalvovexButtonPrimero.Enabled = false;
            objZalvovexButtonAtras.Enabled = false;
            objZalvovexButtonAdelante.Enabled = false;
            objZalvovexButtonUltimo.Enabled = false;
        }

        /// <summary>
        /// Loads the product named in the code box. If bTodas is true, it loads with no further
        /// check; otherwise Tablas.Producto.ExistePromo must succeed for the code, the promotion
        /// and DatosUserGeneral.Nombre. An unknown code may start a new record instead.
        /// </summary>
        private void CodigoProductoSeleccionado()
        {
            // Both codes are read into locals before LimpiarCamposExternos runs, so the lookups
            // below use the values as they stood on entry.
            string sCodigoProducto = objZalvovexTextEditorCodigoProducto.Text;
            string sCodigoPromocion = objZalvovexTextEditorCodigoPromocion.Text;
            LimpiarCamposExternos();
            // Only when the code exists are the access checks applied; an unknown code goes to the
            // new-record branch.
            if (Tablas.Producto.isCodigoProductoEnBBDD(sCodigoProducto,ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                //cargar datos
                if (this.bTodas == true)
                {
                    objClassCabecera.TabularClave();
                    InicializeTabSecundarios(this.objZalvovexTextEditorCodigoProducto.Text.Trim());
                    this.bNuevoRegistro = false;
                    LlenarCabeceraLectura();
                    ActualizarCamposExternos();
                }
                else if (Tablas.Producto.ExistePromo(sCodigoProducto , sCodigoPromocion, DatosUserGeneral.Nombre, ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                {
                    // Same load sequence as the bTodas branch. bNuevoRegistro is set to false
                    // before LlenarCabeceraLectura and ActualizarCamposExternos run, so the form
                    // is treated as editing an existing record.
                    objClassCabecera.TabularClave();
                    InicializeTabSecundarios(this.objZalvovexTextEditorCodigoProducto.Text.Trim());
                    this.bNuevoRegistro = false;
                    LlenarCabeceraLectura();
                    ActualizarCamposExternos();
                }
                else
                {
                    Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Regionalizar.traducirTexto("El usuario actual no tiene acceso a ese producto."), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Warning);
                    // On denied access, the code box is set back to sProducto and the method calls
                    // itself to reload with that code.
                    this.objZalvovexTextEditorCodigoProducto.Text = sProducto;
                    CodigoProductoSeleccionado();
                }
            }
            else
            {
                //Recoger decision de insertar nuevo
                if (this.bPermitirCambios == true && this.bNuevoRegistro == false)
                {
                    // The question is asked only when bPermitirCambios is true and the form is not
                    // already on a new record; otherwise an unknown code does nothing here.
                    DialogResult diaRetorno = Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show(Regionalizar.traducirTexto("el producto introducido no existe\n¿desea dar de alta un nuevo producto?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);
                    if (diaRetorno == DialogResult.Yes)
                    {
                        // The typed code is written back after NuevoRegistro, so the new record
                        // starts with the code the user entered, and focus moves to the promotion
                        // code.
                        NuevoRegistro();
                        objZalvovexTextEditorCodigoProducto.Text = sCodigoProducto;
                        objZalvovexTextEditorCodigoPromocion.Focus();
                    }
                }
            }
        }
        #endregion

    }
}
