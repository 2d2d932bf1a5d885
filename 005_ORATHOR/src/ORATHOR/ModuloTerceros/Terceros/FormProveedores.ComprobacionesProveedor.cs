/*
 * Runs the supplier form's checks, builds two of its grids and moves it to the first supplier. The
 * delivery-address and SRI grids are each bound to a query filtered by supplier code. Each grid
 * gets its role from the first of the user's roles that has permission for form 0300006.
 * comprobacionesErrorProvider checks the header fields and the contacts grid, and
 * comprobacionErrorTab runs it with six other tab checks and counts how many pass. The button
 * handlers go ahead only when that count is 7. The coreFactory field is created lazily and shared
 * by the role lookups and the domiciliation load, and the roles field is overwritten on each grid
 * setup.
 */
#region usings

using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using Zalvovex.WinForms.Util;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using Zalvovex.BasesDatos;
using BrariTor;
using WelriTor;
using GarlaVan;
using IxraRex;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.SQLOrathor.Vistas;
using VelvoRia.LogicaNegocio;
using ORATHOR.Comunicacion;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.Terceros;


#endregion

namespace ORATHOR.ModuloTerceros.Terceros {
    /// <summary>
    /// Proveedores
    /// </summary>
    public partial class FormProveedores : FormKey,
                                    IScreenId {
        #region Private functions

        /// <summary>
        /// Binds the delivery-address grid to the TeProDir rows of the given supplier, with the
        /// WHERE condition built by objBBDD.SQL.TratarNumero. CODIGOPOSTAL and Poblacion are not in
        /// the SELECT. They are set up as external columns that read CPOSACOD and CPOSPOB from
        /// CPOSTALE, keyed by the lists holding CPOSCOD and the row's PrRDiCpC.
        /// </summary>
        private void InicializeTabDelegacion(Int64 iCodigoProveedor) {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            DataSet dataSetUnTab = new DataSet();

            string comando = "SELECT PRRCOD, PRRDICOD, PrRDiDes, PrRDiDir, PrRDiCpC " +
                            " from TeProDir WHERE " + objBBDD.SQL.TratarNumero("PrrCod", iCodigoProveedor);

            objZalvovexGridSoloClassDelegacion = new ZalvovexGridSoloClass(
                            ref objZalvovexWinGridDireccionEntrega, comando, ref dataSetUnTab, false, objBBDD, new string[] { "TeProDir" });

            objZalvovexGridSoloClassDelegacion.inicializarEventos();
            objZalvovexGridSoloClassDelegacion.InsertarColumnaGrid("PRRCOD", "Proveedor", 50, 50, 240, 5, false, false, false, "Derecha", 0);
            objZalvovexGridSoloClassDelegacion.InsertarColumnaGrid("PRRDICOD", "Código", 80, 60, 240, 10, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassDelegacion.InsertarColumnaGrid("PrRDiDes", "Descripción", 200, 170, 240, 40, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassDelegacion.InsertarColumnaGrid("PrRDiDir", "Dirección", 200, 170, 240, 30, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassDelegacion.InsertarColumnaGrid("PrRDiCpC", "C. Postal", 100, 120, 240, 10, false, false, false, "Izquierda", 0);
            objZalvovexGridSoloClassDelegacion.InsertarColumnaGrid("CODIGOPOSTAL", "Código Postal", 140, 100, 240, 30, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassDelegacion.InsertarColumnaGrid("Poblacion", "Población", 160, 100, 240, 30, false, false, true, "Izquierda", 0);

            //configurando la columna externa
            objZalvovexGridSoloClassDelegacion.setColumnaExterna("CODIGOPOSTAL", true, 5);
            ArrayList arrayResCodPos = new ArrayList();
            ArrayList arrayProCodPos = new ArrayList();
            arrayResCodPos.Add("CPOSCOD");
            arrayProCodPos.Add("PrRDiCpC");
            objZalvovexGridSoloClassDelegacion.setParametrosColExterna("CODIGOPOSTAL", "CPOSACOD", "CPOSTALE", arrayResCodPos, arrayProCodPos);

            objZalvovexGridSoloClassDelegacion.setColumnaExterna("Poblacion", true, 6);
            ArrayList arrayResPoblacion = new ArrayList();
            ArrayList arrayProPoblacion = new ArrayList();
            arrayResPoblacion.Add("CPOSCOD");
            arrayProPoblacion.Add("PrRDiCpC");
            objZalvovexGridSoloClassDelegacion.setParametrosColExterna("Poblacion", "CPOSPOB", "CPOSTALE", arrayResPoblacion, arrayProPoblacion);

            // Only the CODIGOPOSTAL cell gets the search button image.
            objZalvovexGridSoloClassDelegacion.setBotonEditar("CODIGOPOSTAL", Imagenes.GetBotonBuscarConcreto());

            // "0300006" is also the permission code checked below. The Tag suffix "-5" becomes the
            // grid id, and the SRI grid uses "-6", so each grid here has its own id.
            objZalvovexGridSoloClassDelegacion.IdFormulario = "0300006";
            objZalvovexWinGridDireccionEntrega.Tag = "0300006-5";
            objZalvovexGridSoloClassDelegacion.IdGrid = objZalvovexWinGridDireccionEntrega.Tag.ToString();
            
            bool bPermisos = false;
            int i = 0;
            RolOrathor rol = null;
            // The loop stops at the first role that has permission. For roles A (no), B (yes), C
            // (yes) it ends with rol = B, and IdRol becomes B's Codigo. If no role qualifies,
            // IdRol is never set here, and rol (the last role tried, or null when there are none)
            // is not used.
            roles = getCoreFactory().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            while ( i < roles.getSize() && ! bPermisos ) {
                rol = roles.getAt(i);
                bPermisos = rol.tienePermisos("0300006");
                i++;
            }
            if (bPermisos) {
                //mínimamente tiene permisos (y los que le impidan la tarea LEER, ESCRIBIR, ELIMINAR, etc.)
                objZalvovexGridSoloClassDelegacion.IdRol = rol.Codigo;
                // el grid configura los botones de nuevo registro, nueva línea, borrar línea, localizar, confirmar
            }

            // Refreshing comes last, after the columns, external columns, ids and role are all
            // set.
            objZalvovexGridSoloClassDelegacion.RefrescarGrid();
        }

        /// <summary>
        /// Same setup as the delivery-address grid, but over the supplier's ReProSRI rows, with all
        /// ten selected columns shown. It also has the same roles loop and the same 0300006
        /// permission.
        /// </summary>
        private void InicializeTabDatosInternacionales(Int64 iCodigoProveedor) {
            BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
            DataSet dataSetUnTab = new DataSet();

            string comando = "SELECT PrRCod, PrRSRICod, PrRSRITipDoc, PrRSRISerEst, PrRSRISerPvt, PrRSRIFReg, PrRSRINAut, PrRSRIFEmi, PrRSRIFCad, PrRSRIAct " +
                             "FROM ReProSRI WHERE " + objBBDD.SQL.TratarNumero("PrrCod", iCodigoProveedor);

            objZalvovexGridSoloClassSRI = new ZalvovexGridSoloClass(
                            ref objZalvovexWinGridSRI, comando, ref dataSetUnTab, false, objBBDD, new string[] { "ReProSRI" });

            objZalvovexGridSoloClassSRI.inicializarEventos();
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRCod", "Proveedor", 100, 100, 200, 5, false, true, false, "Derecha", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRICod", "Código", 100, 100, 200, 4, true, true, false, "Derecha", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRITipDoc", "Tipo", 250, 100, 450, 2, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRISerEst", "Serie 1", 80, 70, 150, 3, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRISerPvt", "Serie 2", 80, 70, 150, 3, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRIFReg", "F. Registro", 110, 50, 150, 20, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRINAut", "Nº Autorización", 130, 100, 150, 10, false, false, true, "Derecha", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRIFEmi", "F. Emisión", 110, 50, 150, 20, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRIFCad", "F. Caducidad", 110, 50, 160, 7, false, false, true, "Izquierda", 0);
            objZalvovexGridSoloClassSRI.InsertarColumnaGrid("PrRSRIAct", "Activo", 80, 80, 100, 1, false, false, true, "Izquierda", 0);

            // The document type and the active flag are picked from combos. The PrRSRIFCad cell
            // takes a mask of two digits, a slash and four digits.
            objZalvovexGridSoloClassSRI.setCombo("PrRSRITipDoc", Combos.CargarCombotTiposComprobanesSRI());
            objZalvovexGridSoloClassSRI.setCombo("PrRSRIAct", Combos.CargarComboSiNoSeñal());
            objZalvovexGridSoloClassSRI.setTextoMascara("PrRSRIFCad", "##/####", true);

            objZalvovexGridSoloClassSRI.IdFormulario = "0300006";
            objZalvovexWinGridSRI.Tag = "0300006-6";
            objZalvovexGridSoloClassSRI.IdGrid = objZalvovexWinGridSRI.Tag.ToString();

            bool bPermisos = false;
            int i = 0;
            RolOrathor rol = null;
            roles = getCoreFactory().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            while (i < roles.getSize() && !bPermisos) {
                rol = roles.getAt(i);
                bPermisos = rol.tienePermisos("0300006");
                i++;
            }
            if (bPermisos) {
                //mínimamente tiene permisos (y los que le impidan la tarea LEER, ESCRIBIR, ELIMINAR, etc.)
                objZalvovexGridSoloClassSRI.IdRol = rol.Codigo;
                // el grid configura los botones de nuevo registro, nueva línea, borrar línea, localizar, confirmar
            }

            objZalvovexGridSoloClassSRI.RefrescarGrid();
        }

        /// <summary>
        /// Returns true only if every visible cell is null, DBNull or whitespace. Hidden columns
        /// are ignored, so a row whose only data sits in hidden cells still counts as empty. A row
        /// with no visible cells also returns true.
        /// </summary>
        private bool sonTodasCeldasVacias(UltraGridRow row) {
            bool bTodosVacios = true;
            foreach (UltraGridCell celda in row.Cells) {
                if (!celda.Column.Hidden) {
                    bTodosVacios = bTodosVacios && (celda.Value == null || 
                                                    celda.Value == System.DBNull.Value ||
                                                    (celda.Value != System.DBNull.Value && celda.Value.ToString().Trim() == ""));
                }
            }
            return bTodosVacios;
        }


        /// <summary>
        /// Creates the core on first use and returns that same instance on every later call.
        /// </summary>
        private ICore getCoreFactory() {
            if (coreFactory == null) {
                coreFactory = CoreFactory.createCore();
            }

            return coreFactory;
        }
        /// <summary>
        /// The field still holds the reference after Dispose, so a later getCoreFactory call
        /// returns that same disposed instance rather than a new one.
        /// </summary>
        private void DisposeCore() {
            if (coreFactory != null) {
                coreFactory.Dispose();
            }
        }

        /// <summary>
        /// Shows the domiciliation's name only if the code in objTextBox exists for the company in
        /// sCodigoEmpresa, and clears the name otherwise. If the stored control digits are "**",
        /// the error is set on the description editor and its text is left unchanged. This path
        /// never clears that error.
        /// </summary>
        private void loadDomiciliacion(ZalvovexTextEditor objTextBox) {
            if (!getCoreFactory().existsDomiciliacionParaEmpresa(objTextBox.Text, sCodigoEmpresa)) {
                this.objZalvovexTextEditorDescripcionDomiciliacion.Text = String.Empty;
            } else {
                Domiciliacion objDomiciliacion = getCoreFactory().readDomiciliacion(objTextBox.Text);
                if (objDomiciliacion.DC == "**") {
                    objErrorProviderDomiciliacion.SetError(this.objZalvovexTextEditorDescripcionDomiciliacion, "La cuenta contable de esta domiciliación tiene Digitos de Control igual a \"**\".\n");
                } else {
                    this.objZalvovexTextEditorDescripcionDomiciliacion.Text = objDomiciliacion.Denominacion;
                }
            }
        }

        /// <summary>
        /// Passing an empty message to SetError removes the error icon from the code, DNI and
        /// qualification-type editors.
        /// </summary>
        private void LimpiarErrorProviders() {
            objErrorProviderCodigoProveedor.SetError(objZalvovexTextEditor_Codigo, "");
            objErrorProviderDni.SetError(objZalvovexTextEditorDni, "");
            objErrorProviderTipCual.SetError(objZalvovexTextEditorTipoCual, "");
        }

        /// <summary>
        /// The typed postal code goes through CPostale.CodigoPostal, and its result is written as
        /// text to objZalvovexTextEditor_CodigoPostal. The next three lookups parse that text back
        /// with Convert.ToInt64, which throws if it is not a whole number.
        /// </summary>
        private void ActualizarCamposExternosProveedor() {
            //Actualiza campos externos Proveedor
            objZalvovexTextEditor_CodigoPostal.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorCodigoPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            objZalvovexTextEditor_Poblacion.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());
            objZalvovexTextEditorProvincia.Text = CPostale.ProvinciaDesc(Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());
            objshmTextEditorPais.Text = CPostale.Pais(Convert.ToInt64(objZalvovexTextEditor_CodigoPostal.Text), BBDDOrathor.GetConexionPrincipal());

            //Actualiza campos externos Apoderado
            objZalvovexTextEditor_PostalApoderado.Text = Convert.ToString(CPostale.CodigoPostal(objZalvovexTextEditorPostalApoderado.Text.Trim(), BBDDOrathor.GetConexionPrincipal()));
            objZalvovexTextEditor_PoblacionApoderado.Text = CPostale.Poblacion(Convert.ToInt64(objZalvovexTextEditor_PostalApoderado.Text), BBDDOrathor.GetConexionPrincipal());

            objZalvovexTextEditorDescripcionTipoCual.Text = TipCual.Descripcion(objZalvovexTextEditorTipoCual.Text, BBDDOrathor.GetConexionPrincipal());
        }
        /// <summary>
        /// Returns true only when every check passes. A failed check sets its message and clears
        /// bTodoCorrecto but does not stop the method, so all failing fields show their errors in
        /// one pass.
        /// </summary>
        private bool comprobacionesErrorProvider() {
            bool bTodoCorrecto = true;
            string sContactosIncompletos = "";
            string sError = "";
            int iFilaActual = 0;
            string sTipoDocumento = "";

            string sDni = objZalvovexTextEditorDni.Text;

            #region Dni/Cif
            // These checks form one chain, and only the first failing one reports. The order is:
            // empty DNI/CIF, the DNI already used (RePro.ExisteDniNif is given the DNI and the
            // current supplier code), then no person or company name at all.
            if (sDni.Equals("")) {
                objErrorProviderDni.SetError(objZalvovexTextEditorDni, "No puede crear un proveedor sin DNI/CIF");
                bTodoCorrecto = false;
            } else if (RePro.ExisteDniNif(sDni, Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Value), BBDDOrathor.GetConexionPrincipal())) {
                objErrorProviderDni.SetError(objZalvovexTextEditorDni, "Ya existe un proveedor con este DNI/CIF");
                bTodoCorrecto = false;
            } else if (objZalvovexTextEditor_Nombre.Text == "" && objZalvovexTextEditor_Apellido1.Text == "" && objZalvovexTextEditor_Apellido2.Text == "" && objZalvovexTextEditor_Empresa.Text == "") {
                objErrorProviderDni.SetError(objZalvovexTextEditorDni, "Los campos del proveedor o la empresa deben ser rellenados");
                bTodoCorrecto = false;
            } else {
                // A person's name and a company name cannot both be filled in. Either of Nombre,
                // Apellido1 or Apellido2 counts as a person name.
                if ((objZalvovexTextEditor_Nombre.Text != "" || objZalvovexTextEditor_Apellido1.Text != "" || objZalvovexTextEditor_Apellido2.Text != "") &&
                    objZalvovexTextEditor_Empresa.Text != "") {
                    objErrorProviderDni.SetError(objZalvovexTextEditorDni, "Los campos del proveedor y la empresa están rellenos, es necesario que esté uno solo");
                    bTodoCorrecto = false;
                } else if (objZalvovexTextEditorDni.Text.Length <= 9) {
                    // A value that passes as a NIF must have no company name. The error goes on
                    // Apellido2 through objErrorProviderValidoNif.
                    if (FuncionesGenericas.Verificar_NIF(sDni.Trim(), sTipoDocumento)) { 
                        if (objZalvovexTextEditor_Empresa.Text != "") {
                            objErrorProviderValidoNif.SetError(objZalvovexTextEditor_Apellido2, "Se ha ingresado un NIF, solo debe estar llenos los datos del proveedor");
                            bTodoCorrecto = false;
                        } else {
                            objErrorProviderValidoNif.SetError(objZalvovexTextEditor_Apellido2, "");
                        }
                    } else if (FuncionesGenericas.Verificar_CIF(sDni.Trim(), sTipoDocumento)) {
                        if (sDni.Trim().Substring(0, 1) != "X") {
                            if (objZalvovexTextEditor_Nombre.Text != "" || objZalvovexTextEditor_Apellido1.Text != "" || objZalvovexTextEditor_Apellido2.Text != "") {
                                objErrorProviderValidoCif.SetError(objZalvovexTextEditor_Empresa, "Se ha ingresado un CIF, solo debe estar llenos los datos de la empresa");
                                bTodoCorrecto = false;
                            } else {
                                objErrorProviderValidoCif.SetError(objZalvovexTextEditor_Empresa, "");
                            }
                        } else {
                            if (objZalvovexTextEditor_Empresa.Text != "") {
                                objErrorProviderValidoNif.SetError(objZalvovexTextEditor_Apellido2, "Se ha ingresado un NIE, solo debe estar llenos los datos del proveedor");
                                bTodoCorrecto = false;
                            } else {
                                objErrorProviderValidoNif.SetError(objZalvovexTextEditor_Apellido2, "");
                            }
                        }
                    }
                }
            }

            #endregion

            // iFilaActual is the 1-based row number used in the message. Only the last row is
            // skipped when all its visible cells are empty. With three rows, where row 2 has no
            // phone and row 3 is blank, the text is "Fila 2:" followed by the phone line. An empty
            // middle row still reports both the contact and the phone errors.
            for (int i = 0; i <= this.objZalvovexWinGridContactos.Rows.Count - 1; i++) {
                UltraGridRow myRow = this.objZalvovexWinGridContactos.Rows[i];
                iFilaActual++;
                if (!(i == (this.objZalvovexWinGridContactos.Rows.Count - 1) && sonTodasCeldasVacias(myRow))) {
                    sError = "";
                    // A cell counts as missing when its Value is DBNull or its shown Text trims to
                    // empty.
                    if ( myRow.Cells["PrrCNom"].Value == System.DBNull.Value || 
                         (myRow.Cells["PrrCNom"].Value != System.DBNull.Value && myRow.Cells["PrrCNom"].Text.Trim() == "")) {
                        sError += "  Columna \"Contacto\": Debe introducir un contacto\n";
                    }

                    if (myRow.Cells["PrrCTel"].Value == System.DBNull.Value || 
                        (myRow.Cells["PrrCTel"].Value != System.DBNull.Value && myRow.Cells["PrrCTel"].Text.Trim() == "")) {
                        sError += "  Columna \"Teléfono\": Debe introducir un número de teléfono\n";
                    }

                    if (sError != "") {
                        sContactosIncompletos += "Fila " + iFilaActual.ToString() + ":\n" + sError;
                    }
                }

            }

            // All rows' messages are joined into one error on the contacts grid, which is cleared
            // when no row failed.
            if (!sContactosIncompletos.Equals("")) {
                this.objErrorProviderGridContactos.SetError(objZalvovexWinGridContactos, sContactosIncompletos);
                bTodoCorrecto = false;
            } else {
                this.objErrorProviderGridContactos.SetError(objZalvovexWinGridContactos, "");
            }

            #region TipCual

            // Marking the supplier as qualified makes the qualification type required.
            if ( this.objZalvovexCheckEditorProveedorCual.Checked && objZalvovexTextEditorTipoCual.Text.Equals("")) {
                objErrorProviderTipCual.SetError(objZalvovexTextEditorTipoCual, "Debe ingresar un tipo cualificación");
                bTodoCorrecto = false;
            }

            #endregion

            #region Codigo Proveedor
            // The supplier code must be non-empty and must parse as Int64. Only a FormatException
            // is turned into the "numérico" message.
            if (this.objZalvovexTextEditor_Codigo.Text.Equals("")) {
                objErrorProviderCodigoProveedor.SetError(this.objZalvovexTextEditor_Codigo, "No puede crear un proveedor sin código");
                bTodoCorrecto = false;
            } else {
                try {
                    Convert.ToInt64(this.objZalvovexTextEditor_Codigo.Text.Trim());
                    objErrorProviderCodigoProveedor.SetError(this.objZalvovexTextEditor_Codigo, "");
                } catch (FormatException) {
                    objErrorProviderCodigoProveedor.SetError(this.objZalvovexTextEditor_Codigo, "El proveedor introducido debe ser numérico");
                    bTodoCorrecto = false;
                }
            }

            #endregion

            #region Código Postal
            //Verificación de CPostal
            string sPoblacion = objZalvovexTextEditorCodigoPostal.Text.Trim();
            // An empty code or "0" skips the postal check. Otherwise the code must exist in
            // CPostale, and the error appears on the town editor rather than the postal code
            // editor.
            if (sPoblacion != "" && sPoblacion != "0") {
                if (sPoblacion != "" && CPostale.ExistePoblacion(sPoblacion, BBDDOrathor.GetConexionPrincipal())) {
                    objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion, "");
                } else {
                    objErrorProviderCodigoPostal.SetError(objZalvovexTextEditor_Poblacion, "Código postal no existe o no se ha ingresado correctamente");
                    bTodoCorrecto = false;
                }
            }

            // Checks that a typed qualification type exists. An empty type was already reported
            // above, so this check only runs when there is text. A pass, or an unchecked box,
            // clears the objErrorProviderCodigoPostal message on that editor. A failure sets
            // objErrorProviderTipCual.
            if ((this.objZalvovexCheckEditorProveedorCual.Checked)) {
                //Verificación de Tipo Cualificacion de Proveedores
                if (objZalvovexTextEditorTipoCual.Text != "") {
                    if (objZalvovexTextEditorTipoCual.Text != "" && TipCual.Existe(objZalvovexTextEditorTipoCual.Text, BBDDOrathor.GetConexionPrincipal())) {
                        objErrorProviderCodigoPostal.SetError(objZalvovexTextEditorTipoCual, "");
                    } else {
                        objErrorProviderTipCual.SetError(objZalvovexTextEditorTipoCual, "Tipo cualificación no existe o no se ha ingresado correctamente");
                        bTodoCorrecto = false;
                    }
                }
            } else {
                objErrorProviderCodigoPostal.SetError(objZalvovexTextEditorTipoCual, "");
            }

            #endregion

            return bTodoCorrecto;
        }



        /// <summary>
        /// All seven checks always run, with no early exit, so every tab's provider on
        /// objLabel_Posicion is updated. The return value counts the checks that returned true,
        /// from 0 to 7, and callers compare it with 7. For example, if only the accounts check
        /// fails, the result is 6 and only the "Cuentas" message is shown.
        /// </summary>
        private int comprobacionErrorTab() {
            int iNumeroErrores = 0;

            if (comprobacionesErrorProvider()) {
                iNumeroErrores++;
                objErrorProviderTabProveedor.SetError(this.objLabel_Posicion, "");
            } else {
                objErrorProviderTabProveedor.SetError(this.objLabel_Posicion, "Clientes:   Debe completar los datos solicitados.");
            }

            if (comprobacionesErrorProviderCuentas()) {
                iNumeroErrores++;
                objErrorProviderTabCuentas.SetError(this.objLabel_Posicion, "");
            } else {
                objErrorProviderTabCuentas.SetError(this.objLabel_Posicion, "Cuentas:   Debe completar los datos solicitados.");
            }

            if (comprobacionesErrorProviderDomiciliacionBancaria()) {
                iNumeroErrores++;
                objErrorProviderTabDomiciliacion.SetError(this.objLabel_Posicion, "");
            } else {
                objErrorProviderTabDomiciliacion.SetError(this.objLabel_Posicion, "Domiciliación Bancaria:   Debe completar los datos solicitados.");
            }

            if (comprobacionesErrorProviderFinanciero()) {
                iNumeroErrores++;
                objErrorProviderTabFinanciero.SetError(this.objLabel_Posicion, "");
            } else {
                objErrorProviderTabFinanciero.SetError(this.objLabel_Posicion, "Datos Financieros:   Debe completar los datos solicitados.");
            }

            if (comprobacionesErrorProviderDelegacion()) {
                iNumeroErrores++;
                objErrorProviderTabDelegacion.SetError(this.objLabel_Posicion, "");
            } else {
                objErrorProviderTabDelegacion.SetError(this.objLabel_Posicion, "Delegación:   Debe completar los datos solicitados.");
            }

            if (comprobacionesErrorProviderApoderado()) {
                iNumeroErrores++;
                objErrorProviderTabApoderado.SetError(this.objLabel_Posicion, "");
            } else {
                objErrorProviderTabApoderado.SetError(this.objLabel_Posicion, "Datos Apoderado:   Debe completar los datos solicitados.");
            }


            if (comprobacionErroresSRI()) {
                iNumeroErrores++;
                objErrorProviderSRI.SetError(this.objLabel_Posicion, "");
            } else {
                objErrorProviderSRI.SetError(this.objLabel_Posicion, "Datos Internacionales:   Debe completar los datos solicitados.");
            }

            return iNumeroErrores;
        }

        /// <summary>
        /// bContacto is set before the blank row is added through objZalvovexGridClassProveedores.
        /// </summary>
        private void crearFilaVacia() {
            bContacto = true;
            objZalvovexGridClassProveedores.CrearFilaVacia();
        }

        /// <summary>
        /// Sets the qualified-supplier check box's Tag to "N".
        /// </summary>
        private void CargarCheckEditor() {
            objZalvovexCheckEditorProveedorCual.Tag = "N";
        }

        
        #endregion

        #region Eventos

        /// <summary>
        /// The toolbar buttons call the same F-key handlers (F3, F11, F2, F5), so a click and its
        /// key do the same thing.
        /// </summary>
        private void objZalvovexButton_NuevoRegistro_Click(object sender, EventArgs e) {
            this.F3();
        }
        /// <summary>
        /// Contacts can only be added for a supplier already in the database. When it exists, a
        /// blank row is added only if all 7 tab checks pass. When it does not, the user may confirm
        /// the header first. Convert.ToInt64 throws if the code text is not numeric.
        /// </summary>
        private void objZalvovexButton_NuevaLinea_Click(object sender, EventArgs e) {
            string proveedor = this.objZalvovexTextEditorCodigoProveedor.Text.TrimEnd();
            if (proveedor.Equals("")) {
                ZalvovexMessageBox.Show(Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Para anotar contactos debe tener un proveedor seleccionado."));
            } else {
                if (RePro.Existe(Convert.ToInt64(proveedor), BBDDOrathor.GetConexionPrincipal())) {
                    if (comprobacionErrorTab() == 7) {
                        this.crearFilaVacia();
                    }
                } else {
                    DialogResult dialogResult = ZalvovexMessageBox.Show(Regionalizar.traducirTexto("Para anotar contactos el proveedor debe estar en BBDD, si esta usted creandolo por primera vez primero debera Confirmar.\n¿Desea Confirmar ahora?"),
                                                                   Regionalizar.traducirTexto("Advertencia de seguridad"),
                                                                   ZalvovexMessageBox.ZalvovexButtons.YesNo);

                    if (dialogResult.Equals(DialogResult.Yes)) {
                        // Only the header checks are needed here, not all seven tab checks. The
                        // header is confirmed before the blank row is added because, as the prompt
                        // says, contacts need the supplier stored first.
                        bool bConfirmado = comprobacionesErrorProvider();
                        if (bConfirmado) {
                            objClassCabeceraProveedores.Confirmar();
                            this.crearFilaVacia();
                        }
                    }
                }
            }
        }
        private void objZalvovexButton_Eliminar_Click(object sender, EventArgs e) {
            this.F11();
        }
        private void objZalvovexButton_Confirmar_Click(object sender, EventArgs e) {
            // bConfirmar is set true before F2 runs.
            this.bConfirmar = true;
            this.F2();
        }
        private void objZalvovexButton_Refrescar_Click(object sender, EventArgs e) {
            this.F5();
        }
        /// <summary>
        /// Moves to the first supplier once VerificarSiHayCambios has decided what to do with
        /// unsaved edits. Yes saves the edits first, No or None drops them, and any other result
        /// leaves the form unchanged.
        /// </summary>
        private void objZalvovexButton_Primero_Click(object sender, EventArgs e) {
            //Comprueba si hay cambios sin guardar
            DialogResult dialog = VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            // Si el resultado de dialogResult es igual YES
            if (dialog == System.Windows.Forms.DialogResult.Yes) {
                // With bProveedor set and the supplier not yet in RePro, the header is confirmed
                // right away. No seven-tab check runs on this path.
                if (bProveedor) {
                    if (!RePro.Existe(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), BBDDOrathor.GetConexionPrincipal())) {
                        objClassCabeceraProveedores.Confirmar();
                        BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                        try {
                            // The ContTer and RePro updates share one transaction, so they are
                            // committed together or rolled back together. A failure is shown in
                            // FormException.
                            objBBDD.beginTransaction();
                            ContTer.UpdateProveedores(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), objBBDD);
                            RePro.UpdateNulosGX(Convert.ToInt64(objZalvovexTextEditor_Codigo.Text), objBBDD);
                            objBBDD.commitTransaction();
                        } catch (Exception f) {
                            objBBDD.rollbackTransaction();
                            FormException frmException = new FormException(f);
                            frmException.ShowDialog();
                        }
                        // The refresh and the move to the first record run after the try/catch, so
                        // they happen whether the transaction was committed or rolled back.
                        objClassCabeceraProveedores.RefrescarPorClave();
                        objClassCabeceraProveedores.PrimerRegistro();
                        this.llenarCabeceraLectura();
                        // The secondary tabs read the supplier code from
                        // objZalvovexTextEditorCodigoProveedor after llenarCabeceraLectura has
                        // run, so they are built for the record now shown.
                        this.InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                        this.ActualizarCamposExternos();
                        this.LimpiarErrorProvidersFormulario();
                        if (!objZalvovexTextEditorDni.Text.Equals("")) {
                            // The NIF is only re-checked when the DNI field is not empty.
                            this.ComprobarNif(objZalvovexTextEditorDni.Text);
                        }
                        // The form ends every successful move on the first tab.
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    } else {
                        // An existing supplier is saved only if all seven checks pass. Otherwise
                        // the form stays on the current record with the error messages showing.
                        if (comprobacionErrorTab() == 7) {
                            this.ConfirmarCambios();
                            objClassCabeceraProveedores.PrimerRegistro();
                            this.llenarCabeceraLectura();
                            this.InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                            this.ActualizarCamposExternos();
                            this.LimpiarErrorProvidersFormulario();
                            if (!objZalvovexTextEditorDni.Text.Equals("")) {
                                this.ComprobarNif(objZalvovexTextEditorDni.Text);
                            }
                            objZalvovexTabControlProductos.Tabs[0].Selected = true;
                        }
                    }
                } else {
                    // When bProveedor is false, the same all-seven-checks rule decides whether
                    // changes are saved and the form moves.
                    if (comprobacionErrorTab() == 7) {
                        this.ConfirmarCambios();
                        objClassCabeceraProveedores.PrimerRegistro();
                        this.llenarCabeceraLectura();
                        this.InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                        this.ActualizarCamposExternos();
                        this.LimpiarErrorProvidersFormulario();
                        if (!objZalvovexTextEditorDni.Text.Equals("")) {
                            this.ComprobarNif(objZalvovexTextEditorDni.Text);
                        }
                        objZalvovexTabControlProductos.Tabs[0].Selected = true;
                    }
                }
            } else if (dialog == DialogResult.No || dialog == DialogResult.None) {
                // No or None moves to the first record without saving and reloads the header, tabs
                // and external fields.
                objClassCabeceraProveedores.PrimerRegistro();
                this.llenarCabeceraLectura();
                this.InitializeTabsSecundarias(Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text));
                this.ActualizarCamposExternos();
                this.LimpiarErrorProvidersFormulario();
                if (!objZalvovexTextEditorDni.Text.Equals("")) {
                    this.ComprobarNif(objZalvovexTextEditorDni.Text);
                }
                objZalvovexTabControlProductos.Tabs[0].Selected = true;
            }
        }

    #endregion
    }
}
