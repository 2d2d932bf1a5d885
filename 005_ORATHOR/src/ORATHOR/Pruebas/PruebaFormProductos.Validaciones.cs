/*
 * Checks and prepares the product form. ComprobacionErrorProviders runs the required-field and
 * database-lookup checks, sets or clears a message on each control's error provider, groups
 * failures by tab into one summary shown on the confirm button, and returns whether every group
 * passed. LimpiarErrorProviders empties those same providers. Other helpers assign button images,
 * fill combos (some from the principal database connection), seed check editor tags and lock the
 * product key and navigation. CodigoProductoSeleccionado reads the typed product code and uses the
 * shared bNuevoRegistro and bPermitirCambios flags to either load an existing product or offer to
 * create a new one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.WinForms.Util;
using WelriTor;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using GarlaVan;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using ORATHOR.Comunicacion;
using System.Data.Common;
using IxraRex;
using Infragistics.Win.UltraWinGrid;

namespace ORATHOR.Pruebas
{
    #region Formulario Productos
    /// <summary>
    /// Formulario de Productos.
    /// 1. Contiene los controles de eventos de los controles generados al pintar el formulario.
    /// 2. Contiene eventos para los controles del formulario, que no han sido creados dinámicamente, tipo combos, buscadores, formato , regionalización, etc.
    /// 3. Carga todas las clases y métodos necesarios para el acceso a base de datos, inicialización, control de botonera, etc.
    /// 4. Control de errores del formulario.
    /// </summary>
    public partial class PruebaFormProductos : ZalvovexFormPersonalizable
    {
        #region Metodos Openorathor
        #region ComprobacionErrorProviders
        /// <summary>
        /// Comprueba todos los campos que sean obligatorios.
        /// </summary>
        /// <returns>
        /// Si el valorde los controles es erroneo até un ErrorProvider y devuelve false, si es correcto el valor no debe pintar el ErrorProvider.
        /// </returns>
        private bool ComprobacionErrorProviders()
        {
            // The four group flags start true, and a check can only set its group's flag to false.
            // One failing field is therefore enough to fail its group, and each flag adds one line
            // to the global summary built at the end.
            bool bCorrectoProducto = true;
            bool bCorrectoCarGenerales = true;
            bool bCorrectoCarGenerales2 = true;
            bool bCorrectoIntermediacion = true;

            ////comprobacions de producto

            if (objZalvovexTextEditorCodigoProducto.Text.Trim() != string.Empty)
            {

                // A non-empty code passes when a new record is being created, whatever the
                // database holds, or when the code already exists. For example, editing with a
                // code not found in the database fails. The emptiness test trims the text, but the
                // lookup receives the untrimmed text.
                if (bNuevoRegistro || (Producto.isCodigoProductoEnBBDD(objZalvovexTextEditorCodigoProducto.Text, BBDDOrathor.GetConexionPrincipal())))
                    objErrorProviderCodigoProducto.SetError(objZalvovexTextEditorCodigoProducto, "");
                else
                {
                    bCorrectoProducto = false;
                    objErrorProviderCodigoProducto.SetError(objZalvovexTextEditorCodigoProducto, Regionalizar.traducirTexto("código de producto erróneo"));
                }
            }
            else
            {
                bCorrectoProducto = false;
                objErrorProviderCodigoProducto.SetError(objZalvovexTextEditorCodigoProducto, Regionalizar.traducirTexto("Debe ingresar un código de producto"));
            }

            // The promotion code has no separate emptiness test, so only the result of
            // Promocio.Existe decides whether a blank promotion passes.
            if (Promocio.Existe(objZalvovexTextEditorCodigoPromocion.Text, BBDDOrathor.GetConexionPrincipal()))
                objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderCodigoPromocion.SetError(objZalvovexTextEditorCodigoPromocion, Regionalizar.traducirTexto("el código de promoción introducido no es correcto"));
            }

            // A combo passes only when an item is selected and its DataValue is not DBNull. An
            // item whose DataValue is DBNull counts the same as no selection. The same rule
            // applies to the sale/rental and category combos.
            if (objZalvovexComboEditorProducto.SelectedItem != null 
                && objZalvovexComboEditorProducto.SelectedItem.DataValue != DBNull.Value)
                objErrorProviderTipoProducto.SetError(objZalvovexComboEditorProducto, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderTipoProducto.SetError(objZalvovexComboEditorProducto, Regionalizar.traducirTexto("seleccione un tipo de producto"));
            }

            if (objZalvovexComboEditorVemtaAlquiler.SelectedItem != null
                && objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue != DBNull.Value)
                objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("seleccione un tipo Venta o Alquiler"));
            }

            // The price rules reuse the sale/rental error provider, so a missing price replaces
            // the empty message set just above. Examples: "Venta" with sale price 0 fails;
            // "Alquiler" with rental price 0 fails; "VentaOAlquiler" fails if either price is 0. A
            // DBNull DataValue matches none of the three strings, so no price rule runs for it.
            if (objZalvovexComboEditorVemtaAlquiler.SelectedItem != null)
            {
                if (objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue.ToString() == "Venta")
                {
                    if (objZalvovexCurrencyEditorPrecioVenta.Value == 0)
                    {
                        bCorrectoProducto = false;
                        objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("Debe establecer un precio de venta"));
                    }
                }
                else if (objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue.ToString() == "Alquiler") 
                {
                    if (objZalvovexCurrencyEditorPrecioAlquiler.Value == 0)
                    {
                        bCorrectoProducto = false;
                        objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("Debe establecer un precio de alquiler"));
                    }
                }
                else if (objZalvovexComboEditorVemtaAlquiler.SelectedItem.DataValue.ToString() == "VentaOAlquiler")
                {
                    if (objZalvovexCurrencyEditorPrecioVenta.Value == 0 || objZalvovexCurrencyEditorPrecioAlquiler.Value == 0)
                    {
                        bCorrectoProducto = false;
                        objErrorProviderVentaAlquiler.SetError(objZalvovexComboEditorVemtaAlquiler, Regionalizar.traducirTexto("Debe establecer un precio de venta y alquiler"));
                    }
                }
            }

            // Portal, planta and letra are compared with "" without trimming, so text made only of
            // spaces passes here, unlike the product and postal code checks.
            if (objZalvovexTextEditorPortal.Text != "")
                objErrorProviderPortal.SetError(objZalvovexTextEditorPortal, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderPortal.SetError(objZalvovexTextEditorPortal, Regionalizar.traducirTexto("introduzca un portal"));
            }

            if (objZalvovexTextEditorPlanta.Text != "")
                objErrorProviderPlanta.SetError(objZalvovexTextEditorPlanta, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderPlanta.SetError(objZalvovexTextEditorPlanta, Regionalizar.traducirTexto("introduzca una planta"));
            }

            if (objZalvovexTextEditorLetra.Text != "")
                objErrorProviderLetra.SetError(objZalvovexTextEditorLetra, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderLetra.SetError(objZalvovexTextEditorLetra, Regionalizar.traducirTexto("introduzca una letra"));
            }

            // The block editor fails only when its Value is DBNull, so a value of 0 is accepted.
            if (objZalvovexNumericEditorBloque.Value != DBNull.Value)
                objErrorProviderBloque.SetError(objZalvovexNumericEditorBloque, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderBloque.SetError(objZalvovexNumericEditorBloque, Regionalizar.traducirTexto("introduzca un bloque"));
            }


            if (objZalvovexComboEditorCategoriaProducto.SelectedItem != null
                && objZalvovexComboEditorCategoriaProducto.SelectedItem.DataValue != DBNull.Value)
                objErrorProviderCategoriaProducto.SetError(objZalvovexComboEditorCategoriaProducto, "");
            else
            {
                bCorrectoProducto = false;
                objErrorProviderCategoriaProducto.SetError(objZalvovexComboEditorCategoriaProducto, Regionalizar.traducirTexto("seleccione una Categoría de Producto"));
            }



            // control de errores Caracteristicas generales.
            string strErrores = "";
            // intcont is the 1-based grid position used in the messages. It is incremented for
            // every row, valid or not, so the numbers match what the user sees.
            int intcont = 0;
            foreach (UltraGridRow row in objZalvovexWinGridCaracterísticasGenerales1.Rows)
            {
                intcont += 1;
                // Only the Descripcion cell is required. With rows 2 and 5 empty, strErrores holds
                // two lines, "Fila 2 …" and "Fila 5 …", each ending in a newline, and they are
                // shown together as one error on the grid.
                if (row.Cells["Descripcion"].Value == DBNull.Value)
                {
                    if (row.Cells["Descripcion"].Value == DBNull.Value)
                    {
                        strErrores += "Fila " + Convert.ToString(intcont) +
                            "  Columna \"Descripción\": Debe introducir una Descripción\n";
                    }
                    bCorrectoCarGenerales2 = false;
                }
            }
            // The accumulated text is set on the grid as a whole, not on single cells. An empty
            // text clears the grid's error.
            if (!strErrores.Equals(""))
            {
                objErrorProviderCaracteristicaGen.SetError(objZalvovexWinGridCaracterísticasGenerales1, strErrores);
                bCorrectoCarGenerales2 = false;
            }
            else
                objErrorProviderCaracteristicaGen.SetError(objZalvovexWinGridCaracterísticasGenerales1, "");



            //codigo postal
            if (objZalvovexTextEditorPostal.Text.Trim() != "")
            {
                // The postal code is optional. When it is blank, neither the check nor a clearing
                // SetError runs, so a postal error set on an earlier call stays visible until
                // LimpiarErrorProviders clears it. A code with no matching town fails the
                // Intermediacion group, not the Producto group.
                if (CPostale.ExistePoblacion(objZalvovexTextEditorPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                    objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, "");
                else
                {
                    bCorrectoIntermediacion = false;
                    objErrorProviderPostal.SetError(objZalvovexTextEditorPostal, Regionalizar.traducirTexto("Código postal erróneo"));
                }
            }


            // Every summary line after the product line starts with "\n". If only the postal code
            // fails, the text is therefore "\n" followed by the translated Intermediacion message.
            string strerrorGLobal = "";
            if (!bCorrectoProducto)
                strerrorGLobal += Regionalizar.traducirTexto("existe algún campo erróneo la pestaña Producto");
            if (!bCorrectoCarGenerales)
                strerrorGLobal += "\n" + Regionalizar.traducirTexto("existe algún campo erróneo en la pestaña Características (1)");
            if (!bCorrectoCarGenerales2)
                strerrorGLobal += "\n" + Regionalizar.traducirTexto("existe algún campo erróneo en la pestaña Características (3)");
            if (!bCorrectoIntermediacion)
                strerrorGLobal += "\n" + Regionalizar.traducirTexto("existe algún campo erróneo en la pestaña Intermediacion");


            // The summary is attached to the confirm button. When every group passes,
            // strerrorGLobal stays empty, and setting it removes the button's error.
            objErrorProviderGlobal.SetError(objZalvovexButtonConfirmar, strerrorGLobal);

            // Returns true only if all four group flags are still true, so any single failed check
            // above makes the method return false.
            return (bCorrectoProducto && bCorrectoCarGenerales && bCorrectoCarGenerales2 && bCorrectoIntermediacion);
        }
        #endregion

        #region LimpiarErrorProviders
        /// <summary>
        /// Limpia todos los campos del ErrorProviders.     
        /// </summary>
        private void LimpiarErrorProviders()
        {
            // Passing an empty string to SetError removes the error icon and message from that
            // control. This resets the visible state that ComprobacionErrorProviders leaves on the
            // form, including the postal and grid errors.
            objErrorProviderPlanta.SetError(this.objZalvovexTextEditorPlanta, "");
            objErrorProviderLetra.SetError(this.objZalvovexTextEditorLetra, "");
            objErrorProviderBloque.SetError(this.objZalvovexNumericEditorBloque, "");
            objErrorProviderCodigoPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "");
            objErrorProviderCodigoProducto.SetError(this.objZalvovexTextEditorCodigoProducto, "");
            objErrorProviderProducto.SetError(this.objZalvovexComboEditorProducto, "");
            objErrorProviderVentaAlquiler.SetError(this.objZalvovexComboEditorVemtaAlquiler, "");
            objErrorProviderPortal.SetError(this.objZalvovexTextEditorPortal, "");
            objErrorProviderPostal.SetError(this.objZalvovexTextEditorPostal, "");
            objErrorProviderCaracteristicaGen.SetError(this.objZalvovexWinGridCaracterísticasGenerales1, "");
            objErrorProviderGlobal.SetError(this.objZalvovexButtonConfirmar, "");
            objErrorProviderCategoriaProducto.SetError(this.objZalvovexComboEditorCategoriaProducto, "");

        }
        #endregion

        #region CargarDibujosBotones
        /// <summary>
        /// Selecciona los dibujos de los botones
        /// </summary>
        private void CargarDibujosBotones()
        {
            // Images come from the Imagenes helpers. Every search button beside a lookup field
            // receives the same GetBotonBuscarConcreto image.
            this.objZalvovexButtonConfirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
            this.objZalvovexButtonEliminar.Appearance.Image = Imagenes.GetBotonEliminar();
            this.objZalvovexButtonBusquedaAgencia.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonRefrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            this.objZalvovexButtonNuevoRegistro.Appearance.Image = Imagenes.GetBotonInsertarRegistro();
            this.objZalvovexButtonNuevaLinea.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            this.objZalvovexButtonBusquedaCodigoProducto.Appearance.Image = Imagenes.GetBotonBuscarConcreto();            
            this.objZalvovexButtonBusquedaCodigoPromocion.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaZona.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaIva.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaBanco.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaAgencia.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaCodigoPostalProducto.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            this.objZalvovexButtonBusquedaPropietario.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
        }
        #endregion

        #region CargarCombos
        /// <summary>
        /// Carga los combos con los datos de BBDD.
        /// </summary>
        private void CargarCombos()
        {

            // Loaders that take BBDDOrathor.GetConexionPrincipal() read their items from the
            // database. Those called with only the combo get their items without a connection
            // argument. Passing by ref lets a loader assign a different instance to the form
            // field.
            Combos.CargarComboProducto(ref this.objZalvovexComboEditorProducto, BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboCategoriasProducto(ref this.objZalvovexComboEditorCategoriaProducto);
            Combos.CargarComboTipoAmortizacion(ref this.objZalvovexComboEditorTipoAmortizacion);
            Combos.CargarComboPeriodo(ref this.objZalvovexComboEditorPeriodo);
            Combos.CargarComboTipoChalet(ref this.objZalvovexComboEditorTipoChalet, BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboPaisaje(ref this.objZalvovexComboEditorPaisaje, BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboTipoSuelo(ref this.objZalvovexComboEditorTipoSuelo, BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboPiscina(ref this.objZalvovexComboEditorPiscina, BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboJardin(ref this.objZalvovexComboEditorJardin, BBDDOrathor.GetConexionPrincipal());
            Combos.CargarComboVentaOAlquiler(ref this.objZalvovexComboEditorVemtaAlquiler);
            Combos.CargarComboExclusiva(ref this.objZalvovexComboEditorExclusiva);
            Combos.CargarComboEstado(ref this.objZalvovexComboEditorEstado);
            Combos.CargarComboEstadoBien(ref this.objZalvovexComboEditorEstadoBien, BBDDOrathor.GetConexionPrincipal());
        }
        #endregion

        #region CargarCheckEditor
        /// <summary>
        /// Carga el tag de los checkbox.
        /// </summary>
        private void CargarCheckEditor()
        {
            // The sale-status and layout check editors get the string "N" as their tag, while the
            // equipment editors get the integer 0. Code that reads these tags must expect a string
            // for the first group and a boxed int for the second, because casting one as the other
            // throws at runtime.
            this.objZalvovexCheckEditorAlquilado.Tag = "N";
            this.objZalvovexCheckEditorContratado.Tag = "N";
            this.objZalvovexCheckEditorInmovilizado.Tag = "N";
            this.objZalvovexCheckEditorEscriturado.Tag = "N";
            this.objZalvovexCheckEditorReservado.Tag = "N";
            this.objZalvovexCheckEditorEntregado.Tag = "N";
            this.objZalvovexCheckEditorAtico.Tag = "N";
            this.objZalvovexCheckEditorDuplex.Tag = "N";
            this.objZalvovexCheckEditorNormal.Tag = "N";
            this.objZalvovexCheckEditorAireAcondicionado.Tag = 0;
            this.objZalvovexCheckEditorCalefaccion.Tag = 0;
            this.objZalvovexCheckEditorPorteroAutomatico.Tag = 0;
            this.objZalvovexCheckEditorPuertaBlindada.Tag = 0;
            this.objZalvovexCheckEditorAscensor.Tag = 0;
        }
        #endregion
 
        #region BloquearControles
        /// <summary>
        /// Bloquea el control "Código Producto", su botón de búsqueda y los botones de navegación, y muestra el botón reservar.
        /// </summary>
        private void BloquearControles()
        {
            // Disabling the code editor and its search button keeps the loaded product key fixed.
            // The navigation buttons are disabled at the same time. This method only locks and
            // shows the Reservar button; it does nothing to unlock them.
            this.objZalvovexTextEditorCodigoProducto.Enabled = false;
            this.objZalvovexButtonBusquedaCodigoProducto.Enabled = false;
            this.objshmButtonReservar.Visible = true;
            this.objZalvovexButtonPrimero.Enabled = false;
            this.objZalvovexButtonAtras.Enabled = false;
            this.objZalvovexButtonAdelante.Enabled = false;
            this.objZalvovexButtonUltimo.Enabled = false;
        }
        #endregion

        #region CodigoProductoSeleccionado
        /// <summary>
        /// Controla su una producto con el mismo me busca para seleccionar el producto si lo encuentra y si no me dara la opción de darlo de alta.
        /// </summary>
        private void CodigoProductoSeleccionado()
        {
            // sProducto keeps the code exactly as typed, so it can be written back into the editor
            // after NuevoRegistro at the end. The lookup uses this untrimmed value, while
            // InicializeTabSecundarios receives the trimmed text.
            String sProducto = this.objZalvovexTextEditorCodigoProducto.Text;

            // External fields are cleared before the lookup, so neither branch shows data left
            // over from the previously displayed product.
            LimpiarCamposExternos();

            // When the code exists, the header tabs to its key, the secondary tabs load for the
            // trimmed code, and bNuevoRegistro is set to false before ActualizarCamposExternos
            // runs. That flag then lets ComprobacionErrorProviders require the code to exist in
            // the database.
            if (Producto.isCodigoProductoEnBBDD(sProducto, BBDDOrathor.GetConexionPrincipal()))
            {
                this.objClassCabecera.TabularClave();
                InicializeTabSecundarios(objZalvovexTextEditorCodigoProducto.Text.Trim());

                bNuevoRegistro = false;
                ActualizarCamposExternos();
            }
            else
            {

                //si el producto no esta en BBDD, se le pregunta al usuario si desea añadirlo
                if (bPermitirCambios && !bNuevoRegistro)	//"se hace esta restriccion para el caso en que se quiera registrar un nuevo producto y el sistema no compruebe aun dicha posibilidad"
                {

                    DialogResult pregunta = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("el producto introducido no existe", "¿desea dar de alta un nuevo producto?"), Regionalizar.traducirTexto("atención"), ZalvovexMessageBox.ZalvovexButtons.YesNo, ZalvovexMessageBox.ZalvovexIcon.Question);

                    // If the user answers No, nothing else changes. The external fields stay
                    // cleared and bNuevoRegistro keeps its previous value.
                    if (pregunta == DialogResult.Yes)
                    {
                        // NuevoRegistro switches the form to new-record mode. The typed code is
                        // then put back into the editor so the user does not have to enter it
                        // again.
                        NuevoRegistro();
                        this.objZalvovexTextEditorCodigoProducto.Text = sProducto;
                        // Focus moves to the promotion code, which ComprobacionErrorProviders also
                        // requires to exist in the database.
                        this.objZalvovexTextEditorCodigoPromocion.Focus();
                    }
                }
            }

        }
        #endregion

        #endregion
    }
    #endregion  //Formulario Productos
}
