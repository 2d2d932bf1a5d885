/*
 * Shows the postal-code table CPOSTALE in an editable grid where rows can be added, edited,
 * deleted, checked and saved. InitializeForm builds a grid helper over a SELECT of the stored
 * columns, then adds four read-only lookup columns taken from the Provinci and Pais tables. All
 * loading, new rows, saving and reloading go through that helper, while
 * ComprobacionesErrorProvider checks the rows before any save and puts its messages on the grid's
 * error icon. Refresh and close first ask whether unsaved changes should be saved, and a save only
 * happens when the check passes.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using VelvoRia.LogicaNegocio;
using VelvoRia.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.WinForms.Util;
using System.Data;
using ORATHOR.Comunicacion;
using WelriTor;
using Zalvovex.Interfaces;
using Zalvovex.Interfaces.Util;
using BrariTor;

namespace ORATHOR.ModuloComunes.Ficheros.CodigoPostales
{
    public class FormCodigoPostales : ZalvovexFormPersonalizable, Zalvovex.WinForms.Util.IScreenId
    {
        private System.ComponentModel.IContainer components;
        private WelriTor.ZalvovexButton objZalvovexButton_Refrescar;
        private WelriTor.ZalvovexButton objZalvovexButton_Confirmar;
        private WelriTor.ZalvovexButton objZalvovexButton_InsertarLinea;
        private WelriTor.ZalvovexWinGrid objZalvovexWinGrid_CodigoPostales;
        private ErrorProvider objErrorProviderGrid;
        /// <summary>
        /// Grid helper created in InitializeForm and used by every handler; it must exist before
        /// any button or close event runs.
        /// </summary>
        private Zalvovex.Interfaces.ZalvovexGridSoloClass objZalvovexGridSoloClass;
        private VelvoRia.Core.BusinessContainer<VelvoRia.Core.Seguridad.RolOrathor> roles;
        /// <summary>
        /// Created on first use by GetCore and reused afterwards.
        /// </summary>
        private VelvoRia.Core.ICore objCore = null;
        
        public FormCodigoPostales()
        {
            // InitializeComponent must come first because InitializeForm uses the controls it
            // creates; regionalization and the screen id then run over the finished form.
            this.InitializeComponent();
            InitializeForm();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0200090", DatosUser.Idioma);

            setScreenId();
        }
    
        private void InitializeForm()
        {
            objZalvovexButton_Confirmar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
            objZalvovexButton_Refrescar.Appearance.Image = IxraRex.Imagenes.GetBotonRefrescar();
            objZalvovexButton_InsertarLinea.Appearance.Image = IxraRex.Imagenes.GetBotonInsertarLinea();
            this.objErrorProviderGrid.SetIconAlignment(this.objZalvovexWinGrid_CodigoPostales, ErrorIconAlignment.TopRight);
            this.objErrorProviderGrid.SetIconPadding(this.objZalvovexWinGrid_CodigoPostales, 2);

            DataSet objDataSet = new DataSet();
            // Only these five columns are stored; Provincia, Denominacion, CodPais and Pais are
            // added to the grid below and filled from other tables.
            string strSql = "SELECT CPosCod, CPosACod, CPosPob, RegiCod, CPosReg FROM CPostale";

            objZalvovexGridSoloClass = new ZalvovexGridSoloClass(ref this.objZalvovexWinGrid_CodigoPostales, strSql, ref objDataSet, false, BBDDOrathor.GetConexionPrincipal(), new string[] { "CPOSTALE" });
            this.objZalvovexGridSoloClass.inicializarEventos();

            // Column keys given here are the same keys read by ComprobacionesErrorProvider and the
            // cell-button handler, so renaming one means changing those lookups too.
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CPosCod", "Código", 80, 50, 140, 10, true, false, false, "Derecha", 0);    
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CPosACod", "Código Postal", 105, 50, 190, 20, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CPosPob", "Población", 190, 50, 190, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("RegiCod", "Código", 100, 50, 190, 10, false, false, false, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Provincia", "Provincia", 90, 50, 190, 10, false, true, true, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Denominacion", "Denominación", 100, 50, 726, 30, false, true, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CPosReg", "Región", 105, 50, 160, 30, false, false, true, "Izquierda", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("CodPais", "CodPaís", 70, 50, 190, 10, false, true, false, "Derecha", 0);
            this.objZalvovexGridSoloClass.InsertarColumnaGrid("Pais", "País", 75, 50, 190, 30, false, true, true, "Derecha", 0);
            
            // The same id "0200090" is used for regionalization, the role permission check and the
            // screen id.
            this.objZalvovexGridSoloClass.IdFormulario = "0200090";
            this.objZalvovexWinGrid_CodigoPostales.Tag = "0200090-1";            
            this.objZalvovexGridSoloClass.IdGrid = this.objZalvovexWinGrid_CodigoPostales.Tag.ToString();

            // Stops at the first role of the user for which tienePermisos returns true. The flag
            // is tested instead of rol because rol still holds the last role examined when none
            // matched; in that case IdRol is left unset.
            bool bEncontradoRol = false;
            VelvoRia.Core.Seguridad.RolOrathor rol = null;
            roles = GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            for (int i = 0; i < roles.getSize() && !bEncontradoRol; ++i)
            {
                rol = (VelvoRia.Core.Seguridad.RolOrathor)roles.getAt(i);
                bEncontradoRol = rol.tienePermisos("0200090");
            }
            if (bEncontradoRol)
            {
                this.objZalvovexGridSoloClass.IdRol = rol.Codigo;
            }

            // Denominacion is RegiDen from Provinci, found by matching the row's RegiCod;
            // Provincia and CodPais below use the same RegiCod match for RegiACod and PaisCod.
            this.objZalvovexGridSoloClass.setColumnaExterna("Denominacion", true, 5);
            System.Collections.ArrayList arrayCondiciones = new System.Collections.ArrayList();
            System.Collections.ArrayList arrayColumnas = new System.Collections.ArrayList();

            arrayCondiciones.Add("RegiCod");
            arrayColumnas.Add("RegiCod");
            this.objZalvovexGridSoloClass.setParametrosColExterna("Denominacion", "RegiDen", "Provinci", arrayCondiciones, arrayColumnas);

            this.objZalvovexGridSoloClass.setColumnaExterna("Provincia", true, 4);
            System.Collections.ArrayList arrayCondiciones1 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrayColumnas1 = new System.Collections.ArrayList();

            arrayCondiciones1.Add("RegiCod");
            arrayColumnas1.Add("RegiCod");
            this.objZalvovexGridSoloClass.setParametrosColExterna("Provincia", "RegiACod", "Provinci", arrayCondiciones1, arrayColumnas1);

            this.objZalvovexGridSoloClass.setColumnaExterna("CodPais", true, 7);
            System.Collections.ArrayList arrayCondiciones2 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrayColumnas2 = new System.Collections.ArrayList();

            arrayCondiciones2.Add("RegiCod");
            arrayColumnas2.Add("RegiCod");
            this.objZalvovexGridSoloClass.setParametrosColExterna("CodPais", "PaisCod", "Provinci", arrayCondiciones2, arrayColumnas2);

            this.objZalvovexGridSoloClass.setColumnaExterna("Pais", true, 8);
            System.Collections.ArrayList arrayCondiciones3 = new System.Collections.ArrayList();
            System.Collections.ArrayList arrayColumnas3 = new System.Collections.ArrayList();

            // Here the two lists differ: Pais.PaisCod is matched against the grid's CodPais, so
            // Pais depends on the CodPais lookup from Provinci.
            arrayCondiciones3.Add("PaisCod");
            arrayColumnas3.Add("CodPais");
            this.objZalvovexGridSoloClass.setParametrosColExterna("Pais", "PaisNom", "Pais", arrayCondiciones3, arrayColumnas3);
            
            // Adds a button to Provincia cells; clicking it raises ClickCellButton, which opens
            // the province search.
            this.objZalvovexGridSoloClass.setBotonEditar("Provincia", IxraRex.Imagenes.GetBotonBuscarConcreto());

            this.objZalvovexGridSoloClass.RefrescarGrid();
        }

        /// <summary>
        /// Returns the cached core, creating it on the first call only.
        /// </summary>
        private VelvoRia.Core.ICore GetCore()
        {
            if (objCore == null)
            {
                objCore = VelvoRia.Core.CoreFactory.createCore();
            }

            return objCore;
        }

        /// <summary>
        /// Returns None when everything is already saved. Otherwise it asks Yes/No/Cancel, stores
        /// the answer in the form's DialogResult and returns it.
        /// </summary>
        private DialogResult VerificarSiHayCambios(System.ComponentModel.CancelEventArgs e)
        {
            if (!objZalvovexGridSoloClass.IsDatosGuardadosEnBaseDatos())
            {
                this.DialogResult = ZalvovexMessageBox.Show(this, Regionalizar.traducirTexto("¿desea guardar los cambios?"), Regionalizar.traducirTexto(this.Text.ToLower()), ZalvovexMessageBox.ZalvovexButtons.YesNoCancel, ZalvovexMessageBox.ZalvovexIcon.Warning);

                return this.DialogResult;
            }

            return DialogResult.None;
        }
    
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexWinGrid_CodigoPostales = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButton_Refrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_Confirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButton_InsertarLinea = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CodigoPostales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGrid_CodigoPostales
            // 
            this.objZalvovexWinGrid_CodigoPostales.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexWinGrid_CodigoPostales.Clave = false;
            this.objZalvovexWinGrid_CodigoPostales.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGrid_CodigoPostales.Location = new System.Drawing.Point(8, 33);
            this.objZalvovexWinGrid_CodigoPostales.ModificableDiseño = true;
            this.objZalvovexWinGrid_CodigoPostales.ModificableHabilitado = true;
            this.objZalvovexWinGrid_CodigoPostales.ModificableVisible = true;
            this.objZalvovexWinGrid_CodigoPostales.Name = "objZalvovexWinGrid_CodigoPostales";
            this.objZalvovexWinGrid_CodigoPostales.ZalvovexVisible = true;
            this.objZalvovexWinGrid_CodigoPostales.Size = new System.Drawing.Size(733, 455);
            this.objZalvovexWinGrid_CodigoPostales.SoloLectura = false;
            this.objZalvovexWinGrid_CodigoPostales.TabIndex = 0;
            this.objZalvovexWinGrid_CodigoPostales.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.objZalvovexWinGrid_CodigoPostales.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGrid_CodigoPostales_ClickCellButton);
            this.objZalvovexWinGrid_CodigoPostales.AfterRowsDeleted += new System.EventHandler(this.objZalvovexWinGrid_CodigoPostales_AfterRowsDeleted);
            // 
            // objZalvovexButton_Refrescar
            // 
            this.objZalvovexButton_Refrescar.Clave = false;
            this.objZalvovexButton_Refrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Refrescar.Location = new System.Drawing.Point(183, 6);
            this.objZalvovexButton_Refrescar.ModificableDiseño = true;
            this.objZalvovexButton_Refrescar.ModificableHabilitado = true;
            this.objZalvovexButton_Refrescar.ModificableVisible = true;
            this.objZalvovexButton_Refrescar.Name = "objZalvovexButton_Refrescar";
            this.objZalvovexButton_Refrescar.ZalvovexVisible = true;
            this.objZalvovexButton_Refrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButton_Refrescar.SoloLectura = false;
            this.objZalvovexButton_Refrescar.TabIndex = 11;
            this.objZalvovexButton_Refrescar.Text = "Refrescar";
            this.objZalvovexButton_Refrescar.Click += new System.EventHandler(this.objZalvovexButton_Refrescar_Click);
            // 
            // objZalvovexButton_Confirmar
            // 
            this.objZalvovexButton_Confirmar.Clave = false;
            this.objZalvovexButton_Confirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_Confirmar.Location = new System.Drawing.Point(94, 6);
            this.objZalvovexButton_Confirmar.ModificableDiseño = true;
            this.objZalvovexButton_Confirmar.ModificableHabilitado = true;
            this.objZalvovexButton_Confirmar.ModificableVisible = true;
            this.objZalvovexButton_Confirmar.Name = "objZalvovexButton_Confirmar";
            this.objZalvovexButton_Confirmar.ZalvovexVisible = true;
            this.objZalvovexButton_Confirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButton_Confirmar.SoloLectura = false;
            this.objZalvovexButton_Confirmar.TabIndex = 12;
            this.objZalvovexButton_Confirmar.Text = "Confirmar";
            this.objZalvovexButton_Confirmar.Click += new System.EventHandler(this.objZalvovexButton_Confirmar_Click);
            // 
            // objZalvovexButton_InsertarLinea
            // 
            this.objZalvovexButton_InsertarLinea.Clave = false;
            this.objZalvovexButton_InsertarLinea.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_InsertarLinea.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButton_InsertarLinea.ModificableDiseño = true;
            this.objZalvovexButton_InsertarLinea.ModificableHabilitado = true;
            this.objZalvovexButton_InsertarLinea.ModificableVisible = true;
            this.objZalvovexButton_InsertarLinea.Name = "objZalvovexButton_InsertarLinea";
            this.objZalvovexButton_InsertarLinea.ZalvovexVisible = true;
            this.objZalvovexButton_InsertarLinea.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButton_InsertarLinea.SoloLectura = false;
            this.objZalvovexButton_InsertarLinea.TabIndex = 10;
            this.objZalvovexButton_InsertarLinea.Text = "Insertar";
            this.objZalvovexButton_InsertarLinea.Click += new System.EventHandler(this.objZalvovexButton_InsertarLinea_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormCodigoPostales
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 509);
            this.Controls.Add(this.objZalvovexButton_Refrescar);
            this.Controls.Add(this.objZalvovexButton_Confirmar);
            this.Controls.Add(this.objZalvovexButton_InsertarLinea);
            this.Controls.Add(this.objZalvovexWinGrid_CodigoPostales);
            this.Name = "FormCodigoPostales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "A/B/C/M CodigosPostales";
            this.Closed += new System.EventHandler(this.FormCodigoPostales_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormCodigoPostales_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCodigoPostales_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGrid_CodigoPostales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Releases the reference registered under this form's Name.
        /// </summary>
        private void FormCodigoPostales_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloComunes.liberarReferencia(this.Name);
        }

        private void objZalvovexButton_InsertarLinea_Click(object sender, EventArgs e)
        {
            // Adds an empty row and clears any earlier error text, since that text may no longer
            // match the rows.
            objZalvovexGridSoloClass.CrearFilaVacia();            
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CodigoPostales, "");
        }

        private void objZalvovexButton_Confirmar_Click(object sender, EventArgs e)
        {
            // Saves only when the check passes; otherwise the error icon keeps the messages and
            // nothing is written.
            if ( ComprobacionesErrorProvider())
            {
                this.objZalvovexGridSoloClass.Confirmar();
            }  
        }

        /// <summary>
        /// Yes validates, saves and reloads, but if the check fails nothing is saved or reloaded
        /// and the errors stay shown. No or None reloads and drops unsaved edits. Cancel does
        /// nothing.
        /// </summary>
        private void objZalvovexButton_Refrescar_Click(object sender, EventArgs e)
        {         
            DialogResult dr = this.VerificarSiHayCambios(new System.ComponentModel.CancelEventArgs());

            if (dr == DialogResult.Yes)
            {
                if( ComprobacionesErrorProvider())
                {
                    this.objZalvovexGridSoloClass.Confirmar();
                    this.objZalvovexGridSoloClass.RefrescarGrid();
                    this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CodigoPostales, "");
                }               
            }
            else if (dr == DialogResult.No || dr == DialogResult.None)
            {                    
                this.objZalvovexGridSoloClass.RefrescarGrid();
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CodigoPostales, "");               
            }
        }

        /// <summary>
        /// Runs two passes over the rows, one for required fields and unknown provinces and one for
        /// duplicates. All messages are joined into one string. It returns false whenever that
        /// string is not empty or a duplicate was found.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            string cadenaErrores = "";
            bool valor = true;
            int contFilas = 0;
            int errorFila = 0;
            int row = 0;
            int numRegistros = 0;
            string cpostal = String.Empty;
            string provincia = String.Empty;
            string poblacion = String.Empty;
            string pais = String.Empty;

            foreach (UltraGridRow ugr in this.objZalvovexWinGrid_CodigoPostales.Rows)
            {
                //SE OBTIENE LA FILA EN LA QUE SE ENCUENTRAN LOS PRIMEROS ERRORES, PARA FORMAR EL MENSAJE FINAL DE ERROR.
                //Y LA CANTIDAD DE ERRORES DE LA FILA QUE SE ESTA TRATANDO                    
                contFilas++;
                // Reset for each row so the "Error en Fila n" heading is written at most once per
                // row, even when both checks fail.
                errorFila = 0;

                //SE TRATAN LOS CAMPOS VACIOS
                if ((ugr.Cells["CPosACod"].Value == System.DBNull.Value || ugr.Cells["CPosPob"].Value == System.DBNull.Value ||
                     ugr.Cells["RegiCod"].Value == System.DBNull.Value))
                {
                    errorFila++;
                    cadenaErrores = cadenaErrores + "Error en Fila " + Convert.ToString(contFilas) + "\n";
                    if (ugr.Cells["CPosACod"].Value == System.DBNull.Value)
                    { cadenaErrores = cadenaErrores + "   Error: Debe introducir código postal\n"; }

                    if (ugr.Cells["CPosPob"].Value == System.DBNull.Value)
                    { cadenaErrores = cadenaErrores + "   Error: Debe introducir Población\n"; }

                    if (ugr.Cells["RegiCod"].Value == System.DBNull.Value)
                    { cadenaErrores = cadenaErrores + "   Error: Debe introducir Provincia\n"; }
                }

                // The province check uses the text shown in Provincia, skips it when blank, and
                // runs only when RegiCod has a value.
                if (ugr.Cells["RegiCod"].Value != System.DBNull.Value)
                {
                    string provincial = ugr.Cells["Provincia"].Text;
                    if ((provincial.Trim() != "") && (Provinci.ExisteProvincia(Convert.ToString(provincial.Trim()), BBDDOrathor.GetConexionPrincipal()) == false))
                    {
                        if (errorFila == 0){cadenaErrores = cadenaErrores + "Error en Fila " + Convert.ToString(contFilas) + "\n";}
                        cadenaErrores = cadenaErrores + "   Error : Código no existe \n";
                    }
                }
            }

            foreach (UltraGridRow ugr in this.objZalvovexWinGrid_CodigoPostales.Rows)
            {
                // A row is checked for duplicates if any of CPosACod, Provincia or CodPais has a
                // value.
                if ((ugr.Cells["CPosACod"].Value != System.DBNull.Value || ugr.Cells["Provincia"].Value != System.DBNull.Value || ugr.Cells["CodPais"].Value != System.DBNull.Value) )
                {
                    cpostal = ugr.Cells["CPosACod"].Text;
                    poblacion = ugr.Cells["CPosPob"].Text;
                    pais = ugr.Cells["CodPais"].Text;
                
                    #region validador si existe el codigo postal
                    // Each checked row is compared with every row, including itself, so one match
                    // is normal. Comparison ignores case and surrounding spaces. Example: rows 2
                    // and 5 share code, population and country. When row 2 is checked, the count
                    // reaches 2 at row 5, so "Fila Número 5" and "Registro Duplicado" are added.
                    // valor then turns false, and later rows skip the scan, so only the first
                    // duplicate found is reported.
                    if (valor == true)
                    {                        
                        foreach (UltraGridRow ugr1 in this.objZalvovexWinGrid_CodigoPostales.Rows)
                        {
                            row++;
                            if (ugr1.Cells["CPosACod"].Text.Trim().ToUpper() == cpostal.Trim().ToUpper() && ugr1.Cells["CPosPob"].Text.Trim().ToUpper() == poblacion.Trim().ToUpper() && ugr1.Cells["CodPais"].Text.Trim().ToUpper() == pais.Trim().ToUpper())
                            {
                                numRegistros++;
                                if (numRegistros > 1)
                                {
                                    cadenaErrores = cadenaErrores + "   Fila Número " + row + " \n";
                                    cadenaErrores = cadenaErrores + "   Error : Registro Duplicado \n";
                                    valor = false;
                                }
                            }
                        }
                    }
                    #endregion
                    // Count and 1-based row position are reset before the next row is checked.
                    numRegistros = 0;
                    row = 0;
                }    
            }
            // Setting the error text shows the icon with all messages on the grid; an empty string
            // hides it.
            if (!cadenaErrores.Equals(""))
            {
                this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CodigoPostales, cadenaErrores);
                valor = false;
            }
            else { this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CodigoPostales, ""); }

            return valor;
        }

        /// <summary>
        /// Only the Provincia button is handled. Column 0 of the first search row goes to RegiCod
        /// and column 1 to Provincia; an empty result leaves the row unchanged.
        /// </summary>
        private void objZalvovexWinGrid_CodigoPostales_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("PROVINCIA"))
            {
                System.Data.DataTable tabla = Busquedas.Provincia();
                if (tabla.Rows.Count > 0)
                {
                    this.objZalvovexWinGrid_CodigoPostales.Rows[e.Cell.Row.Index].Cells["Regicod"].Value = Convert.ToString(tabla.Rows[0][0]).Trim();
                    this.objZalvovexWinGrid_CodigoPostales.Rows[e.Cell.Row.Index].Cells["Provincia"].Value = Convert.ToString(tabla.Rows[0][1]).Trim();
                    // Recomputes the lookup columns so Denominacion, CodPais and Pais follow the
                    // new RegiCod.
                    this.objZalvovexGridSoloClass.RefrescarColumnasExternas();
                }
            }
        }
    
        /// <summary>
        /// Yes saves and lets the form close only if the check passes; otherwise the close is
        /// cancelled and the form is brought to front with errors shown. Cancel keeps the form
        /// open. No or None closes without saving.
        /// </summary>
        private void FormCodigoPostales_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DialogResult dr = VerificarSiHayCambios(e);

            if (dr == DialogResult.Yes)
            {
                if( !ComprobacionesErrorProvider())
                {
                    this.Activate();
                    e.Cancel = true;

                }  
                else { objZalvovexGridSoloClass.Confirmar(); } 
                            
            }
            else if (dr == DialogResult.Cancel)
            {

                this.Activate();
                e.Cancel = true;
            }
        }

        private void objZalvovexWinGrid_CodigoPostales_AfterRowsDeleted(object sender, EventArgs e)
        {
            // Clears the error text after rows are deleted, because the row numbers in it may have
            // changed.
            this.objErrorProviderGrid.SetError(this.objZalvovexWinGrid_CodigoPostales, "");
        }

        private void FormCodigoPostales_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OnClosing has already run for this close, before FormClosing; running it again here
            // would ask its save question a second time.
        }

        #region IScreenId Members

        /// <summary>
        /// Appends the screen id's text to the title. The constructor calls it once, and each
        /// further call would append it again.
        /// </summary>
        public void setScreenId()
        {
            ScreenId screenId = new ScreenId("02", "0200090");
            this.Text = this.Text + screenId;
        }

        #endregion
    }
}
