/*
 * Implements the part of the generic report window that creates, copies, edits and opens dynamic
 * reports, and manages the window's connections and buttons. The three public entry points check
 * that the internal database connection is open, then run SQL through a shared external connection
 * and load the result into the grid. Each one then builds an Informe, applies its properties and
 * template, and saves it or opens it from the internal database. AbrirInforme is the common
 * loading path, used by the copy method and by F5, and subclasses supply the data through the
 * virtual getDataSet, dataOk and callScreen hooks. The objBDInterna and objBDExterna connection
 * fields are shared by every method and are closed when the form closes, with the internal one
 * closed only when this form created it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using Zalvovex.WinForms;
using VelvoRia.LogicaNegocio;
using Zalvovex.Interfaces;
using WelriTor;
using Zalvovex.Interfaces.Util;
using GarlaVan;
using Zalvovex.WinForms.Util;
using Zalvovex.TiposDatos;
using BrariTor;
using GeneradorInformes.AccesoDatos;
using GeneradorInformes.LogicaNegocio;
using Infragistics.Win.UltraWinExplorerBar;
using System.Diagnostics;
using Enumerados = GeneradorInformes.LogicaNegocio.Enumerados;
using TipoPlantilla = GeneradorInformes.LogicaNegocio.Enumerados.TipoPlantilla;
using Visualizacion = GeneradorInformes.LogicaNegocio.Enumerados.Visualizacion;
using DominioInformeBIR = VelvoRia.LogicaNegocio.Enumerados.DominioInformeBIR;

namespace Orathor.Reports.Interfaz
{
    /// <summary>
    /// Ventana generica de visualización y tratamiento de informes dinámicos.
    /// </summary>
    public partial class GenericReport : FormKey
    {
        /// <summary>
        /// Crea un informe nuevo en base a una consulta sql.
        /// </summary>
        /// <param name="sNombre">Nombre del informe.</param>
        /// <param name="iCodConexion">Código de la conexión.</param>
        /// <param name="sSelect">Sql del informe.</param>
        /// <param name="iCodPlantilla">Código de la plantilla a cargar.</param>
        /// <param name="bPermiteFiltros">Indica si el informe permite filtros.</param>
        /// <returns>Indica si se ha cargardo correctamente.</returns>
        public bool CrearInformeNuevo(String sNombre, int iCodConexion, String sSelect, int iCodPlantilla, bool bPermiteFiltros)
        {
            // The animation object is created before the try so the finally block can stop it on
            // every exit path.
            Animacion LocalDecidor = new Animacion(this.GetZalvovexAnimationControl(), true);
            try
            {
                // Fails fast with code 5 when there is no internal connection or it is not open,
                // before any animation or query work starts.
                if (this.GetConexionInterna() == null || this.GetConexionInterna().GetConexion().GetEstadoConexion() != ConnectionState.Open)
                {
                    throw new ZalvovexBIRException(5);
                }

                LocalDecidor.IniciarAnimacionThreadSafe();

                // Reuses objBDExterna if it already exists, so iCodConexion only matters the first
                // time an external connection is built for this window.
                objBDExterna = ConstruirNuevaConexionExterna(iCodConexion);

                // Runs the user's SQL on the external connection; a malformed statement surfaces
                // as a BrariTorException handled below.
                DataSet dataSet = objBDExterna.CargarDataSet(sSelect);
                CargarGrid(dataSet, objBDExterna);

                // The new report is always created in the Generico domain with a user-type
                // template, and its properties are built from that template.
                Informe objInformeNuevo = new Informe(DominioInformeBIR.Generico, iCodPlantilla, TipoPlantilla.Usuario, objBDExterna, sNombre, sSelect, dataSet, GetGrid(), ConstruirPropiedadesDesdePlantilla(iCodPlantilla, TipoPlantilla.Usuario), bPermiteFiltros);
                // The steps below run in order: show the properties, switch to the grid tab and
                // apply the template before SustituirInformeActivo replaces the active report,
                // which GuardarInformeActivo then saves.
                ActivarPropiedades(objInformeNuevo.GetPropiedades());
                this.SetPestanyaActiva(Visualizacion.Grid);
                CambioPlantilla(iCodPlantilla);
                SustituirInformeActivo(objInformeNuevo);
                
                GuardarInformeActivo();
                // Only reached after a successful save, so the connection is recorded as last used
                // only for reports that were actually created.
                this.GetConexionInterna().MarcarConexionComoUltimaActiva(iCodConexion);
                return true;
             }
            catch (BrariTorException Ex)
            {
                // Every failure path clears the property panel so no half-built report's
                // properties stay visible.
                DesactivarPropiedades();
                // Error code 10 is shown to the user as an incorrect SQL statement; any other code
                // goes to the generic exception dialog.
                if (Ex.GetCodigo() == 10)
                {
                    ZalvovexMessageBox.Show("La sentencia SQL es incorrecta", "Error", ZalvovexMessageBox.ZalvovexButtons.Ok, ZalvovexMessageBox.ZalvovexIcon.Stop);
                }
                else
                {
                    FormException Fex = new FormException(Ex);
                    Fex.ShowDialog();
                }
            }
            catch (ZalvovexBIRException ex)
            {
                DesactivarPropiedades();
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception e)
            {
                DesactivarPropiedades();
                FormException objFormException = new FormException(e);
                objFormException.ShowDialog();
            }
            finally
            {
                LocalDecidor.DetenerAnimacionThreadSafe();
            }

            // Reached only when one of the catch blocks handled an error; success returns true
            // from inside the try.
            return false;
        }

        /// <summary>
        /// Crea una copia de un informe.
        /// </summary>
        /// <param name="iCodigo">Código del informe original.</param>
        /// <param name="eDominioInformeBIR">Dominio del informe original.</param>
        /// <param name="sNombreCopia">Nombre de la copia.</param>
        /// <param name="informeOriginal">Datos del informe original</param>
        /// <param name="bPermiteFiltros">Indica si el informe permite filtros.</param>
        /// <returns>Código del nuevo informe.</returns>
        public int CrearCopiaInforme(int iCodigo, DominioInformeBIR eDominioInformeBIR, String sNombreCopia, DataRow informeOriginal, bool bPermiteFiltros)
        {
            // Same guard and animation pattern as CrearInformeNuevo; returns the new report code
            // on success and 0 on any failure.
            Animacion LocalDecidor = new Animacion(this.GetZalvovexAnimationControl(), true);
            try
            {
                if (this.GetConexionInterna() == null || this.GetConexionInterna().GetConexion().GetEstadoConexion() != ConnectionState.Open)
                {
                    throw new ZalvovexBIRException(5);
                }

                LocalDecidor.IniciarAnimacionThreadSafe();

                // The item array is read by position further down, so it depends on the column
                // order of the row the caller passes.
                object[] informeOriginalArray = informeOriginal.ItemArray;
                // The copy gets a fresh code in the Generico domain whatever the domain of the
                // original report, and is saved there.
                int iCodigoCopia = this.GetConexionInterna().GetCodigoNuevoInforme(DominioInformeBIR.Generico);

                // A copy is always visible in the menu and opens on the grid view, whatever the
                // original's settings were.
                bool bVisibleEnMenu = true;
                Visualizacion eVisualizacion = Visualizacion.Grid;                
                String sNombreFuncion = "", sParametrosFuncion="";                
                System.Collections.ArrayList parametrosFuncion;

                // A DBNull function name means the report is not function based, so both the name
                // and the parameter list stay null.
                if (informeOriginal["NombreFuncion"] == DBNull.Value)
                {
                    sNombreFuncion = null;
                    parametrosFuncion = null;
                }
                else
                {
                    sNombreFuncion = informeOriginal["NombreFuncion"].ToString();
                    sParametrosFuncion = informeOriginal["ParametrosFuncion"].ToString();
                    if (sParametrosFuncion == "")
                    {
                        parametrosFuncion = null;
                    }
                    else
                    {
                        String[] aParametros;
                        // The list is built with the function name first and then the parameters.
                        // The loop stops one short of the split length, so the last piece is
                        // dropped: "a;b;" splits into "a","b","" and gives [name,"a","b"], while
                        // "a;b" gives only [name,"a"].
                        aParametros = sParametrosFuncion.Split(';');
                        parametrosFuncion = new System.Collections.ArrayList(aParametros.Length-1);
                        parametrosFuncion.Add(sNombreFuncion);
                        for (int i = 0; i < aParametros.Length-1; i++)
                            parametrosFuncion.Add(aParametros[i]);
                    }
                }

                // -1 stays only when the column is empty; Int32.TryParse writes 0 on failure, so a
                // non-numeric value such as "x" gives 0 and "7" gives 7.
                int iCodConexion = -1;

                if (!String.IsNullOrEmpty(informeOriginal["CodConexion"].ToString()))
                {
                    Int32.TryParse(informeOriginal["CodConexion"].ToString(), out iCodConexion);
                }

                byte[] LayoutGrid = null;
                // The binary layouts and the text layout are copied as they are from fixed
                // positions in the row, left null or empty when the stored value is DBNull.
                if (informeOriginalArray[9]!=DBNull.Value)
                    LayoutGrid = (byte[])informeOriginalArray[9];
                byte[] LayoutGridArboles = null;
                if (informeOriginalArray[10]!=DBNull.Value)
                    LayoutGridArboles = (byte[])informeOriginalArray[10];
                string LayoutInflagistics = string.Empty;
                if (informeOriginalArray[13]!=DBNull.Value)
                    LayoutInflagistics = informeOriginalArray[13].ToString();
                int iCodPlantilla = 0;
                // Int32.Parse here throws on a non-numeric value, which the generic catch below
                // turns into the error dialog and a return of 0.
                if (informeOriginalArray[2]!=DBNull.Value)
                   iCodPlantilla = Int32.Parse(informeOriginalArray[2].ToString());

                TipoPlantilla tipoPlantilla = TipoPlantilla.Usuario;
                if (informeOriginalArray[3]!=DBNull.Value)
                    tipoPlantilla = Enumerados.ToTipoPlantilla(informeOriginalArray[3].ToString());

                // Writes the copy straight into the internal database with the current time,
                // before the window switches to it.
                objBDInterna.GuardarInforme(iCodigoCopia, DominioInformeBIR.Generico, iCodPlantilla, tipoPlantilla, iCodConexion, sNombreCopia, bVisibleEnMenu, eVisualizacion, LayoutGrid, LayoutGridArboles, LayoutInflagistics, sNombreFuncion, parametrosFuncion, DateTime.Now, bPermiteFiltros);
                // iCodigo and eDominioInformeBIR must be set before AbrirInforme, which reads
                // these fields to load the report just saved.
                this.iCodigo = iCodigoCopia;
                this.eDominioInformeBIR = DominioInformeBIR.Generico;                
                //Abre el informe nuevo.
                AbrirInforme();             
                // Adds the new report to this window's report tree under its new code and name.
                refreshTree(iCodigoCopia, sNombreCopia);
                //dishm para actualizar los permisos del nuevo informe creado
                if (DatosUserGeneral.Nombre != "dishm")
                {
                    // Permissions for the new report are set for every user except the user name
                    // checked in the condition above.
                    PermisosInforme(this.eDominioInformeBIR.ToString());
                }
                // Refreshes the main menu tree too, so the copy appears there as well as in this
                // window's tree.
                ORATHOR.MenuPrincipal.FormMenuPrincipal.getInstance().refreshTree();
                return iCodigoCopia;
            }
            catch (BrariTorException Ex)
            {
                DesactivarPropiedades();
                FormException Fex = new FormException(Ex);
                Fex.ShowDialog();
            }
            catch (ZalvovexBIRException ex)
            {
                DesactivarPropiedades();
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception e)
            {
                DesactivarPropiedades();
                FormException objFormException = new FormException(e);
                objFormException.ShowDialog();
            }
            finally
            {
                LocalDecidor.DetenerAnimacionThreadSafe();
            }

            // Return value used when any catch block handled an error; 0 is never a code produced
            // by the success path here.
            return 0;
        }

        /// <summary>
        /// Edita la query de un informe.
        /// </summary>
        /// <param name="iCodigo">Código del informe.</param>
        /// <param name="eDominioInformeBIR">Dominio del informe.</param>
        /// <param name="query">Nuevo Sql.</param>
        /// <param name="informeOriginal">Datos del informe original</param>
        /// <param name="bFiltros">Determina si es visible el panel de filtros en caso de informe Grid</param>
        /// <returns>Indica si se ha modificado correctamente.</returns>
        public bool EditarSqlInforme(int iCodigo, DominioInformeBIR eDominioInformeBIR, String query, DataRow informeOriginal, bool bFiltros)
        {
            // Rebuilds an existing report around new SQL while keeping its code, domain, name,
            // template and stored grid layout.
            Animacion LocalDecidor = new Animacion(this.GetZalvovexAnimationControl(), true);
            try
            {
                if (this.GetConexionInterna() == null || this.GetConexionInterna().GetConexion().GetEstadoConexion() != ConnectionState.Open)
                {
                    throw new ZalvovexBIRException(5);
                }

                LocalDecidor.IniciarAnimacionThreadSafe();

                int iCodigoPlantilla = 0;
                // The filters flag is stored on the window before loading, so it stays set even if
                // the edit fails later.
                this.bFiltroEdicion = bFiltros;
                // A missing or non-numeric template code becomes 0 through TryParse.
                Int32.TryParse(informeOriginal["CodPlantilla"].ToString(), out iCodigoPlantilla);
                int iCodConexion = -1;

                // Empty connection column keeps -1; a non-numeric value becomes 0 through
                // TryParse, as in the copy method.
                if (!String.IsNullOrEmpty(informeOriginal["CodConexion"].ToString()))
                {
                    Int32.TryParse(informeOriginal["CodConexion"].ToString(), out iCodConexion);
                }

                objBDExterna = ConstruirNuevaConexionExterna(iCodConexion);
                // The new query runs before anything about the report is replaced, so a bad
                // statement leaves the active report untouched apart from the property panel.
                DataSet dataSet = objBDExterna.CargarDataSet(query);
                CargarGrid(dataSet, objBDExterna);
                byte[] layoutGrid = null;
                MemoryStream strLayout = null;
                // The stored layout bytes are copied into a MemoryStream sized to the array so
                // Informe can restore the previous grid layout over the new columns.
                if (informeOriginal["LayoutGrid"] != DBNull.Value)
                {
                    layoutGrid = (byte[])informeOriginal["LayoutGrid"];
                    strLayout = new MemoryStream(layoutGrid.Length);
                    strLayout.Write(layoutGrid, 0, layoutGrid.Length);
                }
                // Uses the report's own template type, unlike CrearInformeNuevo, which always uses
                // the user type.
                TipoPlantilla tipoActual = Enumerados.ToTipoPlantilla(Convert.ToString(informeOriginal["TipoPlantilla"]));
                Informe objInformeEditado = new Informe(iCodigo, eDominioInformeBIR, iCodigoPlantilla, tipoActual, objBDExterna, informeOriginal["Nombre"].ToString(), query, dataSet, GetGrid(), ConstruirPropiedadesDesdePlantilla(iCodigoPlantilla, tipoActual), strLayout,bFiltros);

                // Same ordered sequence as CrearInformeNuevo: properties, grid tab, template,
                // replace the active report, then save.
                ActivarPropiedades(objInformeEditado.GetPropiedades());
                this.SetPestanyaActiva(Visualizacion.Grid);
                CambioPlantilla(iCodigoPlantilla);
                SustituirInformeActivo(objInformeEditado);
                GuardarInformeActivo();
                this.GetConexionInterna().MarcarConexionComoUltimaActiva(iCodConexion);

                return true;
            }
            catch (BrariTorException Ex)
            {
                DesactivarPropiedades();
                // Code 10 again produces the incorrect SQL message; other codes use the exception
                // dialog.
                if (Ex.GetCodigo() == 10)
                {
                    ZalvovexMessageBox.Show("La sentencia SQL es incorrecta","Error", ZalvovexMessageBox.ZalvovexButtons.Ok,ZalvovexMessageBox.ZalvovexIcon.Stop);
                }
                else
                {
                    FormException Fex = new FormException(Ex);
                    Fex.ShowDialog();
                }
            }
            catch (ZalvovexBIRException ex)
            {
                DesactivarPropiedades();
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
            catch (Exception e)
            {
                DesactivarPropiedades();
                FormException objFormException = new FormException(e);
                objFormException.ShowDialog();
            }
            finally
            {
                LocalDecidor.DetenerAnimacionThreadSafe();
            }

            return false;
        }

        /// <summary>
        /// Construye la bd externa necesaria para la ejecución de informes.
        /// exportacion de informes dinamicos
        /// </summary>
        /// <param name="iCodConexion">Código de la conexión.</param>
        /// <returns>BD externa.</returns>
        protected BDExterna ConstruirNuevaConexionExterna(int iCodConexion)
        {
            // Builds the external connection only once per window, on the internal connection, and
            // opens it at once. After that the stored instance is returned and the argument is
            // ignored.
            if (this.objBDExterna == null)
            {
                objBDExterna = new BDExterna(iCodConexion, GetConexionInterna().GetConexion() );
                objBDExterna.AbrirConexion();
            }

            return objBDExterna;
        }

        /// <summary>
        /// Abre un informe.
        /// </summary>
        private void AbrirInforme()
        {
            // Loads the report named by the iCodigo and eDominioInformeBIR fields from the
            // internal database, runs its data through getDataSet and shows it. The finally block
            // always re-enables the buttons that F5 disabled.
            Animacion LocalDecidor = new Animacion(this.GetZalvovexAnimationControl(), true);
            try
            {
               LocalDecidor.IniciarAnimacionThreadSafe();
               // Wait cursor and animation are reset explicitly on success before the properties
               // are activated, and each catch stops the animation again.
               Cursor.Current = Cursors.WaitCursor;
               DataRow informe = GetConexionInterna().GetInforme(iCodigo, eDominioInformeBIR);
               int iCodPlantilla = Convert.ToInt32(informe["CodPlantilla"]);
               TipoPlantilla eTipoPlantilla = Enumerados.ToTipoPlantilla(Convert.ToString(informe["TipoPlantilla"]));
               int iCodProyecto = -1;
               bool bPuedeModificar = false;
               // Reports in the "Otros" domain can be changed only by users with filter
               // permissions or when the report's ModificarFiltros column is "S"; reports in any
               // other domain can always be changed.
               if (eDominioInformeBIR.ToString() == "Otros")
               {
                   if (tienePermisosFiltro())
                   {//administradores o superusuario
                       bPuedeModificar = true;
                   }
                   else if (informe["ModificarFiltros"].ToString() == "S")
                   {
                       bPuedeModificar = true;
                   }
               }
               else
               {
                   bPuedeModificar = true;
               }

               int iCodConexion = -1;
               // Without a stored connection code, -1 is passed to the external connection
               // builder.
               if (informe["CodConexion"] != DBNull.Value)
               {
                   iCodConexion = Convert.ToInt32(informe["CodConexion"]);
               }
               String sNombre = Convert.ToString(informe["Nombre"]);
               // The PermitirPropiedades column is converted through the shared boolean
               // enumerations; the result is not used further in this method.
               bool bPermitirPropiedades = GEnumerados.ToBool(GEnumerados.ToBooleano(Convert.ToString(informe["PermitirPropiedades"])));
               Visualizacion eVisualizacion = Enumerados.ToVisualizacion(Convert.ToString(informe["Visualizacion"]));

               //Se obtienen los 4 campos binarios;
               byte[] byLayoutGrid = null;
               MemoryStream strLayoutGrid = null;

               // Only the grid layout is restored from the database; the tree layout, the text
               // layout and the creation date streams are passed to Informe as null.
               if (informe["LayoutGrid"] != DBNull.Value)
               {
                   byLayoutGrid = (byte[])informe["LayoutGrid"];
                   strLayoutGrid = new MemoryStream(byLayoutGrid.Length);
                   strLayoutGrid.Write(byLayoutGrid, 0, byLayoutGrid.Length);
               }
               

               MemoryStream strLayoutGridArboles = null;
               MemoryStream strLayoutInflagistics = null;
               MemoryStream strLayoutFechaCreacion = null;

               String sQuery;
               if (informe["Query"] == DBNull.Value)
               {
                   sQuery = null;
               }
               else
               {
                   sQuery = Convert.ToString(informe["Query"]);
               }

               String nombreFuncion = "";
               String parametrosFuncion = "";
               System.Collections.ArrayList parametrosFuncionArray;
               System.Collections.ArrayList querierArray;
               // querierArray always starts with the function name, even without parameters, while
               // parametrosFuncionArray stays null when the parameter string is empty; both drop
               // the last split piece, as in the copy method.
               if (informe["NombreFuncion"] == DBNull.Value)
               {
                   nombreFuncion = null;
                   parametrosFuncionArray = null;
                   querierArray = null;
               }
               else
               {
                   nombreFuncion = Convert.ToString(informe["NombreFuncion"]);
                   parametrosFuncion = Convert.ToString(informe["ParametrosFuncion"]);
                   querierArray = new System.Collections.ArrayList();
                   querierArray.Add(nombreFuncion);
                   if (parametrosFuncion == "")
                   {
                       parametrosFuncionArray = null;
                   }
                   else
                   {
                       String[] aParametros;
                       aParametros = parametrosFuncion.Split(';');
                       parametrosFuncionArray = new System.Collections.ArrayList(aParametros.Length - 1);
                       parametrosFuncionArray.Add(nombreFuncion);
                       for (int i = 0; i < aParametros.Length - 1; i++)
                       {
                           parametrosFuncionArray.Add(aParametros[i]);
                           querierArray.Add(aParametros[i]);
                       }
                   }
               }
               
               objBDExterna = ConstruirNuevaConexionExterna(iCodConexion);
               // Data comes from the overridable getDataSet; the base version returns an empty
               // DataSet, so subclasses are expected to supply the real rows.
               DataSet objDataSetSql = getDataSet(sQuery, querierArray, objBDExterna);
               objInforme = new Informe(iCodigo, eDominioInformeBIR, iCodPlantilla, eTipoPlantilla, iCodProyecto, objBDExterna, sNombre, eVisualizacion, sQuery, nombreFuncion, parametrosFuncionArray, strLayoutGrid, strLayoutGridArboles, strLayoutInflagistics, strLayoutFechaCreacion, GetGrid(), objDataSetSql, ConstruirPropiedadesDesdePlantilla(iCodPlantilla, eTipoPlantilla), bPuedeModificar);
               // The grid has to be loaded with the report's data before the stored layout is
               // applied to it, and the headers are painted after the layout.
               CargarGrid(objInforme.GetDataSet(), objInforme.GetBDExterna());  //carga el dataset en el ZalvovexUltraGrid
               objInforme.CargarLayoutGrid(bPuedeModificar);  //carga el layout            
               this.objZalvovexGridBaseClass.PintarEncabezos();
               SetInformeMostrado(objInforme);


               LocalDecidor.DetenerAnimacionThreadSafe();
               Cursor.Current = Cursors.Default;

               ActivarPropiedades(objInforme.GetPropiedades());
               // Only user templates are selected in the template combo; any other template type
               // resets the selection with -1.
               if (eTipoPlantilla == TipoPlantilla.Usuario)
               {
                   CambioPlantilla(iCodPlantilla);
               }
               else
               {
                   CambioPlantilla(-1);
               }
               // Switches to the tab stored with the report last, after the properties and
               // template are in place.
               SetPestanyaActiva(eVisualizacion);
            }
            catch (ZalvovexException ex)
            {
                LocalDecidor.DetenerAnimacionThreadSafe();
                FormException Fex = new FormException(ex);
                Fex.ShowDialog();
            }
            catch (Exception e)
            {
                LocalDecidor.DetenerAnimacionThreadSafe();
                FormException objFormException = new FormException(e);
                objFormException.ShowDialog();
            }
            finally
            {
                // Runs even after a failure so the close and refresh buttons never stay disabled.
                activarBotones();
            }
        }

        /// <summary>
        /// Obtiene la BD Interna asociada al informe.
        /// </summary>
        /// <returns>BD Interna.</returns>
        public BDInterna GetConexionInterna()
        {
            // Creating the internal connection here marks it as owned by this window, so the
            // closing handler will close it.
            if (this.objBDInterna == null)
            {
                mustBeClosed = true;
                objBDInterna = new BDInterna();
            }

            return objBDInterna;
        }

        /// <summary>
        /// Establece la conexión con base interna a usar.
        /// </summary>
        /// <param name="objBDInterna">Conexión a establecer.</param>
        public void SetConexionInterna(BDInterna objBDInterna)
        {
            // A connection passed in from outside is not owned by the window and is left open when
            // the form closes.
            mustBeClosed = false;
            this.objBDInterna = objBDInterna;
        }

        /// <summary>
        /// Carga un combo con las plantillas del usuario actual.
        /// </summary>
        /// <param name="objZalvovexComboEditor">Combo a cargar.</param>
        private void CargarComboPlantillas(ref ZalvovexComboEditor objZalvovexComboEditor)
        {
            // Any failure while filling the combo, including setting the first item as selected,
            // is turned into a ZalvovexBIRException with code 45.
            try
            {
                objZalvovexComboEditor.Items.Clear();
                DataTable objDataTable = GetConexionInterna().GetListaPlantillasUsuario();
                foreach (DataRow objCurrentRow in objDataTable.Rows)
                {
                    // Each item's value is the template code and its display text is the template
                    // name.
                    objZalvovexComboEditor.Items.Add(objCurrentRow["CodPlantilla"], Convert.ToString(objCurrentRow["Nombre"]));
                }

                objZalvovexComboEditor.SelectedIndex = 0;
            }
            catch (Exception)
            {
                ZalvovexBIRException e = new ZalvovexBIRException(45);
                throw e;
            }
        }

        /// <summary>
        /// Carga un combo con las plantillas del usuario actual
        /// </summary>
        /// <param name="objComboBoxTool">Combo a cargar.</param>
        private void CargarComboPlantillas(ref ComboBoxTool objComboBoxTool)
        {
            // Unlike the editor overload, this one lets exceptions through, lower-cases the names
            // and selects no item.
            objComboBoxTool.ValueList.Reset();
            // Goes through GetListaPlantillasUsuario, so the combo stays empty when the form is
            // open in the Visual Studio designer.
            DataTable objDataTable = GetListaPlantillasUsuario();          
            foreach (DataRow objCurrentRow in objDataTable.Rows)
            {
                String nombre = Convert.ToString(objCurrentRow["Nombre"]).ToLower();
                objComboBoxTool.ValueList.ValueListItems.Add(objCurrentRow["CodPlantilla"], nombre);
            }
        }

        /// <summary>
        /// Carga un combo con los idiomas disponibles en la aplicacion
        /// </summary>
        /// <param name="objComboBoxTool">Combo a cargar.</param>
        private void CargarComboCulturas(ref ComboBoxTool objComboBoxTool)
        {
            objComboBoxTool.ResetValueList();           
            // Item values 0 and 1 identify the two languages; only the display text is translated.
            objComboBoxTool.ValueList.ValueListItems.Add(0, Regionalizar.traducirTexto("Español"));
            objComboBoxTool.ValueList.ValueListItems.Add(1, Regionalizar.traducirTexto("Inglés"));
        }

        /// <summary>
        /// Devuelve la lista de plantillas del usuario.
        /// </summary>
        public DataTable GetListaPlantillasUsuario()
        {
            // An empty table is returned when the process is Visual Studio, so designer loading
            // never touches the database.
            DataTable objCurrentTable = new DataTable();
            //si el proceso es devenv significa que se esta abriendo un form desde el DESIGNER
            if (Process.GetCurrentProcess().ProcessName != "devenv")
            {
                objCurrentTable = GetConexionInterna().GetListaPlantillasUsuario();                
            }
            return objCurrentTable;
        }

        /// <summary>
        /// Evento de pulsación sobre el refrescar.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            this.F5();
        }

        /// <summary>
        /// Overriden function.
        /// </summary>
        /// <returns>false si las funciones están desactivadas; true en otro caso.</returns>
        protected override bool Escape()
        {
            // Unhooks the tab, property grid, toolbar and combo handlers before closing so none of
            // them fires while the form is torn down, and detaches the form from its MDI parent.
            // Exceptions during closing are ignored.
            try
            {
                // While functionEnable is false (a load is running), Escape does nothing and
                // reports false.
                if (!functionEnable)
                {
                    return false;
                }

                // Set before the combo handlers are removed so that a template change raised
                // during teardown is ignored.
                bDesactivarEventoCambioPlantilla = true;

                this.objUltraTabControl.SelectedTabChanged -= new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.objUltraTabControl_SelectedTabChanged);
                this.objPropertyGrid.PropertyValueChanged -= new System.Windows.Forms.PropertyValueChangedEventHandler(this.objPropertyGrid_PropertyValueChanged);
                this.objUltraToolbarsManager.ToolClick -= new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.objUltraToolbarsManager_ToolClick);
                ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)(this.objUltraToolbarsManager.Tools["objComboBoxToolIdioma"])).ToolValueChanged -= new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.CambioIdioma);
                ((Infragistics.Win.UltraWinToolbars.ComboBoxTool)(this.objUltraToolbarsManager.Tools["objComboBoxToolPlantilla"])).ToolValueChanged -= new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.EventoCambioPlantilla);

                this.MdiParent = null;
                this.Close();
            }
            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// Overriden function.
        /// </summary>
        /// <returns>false si las funciones están desactivadas; true en otro caso.</returns>
        protected override bool F5()
        {
            // Re-runs the report when the buttons are enabled and dataOk accepts the filters.
            // Buttons are disabled first and AbrirInforme's finally block enables them again.
            try
            {
                if (!functionEnable)
                {
                    return false;
                }

                if (dataOk())
                {
                    desactivarBotones();
                    AbrirInforme();
                }
            }
            catch (Exception e)
            {
                FormException objFormException = new FormException(e);
                objFormException.ShowDialog();
            }

            return true;
        }

        /// <summary>
        /// Retorna si se han comprobado los filtros sin problemas.
        /// </summary>
        protected virtual bool dataOk()
        {
            // Base validation accepts everything; subclasses override it to check their filter
            // values before a refresh.
            return true;
        }

        /// <summary>
        /// Devuelve dataset formateado.
        /// </summary>
        /// <param name="query">Query para formar el dataset..</param>
        /// <param name="parameters">Parámetros para formar el dataset.</param>
        /// <param name="connection">conector para histórico.</param>
        /// <returns>dataset formateado.</returns>
        protected virtual DataSet getDataSet(String query, System.Collections.ArrayList parameters, BDExterna connection)
        {
            // Default data source for AbrirInforme; it ignores its arguments and yields an empty
            // DataSet.
            return new DataSet(); 
        }

        /// <summary>
        /// Gets participants to call to new screen.
        /// </summary>
        /// <param name="cell">The cell event.</param>
        protected virtual void callScreen(UltraGridCell cell)
        {
        }

        /// <summary>
        /// Indica el árbol del informe asociado.
        /// </summary>
        /// <param name="objTree">Árbol de informes.</param>
        public void SetTreeInforme(ZalvovexUltraTree objTree)
        {
            objTreeInforme = objTree;
        }

        /// <summary>
        /// Evento de cerrar la pantalla.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Escape();
        }

        /// <summary>
        /// Habilita los botones de la ventana.
        /// </summary>
        protected void activarBotones()
        {
            // Enabling goes through ThreadSafeInvoker so it also works when called off the UI
            // thread, and it reopens the F5 and Escape paths by setting functionEnable.
            ThreadSafeInvoker.SetControlEnable(closeButton, true);
            ThreadSafeInvoker.SetControlEnable(refreshButton, true);
            functionEnable = true;
        }

        /// <summary>
        /// Desactiva los botones de la ventana.
        /// </summary>
        protected void desactivarBotones()
        {
            // Sets the controls directly, so it must be called on the UI thread, as F5 does.
            closeButton.Enabled = false;
            refreshButton.Enabled = false;
            functionEnable = false;
        }

        /// <summary>
        /// Event when load the form.
        /// </summary>
        /// <param name="sender">The sender who throw the event.</param>
        /// <param name="e">The event arguments.</param>
        private void GenericReport_Load(object sender, EventArgs e)
        {
            // The filter panel is sized before the first load so the grid area is correct when the
            // data appears.
            CalcularAlturaPanelFiltros();


            // Loads on open only for a saved report in the Generico domain; other windows wait for
            // an explicit refresh.
            if (this.iCodigo != 0 && this.eDominioInformeBIR == DominioInformeBIR.Generico)
            {
                F5();
            }
        }

        /// <summary>
        /// Ajusta la altura del panel de filtros.
        /// </summary>
        public void CalcularAlturaPanelFiltros()
        {
            //Si el numero de componentes en el conjunto de filtros es 2, los filtros están vacíos.
            if (filtersGroupBox.Controls.Count == 2)
            {
                // With only the two buttons in the group box the panel shrinks to the button
                // height plus 20 and the buttons are centred, plus 2. For a 23-pixel button the
                // panel is 43 and the button top is (43-23)/2+2 = 12.
                panel1.Height = refreshButton.Height + 20;
                refreshButton.Location = new System.Drawing.Point(refreshButton.Location.X, (panel1.Height - refreshButton.Height) / 2+2);
                closeButton.Location = new System.Drawing.Point(closeButton.Location.X, (panel1.Height - closeButton.Height) / 2+2);
            }
            else
            {
                int contador = 0;
                // Otherwise the panel fits the lowest filter control: a control at Y 50 with
                // height 21 has its bottom at 71, which gives a panel of 81.
                foreach (System.Windows.Forms.Control objControlActual in filtersGroupBox.Controls)
                {
                    contador = System.Math.Max(objControlActual.Location.Y + objControlActual.Height, contador);
                }

                panel1.Height = contador + 10;
            }
        }

        /// <summary>
        /// Event when the user dblclick with a cell.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        private void objZalvovexWinGrid_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Hands the clicked cell to the overridable callScreen hook.
            this.callScreen(e.Cell);
        }

        /// <summary>
        /// Cierre de la ventana.
        /// </summary>
        private void GenericReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // KillCore runs before the connections are closed.
                this.KillCore();

                // The internal connection is closed only when GetConexionInterna created it; one
                // given through SetConexionInterna belongs to the caller.
                if (mustBeClosed && objBDInterna != null)
                {
                    objBDInterna.GetConexion().CerrarConexion();
                }

                if (objBDExterna != null)
                {
                    // The external connection always belongs to this window and is closed whenever
                    // one was built.
                    objBDExterna.GetConexion().CerrarConexion();
                }
            }
            catch (Exception ex)
            {
                FormException objFormException = new FormException(ex);
                objFormException.ShowDialog();
            }
        }

        /// <summary>
        /// Estables parámetros del grid
        /// </summary>
        private void objZalvovexWinGrid_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Turns off row filtering on the top band while keeping the filter mode set to all
            // rows in the band.
            e.Layout.Bands[0].Override.AllowRowFiltering = DefaultableBoolean.False;
            e.Layout.Bands[0].Override.RowFilterMode = RowFilterMode.AllRowsInBand;
        }

        /// <summary>
        /// Libera los recursos usados.
        /// </summary>
        /// <param name="disposing">Indica si se deben liberar los recursos administrados.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when it exists, then lets the base form
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
