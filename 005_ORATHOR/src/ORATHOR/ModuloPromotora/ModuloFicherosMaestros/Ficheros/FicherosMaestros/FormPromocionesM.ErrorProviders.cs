/*
 * Validates the promotion maintenance form, marks problems with WinForms ErrorProvider icons, and
 * sets up two visual aids for the restrictions grid. InicializarErrorProvider places one icon per
 * field or grid at its top-right corner, and lines up the per-tab icons along objLabel_Posicion at
 * growing distances. comprobacionErrorTab calls each section's check. Each check sets or clears
 * the icons of its own fields and returns true when its section passes. comprobacionErrorTab then
 * shows or clears the tab-level icon and counts the tab groups that passed. Most field checks pair
 * an empty-text test with a lookup on the main connection from BBDDOrathor.GetConexionPrincipal,
 * so one validation pass can issue several database queries.
 */
namespace ORATHOR.ModuloPromotora.ModuloFicherosMaestros.Ficheros.FicherosMaestros {
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using ORATHOR.Comunicacion;
    using BrariTor;
    using VelvoRia;
    using VelvoRia.Core;
    using VelvoRia.SQLOrathor.Tablas;
    using Zalvovex.WinForms.Util;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormPromocionesM : Form, IScreenId {
        /// <summary>
        /// Esta funcion sirve para marcar las filas del Grid de restricciones con el color gris
        /// cuando la delegación está inactiva
        /// </summary>
        private void MarcarDelegacionesInactivas() {
            // Walks the restrictions grid rows as they are now; rows added later are only marked
            // when this method runs again.
            foreach (UltraGridRow ugrRestriccion in this.objZalvovexWinGridRestricciones.Rows) {
                // The && short-circuit skips rows whose PROMGRUVEN is DBNull, so ToString is never
                // called on a null value. Every non-null row costs one GruposV_.Activo query, and
                // the group code is passed as its plain string form.
                if (ugrRestriccion.Cells["PROMGRUVEN"].Value != DBNull.Value &&
                    GruposV_.Activo(ugrRestriccion.Cells["PROMGRUVEN"].Value.ToString(), BBDDOrathor.GetConexionPrincipal()) == false) {
                    // Only grays rows; a row whose group is active or null keeps whatever back
                    // color it already had, because this method never resets the color.
                    ugrRestriccion.Appearance.BackColor = System.Drawing.Color.Gray;
                }
            }
        }

        /// <summary>
        /// Esta funcion sirve para configurar la descripcion del boton que muestra el Arbol en el tab Restricciones
        /// en el grid
        /// </summary>
        private void SetearDescripcionBotonGrid() {
            // Writes the same caption into the PLANTILLAS cell of every current row, replacing any
            // value the cell held before.
            foreach (UltraGridRow ugrRestriccion in this.objZalvovexWinGridRestricciones.Rows)
                ugrRestriccion.Cells["PLANTILLAS"].Value = "Configurar";
        }

        /// <summary>
        /// Esta función sirve para inicializar el lugar donde aparecen los errores en todos los errorProvider
        /// </summary>
        private void InicializarErrorProvider() {
            // All tab-level providers attach to the same label, objLabel_Posicion. Each gets a
            // larger padding, so its icon sits further right of the label's top-right edge and the
            // icons do not overlap.
            this.objErrorProviderTabGeneral.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabGeneral.SetIconPadding(this.objLabel_Posicion, 5);
            this.objErrorProviderTabArquitectos.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            // Padding is in pixels from the label edge. The values grow in step with the tab
            // order, from 5 for General to 750 for Terminaciones, so each tab's icon keeps its own
            // horizontal slot.
            this.objErrorProviderTabArquitectos.SetIconPadding(this.objLabel_Posicion, 65);
            this.objErrorProviderTabEstadistico.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabEstadistico.SetIconPadding(this.objLabel_Posicion, 180);
            this.objErrorProviderTabFechaEntrega.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabFechaEntrega.SetIconPadding(this.objLabel_Posicion, 300); ;
            this.objErrorProviderTabSuperficies.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabSuperficies.SetIconPadding(this.objLabel_Posicion, 470);
            this.objErrorProviderTabNotaria.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabNotaria.SetIconPadding(this.objLabel_Posicion, 570);
            this.objErrorProviderTabDireccionDefinitiva.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabDireccionDefinitiva.SetIconPadding(this.objLabel_Posicion, 650);
            this.objErrorProviderTabCaracteriticas.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabCaracteriticas.SetIconPadding(this.objLabel_Posicion, 700);
            this.objErrorProviderTabRestricciones.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabRestricciones.SetIconPadding(this.objLabel_Posicion, 720);
            this.objErrorProviderTabTerminaciones.SetIconAlignment(this.objLabel_Posicion, ErrorIconAlignment.TopRight);
            this.objErrorProviderTabTerminaciones.SetIconPadding(this.objLabel_Posicion, 750);
            //Codigo Promocion 
            this.objErrorProviderCodigoPromocion.SetIconAlignment(this.objZalvovexTextEditorCodigoPromocion, ErrorIconAlignment.TopRight);
            // Field and grid icons use a 2-pixel gap from their own control, unlike the large
            // offsets used for the tab icons on the shared label.
            this.objErrorProviderCodigoPromocion.SetIconPadding(this.objZalvovexTextEditorCodigoPromocion, 2);
            //Promocion
            this.objErrorProviderPromocion.SetIconAlignment(this.objZalvovexTextEditorLecturaPromocion, ErrorIconAlignment.TopRight);
            this.objErrorProviderPromocion.SetIconPadding(this.objZalvovexTextEditorLecturaPromocion, 2);
            //Empresa
            this.objErrorProviderEmpresa.SetIconAlignment(this.objZalvovexTextEditorEmpresa, ErrorIconAlignment.TopRight);
            this.objErrorProviderEmpresa.SetIconPadding(this.objZalvovexTextEditorEmpresa, 2);
            //Postal
            this.objErrorProviderPostal.SetIconAlignment(this.objZalvovexTextEditorPostal, ErrorIconAlignment.TopRight);
            this.objErrorProviderPostal.SetIconPadding(this.objZalvovexTextEditorPostal, 2);
            //Zona
            this.objErrorProviderZona.SetIconAlignment(this.objZalvovexTextEditorZona, ErrorIconAlignment.TopRight);
            this.objErrorProviderZona.SetIconPadding(this.objZalvovexTextEditorZona, 2);
            //Fase
            this.objErrorProviderFase.SetIconAlignment(this.objZalvovexTextEditorFase, ErrorIconAlignment.TopRight);
            this.objErrorProviderFase.SetIconPadding(this.objZalvovexTextEditorFase, 2);
            //Banco
            this.objErrorProviderBanco.SetIconAlignment(this.objZalvovexTextEditorBanco, ErrorIconAlignment.TopRight);
            this.objErrorProviderBanco.SetIconPadding(this.objZalvovexTextEditorBanco, 2);
            //Agencia
            this.objErrorProviderAgencia.SetIconAlignment(this.objZalvovexTextEditorAgencia, ErrorIconAlignment.TopRight);
            this.objErrorProviderAgencia.SetIconPadding(this.objZalvovexTextEditorAgencia, 2);
            //Existe Obra
            this.objErrorProviderExisteObra.SetIconAlignment(this.objZalvovexTextEditorCodigoPromocion, ErrorIconAlignment.TopRight);
            // This second provider is anchored to the same code editor with the same alignment and
            // padding as objErrorProviderCodigoPromocion. The two messages come from independent
            // checks, and both icons are placed at the same spot.
            this.objErrorProviderExisteObra.SetIconPadding(this.objZalvovexTextEditorCodigoPromocion, 2);
            //Grid Arquitectos
            this.objErrorProviderGridArquitectos.SetIconAlignment(this.objZalvovexWinGridAquitectos, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridArquitectos.SetIconPadding(this.objZalvovexWinGridAquitectos, 2);
            //Grid Responsables
            this.objErrorProviderGridResponsable.SetIconAlignment(this.objZalvovexWinGridResponsables, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridResponsable.SetIconPadding(this.objZalvovexWinGridResponsables, 2);
            //Archivo Logo Promocion
            this.objErrorProviderLogoPromocion.SetIconAlignment(this.objZalvovexTextEditorArchivo, ErrorIconAlignment.TopRight);
            this.objErrorProviderLogoPromocion.SetIconPadding(this.objZalvovexTextEditorArchivo, 2);
            //Grid Fechas De Entrega
            this.objErrorProviderGridFechaEntrega.SetIconAlignment(this.objZalvovexWinGridFechaEntrega, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridFechaEntrega.SetIconPadding(this.objZalvovexWinGridFechaEntrega, 2);
            //Grid Documentos Constructivos
            this.objErrorProviderGridConstructivos.SetIconAlignment(this.objZalvovexWinGridConstructivos, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridConstructivos.SetIconPadding(this.objZalvovexWinGridConstructivos, 2);
            //Grid Superficies Construidas
            this.objErrorProviderGridSuperficies.SetIconAlignment(this.objZalvovexWinGridSuperficies, ErrorIconAlignment.TopRight);
            //Postal Notario
            this.objErrorProviderPostalNotario.SetIconAlignment(this.objZalvovexTextEditorPostalNotario, ErrorIconAlignment.TopRight);
            this.objErrorProviderPostalNotario.SetIconPadding(this.objZalvovexTextEditorPostalNotario, 2);
            //Postal Notaria
            this.objErrorProviderPostalNotaria.SetIconAlignment(this.objZalvovexTextEditorPostalNotaria, ErrorIconAlignment.TopRight);
            this.objErrorProviderPostalNotaria.SetIconPadding(this.objZalvovexTextEditorPostalNotaria, 2);
            //Domiciliacion
            this.objErrorProviderDomiciliacion.SetIconAlignment(this.objZalvovexTextEditorDomiciliacion, ErrorIconAlignment.TopRight);
            this.objErrorProviderDomiciliacion.SetIconPadding(this.objZalvovexTextEditorDomiciliacion, 2);
            //Grid Direccion Definitiva
            this.objErrorProviderGridDireccionDefinitiva.SetIconAlignment(this.objZalvovexWinGridDireccionDefinitiva, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridDireccionDefinitiva.SetIconPadding(this.objZalvovexWinGridDireccionDefinitiva, 2);
            //Grid Características Generales 
            this.objErrorProviderGridCaracteristicasGen.SetIconAlignment(this.objZalvovexWinGridCaracterísticasGenerales, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridCaracteristicasGen.SetIconPadding(this.objZalvovexWinGridCaracterísticasGenerales, 2);
            //Grid Restricciones
            this.objErrorProviderGridRestricciones.SetIconAlignment((Control)this.objZalvovexWinGridRestricciones, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridRestricciones.SetIconPadding((Control)this.objZalvovexWinGridRestricciones, 2);
            //Grid Terminaciones
            this.objErrorProviderGridTerminacion.SetIconAlignment(this.objZalvovexWinGridTerminacion, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridTerminacion.SetIconPadding(this.objZalvovexWinGridTerminacion, 2);
            //Grid Componentes
            this.objErrorProviderGridComponentes.SetIconAlignment(this.objZalvovexWinGridComponentes, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridComponentes.SetIconPadding(this.objZalvovexWinGridComponentes, 2);
            //Grid Extras
            this.objErrorProviderGridExtras.SetIconAlignment(this.objZalvovexWinGridExtras, ErrorIconAlignment.TopRight);
            this.objErrorProviderGridExtras.SetIconPadding(this.objZalvovexWinGridExtras, 2);
        }

        /// <summary>
        /// Esta función usa las funciones de comprobaciones de cada tabulador y guarda en el tabulador los
        /// errores que hay. Si no hubiera ninguno no pinta nada en los tabuladores
        /// </summary>
        /// <returns>cantidad de errores</returns>
        private int comprobacionErrorTab() {
            // Despite its name, error counts the tab groups that passed, not the ones that failed.
            // A check returning true adds one, so the value runs from 0 to 10.
            int error = 0;
            int auxiliar = 0;
            int auxiliar2 = 0;
            int auxiliar3 = 0;

            // An empty message clears that tab's icon. A non-empty message shows the icon with the
            // text as its tooltip.
            if (ComprobacionesErrorProviderGeneral()) {
                error = error + 1;
                this.objErrorProviderTabGeneral.SetError(this.objLabel_Posicion, "");
            }else
                this.objErrorProviderTabGeneral.SetError(this.objLabel_Posicion, "General:   Existen Errores aqui verifique e ingrese datos correctos");

            // The Arquitectos tab covers two grids. Both checks always run, even when the first
            // fails, so each grid's own icon is refreshed on every pass.
            if (ComprobacionesErrorProviderArquitecto()) {
                auxiliar = auxiliar + 1;
            }
            if (ComprobacionesErrorProviderResponsable()) {
                auxiliar = auxiliar + 1;
            }
            // The tab counts as passing only if both grid checks returned true. One failing grid
            // marks the whole tab and adds nothing to error.
            if (auxiliar == 2) {
                error = error + 1;
                this.objErrorProviderTabArquitectos.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabArquitectos.SetError(this.objLabel_Posicion, "Arquitectos\\Responsables:   Existen Errores aqui verifique e ingrese datos correctos");

            if (ComprobacionesErrorProviderEstadisticos()) {
                error = error + 1;
                this.objErrorProviderTabEstadistico.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabEstadistico.SetError(this.objLabel_Posicion, "Estadísticos\\Polígonos:   Existen Errores aqui verifique e ingrese datos correctos");

            if (ComprobacionesErrorProviderSuperficies()) {
                error = error + 1;
                this.objErrorProviderTabSuperficies.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabSuperficies.SetError(this.objLabel_Posicion, "Superficies Construidas:   Existen Errores aqui verifique e ingrese datos correctos");


            if (ComprobacionesErrorProviderNotaria()) {
                error = error + 1;
                this.objErrorProviderTabNotaria.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabNotaria.SetError(this.objLabel_Posicion, "Contrato/Notario:   Existen Errores aqui verifique e ingrese datos correctos");

            if (ComprobacionesErrorProviderDireccionDefinitiva()) {
                error = error + 1;
                this.objErrorProviderTabDireccionDefinitiva.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabDireccionDefinitiva.SetError(this.objLabel_Posicion, "Dir. Definitiva:   Existen Errores aqui verifique e ingrese datos correctos");


            // Fecha Entrega and Documentos Constructivos share one tab, with the same two-of-two
            // rule as the architects tab.
            if (ComprobacionesErrorProviderFechaEntrega()) {
                auxiliar2 = auxiliar2 + 1;
            }
            if (ComprobacionesErrorProviderConstructivo()) {
                auxiliar2 = auxiliar2 + 1;
            }
            // Both grid checks must pass, so auxiliar2 must reach 2, before this tab's icon is
            // cleared and counted.
            if (auxiliar2 == 2) {
                error = error + 1;
                this.objErrorProviderTabFechaEntrega.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabFechaEntrega.SetError(this.objLabel_Posicion, "Fecha Entrega/D. Constructivos:   Existen Errores aqui verifique e ingrese datos correctos");

            if (ComprobacionesErrorProviderCaracteristicas()) {
                error = error + 1;
                this.objErrorProviderTabCaracteriticas.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabCaracteriticas.SetError(this.objLabel_Posicion, "Carateriticas:   Existen Errores aqui verifique e ingrese datos correctos");

           if (ComprobacionesErrorProviderRestricciones()) {
                error = error + 1;
                this.objErrorProviderTabRestricciones.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabRestricciones.SetError(this.objLabel_Posicion, "Restricciones Contratacion:   Existen Errores aqui verifique e ingrese datos correctos"); ;


            // The Terminaciones tab groups three grids: terminaciones, componentes and extras. All
            // three checks run unconditionally.
            if (ComprobacionesErrorProviderTerminaciones()) {
                auxiliar3 = auxiliar3 + 1;
            } 
            if (ComprobacionesErrorProviderComponentes()) {
                auxiliar3 = auxiliar3 + 1;
            }
            if (ComprobacionesErrorProviderExtras()) {
                auxiliar3 = auxiliar3 + 1;
            }
            // Only when all three grid checks pass (auxiliar3 reaches 3) is the tab cleared and
            // counted. For example, a failing extras grid leaves auxiliar3 at 2 and shows the
            // Terminaciones/Extras message.
            if (auxiliar3 == 3) {
                error = error + 1;
                this.objErrorProviderTabTerminaciones.SetError(this.objLabel_Posicion, "");
            } else
                this.objErrorProviderTabTerminaciones.SetError(this.objLabel_Posicion, "Terminaciones/Extras:   Existen Errores aqui verifique e ingrese datos correctos");


            // Returns 10 when every tab group passes. If, for example, only the General fields
            // fail, it returns 9.
            return error;

        }

        /// <summary>
        /// Esta función comprueba que no falte nada en los campos General
        /// </summary>
        /// <returns>true Si está bien, false si hay errores</returns>
        private bool ComprobacionesErrorProviderGeneral() {
            // sw starts true and can only be turned false. A failing rule sets its own icon and
            // clears sw, but the later rules still run, so every field icon is refreshed in a
            // single pass.
            bool sw = true;

            //Codigo Promocion
            if (this.objZalvovexTextEditorCodigoPromocion.Text.Equals("")) {
                this.objErrorProviderCodigoPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "No puede crear una Promoción sin código");
                sw = false;
            }
            //Descripcion 
            if (this.objZalvovexTextEditorLecturaPromocion.Text.Equals(""))
            {
                this.objErrorProviderPromocion.SetError(this.objZalvovexTextEditorLecturaPromocion, "No puede crear una Promoción sin descripción");
                sw = false;
            }
            //Codigo de la Empresa
            if (this.objZalvovexTextEditorEmpresa.Text.Equals("")) {
                // For empresa, zona and fase, this required-field message is overwritten by the
                // matching lookup further down whenever the text is not empty. When the text is
                // empty, the lookup is skipped and the message stays.
                this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "Debe ingresar una empresa obligatoriamente");
                sw = false;
            }
            if (this.objZalvovexTextEditorPostal.Text.Equals("")) {
                this.objErrorProviderPostal.SetError(this.objZalvovexTextEditorPostal, "Debe ingresar un código postal obligatoriamente");
                sw = false;
            }
            if (this.objZalvovexTextEditorZona.Text.Equals("")) {
                this.objErrorProviderZona.SetError(this.objZalvovexTextEditorZona, "Debe ingresar una zona obligatoriamente");
                sw = false;
            }
            if (this.objZalvovexTextEditorFase.Text.Equals("")) {
                this.objErrorProviderFase.SetError(this.objZalvovexTextEditorFase, "Debe ingresar una fase obligatoriamente");
                sw = false;
            }

            #region Funciones Promocion Existente
            // The duplicate-code lookup runs only while bPromocion is true. The emptiness test
            // uses the raw text, but the code is trimmed before it is sent to Promocio.Existe.
            if (this.bPromocion && !this.objZalvovexTextEditorCodigoPromocion.Text.Equals("")) {
                if (VelvoRia.SQLOrathor.Tablas.Promocio.Existe(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProviderCodigoPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "Ya existe una promoción definida con es este código");
                    sw = false;
                } else {
                    // Clearing here also removes a required-code message left from an earlier
                    // pass, because both use the same provider and editor.
                    this.objErrorProviderCodigoPromocion.SetError(this.objZalvovexTextEditorCodigoPromocion, "");
                }
            }
            #endregion

            #region Funciones Obra Existente
            // Unlike the promotion lookup above, this check ignores bPromocion. It reports through
            // its own provider, so the code editor can show a promotion conflict and an obra
            // conflict at once.
            if (!this.objZalvovexTextEditorCodigoPromocion.Text.Equals("")) {
                if (VelvoRia.SQLOrathor.Tablas.Obra.ExistePromocion(this.objZalvovexTextEditorCodigoPromocion.Text.Trim(), BBDDOrathor.GetConexionPrincipal()))
                {
                    this.objErrorProviderExisteObra.SetError(this.objZalvovexTextEditorCodigoPromocion, "Ya existe una Obra definida con esta Promoción");
                    sw = false;
                }
                else
                {
                    this.objErrorProviderExisteObra.SetError(this.objZalvovexTextEditorCodigoPromocion, "");
                }
            }
            #endregion

            #region Funciones Empresa
            if (!this.objZalvovexTextEditorEmpresa.Text.Equals("")) {
                // Empresa is checked in two stages: first the code must exist, then the current
                // user must be allowed to use it. A code that does not exist never reaches the
                // access test.
                if (VelvoRia.SQLOrathor.Tablas.Empresa.Existe(this.objZalvovexTextEditorEmpresa.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())) {

                    bool existe = false;
                    // The access comparison uses the untrimmed editor text, while Empresa.Existe
                    // above was given the trimmed text.
                    string codEmpresa = this.objZalvovexTextEditorEmpresa.Text;

                    BusinessContainer<VelvoRia.Core.Comunes.EmpresaOrathor> emp;
                    // Loads the companies linked to the user named in DatosUserGeneral.Nombre
                    // through the core object from GetCore().
                    emp = GetCore().getEmpresasUsuarioOrathor(DatosUserGeneral.Nombre);
                    // An empty company list counts as unrestricted access, so a user with no
                    // companies assigned passes for any existing company.
                    if (emp.Count == 0) {
                        existe = true;
                    }
                    else {
                        // Uses an exact, case-sensitive string comparison against each CodEmpresa.
                        // The loop keeps going after a match; a single match is enough to grant
                        // access.
                        foreach (VelvoRia.Core.Comunes.EmpresaOrathor em in emp) {
                            if (em.CodEmpresa == codEmpresa)
                                existe = true;
                        }
                    }

                    // A user with a non-empty list that holds no matching code gets the
                    // access-denied message, even though the company exists.
                    if (existe)
                        this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "");
                    else {
                        this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "No tiene acceso a la empresa seleccionada");
                        sw = false;
                    }
                }
                else {
                    this.objErrorProviderEmpresa.SetError(this.objZalvovexTextEditorEmpresa, "Código de empresa no existe o no se ha ingresado correctamente");
                    sw = false;
                }
            }
            #endregion

            #region Codigo Postal
            // The postal code is tested on trimmed text here, while the required check above
            // compared the raw text with an empty string.
            if (this.objZalvovexTextEditorPostal.Text.Trim() != "") {
                // CPostale.ExistePoblacion is given the trimmed code; a match clears any earlier
                // postal message on the editor.
                if (CPostale.ExistePoblacion(this.objZalvovexTextEditorPostal.Text.Trim(), BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProviderPostal.SetError(this.objZalvovexTextEditorPostal, "");
                } else {
                    this.objErrorProviderPostal.SetError(this.objZalvovexTextEditorPostal, "Código Postal no existe o no se ha ingresado correctamente");
                    sw = false;
                }
            }
            #endregion

            #region Zona
            if (!this.objZalvovexTextEditorZona.Text.Equals("")) {
                if (VelvoRia.SQLOrathor.Tablas.Zonas.Existe(this.objZalvovexTextEditorZona.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProviderZona.SetError(this.objZalvovexTextEditorZona, "");
                } else {
                    this.objErrorProviderZona.SetError(this.objZalvovexTextEditorZona, "Código de zona no existe o no se ha ingresado correctamente");
                    sw = false;
                }
            }
            #endregion

            #region Fase
            if (!this.objZalvovexTextEditorFase.Text.Equals("")) {
                if (VelvoRia.SQLOrathor.Tablas.Fases.Existe(this.objZalvovexTextEditorFase.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProviderFase.SetError(this.objZalvovexTextEditorFase, "");
                } else {
                    this.objErrorProviderFase.SetError(this.objZalvovexTextEditorFase, "Código de fase no existe o no se ha ingresado correctamente");
                    sw = false;
                }
            }
            #endregion

            #region Funciones Bancos
            // The bank is optional. Only non-empty text is looked up, and an empty bank sets no
            // message in this region.
            if (!this.objZalvovexTextEditorBanco.Text.Equals("")) {
                if (VelvoRia.SQLOrathor.Tablas.Bancos.ExisteBanco(this.objZalvovexTextEditorBanco.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())) {
                    this.objErrorProviderBanco.SetError(this.objZalvovexTextEditorBanco, "");
                } else {
                    this.objErrorProviderBanco.SetError(this.objZalvovexTextEditorBanco, "Código de banco no existe o no se ha ingresado correctamente");
                    sw = false;
                }
            }
            #endregion

            #region Funciones Agencias
            // An empty bank is reported here only when an agency has been entered. The message
            // goes on the bank editor, not the agency editor.
            if (this.objZalvovexTextEditorAgencia.Text.Equals("")) {
                this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorAgencia, "");
            } else if (this.objZalvovexTextEditorBanco.Text.Equals("")) {
                this.objErrorProviderBanco.SetError(this.objZalvovexTextEditorBanco, "No puede crear una agencia sin asignarle un banco");
                sw = false;
            } else if (VelvoRia.SQLOrathor.Tablas.Agencias.ExisteAgencia(this.objZalvovexTextEditorBanco.Text.Trim(), this.objZalvovexTextEditorAgencia.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal())) {
                this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorAgencia, "");
            } else {
                this.objErrorProviderAgencia.SetError(this.objZalvovexTextEditorAgencia, "Código de agencia no existe o no se ha ingresado correctamente");
                sw = false;
            }
            #endregion

            // True only if no rule in this method cleared sw.
            return sw;

        }

        /// <summary>
        /// Esta función comprueba que no falte nada en los campos del grid Grid Arquitectos
        /// </summary>
        /// <returns>true Si está bien, false si hay errores</returns>
        private bool ComprobacionesErrorProviderArquitecto() {

            // sw records failures found during the loop. Any collected message text also forces a
            // false result at the end, including the database lookups, which never touch sw
            // directly.
            bool sw = true;
            string error = "";
            string texto = "";
            int auxiliar = 0;
            int filas = 0;
            int repe = 0;

            // auxiliar is the 1-based row number used in the messages. The first grid row is
            // reported as "Fila 1".
            foreach (UltraGridRow ugrRow in this.objZalvovexWinGridAquitectos.Rows) {
                auxiliar++;
                //Sacar Error si DNI vacíos
                if (ugrRow.Cells["PrArDNI"].Value == DBNull.Value) {
                    if (ugrRow.Cells["PrArDNI"].Value == DBNull.Value) {
                        error = error + "Fila " + Convert.ToString(auxiliar) + "  Columna \"DNI\": Debe introducir una DNI\n";
                    }
                    sw = false;
                }
                //Comparar si hay repetidos en dnis
                else {
                    // The scan compares this row's DNI with every row, trimmed and
                    // case-insensitive, including the row itself, so repe reaches 1 on its own
                    // row. Each further match reports that row's 1-based position. Example: rows 1
                    // and 3 both hold "x". Scanning from row 1, row 3 raises repe to 2, which adds
                    // "Fila 3 Registro Duplicado" and clears sw. Later rows then skip the scan, so
                    // each duplicate is reported once.
                    texto = ugrRow.Cells["PrArDNI"].Text;
                    if (sw) {
                        foreach (UltraGridRow ug in this.objZalvovexWinGridAquitectos.Rows) {
                            filas++;
                            if (ug.Cells["PrArDNI"].Text.ToUpper().Trim() == texto.ToUpper().Trim()) {
                                repe++;
                                if (repe > 1) {
                                    error = error + "Fila " + filas + "   Registro Duplicado \n";
                                    sw = false;
                                }
                            }
                        }                    
                    }
                    // Both counters are reset so the next outer row starts its scan from row 1
                    // with no matches.
                    repe = 0;
                    filas = 0;
                }
                // Comprobar si el dni existe o no en BD
                if (ugrRow.Cells["PrArDNI"].Value != DBNull.Value) {
                    // The lookup runs for every non-null DNI, even after earlier failures, so all
                    // unknown codes are listed together with the other messages.
                    texto = ugrRow.Cells["PrArDNI"].Text.Trim();
                    // EmPmArq.Existe is queried once per non-empty row, which is one database call
                    // per architect line.
                    if (!EmPmArq.Existe(Convert.ToString(texto), BBDDOrathor.GetConexionPrincipal())) {
                        error = error + "Fila " + Convert.ToString(auxiliar) + "  Columna \"DNI\": " + ugrRow.Cells["PrArDNI"].Text + " Código Inválido\n";
                    }
                }
            }

            // The messages are joined by newlines and set as one error on the whole grid. An empty
            // result clears the grid's icon.
            if (!error.Equals("")) {
                this.objErrorProviderGridArquitectos.SetError(this.objZalvovexWinGridAquitectos, error);
                sw = false;
            } else {
                this.objErrorProviderGridArquitectos.SetError(this.objZalvovexWinGridAquitectos, "");
            }
            return sw;
        }


        /// <summary>
        /// Esta función comprueba que no falte nada en los campos del grid Grid Responsables
        /// </summary>
        /// <returns>true Si está bien, false si hay errores</returns>
        private bool ComprobacionesErrorProviderResponsable() {

            // Follows the same rules as the architects check, applied to the COAGECOD column and
            // checked through Vendedor.Existe. recuento1 is the row number in messages, and
            // recuento2 is the position inside the duplicate scan.
            bool sw = true;
            string error = "";
            string texto = "";
            int recuento1 = 0;
            int recuento2 = 0;
            int repe = 0;

            foreach (UltraGridRow ugrRow in this.objZalvovexWinGridResponsables.Rows) {
                recuento1++;
                //Sacar Error si el código está vacío
                if (ugrRow.Cells["COAGECOD"].Value == DBNull.Value) {
                    if (ugrRow.Cells["COAGECOD"].Value == DBNull.Value) {
                        error = error + "Fila " + Convert.ToString(recuento1) + "  Columna \"Vendedor\": Debe introducir un Código\n";
                    }
                    sw = false;
                }
                //Sacar Error si se repite en el grid un código
                else {
                    texto = ugrRow.Cells["COAGECOD"].Text;
                    // As with the architects, each duplicate group is reported once, at the
                    // position of the second matching row, and the first report stops any further
                    // scanning.
                    if (sw) {
                        foreach (UltraGridRow ug in this.objZalvovexWinGridResponsables.Rows) {
                            recuento2++;
                            if (ug.Cells["COAGECOD"].Text.ToUpper().Trim() == texto.ToUpper().Trim()) {
                                repe++;
                                if (repe > 1) {
                                    error = error + "Fila " + recuento2 + "   Registro Duplicado \n";
                                    sw = false;
                                }
                            }
                        }                        
                    }
                    // The counters are reset so each outer row's scan counts matches and positions
                    // from the start.
                    repe = 0;
                    recuento2 = 0;
                }

                // Sacar error si el código introducido no existe en BD
                if (ugrRow.Cells["COAGECOD"].Value != DBNull.Value) {
                    texto = ugrRow.Cells["COAGECOD"].Text.Trim();
                    // Unknown seller codes add text without touching sw. The final check below
                    // still returns false, because the message text is not empty.
                    if (!Vendedor.Existe(Convert.ToString(texto), BBDDOrathor.GetConexionPrincipal())) {
                        error = error + "Fila " + Convert.ToString(recuento1) + "  Columna \"Vendedor\": " + ugrRow.Cells["COAGECOD"].Text + " Código Inválido\n";
                    }
                }
            }

            // Shows all collected messages on the responsables grid, or clears its icon when
            // nothing was found.
            if (!error.Equals("")) {
                this.objErrorProviderGridResponsable.SetError(this.objZalvovexWinGridResponsables, error);
                sw = false;
            } else {
                this.objErrorProviderGridResponsable.SetError(this.objZalvovexWinGridResponsables, "");
            }
            return sw;
        }

        /// <summary>
        /// Esta función comprueba que no falte nada en los campos de Estadisticos
        /// </summary>
        /// <returns>true Si está bien, false si hay errores</returns>
        private bool ComprobacionesErrorProviderEstadisticos() {
            bool sw = true;

            // Only the length of the logo file path is checked, counted on the raw text. A path of
            // 60 characters passes and one of 61 fails; an empty path passes.
            if (this.objZalvovexTextEditorArchivo.Text.Length > 60) {
                this.objErrorProviderLogoPromocion.SetError(this.objZalvovexTextEditorArchivo, "La ruta del archivo es demasiado grande");
                sw = false;
            } else {
                this.objErrorProviderLogoPromocion.SetError(this.objZalvovexTextEditorArchivo, "");
            }
            return sw;
        }
    }
}
