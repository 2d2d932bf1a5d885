/*
 * Lets the user edit a grid list of unitario codes for one work code (sCodigoObra), with units and
 * optional article data, and delete entries from it. The constructor stores the work code, builds
 * the controls, then InitializeForm sets up an empty one-table data set, the grid columns and the
 * user's role. Editing or searching a CodigoUnitario cell checks it against the work's unitarios
 * and the stored list and fills its description. Confirm checks required fields and duplicates,
 * then reads every row inside a database transaction. Deletion checks each row's article state,
 * then deletes the stored rows in a transaction. All checks report through one ErrorProvider
 * message on the grid, and each new message replaces the last one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using IxraRex;
using GarlaVan;
using Zalvovex.Interfaces;
using BrariTor;
using Zalvovex.BasesDatos;
using ORATHOR.Comunicacion;
using WelriTor;
using Infragistics.Win.UltraWinGrid;
using Zalvovex.WinForms.Util;
using VelvoRia.SQLOrathor.Tablas;
using VelvoRia.LogicaNegocio;
using VelvoRia.Core;
using VelvoRia.Core.Seguridad;
using VelvoRia.WinForms.Util;


namespace ORATHOR.ModuloPresupuestosObra.Presupuestos
{
    public class FormMantenimientoAcopNece: Form, IScreenId
    {
        private ZalvovexButton objZalvovexButtonRefrescar;
        private ZalvovexButton objZalvovexButtonConfirmar;
        private ZalvovexWinGrid objZalvovexWinGridAcopNece;
        private ZalvovexButton objZalvovexButtonNuevoRegistro;
        /// <summary>
        /// Holds a single message for the whole grid: every check calls SetError on it, so each
        /// call replaces the previous text, and an empty string clears it.
        /// </summary>
        private ErrorProvider objErrorProviderGrid;

        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Backs the grid; the refresh button swaps it for an empty clone, and the AcceptChanges
        /// call after deletes acts on whichever instance is current.
        /// </summary>
        private DataSet objDataSetAcopNece;
        private ZalvovexGridClass objZalvovexGridClassAcopNece;
        /// <summary>
        /// Work code given to the constructor; every lookup, validation query and delete in this
        /// form is scoped to it.
        /// </summary>
        private string sCodigoObra;
        /// <summary>
        /// True only while AfterCellUpdate writes to CodigoUnitario itself, so that the write does
        /// not run the same checks again.
        /// </summary>
        private bool bBloqueoAfterCellUpdate;
        /// <summary>
        /// Roles of the current user, read once in InitializeForm to find one that carries
        /// permission 1200167.
        /// </summary>
        private BusinessContainer<RolOrathor> roles;
        private ICore objCore;

        /// <summary>
        /// Creates the core object on first use and returns that same instance on later calls.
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
        /// The work code is stored first; InitializeForm needs the controls made by
        /// InitializeComponent; setScreenId must come after InitializeComponent sets the title it
        /// appends to.
        /// </summary>
        public FormMantenimientoAcopNece(string sParCodigoObra)
        {
            //
            // Necesario para admitir el Diseñador de Windows Forms
            //
            sCodigoObra = sParCodigoObra;
            InitializeComponent();
            InitializeForm();
            setScreenId();
        }
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexWinGridAcopNece = new WelriTor.ZalvovexWinGrid();
            this.objZalvovexButtonRefrescar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonConfirmar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonNuevoRegistro = new WelriTor.ZalvovexButton();
            this.objErrorProviderGrid = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAcopNece)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexWinGridAcopNece
            // 
            this.objZalvovexWinGridAcopNece.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.objZalvovexWinGridAcopNece.Clave = false;
            this.objZalvovexWinGridAcopNece.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridAcopNece.Cursor = System.Windows.Forms.Cursors.Default;
            this.objZalvovexWinGridAcopNece.Location = new System.Drawing.Point(8, 33);
            this.objZalvovexWinGridAcopNece.ModificableDiseño = true;
            this.objZalvovexWinGridAcopNece.ModificableHabilitado = true;
            this.objZalvovexWinGridAcopNece.ModificableVisible = false;
            this.objZalvovexWinGridAcopNece.Name = "objZalvovexWinGridAcopNece";
            this.objZalvovexWinGridAcopNece.Size = new System.Drawing.Size(765, 525);
            this.objZalvovexWinGridAcopNece.SoloLectura = false;
            this.objZalvovexWinGridAcopNece.TabIndex = 2;
            this.objZalvovexWinGridAcopNece.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridAcopNece.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridAcopNece_BeforeRowsDeleted);
            this.objZalvovexWinGridAcopNece.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridAcopNece_ClickCellButton);
            this.objZalvovexWinGridAcopNece.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridAcopNece_AfterCellUpdate);
            // 
            // objZalvovexButtonRefrescar
            // 
            this.objZalvovexButtonRefrescar.Clave = false;
            this.objZalvovexButtonRefrescar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonRefrescar.Location = new System.Drawing.Point(184, 6);
            this.objZalvovexButtonRefrescar.ModificableDiseño = true;
            this.objZalvovexButtonRefrescar.ModificableHabilitado = true;
            this.objZalvovexButtonRefrescar.ModificableVisible = true;
            this.objZalvovexButtonRefrescar.Name = "objZalvovexButtonRefrescar";
            this.objZalvovexButtonRefrescar.Size = new System.Drawing.Size(85, 23);
            this.objZalvovexButtonRefrescar.SoloLectura = false;
            this.objZalvovexButtonRefrescar.TabIndex = 14;
            this.objZalvovexButtonRefrescar.Text = "Refrescar";
            this.objZalvovexButtonRefrescar.Click += new System.EventHandler(this.objZalvovexButtonRefrescar_Click);
            // 
            // objZalvovexButtonConfirmar
            // 
            this.objZalvovexButtonConfirmar.Clave = false;
            this.objZalvovexButtonConfirmar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonConfirmar.Location = new System.Drawing.Point(94, 6);
            this.objZalvovexButtonConfirmar.ModificableDiseño = true;
            this.objZalvovexButtonConfirmar.ModificableHabilitado = true;
            this.objZalvovexButtonConfirmar.ModificableVisible = true;
            this.objZalvovexButtonConfirmar.Name = "objZalvovexButtonConfirmar";
            this.objZalvovexButtonConfirmar.Size = new System.Drawing.Size(84, 23);
            this.objZalvovexButtonConfirmar.SoloLectura = false;
            this.objZalvovexButtonConfirmar.TabIndex = 15;
            this.objZalvovexButtonConfirmar.Text = "Confirmar";
            this.objZalvovexButtonConfirmar.Click += new System.EventHandler(this.objZalvovexButtonConfirmar_Click);
            // 
            // objZalvovexButtonNuevoRegistro
            // 
            this.objZalvovexButtonNuevoRegistro.Clave = false;
            this.objZalvovexButtonNuevoRegistro.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoRegistro.Location = new System.Drawing.Point(8, 6);
            this.objZalvovexButtonNuevoRegistro.ModificableDiseño = true;
            this.objZalvovexButtonNuevoRegistro.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoRegistro.ModificableVisible = true;
            this.objZalvovexButtonNuevoRegistro.Name = "objZalvovexButtonNuevoRegistro";
            this.objZalvovexButtonNuevoRegistro.Size = new System.Drawing.Size(81, 23);
            this.objZalvovexButtonNuevoRegistro.SoloLectura = false;
            this.objZalvovexButtonNuevoRegistro.TabIndex = 13;
            this.objZalvovexButtonNuevoRegistro.Text = "Insertar";
            this.objZalvovexButtonNuevoRegistro.Click += new System.EventHandler(this.objZalvovexButtonInsertar_Click);
            // 
            // objErrorProviderGrid
            // 
            this.objErrorProviderGrid.ContainerControl = this;
            // 
            // FormMantenimientoAcopNece
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.objZalvovexButtonRefrescar);
            this.Controls.Add(this.objZalvovexButtonConfirmar);
            this.Controls.Add(this.objZalvovexButtonNuevoRegistro);
            this.Controls.Add(this.objZalvovexWinGridAcopNece);
            this.Name = "FormMantenimientoAcopNece";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Acopio de necesidades";
            this.Closed += new System.EventHandler(this.FormMantenimientoAcopNece_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexWinGridAcopNece)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Wires the grid to its data set, declares the visible columns, sets the form and grid
        /// ids, picks the role for permission 1200167, and finally refreshes the grid.
        /// </summary>
        private void InitializeForm()
        {
            objErrorProviderGrid.SetIconAlignment(objZalvovexWinGridAcopNece, ErrorIconAlignment.TopRight);
            objErrorProviderGrid.SetIconPadding(objZalvovexWinGridAcopNece, 2);

            objDataSetAcopNece = new DataSet();
            // No rows are loaded: the one table holds the columns the grid shows and the handlers read.
            objDataSetAcopNece.Tables.Add("AcopNece").Columns.AddRange(new DataColumn[] {
                new DataColumn("Contador", typeof(long)), new DataColumn("CodigoUnitario", typeof(string)),
                new DataColumn("DescripcionUnitario", typeof(string)), new DataColumn("TipoUnitario", typeof(string)),
                new DataColumn("Unidades", typeof(decimal)), new DataColumn("CodigoEmpresa", typeof(string)),
                new DataColumn("CodigoArticulo", typeof(string)), new DataColumn("DescripcionArticulo", typeof(string)) });
            objZalvovexGridClassAcopNece = new ZalvovexGridClass(ref objZalvovexWinGridAcopNece, ref objDataSetAcopNece,
                false, BBDDOrathor.GetConexionPrincipal(), new string[] { objDataSetAcopNece.Tables[0].TableName });
            objZalvovexGridClassAcopNece.inicializarEventos();

            // Contador and CodigoEmpresa get no column here, yet the delete check, the delete
            // handler and the confirm handler read them from the row cells.
            objZalvovexGridClassAcopNece.InsertarColumnaGrid("CodigoUnitario", "Código unitario", 110, 55, 220, 15, false, false, true, "Derecha", 0);
            objZalvovexGridClassAcopNece.InsertarColumnaGrid("DescripcionUnitario", "D. unitario", 198, 99, 496, 255, false, true, true, "Izquierda", 0);
            objZalvovexGridClassAcopNece.InsertarColumnaGrid("TipoUnitario", "Tipo de unitario", 70, 35, 140, 3, false, true, false, "Izquierda", 0);
            objZalvovexGridClassAcopNece.InsertarColumnaGrid("Unidades", "Unidades", 110, 55, 220, 16, false, false, true, "Derecha", 0);
            objZalvovexGridClassAcopNece.InsertarColumnaGrid("CodigoArticulo", "C. artículo", 110, 55, 220, 15, false, true, true, "Derecha", 0);
            objZalvovexGridClassAcopNece.InsertarColumnaGrid("DescripcionArticulo", "D. artículo", 198, 99, 496, 255, false, true, true, "Derecha", 0);
            // The ClickCellButton handler below acts only on this column.
            objZalvovexGridClassAcopNece.setBotonEditar("CodigoUnitario", Imagenes.GetBotonBuscarConcreto());

            // 1200167 is the same id that the role search below and setScreenId use.
            objZalvovexGridClassAcopNece.IdFormulario = "1200167";
            objZalvovexWinGridAcopNece.Tag = "1200167-1";
            objZalvovexGridClassAcopNece.IdGrid = objZalvovexWinGridAcopNece.Tag.ToString();

            //Obtener el codigo de perfil que tiene controlado el grid
            bool bPermisosEncontrados = false;
            RolOrathor objRol = null;
            roles = this.GetCore().readRolesOrathorByUser(DatosUserGeneral.Nombre);
            // Stops at the first role that grants 1200167: with roles A, B and C where only B
            // grants it, the loop ends at index 1 and IdRol becomes B's code.
            for (int index = 0; (index < roles.getSize()) && (!bPermisosEncontrados); ++index)
            {
                objRol = roles.getAt(index);
                bPermisosEncontrados = objRol.tienePermisos("1200167");
            }
            // With no matching role, IdRol is left unset; objRol then points at the last role
            // read, or is null when the user has no roles.
            if (bPermisosEncontrados)
            {
                objZalvovexGridClassAcopNece.IdRol = objRol.Codigo;
            }
            objZalvovexGridClassAcopNece.RefrescarGrid();
        }

        /// <summary>
        /// Checks the rows about to be deleted and returns true only when none of them has an
        /// article in a blocking state; the error text is set even when empty, which clears older
        /// messages.
        /// </summary>
        private bool ComprobacionesErrorProviderBorrar(UltraGridRow[] aobjUltraGridRow)
        {
            string sMensaje = "";
            int iFila = 0;
            String sCodigoEmpresa;
            String sCodigoArticulo;
            Enumerados.EstadoArticulo objEstadoArticulo;
            foreach (UltraGridRow objUltraGridRowActual in aobjUltraGridRow)
            {
                // iFila counts positions in the array being deleted, not grid indexes: deleting
                // grid rows 4 and 7 reports them as Fila 1 and Fila 2.
                iFila++;
                // Rows missing either the company or the article code are not checked and never
                // block a delete.
                if (objUltraGridRowActual.Cells["CodigoEmpresa"].Value != DBNull.Value
                    && objUltraGridRowActual.Cells["CodigoArticulo"].Value != DBNull.Value)
                {
                    sCodigoEmpresa = Convert.ToString(objUltraGridRowActual.Cells["CodigoEmpresa"].Value);
                    sCodigoArticulo = Convert.ToString(objUltraGridRowActual.Cells["CodigoArticulo"].Value);
                    objEstadoArticulo = VelvoRia.SQLOrathor.EstructuraLogica.GestionCompras.GetEstadoAticulo(sCodigoObra,
                        sCodigoEmpresa, sCodigoArticulo, BBDDOrathor.GetConexionPrincipal());
                    // Only these three states block the delete; any other state lets the row go.
                    if (objEstadoArticulo.Equals(Enumerados.EstadoArticulo.ConPedido) ||
                        objEstadoArticulo.Equals(Enumerados.EstadoArticulo.CompleRecep) ||
                        objEstadoArticulo.Equals(Enumerados.EstadoArticulo.CompleRecepTodaFactu))
                    {
                        sMensaje += "Fila " + Convert.ToString(iFila) +
                            ":\n   No se puede borrar porque el artículo " + sCodigoArticulo +
                            " de la empresa " + sCodigoEmpresa +
                            " esta en estado \"" + Enumerados.ToString(objEstadoArticulo) + "\"\n";
                    }
                }
            }
            objErrorProviderGrid.SetError(objZalvovexWinGridAcopNece, sMensaje);
            if (sMensaje.Equals(""))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs two passes over every grid row and returns false if either pass finds a problem,
        /// leaving all findings as one message on the grid.
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            string sMensaje = "";
            int iFila = 0;
            int iFila2 = 0;
            bool bCorrectas = true;
            foreach (UltraGridRow objUltraGridRowActual2 in objZalvovexWinGridAcopNece.Rows)
            {
                iFila++;
                // Only DBNull counts as missing; an empty string, which AfterCellUpdate writes
                // into rejected cells, passes this test.
                if (objUltraGridRowActual2.Cells["CodigoUnitario"].Value == DBNull.Value
                    || objUltraGridRowActual2.Cells["Unidades"].Value == DBNull.Value)
                {
                    sMensaje += "Fila " + Convert.ToString(iFila) + ":\n";
                    if (objUltraGridRowActual2.Cells["CodigoUnitario"].Value == DBNull.Value)
                    {
                        sMensaje += "   Columna \"Código unitario\": Debe introducir código de unitario\n";
                    }
                    if (objUltraGridRowActual2.Cells["Unidades"].Value == DBNull.Value)
                    {
                        sMensaje += "   Columna \"Unidades\": Debe introducir unidades\n";
                    }
                    bCorrectas = false;
                }
            }

            // The duplicate pass runs only when every row has both required values, so at most one
            // kind of problem is reported at a time.
            if (bCorrectas)
            {
                iFila = 0;
                string sCodigoUnitario;
                bool bCabecera;
                foreach (UltraGridRow objUltraGridRowActual3 in objZalvovexWinGridAcopNece.Rows)
                {
                    iFila++;
                    bCabecera = false;
                    sCodigoUnitario = Convert.ToString(objUltraGridRowActual3.Cells["CodigoUnitario"].Value).Trim();
                    iFila2 = 0;
                    // Compares each row with every other row, so n rows cost n*n comparisons after
                    // trimming both codes.
                    foreach (UltraGridRow objUltraGridRowActual2 in objZalvovexWinGridAcopNece.Rows)
                    {
                        iFila2++;
                        // Each duplicate pair is reported from both sides: if rows 1 and 3 both
                        // hold A, row 1 says A repeats in row 3 and row 3 says it repeats in row
                        // 1.
                        if (sCodigoUnitario.Equals(Convert.ToString(objUltraGridRowActual2.Cells["CodigoUnitario"].Value).Trim())
                            && iFila != iFila2)
                        {
                            if (!bCabecera)
                            {
                                sMensaje += "Fila " + Convert.ToString(iFila) + ":\n";
                                bCabecera = true;
                            }
                            sMensaje += "   El unitario " + sCodigoUnitario +
                               " esta repetido en la fila " + Convert.ToString(iFila2) + "\n";
                            bCorrectas = false;
                        }
                    }
                }
            }
            objErrorProviderGrid.SetError(objZalvovexWinGridAcopNece, sMensaje);
            return bCorrectas;
        }

        /// <summary>
        /// Adds an empty row through the grid helper; its required cells stay DBNull until the user
        /// fills them.
        /// </summary>
        private void objZalvovexButtonInsertar_Click(object sender, EventArgs e)
        {
            objZalvovexGridClassAcopNece.CrearFilaVacia();
        }

        private void objZalvovexButtonConfirmar_Click(object sender, System.EventArgs e)
        {
            // Serializes clicks on this form instance so two confirmations cannot interleave.
            lock (this)
            {
                if (ComprobacionesErrorProvider() == true)
                {
                    BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                    try
                    {
                        objBBDD.beginTransaction();

                        long iNumero;
                        string sCodigoUnitario;
                        decimal dUnidades;
                        string sCodigoEmpresa;
                        string sCodigoArticulo;
                        Enumerados.TipoUnitario objTipoUnitario;
                        // Reads each row's values and resolves its unitario type through the same
                        // connection, inside the open transaction.
                        foreach (UltraGridRow acopio in objZalvovexWinGridAcopNece.Rows)
                        {
                            // Rows without a Contador skip this read.
                            if (acopio.Cells["Contador"].Value != System.DBNull.Value)
                            {
                                iNumero = Convert.ToInt64(acopio.Cells["Contador"].Value);
                            }
                            sCodigoUnitario = Convert.ToString(acopio.Cells["CodigoUnitario"].Value);
                            dUnidades = Convert.ToDecimal(acopio.Cells["Unidades"].Value);
                            sCodigoEmpresa = Convert.ToString(acopio.Cells["CodigoEmpresa"].Value);
                            sCodigoArticulo = Convert.ToString(acopio.Cells["CodigoArticulo"].Value);
                            objTipoUnitario = Enumerados.ToTipoUnitario(ParUnit.TipoUnitario(this.sCodigoObra, sCodigoUnitario, objBBDD));
                        }

                        // Reached only when every row was read without an exception.
                        objBBDD.commitTransaction();

                        Animacion objAnimacion = new Animacion(((MenuPrincipal.IFormMenuPrincipal)Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                        objAnimacion.IniciarAnimacion();
                        // Waits 6000 ms on the calling thread while the animation runs.
                        Thread.CurrentThread.Join(6000);
                        objAnimacion.DetenerAnimacion();

                    }
                    catch (Exception eThrown)
                    {
                        // Any exception from the transaction start, the row loop, the commit or
                        // the animation ends up here and triggers a rollback.
                        objBBDD.rollbackTransaction();
                        Log.LogException(eThrown);
                        LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(eThrown);
                    }
                }
            }
        }

        private void objZalvovexButtonRefrescar_Click(object sender, System.EventArgs e)
        {
            // Replaces the field with an empty copy of the data set's table, so the AcceptChanges
            // call in the delete handler acts on the data set passed here.
            objDataSetAcopNece = objDataSetAcopNece.Clone();
            objZalvovexGridClassAcopNece.RefrescarGrid(objDataSetAcopNece);
        }

        /// <summary>
        /// Replaces the grid's own delete prompt with the article-state check, then deletes the
        /// stored rows in one transaction.
        /// </summary>
        private void objZalvovexWinGridAcopNece_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Suppresses the grid's built-in confirmation prompt.
            e.DisplayPromptMsg = false;
            if (ComprobacionesErrorProviderBorrar(e.Rows) == true)
            {
                BBDD objBBDD = BBDDOrathor.GetConexionPrincipal();
                try
                {
                    objBBDD.beginTransaction();

                    foreach (UltraGridRow objUltraGridRow in e.Rows)
                    {
                        // Rows without a Contador get no Delete call.
                        if (objUltraGridRow.Cells["Contador"].Value != DBNull.Value)
                        {
                            AcopNece.Delete(this.sCodigoObra, Convert.ToInt64(objUltraGridRow.Cells["Contador"].Value), objBBDD);
                        }
                    }
                    objBBDD.commitTransaction();

                    Animacion objAnimacion = new Animacion(((MenuPrincipal.IFormMenuPrincipal)Comunicacion.MenuPrincipal.getFormMenuPrincipal()).GetObjetoAnimacionActivo());
                    objAnimacion.IniciarAnimacion();
                    // Waits 4000 ms on the calling thread while the animation runs.
                    Thread.CurrentThread.Join(4000);
                    objAnimacion.DetenerAnimacion();

                    // Runs only after the commit and the animation, marking the removed rows as
                    // accepted in the current data set.
                    objDataSetAcopNece.AcceptChanges();

                }
                catch (Exception eThrown)
                {
                    objBBDD.rollbackTransaction();
                    Log.LogException(eThrown);
                    LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(eThrown);
                }
            }
            else
            {
                // Keeps every selected row in the grid, even when only one of them failed the
                // check; the reasons stay on the error provider.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fills the clicked row with the first unitario of this work that is not yet in the stored
        /// list.
        /// </summary>
        private void objZalvovexWinGridAcopNece_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key.ToUpper().Equals("CODIGOUNITARIO"))
            {
                // Only the first result row is used (column 0 as the code, column 1 as the
                // description); an empty result leaves the row unchanged.
                DataTable dt = Busquedas.UnitariosQueNoEstanEnAcopNece(sCodigoObra);
                if (dt.Rows.Count > 0)
                {
                    objZalvovexWinGridAcopNece.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value = Convert.ToString(dt.Rows[0][0]).Trim();
                    objZalvovexWinGridAcopNece.Rows[e.Cell.Row.Index].Cells["DescripcionUnitario"].Value = Convert.ToString(dt.Rows[0][1]).Trim();
                }
            }
        }

        /// <summary>
        /// Validates a newly entered unitario code: it must exist for this work and must not
        /// already be in the stored list; otherwise both cells are emptied and the reason is shown.
        /// </summary>
        private void objZalvovexWinGridAcopNece_AfterCellUpdate(object sender, CellEventArgs e)
        {
            if (!bBloqueoAfterCellUpdate && e.Cell.Column.Key.ToUpper().Equals("CODIGOUNITARIO"))
            {
                string sCodigoUnitario =
                    Convert.ToString(objZalvovexWinGridAcopNece.Rows[e.Cell.Row.Index].Cells["CodigoUnitario"].Value);
                // The row index is zero-based, so the messages below add 1: index 2 is reported as
                // Fila 3.
                int iFila = e.Cell.Row.Index;

                if (ParUnit.Existe(sCodigoObra, sCodigoUnitario, BBDDOrathor.GetConexionPrincipal()) == false)
                {
                    // The flag makes the handler skip its own write of the empty code instead of
                    // checking that empty value again.
                    BloquearAfterCellUpdate();
                    objZalvovexWinGridAcopNece.Rows[iFila].Cells["CodigoUnitario"].Value = "";
                    DesbloquearAfterCellUpdate();
                    // This write needs no flag because the handler acts only on the CodigoUnitario
                    // column.
                    objZalvovexWinGridAcopNece.Rows[iFila].Cells["DescripcionUnitario"].Value = "";
                    objErrorProviderGrid.SetError(objZalvovexWinGridAcopNece, "Fila " +
                        Convert.ToString(iFila + 1) + ":\n   No se puede introducir el unitario " +
                        sCodigoUnitario + " porque dicho unitario no existe en la obra " +
                        sCodigoObra + "\n");
                    return;
                }

                // Second check: the code must not already be stored in the list for this work.
                if (AcopNece.Existe(sCodigoObra, null, null, 0, sCodigoUnitario, BBDDOrathor.GetConexionPrincipal()) == true)
                {
                    BloquearAfterCellUpdate();
                    objZalvovexWinGridAcopNece.Rows[iFila].Cells["CodigoUnitario"].Value = "";
                    DesbloquearAfterCellUpdate();
                    objZalvovexWinGridAcopNece.Rows[iFila].Cells["DescripcionUnitario"].Value = "";
                    objErrorProviderGrid.SetError(objZalvovexWinGridAcopNece, "Fila " +
                        Convert.ToString(iFila + 1) + ":\n   No se puede introducir el unitario " +
                        sCodigoUnitario + " de la obra " +
                        sCodigoObra + " porque ya existe en el acopio de necesidades\n");
                    return;
                }

                objZalvovexWinGridAcopNece.Rows[iFila].Cells["DescripcionUnitario"].Value =
                    ParUnit.Descripcion(sCodigoObra, sCodigoUnitario, BBDDOrathor.GetConexionPrincipal());

                // Clears the whole grid message, including any left by the confirm or delete
                // checks.
                objErrorProviderGrid.SetError(objZalvovexWinGridAcopNece, "");
            }
        }

        /// <summary>
        /// Used in a pair with DesbloquearAfterCellUpdate around a single cell write.
        /// </summary>
        private void BloquearAfterCellUpdate()
        {
            this.bBloqueoAfterCellUpdate = true;
        }

        private void DesbloquearAfterCellUpdate()
        {
            this.bBloqueoAfterCellUpdate = false;
        }

        /// <summary>
        /// The Closed event is wired to this handler, which does no work.
        /// </summary>
        private void FormMantenimientoAcopNece_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Método para asignar un identificador a uno ventana.
        /// </summary>
        public void setScreenId()
        {
            // The ScreenId's string form is appended to the title set in InitializeComponent,
            // using the same id 1200167 as the form and role settings.
            ScreenId objScreenId = new ScreenId("12", "1200167");
            this.Text = this.Text + objScreenId;
        }
    }
}
