/*
 * Edits three SRI rate tables in one form, RETIVASRI, RETIVARSRI and RETIRPFSRI, each with its own
 * tab, grid and grid wrapper. On Load the wrappers are built over one main connection and fill
 * their grids from a SELECT. After that, every insert, confirm and refresh action goes through F3,
 * F2 or F5, whether it comes from a function key or from any tab's buttons, and acts only on the
 * grid of the active tab. Before a grid is confirmed, its validator checks required cells, the
 * percentage range, unique code and start-date keys, at most one open end per code and
 * non-overlapping date ranges, and shows failures through the ErrorProvider. F5 first asks whether
 * to save when any of the three grids holds unsaved data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ORATHOR.Comunicacion;
using Zalvovex.BasesDatos;
using WelriTor;
using BrariTor;
using IxraRex;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using Zalvovex.WinForms.Util;
using ScreenId = VelvoRia.WinForms.Util.ScreenId;

namespace ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros
{
    public class RetencionesIrpfParaSriForm : FormKey, IScreenId
    {
        #region campos tabla
        /// <summary>
        /// Names of the VAT-type table and its columns. The grid columns, the validators and the
        /// row default use these constants, but the SELECT in CargarGrid spells the same names out
        /// literally, so a rename has to change both places.
        /// </summary>
        private const string TABLA_TIP_IVA_SRI = "RETIVASRI";
        private const string CAMPO_CODIGO_IVA = "CODIVASRI";
        private const string CAMPO_DESDE_IVA = "INIIVASRI";
        private const string CAMPO_CONCEPTO_IVA = "DESIVASRI";
        private const string CAMPO_PORCENTAJE_IVA = "PORIVASRI";
        private const string CAMPO_HASTA_IVA = "FINIVASRI";
        private const string CAMPO_DEFECTO_IVA = "DEFIVASRI";
       
        /// <summary>
        /// Table and columns of the VAT retention grid. TIPIVARSRI is shown as the "Sobre" combo
        /// column.
        /// </summary>
        private const string TABLA_TIP_RET_SRI = "RETIVARSRI";
        private const string CAMPO_CODIGO_RET = "CODIVARSRI";
        private const string CAMPO_DESDE_RET = "INIIVARSRI";
        private const string CAMPO_CONCEPTO_RET = "DESIVARSRI";
        private const string CAMPO_PORCENTAJE_RET = "PORIVARSRI";
        private const string CAMPO_HASTA_RET = "FINIVARSRI";
        private const string CAMPO_SOBRE_RET = "TIPIVARSRI";

        /// <summary>
        /// Table and columns of the IRPF retention grid. Unlike the other two tables, it has no
        /// sixth column and no combo.
        /// </summary>
        private const string TABLA_IRPF_SRI = "RETIRPFSRI";
        private const string CAMPO_CODIGO = "CODRETSRI";
        private const string CAMPO_DESDE = "INIRETSRI";
        private const string CAMPO_CONCEPTO = "DESRETSRI";
        private const string CAMPO_PORCENTAJE = "PORRETSRI";
        private const string CAMPO_HASTA = "FINRETSRI";
        #endregion


        /// <summary>
        /// Grid wrappers created in CargarGrid, one per tab. Every later action of the form goes
        /// through them: refresh, insert, confirm and the check for unsaved data.
        /// </summary>
        private ZalvovexGridSoloClass objZalvovexGridSoloClassTipoIVA;
        private ZalvovexGridSoloClass objZalvovexGridSoloClassRetencionIVA;
        private ZalvovexGridSoloClass objZalvovexGridSoloClassSRI;
        /// <summary>
        /// Roles of the current user, read once in CargarGrid to find the first role that has
        /// permission for screen 0400245.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        /// <summary>
        /// Cached core instance, created on first use by GetCore.
        /// </summary>
        private ICore objCore;

        private System.ComponentModel.IContainer components;
        private ZalvovexButton objZalvovexButton_Cerrar;
        private System.Windows.Forms.ErrorProvider objErrorProvider;
        private ZalvovexTabControl objZalvovexTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private ZalvovexButton objZalvovexButton_Refrescar;
        private ZalvovexButton objZalvovexButton_Confirmar;
        private ZalvovexButton objZalvovexButton_Insertar;
        private ZalvovexButton objZalvovexButtonRefrescarIva;
        private ZalvovexButton objZalvovexButtonConfirmarIva;
        private ZalvovexButton objZalvovexButtonInsertarIva;
        private ZalvovexButton objZalvovexButtonReferscarRet;
        private ZalvovexButton objZalvovexButtonConfirmarRet;
        private ZalvovexButton objZalvovexButtonInsertarRet;
        private ZalvovexWinGrid objZalvovexWinGrid;
        private ZalvovexWinGrid objZalvovexWinGridTipoIva;
        private ZalvovexWinGrid objZalvovexWinGridRetIva;


        /// <summary>
        /// InitializeComponent runs first, so the form handed to Regionalizar already contains its
        /// controls. The screen id is appended to the caption afterwards. The grids are not loaded
        /// here but in the Load handler.
        /// </summary>
        public RetencionesIrpfParaSriForm()
        {
            InitializeComponent();

            Regionalizar.recorrerControles(this, "0400245", DatosUser.Idioma);
            setScreenId();

        }

        /// <summary>
        /// Gives the Insert, Refresh and Confirm buttons of all three tabs the same three images,
        /// in the same order per tab.
        /// </summary>
        private void CargarImagenes()
        {
            objZalvovexButtonInsertarIva.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonRefrescarIva.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonConfirmarIva.Appearance.Image = Imagenes.GetBotonConfirmar();

            objZalvovexButtonInsertarRet.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButtonReferscarRet.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButtonConfirmarRet.Appearance.Image = Imagenes.GetBotonConfirmar();

            objZalvovexButton_Insertar.Appearance.Image = Imagenes.GetBotonInsertarLinea();
            objZalvovexButton_Refrescar.Appearance.Image = Imagenes.GetBotonRefrescar();
            objZalvovexButton_Confirmar.Appearance.Image = Imagenes.GetBotonConfirmar();
        }

        /// <summary>
        /// Cargar Grid lineas
        /// </summary>
        private void CargarGrid()
        {
            // Each wrapper is set up in the same order. It is constructed over a query and a fresh
            // DataSet, its events are hooked and two of them switched off, the columns, decimal
            // mask and combo are declared, and only then does RefrescarGrid fetch the rows. Any
            // exception skips the remaining steps and is shown in a FormException window instead
            // of reaching the Load handler.
            try
            {
                //CARGAMOS LOS TIPOS DE IVA
                BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                // A new DataSet is created before each wrapper, so each one receives a distinct
                // instance. The single connection object is shared by all three.
                DataSet dataSet = new DataSet();
                // The six selected columns are the six columns declared below, in the same order.
                string consulta = "SELECT CODIVASRI,INIIVASRI,DESIVASRI,PORIVASRI,FINIVASRI,DEFIVASRI FROM RETIVASRI";
                objZalvovexGridSoloClassTipoIVA = new ZalvovexGridSoloClass(ref objZalvovexWinGridTipoIva, consulta, ref dataSet, false, objBBDD, new string[] { TABLA_TIP_IVA_SRI });
                objZalvovexGridSoloClassTipoIVA.inicializarEventos();
                objZalvovexGridSoloClassTipoIVA.anularEventoAfterEnterEditMode();
                objZalvovexGridSoloClassTipoIVA.anularEventoMouseLeaveElement();
  
                // Column keys are the query's column names. Concepto gets the widest starting
                // width, 310, and Porcentaje is the only right-aligned column in each grid.
                objZalvovexGridSoloClassTipoIVA.InsertarColumnaGrid(CAMPO_CODIGO_IVA, "Código", 80, 50, 200, 5, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassTipoIVA.InsertarColumnaGrid(CAMPO_DESDE_IVA, "Desde", 90, 50, 150, 20, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassTipoIVA.InsertarColumnaGrid(CAMPO_CONCEPTO_IVA, "Concepto", 310, 100, 450, 255, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassTipoIVA.InsertarColumnaGrid(CAMPO_PORCENTAJE_IVA, "Porcentaje", 100, 70, 150, 7, false, false, true, "Derecha", 0);
                objZalvovexGridSoloClassTipoIVA.InsertarColumnaGrid(CAMPO_HASTA_IVA, "Hasta", 90, 50, 150, 20, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassTipoIVA.InsertarColumnaGrid(CAMPO_DEFECTO_IVA, "Por defecto", 100, 50, 150, 20, false, false, true, "Izquierda", 0);
                // The mask takes up to five integer digits and two decimals, so a value above 100
                // can be typed. It is only rejected when comprobacionErroresTipoIva runs on
                // confirm.
                objZalvovexGridSoloClassTipoIVA.setDecimal(CAMPO_PORCENTAJE_IVA, "nnnnn.nn");
                // This is a combo column. New rows get "N" in objZalvovexWinGridTipoIva_AfterRowInsert,
                // so that value must exist in this combo.
                objZalvovexGridSoloClassTipoIVA.setCombo(CAMPO_DEFECTO_IVA, Combos.CargarComboActivada());

                objZalvovexGridSoloClassTipoIVA.RefrescarGrid();


                //CARGAMOS LOS TIPOS DE RETENCIÓN DE IVA
                dataSet = new DataSet();
                // Same sequence for the VAT retention table, whose sixth column, TIPIVARSRI,
                // becomes the Sobre combo.
                string consulta2 = "SELECT CODIVARSRI,INIIVARSRI,DESIVARSRI,PORIVARSRI,FINIVARSRI,TIPIVARSRI FROM RETIVARSRI";
                objZalvovexGridSoloClassRetencionIVA = new ZalvovexGridSoloClass(ref objZalvovexWinGridRetIva, consulta2, ref dataSet, false, objBBDD, new string[] { TABLA_TIP_RET_SRI });
                objZalvovexGridSoloClassRetencionIVA.inicializarEventos();
                objZalvovexGridSoloClassRetencionIVA.anularEventoAfterEnterEditMode();
                objZalvovexGridSoloClassRetencionIVA.anularEventoMouseLeaveElement();

                objZalvovexGridSoloClassRetencionIVA.InsertarColumnaGrid(CAMPO_CODIGO_RET, "Código", 80, 50, 200, 5, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassRetencionIVA.InsertarColumnaGrid(CAMPO_DESDE_RET, "Desde", 90, 50, 150, 20, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassRetencionIVA.InsertarColumnaGrid(CAMPO_CONCEPTO_RET, "Concepto", 310, 100, 450, 255, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassRetencionIVA.InsertarColumnaGrid(CAMPO_PORCENTAJE_RET, "Porcentaje", 100, 70, 150, 7, false, false, true, "Derecha", 0);
                objZalvovexGridSoloClassRetencionIVA.InsertarColumnaGrid(CAMPO_HASTA_RET, "Hasta", 90, 50, 150, 20, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassRetencionIVA.InsertarColumnaGrid(CAMPO_SOBRE_RET, "Sobre", 90, 50, 150, 20, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassRetencionIVA.setDecimal(CAMPO_PORCENTAJE_RET, "nnnnn.nn");
                // New rows get "B" in objZalvovexWinGridRetIva_AfterRowInsert, so that value must exist
                // in this combo.
                objZalvovexGridSoloClassRetencionIVA.setCombo(CAMPO_SOBRE_RET, Combos.CargarComboTipoIvaSobre());

                objZalvovexGridSoloClassRetencionIVA.RefrescarGrid();


                //CARGAMOS LOS TIPOS DE RETENCIÓN DE IRPF
                dataSet = new DataSet();
                // IRPF table: five columns, no combo and no AfterRowInsert default. It is the only
                // grid that is given a form id, a grid id and a role.
                string consulta3 = "SELECT CODRETSRI,INIRETSRI,DESRETSRI,PORRETSRI,FINRETSRI FROM RETIRPFSRI";
                objZalvovexGridSoloClassSRI = new ZalvovexGridSoloClass(ref objZalvovexWinGrid, consulta3, ref dataSet, false, objBBDD, new string[] { TABLA_IRPF_SRI });
                objZalvovexGridSoloClassSRI.inicializarEventos();
                objZalvovexGridSoloClassSRI.anularEventoAfterEnterEditMode();
                objZalvovexGridSoloClassSRI.anularEventoMouseLeaveElement();
                

                objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_CODIGO, "Código", 80, 50, 200, 5, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_DESDE, "Desde", 90, 50, 150, 20, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_CONCEPTO, "Concepto", 310, 100, 450, 255, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_PORCENTAJE, "Porcentaje", 100, 70, 150, 7, false, false, true, "Derecha", 0);
                objZalvovexGridSoloClassSRI.InsertarColumnaGrid(CAMPO_HASTA, "Hasta", 90, 50, 150, 20, false, false, true, "Izquierda", 0);
                objZalvovexGridSoloClassSRI.setDecimal(CAMPO_PORCENTAJE, "nnnnn.nn");
                

                objZalvovexGridSoloClassSRI.IdFormulario = "0400245";
                objZalvovexWinGrid.Tag = "0400245-1";
                // The grid id is read back from the Tag set on the line above, so it is
                // "0400245-1".
                objZalvovexGridSoloClassSRI.IdGrid = objZalvovexWinGrid.Tag.ToString();
                // Scans the user's roles in order and stops at the first role whose tienePermisos
                // returns true for this screen, so rol then holds that role. If no role qualifies,
                // the loop visits every role and IdRol is left unset.
                bool existePermiso = false;
                RolOrathor rol = null;
                roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
                for (int i = 0; i < roles.getSize() && !existePermiso; i++)
                {
                    rol = roles.getAt(i);
                    existePermiso = rol.tienePermisos("0400245");
                }
                if (existePermiso)
                {
                    objZalvovexGridSoloClassSRI.IdRol = rol.Codigo;
                }

                // Called only after IdRol is assigned, so the role is already set when this grid
                // first fetches its rows.
                objZalvovexGridSoloClassSRI.RefrescarGrid();  
            }
            catch (Exception ex)
            {
                // After a load error the form itself stays open, with every grid set up before the
                // failing step already in place.
                FormException f = new FormException(ex);
                f.Show();
            }

        }



        /// <summary>
        /// Asks Yes/No/Cancel only when at least one of the three grids, not just the active one,
        /// has data not yet saved to the database. Returns DialogResult.None when all three are
        /// saved, and also when the check throws; F5 handles None the same way as No.
        /// </summary>
        private DialogResult VerificarSiHayCambios()
        {
            DialogResult dialogResult = DialogResult.None;
            try
            {
                // The || stops at the first unsaved grid, so there is a single prompt however many
                // grids have changes.
                if (!objZalvovexGridSoloClassTipoIVA.IsDatosGuardadosEnBaseDatos() || !objZalvovexGridSoloClassRetencionIVA.IsDatosGuardadosEnBaseDatos() || !objZalvovexGridSoloClassSRI.IsDatosGuardadosEnBaseDatos())
                    dialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Warning);
            }
            catch (Exception exception)
            {
                FormException f = new FormException(exception);
                f.Show();
            }
            return dialogResult;
        }



        /// <summary>
        /// Reloads the grid of the active tab only, looked up by tab key; the two grids on the
        /// other tabs keep their current rows. The buttons and F5 reach this only after
        /// VerificarSiHayCambios.
        /// </summary>
        private void refrescar()
        {
            try
            {
                if (objZalvovexTabControl.Tabs["tipoIva"].Active)
                {
                    objZalvovexGridSoloClassTipoIVA.RefrescarGrid();
                }

                if (objZalvovexTabControl.Tabs["tipoRetIva"].Active)
                {
                    objZalvovexGridSoloClassRetencionIVA.RefrescarGrid();
                }
                
                if (objZalvovexTabControl.Tabs["tipoRetIrpf"].Active)
                {
                    objZalvovexGridSoloClassSRI.RefrescarGrid();
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// Adds an empty row to the active tab's grid only. It is called from F3 with no prompt and
        /// no validation.
        /// </summary>
        private void nuevaLinea()
        {
            try
            {
                if (objZalvovexTabControl.Tabs["tipoIva"].Active)
                {
                    objZalvovexGridSoloClassTipoIVA.CrearFilaVacia();
                }

                if (objZalvovexTabControl.Tabs["tipoRetIva"].Active)
                {
                    objZalvovexGridSoloClassRetencionIVA.CrearFilaVacia();
                }
                
                if (objZalvovexTabControl.Tabs["tipoRetIrpf"].Active)
                {
                    objZalvovexGridSoloClassSRI.CrearFilaVacia();
                }
            }
            catch (Exception ex)
            {
                FormException formException = new FormException(ex);
                formException.Show();
            }
        }

        /// <summary>
        /// The active grid is saved only if its validator returns true, and the &amp;&amp;
        /// short-circuit keeps the validators of inactive tabs from running. A false result leaves
        /// the rows unsaved, with the messages on the ErrorProvider. An exception during
        /// validation, for example a percentage text that decimal.Parse cannot read, is caught here
        /// and shown in a FormException.
        /// </summary>
        private void confirmarCambios()
        {
            try
            {
                if (objZalvovexTabControl.Tabs["tipoIva"].Active && comprobacionErroresTipoIva())
                {
                    objZalvovexGridSoloClassTipoIVA.Confirmar();
                }

                if (objZalvovexTabControl.Tabs["tipoRetIva"].Active && comprobacionErroresTipoRetencion())
                {
                    objZalvovexGridSoloClassRetencionIVA.Confirmar();
                }
                
                if (objZalvovexTabControl.Tabs["tipoRetIrpf"].Active && comprobacionErrores())
                {
                    objZalvovexGridSoloClassSRI.Confirmar();
                }
            }
            catch (Exception ex)
            {
                FormException f = new FormException(ex);
                f.Show();
            }
        }


        /// <summary>
        /// Validates every row of the VAT-type grid in up to five passes. It returns true when no
        /// pass produced a message and false otherwise. Messages are grouped per pass under "Fila
        /// n:", where n is the 1-based position of the row in the grid, so one row can appear under
        /// several headings.
        /// </summary>
        private bool comprobacionErroresTipoIva()
        {
            // Starts true and becomes false only when messages exist, so true means the grid
            // passed and confirmarCambios may save.
            bool existeError = true;
            string errores = string.Empty;
            string strErroresFila = string.Empty;
            int i = 1;
            // Lookups that live for a single call: codes already seen with an open end, the stored
            // start and end dates for each code, and code|start keys already seen.
            Hashtable camposClaveYaIntroducidos = new Hashtable();
            Hashtable fechasDesdeIntervaloFechas = new Hashtable();
            Hashtable fechasHastaIntervaloFechas = new Hashtable();
            Hashtable claves = new Hashtable();
            foreach (UltraGridRow row in objZalvovexWinGridTipoIva.Rows)
            {
                strErroresFila = string.Empty;
                // Pass one reports each empty required cell separately, so a row with no Código
                // and no Desde gets two lines under the same heading.
                if (row.Cells[CAMPO_CODIGO_IVA].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Código\": Error campo vacio.\n";
                }
                
                if (row.Cells[CAMPO_DESDE_IVA].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Desde\": Error campo vacio.\n";
                }
                
                if (row.Cells[CAMPO_CONCEPTO_IVA].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Concepto\": Error campo vacio.\n";
                }
                
                if (row.Cells[CAMPO_PORCENTAJE_IVA].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Porcentaje\": Error campo vacio.\n";
                }else
                {
                    // The percentage is parsed from the cell's display text. Bounds 0 and 100 are
                    // inclusive, so 100.00 passes and 100.01 is reported.
                    decimal numero = decimal.Parse(row.Cells[CAMPO_PORCENTAJE_IVA].Text);
                    if (numero < 0 || numero > 100)
                    {
                        strErroresFila = strErroresFila + "  Columna \"Porcentaje\": Debe ser un valor entre 0% y 100%.\n";
                    }
                }

                if (strErroresFila != string.Empty)
                {
                    // Only rows with problems add a heading, and the counter i still advances for
                    // every row, so row numbers stay aligned with the grid.
                    errores = errores + "Fila " + i + ":\n" + strErroresFila;
                }
                i++;
            }

            i = 1;
            foreach (UltraGridRow row in objZalvovexWinGridTipoIva.Rows)
            {
                strErroresFila = string.Empty;
                // Key pass: the trimmed code and the Desde text are joined with "|". A second row
                // with the same code and the same Desde text is reported, while the first
                // occurrence is not. Rows missing either part are skipped here, since pass one
                // already reported them.
                if (row.Cells[CAMPO_CODIGO_IVA].Text.Trim() != "" && row.Cells[CAMPO_DESDE_IVA].Text != "")
                {
                    string key = row.Cells[CAMPO_CODIGO_IVA].Text.Trim() + "|" + row.Cells[CAMPO_DESDE_IVA].Text;
                    if (claves.Contains(key))
                    {
                        strErroresFila = strErroresFila + "  Columnas (\"Código\",\"Desde\"): Son clave y estan repetidas.\n";
                    }
                    else
                    {
                        claves.Add(key, "");
                    }
                }
                if (strErroresFila != string.Empty)
                {
                    errores = errores + "Fila " + i + ":\n" + strErroresFila;
                }
                i++;
            }


            // The date passes run only when the first two found nothing. That guarantees every
            // Desde and Código is filled, and the direct casts of Desde to DateTime below rely on
            // it.
            if (errores == string.Empty)
            {
                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGridTipoIva.Rows)
                {
                    strErroresFila = string.Empty;
                    // A row is open-ended when Hasta is null or equals 01/01/0001, which is
                    // DateTime.MinValue. Only the first open-ended row per code is accepted; each
                    // later one for the same code is reported.
                    if (!(row.Cells[CAMPO_HASTA_IVA].Value != DBNull.Value && row.Cells[CAMPO_HASTA_IVA].Value != DBNull.Value && !((DateTime)row.Cells[CAMPO_HASTA_IVA].Value).Equals(DateTime.Parse("01/01/0001"))))
                    {
                        string codigo = row.Cells[CAMPO_CODIGO_IVA].Text.Trim();
                        if (camposClaveYaIntroducidos.Contains(codigo))
                        {
                            strErroresFila = strErroresFila + "  Columna \"Hasta\": Solo se permite un campo vacio para el Código=" + codigo + ".\n";
                        }
                        else
                        {
                            camposClaveYaIntroducidos.Add(codigo, "");
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }

                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGridTipoIva.Rows)
                {
                    strErroresFila = string.Empty;
                    // A closed range must end strictly after it starts. A row whose Hasta is the
                    // same day as its Desde is reported, as is any Hasta earlier than Desde. A
                    // Hasta of 01/01/0001 is treated as open and skipped.
                    if (row.Cells[CAMPO_DESDE_IVA].Value != DBNull.Value && row.Cells[CAMPO_HASTA_IVA].Value != DBNull.Value)
                    {
                        DateTime hasta = DateTime.Parse(row.Cells[CAMPO_HASTA_IVA].Text);
                        DateTime desde = DateTime.Parse(row.Cells[CAMPO_DESDE_IVA].Text);
                        string codigo = row.Cells[CAMPO_CODIGO_IVA].Text.Trim();

                        if (!hasta.Equals(DateTime.Parse("01/01/0001")) && hasta <= desde)
                        {
                            strErroresFila = strErroresFila + "  Columna \"Hasta\" menor o igual que  \"Desde\" para el Código=" + codigo + ".\n";
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }

                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGridTipoIva.Rows)
                {
                    strErroresFila = string.Empty;
                    // Overlap pass, in grid order. esHasta marks an open end. The first row seen
                    // for a code seeds that code's two lists, with DateTime.MaxValue as the end
                    // when the row is open.
                    bool esHasta = (row.Cells[CAMPO_HASTA_IVA].Value == DBNull.Value || (row.Cells[CAMPO_HASTA_IVA].Value != DBNull.Value && ((DateTime)row.Cells[CAMPO_HASTA_IVA].Value).Equals(DateTime.Parse("01/01/0001"))));
                    if (!fechasDesdeIntervaloFechas.Contains(row.Cells[CAMPO_CODIGO_IVA].Text.Trim()))
                    {
                        ArrayList listaFechasDesde = new ArrayList();
                        ArrayList listaFechasHasta = new ArrayList();
                        listaFechasDesde.Add((DateTime)row.Cells[CAMPO_DESDE_IVA].Value);
                        if (!esHasta)
                        {
                            listaFechasHasta.Add((DateTime)row.Cells[CAMPO_HASTA_IVA].Value);
                        }
                        else
                        {
                            listaFechasHasta.Add(DateTime.MaxValue);
                        }
                        fechasDesdeIntervaloFechas.Add(row.Cells[CAMPO_CODIGO_IVA].Text.Trim(), listaFechasDesde);
                        fechasHastaIntervaloFechas.Add(row.Cells[CAMPO_CODIGO_IVA].Text.Trim(), listaFechasHasta);
                    }
                    else
                    {
                        // Later rows of the same code are compared with every range stored so far
                        // for it. Example with a stored range of 01-Jan to 31-Dec 2020: a row
                        // starting 15-Jun-2020 is reported under Desde. A row from 01-Jan-2019 to
                        // 30-Jun-2020 has its Hasta inside the range and is reported under Hasta.
                        // An open row starting in 2019 begins before the range and covers it, so
                        // it is reported as overlapping.
                        ArrayList listaFechasDesde = (ArrayList)fechasDesdeIntervaloFechas[row.Cells[CAMPO_CODIGO_IVA].Text.Trim()];
                        ArrayList listaFechasHasta = (ArrayList)fechasHastaIntervaloFechas[row.Cells[CAMPO_CODIGO_IVA].Text.Trim()];
                        int j = 0;
                        bool existeSolapamiento = true;
                        // Only earlier rows are ever stored, so an overlap is reported on the
                        // later of the two rows and the earlier one stays free of messages.
                        foreach (DateTime fechaDesde in listaFechasDesde)
                        {
                            DateTime fechaHasta = (DateTime)listaFechasHasta[j++];

                            DateTime fecharow = (DateTime)row.Cells[CAMPO_DESDE_IVA].Value;
                            // For an open row fechaHastaRow stays at 01/01/0001; the !esHasta
                            // guard below keeps that value out of the Hasta comparison.
                            DateTime fechaHastaRow = DateTime.Parse("01/01/0001");
                            if (!esHasta)
                            {
                                fechaHastaRow = (DateTime)row.Cells[CAMPO_HASTA_IVA].Value;
                            }

                            if (fecharow >= fechaDesde && fecharow <= fechaHasta && fechaHasta != DateTime.Parse("01/01/0001"))
                            {
                                strErroresFila = strErroresFila + "  Columna \"Desde\": Tiene una fecha que cae en el rango de fechas anteriores con Código=" + row.Cells[CAMPO_CODIGO_IVA].Text.Trim() + ".\n";
                                existeSolapamiento = false;
                            }
                            else if (fecharow < fechaDesde)
                            {
                                // An open-ended row, or a closed row ending after an earlier
                                // range, that starts before that range would cover it.
                                if (esHasta || fechaHastaRow > fechaHasta)
                                {
                                    strErroresFila = strErroresFila + "  Columna \"Desde\": Tiene fechas solapadas para el rango de fechas con Código=" + row.Cells[CAMPO_CODIGO_IVA].Text.Trim() + ".\n";
                                    existeSolapamiento = false;
                                }
                            }
                            // This check runs even after a Desde message for the same stored
                            // range, so one comparison can add both a Desde line and a Hasta line.
                            if (!esHasta && fechaHastaRow >= fechaDesde && fechaHastaRow <= fechaHasta && fechaHasta != DateTime.Parse("01/01/0001"))
                            {
                                strErroresFila = strErroresFila + "  Columna \"Hasta\": Tiene una fecha que cae en el rango de fechas anteriores con Código=" + row.Cells[CAMPO_CODIGO_IVA].Text.Trim() + ".\n";
                                existeSolapamiento = false;
                            }
                        }
                        // Only rows with no error are added to the lists. An open-ended row is
                        // stored with DateTime.MaxValue as its end, so later rows are compared
                        // against it.
                        if (existeSolapamiento)
                        {
                            listaFechasDesde.Add((DateTime)row.Cells[CAMPO_DESDE_IVA].Value);
                            listaFechasHasta.Add(esHasta ? DateTime.MaxValue : (DateTime)row.Cells[CAMPO_HASTA_IVA].Value);
                        }
                        else
                        {
                            existeSolapamiento = true;
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }
            }

            // All messages go into one ErrorProvider entry on the grid, with the icon at its top
            // right. A run with no messages clears the previous entry.
            if (errores != string.Empty)
            {
                existeError = false;
                objErrorProvider.SetIconAlignment(objZalvovexWinGridTipoIva, ErrorIconAlignment.TopRight);
                objErrorProvider.SetError(objZalvovexWinGridTipoIva, errores);
            }
            else
            {
                objErrorProvider.SetError(objZalvovexWinGridTipoIva, string.Empty);
            }

            return existeError;
        }


        /// <summary>
        /// Same passes, messages and true-means-valid result as comprobacionErroresTipoIva, applied
        /// to the VAT retention grid and its _RET columns. The Sobre combo column is not checked.
        /// </summary>
        private bool comprobacionErroresTipoRetencion()
        {
            bool existeError = true;
            string errores = string.Empty;
            string strErroresFila = string.Empty;
            int i = 1;
            Hashtable camposClaveYaIntroducidos = new Hashtable();
            Hashtable fechasDesdeIntervaloFechas = new Hashtable();
            Hashtable fechasHastaIntervaloFechas = new Hashtable();
            Hashtable claves = new Hashtable();
            foreach (UltraGridRow row in objZalvovexWinGridRetIva.Rows)
            {
                strErroresFila = string.Empty;
                if (row.Cells[CAMPO_CODIGO_RET].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Código\": Error campo vacio.\n";
                }

                if (row.Cells[CAMPO_DESDE_RET].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Desde\": Error campo vacio.\n";
                }

                if (row.Cells[CAMPO_CONCEPTO_RET].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Concepto\": Error campo vacio.\n";
                }

                if (row.Cells[CAMPO_PORCENTAJE_RET].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Porcentaje\": Error campo vacio.\n";
                }else
                {
                    // A percentage text that decimal.Parse cannot read throws here and ends the
                    // whole validation; confirmarCambios catches the exception and shows it.
                    decimal numero = decimal.Parse(row.Cells[CAMPO_PORCENTAJE_RET].Text);
                    if (numero < 0 || numero > 100)
                    {
                        strErroresFila = strErroresFila + "  Columna \"Porcentaje\": Debe ser un valor entre 0% y 100%.\n";
                    }
                }


                if (strErroresFila != string.Empty)
                {
                    errores = errores + "Fila " + i + ":\n" + strErroresFila;
                }
                i++;
            }

            i = 1;
            foreach (UltraGridRow row in objZalvovexWinGridRetIva.Rows)
            {
                strErroresFila = string.Empty;
                // Duplicate keys compare the trimmed code with the raw Desde text, so two rows
                // match only when both display texts are equal.
                if (row.Cells[CAMPO_CODIGO_RET].Text.Trim() != "" && row.Cells[CAMPO_DESDE_RET].Text != "")
                {
                    string key = row.Cells[CAMPO_CODIGO_RET].Text.Trim() + "|" + row.Cells[CAMPO_DESDE_RET].Text;
                    if (claves.Contains(key))
                    {
                        strErroresFila = strErroresFila + "  Columnas (\"Código\",\"Desde\"): Son clave y estan repetidas.\n";
                    }
                    else
                    {
                        claves.Add(key, "");
                    }
                }
                if (strErroresFila != string.Empty)
                {
                    errores = errores + "Fila " + i + ":\n" + strErroresFila;
                }
                i++;
            }


            // Gated like the VAT-type validator: the date casts below assume pass one found every
            // Desde filled.
            if (errores == string.Empty)
            {
                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGridRetIva.Rows)
                {
                    strErroresFila = string.Empty;
                    // At most one row per code may lack an end date or carry 01/01/0001 as its
                    // end.
                    if (!(row.Cells[CAMPO_HASTA_RET].Value != DBNull.Value && row.Cells[CAMPO_HASTA_RET].Value != DBNull.Value && !((DateTime)row.Cells[CAMPO_HASTA_RET].Value).Equals(DateTime.Parse("01/01/0001"))))
                    {
                        string codigo = row.Cells[CAMPO_CODIGO_RET].Text.Trim();
                        if (camposClaveYaIntroducidos.Contains(codigo))
                        {
                            strErroresFila = strErroresFila + "  Columna \"Hasta\": Solo se permite un campo vacio para el Código=" + codigo + ".\n";
                        }
                        else
                        {
                            camposClaveYaIntroducidos.Add(codigo, "");
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }

                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGridRetIva.Rows)
                {
                    strErroresFila = string.Empty;
                    if (row.Cells[CAMPO_DESDE_RET].Value != DBNull.Value && row.Cells[CAMPO_HASTA_RET].Value != DBNull.Value)
                    {
                        DateTime hasta = DateTime.Parse(row.Cells[CAMPO_HASTA_RET].Text);
                        DateTime desde = DateTime.Parse(row.Cells[CAMPO_DESDE_RET].Text);
                        string codigo = row.Cells[CAMPO_CODIGO_RET].Text.Trim();

                        if (!hasta.Equals(DateTime.Parse("01/01/0001")) && hasta <= desde)
                        {
                            strErroresFila = strErroresFila + "  Columna \"Hasta\" menor o igual que  \"Desde\" para el Código=" + codigo + ".\n";
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }

                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGridRetIva.Rows)
                {
                    strErroresFila = string.Empty;
                    // Open ends are stored as DateTime.MaxValue, so any later row of the same code
                    // that starts on or after an open range's Desde is reported under Desde.
                    bool esHasta = (row.Cells[CAMPO_HASTA_RET].Value == DBNull.Value || (row.Cells[CAMPO_HASTA_RET].Value != DBNull.Value && ((DateTime)row.Cells[CAMPO_HASTA_RET].Value).Equals(DateTime.Parse("01/01/0001"))));
                    if (!fechasDesdeIntervaloFechas.Contains(row.Cells[CAMPO_CODIGO_RET].Text.Trim()))
                    {
                        ArrayList listaFechasDesde = new ArrayList();
                        ArrayList listaFechasHasta = new ArrayList();
                        listaFechasDesde.Add((DateTime)row.Cells[CAMPO_DESDE_RET].Value);
                        if (!esHasta)
                        {
                            listaFechasHasta.Add((DateTime)row.Cells[CAMPO_HASTA_RET].Value);
                        }
                        else
                        {
                            listaFechasHasta.Add(DateTime.MaxValue);
                        }
                        fechasDesdeIntervaloFechas.Add(row.Cells[CAMPO_CODIGO_RET].Text.Trim(), listaFechasDesde);
                        fechasHastaIntervaloFechas.Add(row.Cells[CAMPO_CODIGO_RET].Text.Trim(), listaFechasHasta);
                    }
                    else
                    {
                        ArrayList listaFechasDesde = (ArrayList)fechasDesdeIntervaloFechas[row.Cells[CAMPO_CODIGO_RET].Text.Trim()];
                        ArrayList listaFechasHasta = (ArrayList)fechasHastaIntervaloFechas[row.Cells[CAMPO_CODIGO_RET].Text.Trim()];
                        int j = 0;
                        bool existeSolapamiento = true;
                        foreach (DateTime fechaDesde in listaFechasDesde)
                        {
                            DateTime fechaHasta = (DateTime)listaFechasHasta[j++];

                            DateTime fecharow = (DateTime)row.Cells[CAMPO_DESDE_RET].Value;
                            DateTime fechaHastaRow = DateTime.Parse("01/01/0001");
                            if (!esHasta)
                            {
                                fechaHastaRow = (DateTime)row.Cells[CAMPO_HASTA_RET].Value;
                            }

                            if (fecharow >= fechaDesde && fecharow <= fechaHasta && fechaHasta != DateTime.Parse("01/01/0001"))
                            {
                                strErroresFila = strErroresFila + "  Columna \"Desde\": Tiene una fecha que cae en el rango de fechas anteriores con Código=" + row.Cells[CAMPO_CODIGO_RET].Text.Trim() + ".\n";
                                existeSolapamiento = false;
                            }
                            else if (fecharow < fechaDesde)
                            {
                                if (esHasta || fechaHastaRow > fechaHasta)
                                {
                                    strErroresFila = strErroresFila + "  Columna \"Desde\": Tiene fechas solapadas para el rango de fechas con Código=" + row.Cells[CAMPO_CODIGO_RET].Text.Trim() + ".\n";
                                    existeSolapamiento = false;
                                }
                            }
                            if (!esHasta && fechaHastaRow >= fechaDesde && fechaHastaRow <= fechaHasta && fechaHasta != DateTime.Parse("01/01/0001"))
                            {
                                strErroresFila = strErroresFila + "  Columna \"Hasta\": Tiene una fecha que cae en el rango de fechas anteriores con Código=" + row.Cells[CAMPO_CODIGO_RET].Text.Trim() + ".\n";
                                existeSolapamiento = false;
                            }
                        }
                        // Only rows with no error are added to the stored ranges for the code,
                        // an open-ended row with DateTime.MaxValue as its end.
                        if (existeSolapamiento)
                        {
                            listaFechasDesde.Add((DateTime)row.Cells[CAMPO_DESDE_RET].Value);
                            listaFechasHasta.Add(esHasta ? DateTime.MaxValue : (DateTime)row.Cells[CAMPO_HASTA_RET].Value);
                        }
                        else
                        {
                            existeSolapamiento = true;
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }
            }

            // Failure sets the message on the retention grid only; the other two grids keep
            // whatever their own validators last set.
            if (errores != string.Empty)
            {
                existeError = false;
                objErrorProvider.SetIconAlignment(objZalvovexWinGridRetIva, ErrorIconAlignment.TopRight);
                objErrorProvider.SetError(objZalvovexWinGridRetIva, errores);
            }
            else
            {
                objErrorProvider.SetError(objZalvovexWinGridRetIva, string.Empty);
            }

            return existeError;
        }



        /// <summary>
        /// Validates the IRPF grid, objZalvovexWinGrid, with the same five passes and
        /// true-means-valid result as the two VAT validators, using the CAMPO_ constants that have
        /// no suffix.
        /// </summary>
        private bool comprobacionErrores()
        {
            bool existeError = true;
            string errores = string.Empty;
            string strErroresFila = string.Empty;
            int i = 1;
            Hashtable camposClaveYaIntroducidos = new Hashtable();
            Hashtable fechasDesdeIntervaloFechas = new Hashtable();
            Hashtable fechasHastaIntervaloFechas = new Hashtable();
            Hashtable claves = new Hashtable();
            foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
            {
                strErroresFila = string.Empty;
                if (row.Cells[CAMPO_CODIGO].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Código\": Error campo vacio.\n";
                }
                
                
                if (row.Cells[CAMPO_DESDE].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Desde\": Error campo vacio.\n";
                }
                
                if (row.Cells[CAMPO_CONCEPTO].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Concepto\": Error campo vacio.\n";
                }
                
                if (row.Cells[CAMPO_PORCENTAJE].Value == DBNull.Value)
                {
                    strErroresFila = strErroresFila + "  Columna \"Porcentaje\": Error campo vacio.\n";
                }else
                {
                    // Same 0 to 100 inclusive range as the VAT grids, read from the cell text
                    // rather than its Value.
                    decimal numero = decimal.Parse(row.Cells[CAMPO_PORCENTAJE].Text);
                    if (numero < 0 || numero > 100)
                    {
                        strErroresFila = strErroresFila + "  Columna \"Porcentaje\": Debe ser un valor entre 0% y 100%.\n";
                    }
                }

                

                if (strErroresFila != string.Empty)
                {
                    errores = errores + "Fila " + i + ":\n" + strErroresFila;
                }
                i++;
            }

            i = 1;
            foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
            {
                strErroresFila = string.Empty;
                // Code and Desde together form the key, so the same code may repeat with different
                // start dates; the later passes then check that those ranges do not overlap.
                if (row.Cells[CAMPO_CODIGO].Text.Trim() != "" && row.Cells[CAMPO_DESDE].Text != "")
                {
                    string key = row.Cells[CAMPO_CODIGO].Text.Trim() + "|" + row.Cells[CAMPO_DESDE].Text;
                    if (claves.Contains(key))
                    {
                        strErroresFila = strErroresFila + "  Columnas (\"Código\",\"Desde\"): Son clave y estan repetidas.\n";
                    }
                    else
                    {
                        claves.Add(key, "");
                    }
                }
                if (strErroresFila != string.Empty)
                {
                    errores = errores + "Fila " + i + ":\n" + strErroresFila;
                }
                i++;
            }


            // Date passes run only when no required cell is empty and no key repeats.
            if (errores == string.Empty)
            {
                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {
                    strErroresFila = string.Empty;
                    if (!(row.Cells[CAMPO_HASTA].Value != DBNull.Value && row.Cells[CAMPO_HASTA].Value != DBNull.Value && !((DateTime)row.Cells[CAMPO_HASTA].Value).Equals(DateTime.Parse("01/01/0001"))))
                    {
                        string codigo = row.Cells[CAMPO_CODIGO].Text.Trim();
                        if (camposClaveYaIntroducidos.Contains(codigo))
                        {
                            strErroresFila = strErroresFila + "  Columna \"Hasta\": Solo se permite un campo vacio para el Código=" + codigo + ".\n";
                        }
                        else
                        {
                            camposClaveYaIntroducidos.Add(codigo, "");
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }

                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {
                    strErroresFila = string.Empty;
                    if (row.Cells[CAMPO_DESDE].Value != DBNull.Value && row.Cells[CAMPO_HASTA].Value != DBNull.Value)
                    {
                        DateTime hasta = DateTime.Parse(row.Cells[CAMPO_HASTA].Text);
                        DateTime desde = DateTime.Parse(row.Cells[CAMPO_DESDE].Text);
                        string codigo = row.Cells[CAMPO_CODIGO].Text.Trim();

                        if (!hasta.Equals(DateTime.Parse("01/01/0001")) && hasta <= desde)
                        {
                            strErroresFila = strErroresFila + "  Columna \"Hasta\" menor o igual que  \"Desde\" para el Código=" + codigo + ".\n";
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }

                i = 1;
                foreach (UltraGridRow row in objZalvovexWinGrid.Rows)
                {
                    strErroresFila = string.Empty;
                    // A row with no Hasta, or with 01/01/0001 as Hasta, is open-ended and is
                    // stored with DateTime.MaxValue as its end.
                    bool esHasta = (row.Cells[CAMPO_HASTA].Value == DBNull.Value || (row.Cells[CAMPO_HASTA].Value != DBNull.Value && ((DateTime)row.Cells[CAMPO_HASTA].Value).Equals(DateTime.Parse("01/01/0001"))));
                    if (!fechasDesdeIntervaloFechas.Contains(row.Cells[CAMPO_CODIGO].Text.Trim()))
                    {
                        ArrayList listaFechasDesde = new ArrayList();
                        ArrayList listaFechasHasta = new ArrayList();
                        listaFechasDesde.Add((DateTime)row.Cells[CAMPO_DESDE].Value);
                        if (!esHasta)
                        {
                            listaFechasHasta.Add((DateTime)row.Cells[CAMPO_HASTA].Value);
                        }
                        else
                        {
                            listaFechasHasta.Add(DateTime.MaxValue);
                        }
                        fechasDesdeIntervaloFechas.Add(row.Cells[CAMPO_CODIGO].Text.Trim(), listaFechasDesde);
                        fechasHastaIntervaloFechas.Add(row.Cells[CAMPO_CODIGO].Text.Trim(), listaFechasHasta);
                    }
                    else
                    {
                        ArrayList listaFechasDesde = (ArrayList)fechasDesdeIntervaloFechas[row.Cells[CAMPO_CODIGO].Text.Trim()];
                        ArrayList listaFechasHasta = (ArrayList)fechasHastaIntervaloFechas[row.Cells[CAMPO_CODIGO].Text.Trim()];
                        int j = 0;
                        bool existeSolapamiento = true;
                        foreach (DateTime fechaDesde in listaFechasDesde)
                        {
                            DateTime fechaHasta = (DateTime)listaFechasHasta[j++];

                            DateTime fecharow = (DateTime)row.Cells[CAMPO_DESDE].Value;
                            DateTime fechaHastaRow = DateTime.Parse("01/01/0001");
                            if (!esHasta)
                            {
                                fechaHastaRow = (DateTime)row.Cells[CAMPO_HASTA].Value;
                            }

                            // A Desde that falls inside, or on either boundary of, an earlier
                            // range for the same code is reported.
                            if (fecharow >= fechaDesde && fecharow <= fechaHasta && fechaHasta != DateTime.Parse("01/01/0001"))
                            {
                                strErroresFila = strErroresFila + "  Columna \"Desde\": Tiene una fecha que cae en el rango de fechas anteriores con Código=" + row.Cells[CAMPO_CODIGO].Text.Trim() + ".\n";
                                existeSolapamiento = false;
                            }
                            else if (fecharow < fechaDesde)
                            {
                                if (esHasta || fechaHastaRow > fechaHasta)
                                {
                                    strErroresFila = strErroresFila + "  Columna \"Desde\": Tiene fechas solapadas para el rango de fechas con Código=" + row.Cells[CAMPO_CODIGO].Text.Trim() + ".\n";
                                    existeSolapamiento = false;
                                }
                            }
                            if (!esHasta && fechaHastaRow >= fechaDesde && fechaHastaRow <= fechaHasta && fechaHasta != DateTime.Parse("01/01/0001"))
                            {
                                strErroresFila = strErroresFila + "  Columna \"Hasta\": Tiene una fecha que cae en el rango de fechas anteriores con Código=" + row.Cells[CAMPO_CODIGO].Text.Trim() + ".\n";
                                existeSolapamiento = false;
                            }
                        }
                        // Only rows with no error are added to the stored ranges, an open-ended
                        // row with DateTime.MaxValue as its end.
                        if (existeSolapamiento)
                        {
                            listaFechasDesde.Add((DateTime)row.Cells[CAMPO_DESDE].Value);
                            listaFechasHasta.Add(esHasta ? DateTime.MaxValue : (DateTime)row.Cells[CAMPO_HASTA].Value);
                        }
                        else
                        {
                            existeSolapamiento = true;
                        }
                    }
                    if (strErroresFila != string.Empty)
                    {
                        errores = errores + "Fila " + i + ":\n" + strErroresFila;
                    }
                    i++;
                }
            }

            // The IRPF grid's ErrorProvider entry is replaced, or cleared on success, on every
            // run.
            if (errores != string.Empty)
            {
                existeError = false;
                objErrorProvider.SetIconAlignment(objZalvovexWinGrid, ErrorIconAlignment.TopRight);
                objErrorProvider.SetError(objZalvovexWinGrid, errores);
            }
            else
            {
                objErrorProvider.SetError(objZalvovexWinGrid, string.Empty);
            }

            return existeError;
        }

        #region Eventos
        /// <summary>
        /// Builds a ScreenId from module "04" and screen "0400245" and appends it to the caption by
        /// string concatenation, which uses that object's text form.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("04", "0400245");
            Text = Text + screenId;
        }

        #region Teclas
       
        /// <summary>
        /// Function-key overrides of FormKey. Each one acts on the active tab and returns true.
        /// </summary>
        protected override bool F2()
        {
            confirmarCambios();
            return true;
        }

        /// <summary>
        /// Inserts a row in the active tab's grid without checking for unsaved data first.
        /// </summary>
        protected override bool F3()
        {
            nuevaLinea();
            return true;
        }

        /// <summary>
        /// Yes validates and saves the active tab, then reloads it. The reload is skipped if
        /// validation blocked the save, so the edits are kept. No and None reload without saving.
        /// Cancel leaves the grids as they are.
        /// </summary>
        protected override bool F5()
        {
            DialogResult dialogResult = VerificarSiHayCambios();
            if (dialogResult == DialogResult.None || dialogResult == DialogResult.No)
            {
                refrescar();
            }
            else if (dialogResult == DialogResult.Yes)
            {
                confirmarCambios();
                // confirmarCambios returns nothing, so the unsaved-data flag of the active grid is
                // the only sign that the save went through; if validation blocked it, the flag is
                // still false.
                if (GridActivoGuardado())
                {
                    refrescar();
                }
            }
            return true;
        }

        /// <summary>
        /// Reports whether the active tab's grid holds no unsaved data. When neither VAT tab is
        /// active, it answers for the IRPF grid.
        /// </summary>
        private bool GridActivoGuardado()
        {
            if (objZalvovexTabControl.Tabs["tipoIva"].Active)
            {
                return objZalvovexGridSoloClassTipoIVA.IsDatosGuardadosEnBaseDatos();
            }
            if (objZalvovexTabControl.Tabs["tipoRetIva"].Active)
            {
                return objZalvovexGridSoloClassRetencionIVA.IsDatosGuardadosEnBaseDatos();
            }
            return objZalvovexGridSoloClassSRI.IsDatosGuardadosEnBaseDatos();
        }


        #endregion

        /// <summary>
        /// Grids load here, after the constructor has translated the controls and set the caption;
        /// CargarGrid catches its own errors.
        /// </summary>
        private void RetencionesIrpfParaSriForm_Load(object sender, EventArgs e)
        {
            CargarImagenes();
            CargarGrid();
        }

        #region botones
        /// <summary>
        /// All nine tab buttons call F2, F3 or F5, and those act on whichever tab is active, so the
        /// three button sets behave the same.
        /// </summary>
        private void objZalvovexButton_Insertar_Click(object sender, EventArgs e)
        {
            F3();
        }

        private void objZalvovexButton_Confirmar_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButton_Refrescar_Click(object sender, EventArgs e)
        {
            F5();
        }

        /// <summary>
        /// The handler name differs from the field name objZalvovexButtonReferscarRet;
        /// InitializeComponent wires it to that button.
        /// </summary>
        private void objZalvovexButtonReeferscarRet_Click(object sender, EventArgs e)
        {
            F5();
        }

        private void objZalvovexButtonConfirmarRet_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButtonInsertarRet_Click(object sender, EventArgs e)
        {
            F3();
        }

        private void objZalvovexButtonInsertarIva_Click(object sender, EventArgs e)
        {
            F3();
        }

        private void objZalvovexButtonConfirmarIva_Click(object sender, EventArgs e)
        {
            F2();
        }

        private void objZalvovexButtonRefrescarIva_Click(object sender, EventArgs e)
        {
            F5();
        }

        /// <summary>
        /// Delegates to Escape, which this class does not override.
        /// </summary>
        private void objZalvovexButton_Cerrar_Click(object sender, EventArgs e)
        {
            Escape();
        }

        /// <summary>
        /// On close, passes this screen's menu option to liberarReferencia.
        /// </summary>
        private void RetencionesIrpfParaSriForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ORATHOR.Comunicacion.ModuloContabilidad.Ficheros.liberarReferencia(OpcionesDelMenu.ModuloContabilidad.ConfiguracionContable.Ficheros.RetencionIrpfSRI);
        }

        #endregion
        #endregion

        /// <summary>
        /// Creates the core through CoreFactory on the first call and returns the same instance
        /// after that. Only CargarGrid uses it, to read the user's roles.
        /// </summary>
        private ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = CoreFactory.createCore();
            }
            return objCore;
        }

        /// <summary>
        /// Wired in InitializeComponent to the VAT-type grid only. The IRPF grid has no such
        /// handler, so its new rows get no default.
        /// </summary>
        private void objZalvovexWinGridTipoIva_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells[CAMPO_DEFECTO_IVA].Value = "N";
        }

        /// <summary>
        /// Wired only to the VAT retention grid; it overwrites whatever Sobre value the new row
        /// held.
        /// </summary>
        private void objZalvovexWinGridRetIva_AfterRowInsert(object sender, RowEventArgs e)
        {
            e.Row.Cells[CAMPO_SOBRE_RET].Value = "B";
        }

        /// <summary>
        /// Disposes the designer container, which owns the ErrorProvider; the controls are released
        /// by the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The tab keys link the code to the pages: tipoIva shows
        /// ultraTabPageControl2 with objZalvovexWinGridTipoIva, tipoRetIva shows
        /// ultraTabPageControl3 with objZalvovexWinGridRetIva, and tipoRetIrpf shows
        /// ultraTabPageControl1 with objZalvovexWinGrid. A renamed key must also be renamed in the
        /// Tabs lookups of refrescar, nuevaLinea, confirmarCambios and GridActivoGuardado. This
        /// method also attaches the Load, FormClosed, Click and both AfterRowInsert handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RetencionesIrpfParaSriForm));
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridTipoIva = new ZalvovexWinGrid();
            this.objZalvovexButtonRefrescarIva = new ZalvovexButton();
            this.objZalvovexButtonConfirmarIva = new ZalvovexButton();
            this.objZalvovexButtonInsertarIva = new ZalvovexButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGridRetIva = new ZalvovexWinGrid();
            this.objZalvovexButtonReferscarRet = new ZalvovexButton();
            this.objZalvovexButtonConfirmarRet = new ZalvovexButton();
            this.objZalvovexButtonInsertarRet = new ZalvovexButton();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.objZalvovexWinGrid = new ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new ZalvovexButton();
            this.objZalvovexButton_Confirmar = new ZalvovexButton();
            this.objZalvovexButton_Insertar = new ZalvovexButton();
            this.objZalvovexButton_Cerrar = new ZalvovexButton();
            this.objErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexTabControl = new ZalvovexTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoIva)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRetIva)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).BeginInit();
            this.objZalvovexTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexWinGridTipoIva);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonRefrescarIva);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonConfirmarIva);
            this.ultraTabPageControl2.Controls.Add(this.objZalvovexButtonInsertarIva);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(606, 286);
            // 
            // objZalvovexWinGridTipoIva
            // 
            this.objZalvovexWinGridTipoIva.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridTipoIva.Clave = false;
            this.objZalvovexWinGridTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridTipoIva.EventCounter = 0;
            this.objZalvovexWinGridTipoIva.Location = new System.Drawing.Point(8, 36);
            this.objZalvovexWinGridTipoIva.ModificableDiseño = true;
            this.objZalvovexWinGridTipoIva.ModificableHabilitado = true;
            this.objZalvovexWinGridTipoIva.ModificableVisible = false;
            this.objZalvovexWinGridTipoIva.Name = "objZalvovexWinGridTipoIva";
            this.objZalvovexWinGridTipoIva.ZalvovexVisible = true;
            this.objZalvovexWinGridTipoIva.Size = new System.Drawing.Size(581, 243);
            this.objZalvovexWinGridTipoIva.SoloLectura = false;
            this.objZalvovexWinGridTipoIva.TabIndex = 9;
            this.objZalvovexWinGridTipoIva.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridTipoIva.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridTipoIva_AfterRowInsert);
            // 
            // objZalvovexButtonRefrescarIva
            // 
            this.objZalvovexButtonRefrescarIva.Clave = false;
            this.objZalvovexButtonRefrescarIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescarIva.Location = new System.Drawing.Point(217, 7);
            this.objZalvovexButtonRefrescarIva.ModificableDiseño = true;
            this.objZalvovexButtonRefrescarIva.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescarIva.ModificableVisible = true;
            this.objZalvovexButtonRefrescarIva.Name = "objZalvovexButtonRefrescarIva";
            this.objZalvovexButtonRefrescarIva.ZalvovexVisible = true;
            this.objZalvovexButtonRefrescarIva.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonRefrescarIva.SoloLectura = false;
            this.objZalvovexButtonRefrescarIva.TabIndex = 7;
            this.objZalvovexButtonRefrescarIva.Text = "Refrescar [F5]";
            this.objZalvovexButtonRefrescarIva.Click += new System.EventHandler(this.objZalvovexButtonRefrescarIva_Click);
            // 
            // objZalvovexButtonConfirmarIva
            // 
            this.objZalvovexButtonConfirmarIva.Clave = false;
            this.objZalvovexButtonConfirmarIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarIva.Location = new System.Drawing.Point(107, 7);
            this.objZalvovexButtonConfirmarIva.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarIva.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarIva.ModificableVisible = true;
            this.objZalvovexButtonConfirmarIva.Name = "objZalvovexButtonConfirmarIva";
            this.objZalvovexButtonConfirmarIva.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmarIva.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonConfirmarIva.SoloLectura = false;
            this.objZalvovexButtonConfirmarIva.TabIndex = 6;
            this.objZalvovexButtonConfirmarIva.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmarIva.Click += new System.EventHandler(this.objZalvovexButtonConfirmarIva_Click);
            // 
            // objZalvovexButtonInsertarIva
            // 
            this.objZalvovexButtonInsertarIva.Clave = false;
            this.objZalvovexButtonInsertarIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertarIva.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexButtonInsertarIva.ModificableDiseño = true;
            this.objZalvovexButtonInsertarIva.ModificableHabilitado = true;
            this.objZalvovexButtonInsertarIva.ModificableVisible = true;
            this.objZalvovexButtonInsertarIva.Name = "objZalvovexButtonInsertarIva";
            this.objZalvovexButtonInsertarIva.ZalvovexVisible = true;
            this.objZalvovexButtonInsertarIva.Size = new System.Drawing.Size(97, 23);
            this.objZalvovexButtonInsertarIva.SoloLectura = false;
            this.objZalvovexButtonInsertarIva.TabIndex = 5;
            this.objZalvovexButtonInsertarIva.Text = "Insertar [F3]";
            this.objZalvovexButtonInsertarIva.Click += new System.EventHandler(this.objZalvovexButtonInsertarIva_Click);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexWinGridRetIva);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonReferscarRet);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonConfirmarRet);
            this.ultraTabPageControl3.Controls.Add(this.objZalvovexButtonInsertarRet);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(606, 286);
            // 
            // objZalvovexWinGridRetIva
            // 
            this.objZalvovexWinGridRetIva.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridRetIva.Clave = false;
            this.objZalvovexWinGridRetIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridRetIva.EventCounter = 0;
            this.objZalvovexWinGridRetIva.Location = new System.Drawing.Point(8, 36);
            this.objZalvovexWinGridRetIva.ModificableDiseño = true;
            this.objZalvovexWinGridRetIva.ModificableHabilitado = true;
            this.objZalvovexWinGridRetIva.ModificableVisible = false;
            this.objZalvovexWinGridRetIva.Name = "objZalvovexWinGridRetIva";
            this.objZalvovexWinGridRetIva.ZalvovexVisible = true;
            this.objZalvovexWinGridRetIva.Size = new System.Drawing.Size(581, 243);
            this.objZalvovexWinGridRetIva.SoloLectura = false;
            this.objZalvovexWinGridRetIva.TabIndex = 12;
            this.objZalvovexWinGridRetIva.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridRetIva.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridRetIva_AfterRowInsert);
            // 
            // objZalvovexButtonReferscarRet
            // 
            this.objZalvovexButtonReferscarRet.Clave = false;
            this.objZalvovexButtonReferscarRet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonReferscarRet.Location = new System.Drawing.Point(217, 7);
            this.objZalvovexButtonReferscarRet.ModificableDiseño = true;
            this.objZalvovexButtonReferscarRet.ModificableHabilitado = true;
            this.objZalvovexButtonReferscarRet.ModificableVisible = true;
            this.objZalvovexButtonReferscarRet.Name = "objZalvovexButtonReferscarRet";
            this.objZalvovexButtonReferscarRet.ZalvovexVisible = true;
            this.objZalvovexButtonReferscarRet.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButtonReferscarRet.SoloLectura = false;
            this.objZalvovexButtonReferscarRet.TabIndex = 11;
            this.objZalvovexButtonReferscarRet.Text = "Refrescar [F5]";
            this.objZalvovexButtonReferscarRet.Click += new System.EventHandler(this.objZalvovexButtonReeferscarRet_Click);
            // 
            // objZalvovexButtonConfirmarRet
            // 
            this.objZalvovexButtonConfirmarRet.Clave = false;
            this.objZalvovexButtonConfirmarRet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmarRet.Location = new System.Drawing.Point(107, 7);
            this.objZalvovexButtonConfirmarRet.ModificableDiseño = true;
            this.objZalvovexButtonConfirmarRet.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmarRet.ModificableVisible = true;
            this.objZalvovexButtonConfirmarRet.Name = "objZalvovexButtonConfirmarRet";
            this.objZalvovexButtonConfirmarRet.ZalvovexVisible = true;
            this.objZalvovexButtonConfirmarRet.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButtonConfirmarRet.SoloLectura = false;
            this.objZalvovexButtonConfirmarRet.TabIndex = 10;
            this.objZalvovexButtonConfirmarRet.Text = "Confirmar [F2]";
            this.objZalvovexButtonConfirmarRet.Click += new System.EventHandler(this.objZalvovexButtonConfirmarRet_Click);
            // 
            // objZalvovexButtonInsertarRet
            // 
            this.objZalvovexButtonInsertarRet.Clave = false;
            this.objZalvovexButtonInsertarRet.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonInsertarRet.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexButtonInsertarRet.ModificableDiseño = true;
            this.objZalvovexButtonInsertarRet.ModificableHabilitado = true;
            this.objZalvovexButtonInsertarRet.ModificableVisible = true;
            this.objZalvovexButtonInsertarRet.Name = "objZalvovexButtonInsertarRet";
            this.objZalvovexButtonInsertarRet.ZalvovexVisible = true;
            this.objZalvovexButtonInsertarRet.Size = new System.Drawing.Size(97, 23);
            this.objZalvovexButtonInsertarRet.SoloLectura = false;
            this.objZalvovexButtonInsertarRet.TabIndex = 9;
            this.objZalvovexButtonInsertarRet.Text = "Insertar [F3]";
            this.objZalvovexButtonInsertarRet.Click += new System.EventHandler(this.objZalvovexButtonInsertarRet_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGrid);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_Refrescar);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_Confirmar);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_Insertar);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(606, 286);
            // 
            // objZalvovexWinGrid
            // 
            this.objZalvovexWinGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGrid.Clave = false;
            this.objZalvovexWinGrid.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid.EventCounter = 0;
            this.objZalvovexWinGrid.Location = new System.Drawing.Point(8, 36);
            this.objZalvovexWinGrid.ModificableDiseño = true;
            this.objZalvovexWinGrid.ModificableHabilitado = true;
            this.objZalvovexWinGrid.ModificableVisible = false;
            this.objZalvovexWinGrid.Name = "objZalvovexWinGrid";
            this.objZalvovexWinGrid.ZalvovexVisible = true;
            this.objZalvovexWinGrid.Size = new System.Drawing.Size(581, 243);
            this.objZalvovexWinGrid.SoloLectura = false;
            this.objZalvovexWinGrid.TabIndex = 8;
            this.objZalvovexWinGrid.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(217, 7);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(104, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 7;
            this.objZalvovexButton_Refrescar.Text = "Refrescar [F5]";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(107, 7);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(108, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 6;
            this.objZalvovexButton_Confirmar.Text = "Confirmar [F2]";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_Insertar
            // 
            this.objZalvovexButton_Insertar.Clave = false;
            this.objZalvovexButton_Insertar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Insertar.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexButton_Insertar.ModificableDiseño = true;
            this.objZalvovexButton_Insertar.ModificableHabilitado = true;
            this.objZalvovexButton_Insertar.ModificableVisible = true;
            this.objZalvovexButton_Insertar.Name = "objZalvovexButton_Insertar";
            this.objZalvovexButton_Insertar.ZalvovexVisible = true;
            this.objZalvovexButton_Insertar.Size = new System.Drawing.Size(97, 23);
            this.objZalvovexButton_Insertar.SoloLectura = false;
            this.objZalvovexButton_Insertar.TabIndex = 5;
            this.objZalvovexButton_Insertar.Text = "Insertar [F3]";
            this.objZalvovexButton_Insertar.Click += new System.EventHandler(this.objZalvovexButton_Insertar_Click);
            // 
            // objZalvovexButton_Cerrar
            // 
            this.objZalvovexButton_Cerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexButton_Cerrar.Clave = false;
            this.objZalvovexButton_Cerrar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Cerrar.Location = new System.Drawing.Point(536, 6);
            this.objZalvovexButton_Cerrar.ModificableDiseño = true;
            this.objZalvovexButton_Cerrar.ModificableHabilitado = true;
            this.objZalvovexButton_Cerrar.ModificableVisible = true;
            this.objZalvovexButton_Cerrar.Name = "objZalvovexButton_Cerrar";
            this.objZalvovexButton_Cerrar.ZalvovexVisible = true;
            this.objZalvovexButton_Cerrar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButton_Cerrar.SoloLectura = false;
            this.objZalvovexButton_Cerrar.TabIndex = 4;
            this.objZalvovexButton_Cerrar.Text = "Cerrar [Esc]";
            this.objZalvovexButton_Cerrar.Click += new System.EventHandler(this.objZalvovexButton_Cerrar_Click);
            // 
            // objErrorProvider
            // 
            this.objErrorProvider.ContainerControl = this;
            // 
            // objZalvovexTabControl
            // 
            this.objZalvovexTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexTabControl.Clave = false;
            this.objZalvovexTabControl.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl1);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl2);
            this.objZalvovexTabControl.Controls.Add(this.ultraTabPageControl3);
            this.objZalvovexTabControl.Location = new System.Drawing.Point(6, 15);
            this.objZalvovexTabControl.ModificableDiseño = true;
            this.objZalvovexTabControl.ModificableHabilitado = true;
            this.objZalvovexTabControl.ModificableVisible = true;
            this.objZalvovexTabControl.Name = "objZalvovexTabControl";
            this.objZalvovexTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.objZalvovexTabControl.ZalvovexVisible = true;
            this.objZalvovexTabControl.Size = new System.Drawing.Size(610, 312);
            this.objZalvovexTabControl.SoloLectura = false;
            this.objZalvovexTabControl.TabIndex = 5;
            ultraTab1.Key = "tipoIva";
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "Tipos de I.V.A.";
            ultraTab2.Key = "tipoRetIva";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Tipos de Retención de I.V.A.";
            ultraTab3.Key = "tipoRetIrpf";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Tipos de Retención de I.R.P.F";
            this.objZalvovexTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(606, 286);
            // 
            // RetencionesIrpfParaSriForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 330);
            this.Controls.Add(this.objZalvovexButton_Cerrar);
            this.Controls.Add(this.objZalvovexTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RetencionesIrpfParaSriForm";
            this.Text = "Configuraciones S.R.I.";
            this.Load += new System.EventHandler(this.RetencionesIrpfParaSriForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RetencionesIrpfParaSriForm_FormClosed);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridTipoIva)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridRetIva)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTabControl)).EndInit();
            this.objZalvovexTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
    }

}
