/*
 * Copies an existing budget onto a destination promotion. The caller supplies the budget together
 * with land, construction and sale values, and the user picks the promotion by typing its code or
 * through the search button. The parameterized constructor stores those values in fields. The copy
 * button validates the code, optionally deletes the promotion's current budget after a Yes/No
 * confirmation, and inserts the copy into the Presu, Presu1 and PresuSub tables, all inside one
 * database transaction. A failure rolls the transaction back, is logged and is shown through the
 * standard error message, and closing the form releases its module reference by form name.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using BrariTor;
using Zalvovex.BasesDatos;
using VelvoRia.WinForms.Util;

using ORATHOR.Comunicacion;
using ORATHOR.LogicaDeNegocio;

namespace ORATHOR.ModuloPresupuestosPromotora.EstructuraPresupuestaria.Procesos
{
    ///<summary>
    ///<br>Nombre: FormAnalisisViabilidadCopia</br>
    ///<br>Descripción: FormAnalisisViabilidadCopia</br>
    ///</summary> 
    public class FormAnalisisViabilidadCopia : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region DISEÑO 
        private WelriTor.ZalvovexLabel objZalvovexLabelProductoNuevo;
        private WelriTor.ZalvovexLabel objZalvovexLabelProductoOrigen;
        private WelriTor.ZalvovexButton objZalvovexButtonCopiarPresupuesto;
        /// <summary>
        /// Destination promotion code, typed by the user or filled by the search. The designer
        /// limits it to 4 characters, and it is trimmed before every database call.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocionDestino;
        /// <summary>
        /// Shows the origin budget passed to the constructor; it is disabled so it cannot be
        /// edited.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPresupuestoOrigen;
        /// <summary>
        /// Disabled box filled with the promotion description by the search button or by leaving
        /// the code box.
        /// </summary>
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorPromocionDescripcion;
        private WelriTor.ZalvovexButton objZalvovexButtonBuscarPromocion;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Validation errors are attached to the search button rather than to the code box.
        /// </summary>
        private System.Windows.Forms.ErrorProvider objErrorProviderPromocionDestino;
        #endregion

        #region Variables
        /// <summary>
        /// Origin budget key and the three amounts stored by the parameterized constructor. Only
        /// GenerarPresupuestoPromocion reads them.
        /// </summary>
        private string sPresuOrigen;
        private decimal decValorTerreno;
        private decimal decValorConstruccion;
        #endregion

        #region Constructores
        /// <summary>
        /// This constructor leaves the origin and the amounts at their defaults and does not call
        /// InitializeForm, so the search image and the error icon placement are not set.
        /// </summary>
        public FormAnalisisViabilidadCopia()
        {
            InitializeComponent();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0900003", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();
        }

        /// <summary>
        /// Controls are localized with screen code 0900003 and the screen id is appended before the
        /// parameters are copied into fields. sPresuOrigenP must be non-null because ToString is
        /// called on it.
        /// </summary>
        public FormAnalisisViabilidadCopia(string sPresuOrigenP, decimal decValorTerrenoP, decimal decValorConstruccionP, decimal decValorVentaP)
        {
            InitializeComponent();
            InitializeForm();
            Zalvovex.WinForms.Util.Regionalizar.recorrerControles(this, "0900003", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            this.setScreenId();

            //Reproducir los datos de la página 1
            objZalvovexTextEditorPresupuestoOrigen.Text = sPresuOrigenP.ToString();

            //Guardar los parámetros de llamada
            sPresuOrigen = sPresuOrigenP;
            decValorTerreno = decValorTerrenoP;
            decValorConstruccion = decValorConstruccionP;
            decValorVenta = decValorVentaP;
        }
        #endregion
        /// <summary>
        /// Progress label written by the delete and insert steps.
        /// </summary>
        private WelriTor.ZalvovexLabel objZalvovexLabelInfoProceso;
        private decimal decValorVenta;
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Codigo generado por el diseñador de Windows Forms
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.objZalvovexButtonCopiarPresupuesto = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorPromocionDestino = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProductoNuevo = new WelriTor.ZalvovexLabel();
            this.objZalvovexButtonBuscarPromocion = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorPresupuestoOrigen = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelProductoOrigen = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorPromocionDescripcion = new WelriTor.ZalvovexTextEditor();
            this.objErrorProviderPromocionDestino = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexLabelInfoProceso = new WelriTor.ZalvovexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocionDestino)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuestoOrigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocionDescripcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPromocionDestino)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexButtonCopiarPresupuesto
            // 
            this.objZalvovexButtonCopiarPresupuesto.Clave = false;
            this.objZalvovexButtonCopiarPresupuesto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCopiarPresupuesto.Location = new System.Drawing.Point(8, 88);
            this.objZalvovexButtonCopiarPresupuesto.ModificableDiseño = true;
            this.objZalvovexButtonCopiarPresupuesto.ModificableHabilitado = true;
            this.objZalvovexButtonCopiarPresupuesto.ModificableVisible = true;
            this.objZalvovexButtonCopiarPresupuesto.Name = "objZalvovexButtonCopiarPresupuesto";
            this.objZalvovexButtonCopiarPresupuesto.Size = new System.Drawing.Size(392, 23);
            this.objZalvovexButtonCopiarPresupuesto.SoloLectura = false;
            this.objZalvovexButtonCopiarPresupuesto.TabIndex = 6;
            this.objZalvovexButtonCopiarPresupuesto.Text = "&Copiar Presupuesto";
            this.objZalvovexButtonCopiarPresupuesto.Click += new System.EventHandler(this.objZalvovexButtonCopiarPresupuesto_Click);
            // 
            // objZalvovexTextEditorPromocionDestino
            // 
            this.objZalvovexTextEditorPromocionDestino.AutoSize = false;
            this.objZalvovexTextEditorPromocionDestino.Clave = false;
            this.objZalvovexTextEditorPromocionDestino.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPromocionDestino.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPromocionDestino.Location = new System.Drawing.Point(120, 48);
            this.objZalvovexTextEditorPromocionDestino.MaxLength = 4;
            this.objZalvovexTextEditorPromocionDestino.ModificableDiseño = true;
            this.objZalvovexTextEditorPromocionDestino.ModificableHabilitado = true;
            this.objZalvovexTextEditorPromocionDestino.ModificableVisible = false;
            this.objZalvovexTextEditorPromocionDestino.Name = "objZalvovexTextEditorPromocionDestino";
            this.objZalvovexTextEditorPromocionDestino.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorPromocionDestino.SoloLectura = false;
            this.objZalvovexTextEditorPromocionDestino.TabIndex = 3;
            this.objZalvovexTextEditorPromocionDestino.Leave += new System.EventHandler(this.objZalvovexTextEditorPromocionDestino_Leave);
            // 
            // objZalvovexLabelProductoNuevo
            // 
            this.objZalvovexLabelProductoNuevo.Clave = false;
            this.objZalvovexLabelProductoNuevo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProductoNuevo.Location = new System.Drawing.Point(8, 51);
            this.objZalvovexLabelProductoNuevo.ModificableDiseño = true;
            this.objZalvovexLabelProductoNuevo.ModificableHabilitado = true;
            this.objZalvovexLabelProductoNuevo.ModificableVisible = true;
            this.objZalvovexLabelProductoNuevo.Name = "objZalvovexLabelProductoNuevo";
            this.objZalvovexLabelProductoNuevo.Size = new System.Drawing.Size(112, 14);
            this.objZalvovexLabelProductoNuevo.SoloLectura = false;
            this.objZalvovexLabelProductoNuevo.TabIndex = 2;
            this.objZalvovexLabelProductoNuevo.Text = "Promoción Destino";
            // 
            // objZalvovexButtonBuscarPromocion
            // 
            this.objZalvovexButtonBuscarPromocion.Clave = false;
            this.objZalvovexButtonBuscarPromocion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPromocion.Location = new System.Drawing.Point(184, 46);
            this.objZalvovexButtonBuscarPromocion.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPromocion.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPromocion.ModificableVisible = true;
            this.objZalvovexButtonBuscarPromocion.Name = "objZalvovexButtonBuscarPromocion";
            this.objZalvovexButtonBuscarPromocion.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBuscarPromocion.SoloLectura = false;
            this.objZalvovexButtonBuscarPromocion.TabIndex = 4;
            this.objZalvovexButtonBuscarPromocion.TabStop = false;
            this.objZalvovexButtonBuscarPromocion.Click += new System.EventHandler(this.objZalvovexButtonBuscarProducto_Click);
            // 
            // objZalvovexTextEditorPresupuestoOrigen
            // 
            this.objZalvovexTextEditorPresupuestoOrigen.AutoSize = false;
            this.objZalvovexTextEditorPresupuestoOrigen.Clave = false;
            this.objZalvovexTextEditorPresupuestoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPresupuestoOrigen.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPresupuestoOrigen.Enabled = false;
            this.objZalvovexTextEditorPresupuestoOrigen.Location = new System.Drawing.Point(120, 18);
            this.objZalvovexTextEditorPresupuestoOrigen.MaxLength = 10;
            this.objZalvovexTextEditorPresupuestoOrigen.ModificableDiseño = true;
            this.objZalvovexTextEditorPresupuestoOrigen.ModificableHabilitado = true;
            this.objZalvovexTextEditorPresupuestoOrigen.ModificableVisible = false;
            this.objZalvovexTextEditorPresupuestoOrigen.Name = "objZalvovexTextEditorPresupuestoOrigen";
            this.objZalvovexTextEditorPresupuestoOrigen.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexTextEditorPresupuestoOrigen.SoloLectura = false;
            this.objZalvovexTextEditorPresupuestoOrigen.TabIndex = 1;
            this.objZalvovexTextEditorPresupuestoOrigen.TabStop = false;
            // 
            // objZalvovexLabelProductoOrigen
            // 
            this.objZalvovexLabelProductoOrigen.Clave = false;
            this.objZalvovexLabelProductoOrigen.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProductoOrigen.Location = new System.Drawing.Point(8, 21);
            this.objZalvovexLabelProductoOrigen.ModificableDiseño = true;
            this.objZalvovexLabelProductoOrigen.ModificableHabilitado = true;
            this.objZalvovexLabelProductoOrigen.ModificableVisible = true;
            this.objZalvovexLabelProductoOrigen.Name = "objZalvovexLabelProductoOrigen";
            this.objZalvovexLabelProductoOrigen.Size = new System.Drawing.Size(120, 14);
            this.objZalvovexLabelProductoOrigen.SoloLectura = false;
            this.objZalvovexLabelProductoOrigen.TabIndex = 0;
            this.objZalvovexLabelProductoOrigen.Text = "Presupuesto Origen";
            this.objZalvovexLabelProductoOrigen.Click += new System.EventHandler(this.objZalvovexLabelProductoOrigen_Click);
            // 
            // objZalvovexTextEditorPromocionDescripcion
            // 
            this.objZalvovexTextEditorPromocionDescripcion.AutoSize = false;
            this.objZalvovexTextEditorPromocionDescripcion.Clave = false;
            this.objZalvovexTextEditorPromocionDescripcion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorPromocionDescripcion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorPromocionDescripcion.Enabled = false;
            this.objZalvovexTextEditorPromocionDescripcion.Location = new System.Drawing.Point(216, 48);
            this.objZalvovexTextEditorPromocionDescripcion.MaxLength = 10;
            this.objZalvovexTextEditorPromocionDescripcion.ModificableDiseño = true;
            this.objZalvovexTextEditorPromocionDescripcion.ModificableHabilitado = true;
            this.objZalvovexTextEditorPromocionDescripcion.ModificableVisible = false;
            this.objZalvovexTextEditorPromocionDescripcion.Name = "objZalvovexTextEditorPromocionDescripcion";
            this.objZalvovexTextEditorPromocionDescripcion.Size = new System.Drawing.Size(184, 20);
            this.objZalvovexTextEditorPromocionDescripcion.SoloLectura = false;
            this.objZalvovexTextEditorPromocionDescripcion.TabIndex = 5;
            this.objZalvovexTextEditorPromocionDescripcion.TabStop = false;
            // 
            // objErrorProviderPromocionDestino
            // 
            this.objErrorProviderPromocionDestino.ContainerControl = this;
            // 
            // objZalvovexLabelInfoProceso
            // 
            this.objZalvovexLabelInfoProceso.Clave = false;
            this.objZalvovexLabelInfoProceso.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelInfoProceso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.objZalvovexLabelInfoProceso.Location = new System.Drawing.Point(216, 21);
            this.objZalvovexLabelInfoProceso.ModificableDiseño = true;
            this.objZalvovexLabelInfoProceso.ModificableHabilitado = true;
            this.objZalvovexLabelInfoProceso.ModificableVisible = true;
            this.objZalvovexLabelInfoProceso.Name = "objZalvovexLabelInfoProceso";
            this.objZalvovexLabelInfoProceso.Size = new System.Drawing.Size(184, 14);
            this.objZalvovexLabelInfoProceso.SoloLectura = true;
            this.objZalvovexLabelInfoProceso.TabIndex = 0;
            // 
            // FormAnalisisViabilidadCopia
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(408, 125);
            this.Controls.Add(this.objZalvovexButtonCopiarPresupuesto);
            this.Controls.Add(this.objZalvovexTextEditorPromocionDestino);
            this.Controls.Add(this.objZalvovexLabelProductoNuevo);
            this.Controls.Add(this.objZalvovexButtonBuscarPromocion);
            this.Controls.Add(this.objZalvovexTextEditorPresupuestoOrigen);
            this.Controls.Add(this.objZalvovexLabelProductoOrigen);
            this.Controls.Add(this.objZalvovexTextEditorPromocionDescripcion);
            this.Controls.Add(this.objZalvovexLabelInfoProceso);
            this.Name = "FormAnalisisViabilidadCopia";
            this.Text = "Copiar Presupuesto a Promoción";
            this.Closed += new System.EventHandler(this.FormAnalisisViabilidadCopia_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocionDestino)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPresupuestoOrigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorPromocionDescripcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPromocionDestino)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Eventos
        /// <summary>
        /// Método que carga los controles iniciales del form y carga las imagenes
        /// </summary>
        private void InitializeForm()
        {
            // Sets the search image and places the error icon to the right of the destination code
            // box with 2 pixels of padding.
            objZalvovexButtonBuscarPromocion.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
            objErrorProviderPromocionDestino.SetIconAlignment(objZalvovexTextEditorPromocionDestino, ErrorIconAlignment.MiddleRight);
            objErrorProviderPromocionDestino.SetIconPadding(objZalvovexTextEditorPromocionDestino, 2);
        }
        #endregion

        #region Eventos de click en los botones
        private void objZalvovexLabelProductoOrigen_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the first returned row is used, with column 0 taken as the code and column 1 as the
        /// description. An empty table leaves both boxes unchanged.
        /// </summary>
        private void objZalvovexButtonBuscarProducto_Click(object sender, EventArgs e)
        {
            try
            {
                //Abrir el formulario para elegir una promoción
                System.Data.DataTable objData = Busquedas.Promociones();
                if (objData.Rows.Count > 0)
                { 
                    objZalvovexTextEditorPromocionDestino.Text = Convert.ToString(objData.Rows[0][0]).Trim();
                    objZalvovexTextEditorPromocionDescripcion.Text = Convert.ToString(objData.Rows[0][1]).Trim();
                }
            }
            catch (GarlaVan.BrariTorException objE)
            {
                // BrariTorException is caught before the general handler; both branches log the
                // exception and show the same standard message.
                Log.LogException(objE);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objE);
            }
            catch (Exception exceptionE)
            {
                Log.LogException(exceptionE);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exceptionE);
            }
        }

        /// <summary>
        /// Comprobación de objetos de error por código de error 
        /// </summary>
        private bool ComprobacionesErrorProvider()
        {
            // Both checks always run, so an empty code still reaches the existence lookup as an
            // empty string. Both errors go to the same button, so if both fail the second message
            // replaces the first.
            bool blnRetorno = true;
            if (objZalvovexTextEditorPromocionDestino.Text.Equals("")) 
            {
                objErrorProviderPromocionDestino.SetError(objZalvovexButtonBuscarPromocion, "Introduzca el Código de Promoción");
                blnRetorno = false;
            }
            if (!VelvoRia.SQLOrathor.Tablas.Promocio.Existe(objZalvovexTextEditorPromocionDestino.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
            {
                objErrorProviderPromocionDestino.SetError(objZalvovexButtonBuscarPromocion, "La Promoción introducida no existe");
                blnRetorno = false;
            }
            return blnRetorno;
        }

        private void objZalvovexButtonCopiarPresupuesto_Click(object sender, System.EventArgs e)
        {
            // Connection read from the ORATHOR entry. This object carries the transaction passed
            // to the delete and insert helpers, while the existence checks use the main connection
            // outside it.
            BBDD objTransaccion = new BBDD();
            objTransaccion.LeerFicheroConexion("ORATHOR");

            try
            {
                if (ComprobacionesErrorProvider())
                {
                    // The message is cleared only after validation passes; on failure the error
                    // stays visible on the button.
                    LimpiarControlError();
                    //Si ya tiene Presupuesto aviso para ver si se sobreescribe
                    if (VelvoRia.SQLOrathor.Tablas.Presu.ExistePromocion(objZalvovexTextEditorPromocionDestino.Text.Trim(), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal()))
                    {
                        // Answering No skips the copy entirely: nothing is written and no message
                        // is shown.
                        if (Zalvovex.Interfaces.Util.ZalvovexMessageBox.Show("Esta Promoción ya tiene Presupuesto ¿desea sobreescribirlo? (se borrarán los datos actuales)", "Sobreecribir Presupuesto", Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexButtons.YesNo, Zalvovex.Interfaces.Util.ZalvovexMessageBox.ZalvovexIcon.Question) == DialogResult.Yes)
                        {
                            try
                            {
                                // Delete and insert share one transaction, so a failure in either
                                // step rolls back to the budget as it was before the click.
                                objTransaccion.beginTransaction();
                                BorrarPresupuestoPromocion(objTransaccion);
                                GenerarPresupuestoPromocion(objTransaccion);
                                objTransaccion.commitTransaction();
                            }
                            catch (Exception ex)
                            {
                                Log.LogException(ex, new string[] { "Error al Copiar Presupuesto" });
                                try
                                {
                                    // A rollback failure is only logged, so the original exception
                                    // is the one rethrown to the outer handlers.
                                    if (objTransaccion != null) objTransaccion.rollbackTransaction();
                                }
                                catch (Exception exrollback)
                                {
                                    Log.LogException(exrollback);
                                }

                                // Rethrown so the outer catch blocks show the error to the user.
                                throw ex;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // With no existing budget, only the insert runs inside the
                            // transaction.
                            objTransaccion.beginTransaction();
                            GenerarPresupuestoPromocion(objTransaccion);
                            objTransaccion.commitTransaction();

                        }

                        catch (Exception ex)
                        {
                            Log.LogException(ex, new string[] { "Error al Copiar Presupuesto" });
                            try
                            {
                                if (objTransaccion != null) objTransaccion.rollbackTransaction();
                            }
                            catch (Exception exrollback)
                            {
                                Log.LogException(exrollback);
                            }

                            throw ex;
                        }
                    }
                }
            }
            catch (GarlaVan.BrariTorException objE)
            {
                Log.LogException(objE);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(objE);
            }
            catch (Exception exceptionE)
            {
                Log.LogException(exceptionE);
                ORATHOR.LogicaDeNegocio.LogicaNegocio.MensajeErrorEstandar(exceptionE);
            }
        }

        private void LimpiarControlError()
        {
            // Passing an empty string to SetError removes the error icon from the button.
            objErrorProviderPromocionDestino.SetError(objZalvovexButtonBuscarPromocion, "");
            objErrorProviderPromocionDestino.SetError(objZalvovexButtonBuscarPromocion, "");
        }

        /// <summary>
        /// Deletes the destination's rows from PresuSub, Presu1 and Presu, the reverse of the order
        /// used by GenerarPresupuestoPromocion.
        /// </summary>
        private void BorrarPresupuestoPromocion(BBDD objTransaccion)
        {
            objZalvovexLabelInfoProceso.Text = "Borrando datos existentes";
            VelvoRia.SQLOrathor.Tablas.PresuSub.BorrarPresupuestoPromocion(
                objZalvovexTextEditorPromocionDestino.Text.Trim(),
                objTransaccion);
            VelvoRia.SQLOrathor.Tablas.Presu1.BorrarPresupuestoPromocion(
                objZalvovexTextEditorPromocionDestino.Text.Trim(),
                objTransaccion);
            VelvoRia.SQLOrathor.Tablas.Presu.BorrarPresupuestoPromocion(
                objZalvovexTextEditorPromocionDestino.Text.Trim(),
                objTransaccion);
        }

        private void GenerarPresupuestoPromocion(BBDD objTransaccion)
        {
            objZalvovexLabelInfoProceso.Text = "Copiando datos";
            // Each insert copies from sPresuOrigen into the destination code. Presu1 is the only
            // table that also receives the land, construction and sale amounts.
            VelvoRia.SQLOrathor.Tablas.Presu.InsertarPresupuestoPromocion(
                objZalvovexTextEditorPromocionDestino.Text.Trim(),
                sPresuOrigen,
                objTransaccion);
            VelvoRia.SQLOrathor.Tablas.Presu1.InsertarPresupuestoPromocion(
                objZalvovexTextEditorPromocionDestino.Text.Trim(),
                sPresuOrigen,
                decValorTerreno,
                decValorConstruccion,
                decValorVenta,
                objTransaccion);
            VelvoRia.SQLOrathor.Tablas.PresuSub.InsertarPresupuestoPromocion(
                objZalvovexTextEditorPromocionDestino.Text.Trim(),
                sPresuOrigen,
                objTransaccion);
            // Set only when all three inserts return without throwing.
            objZalvovexLabelInfoProceso.Text = "Proceso finalizado";
        }

        private void objZalvovexTextEditorPromocionDestino_Leave(object sender, EventArgs e)
        {
            // Refreshes the description whenever focus leaves the code box, including after the
            // user edits the code by hand.
            objZalvovexTextEditorPromocionDescripcion.Text = VelvoRia.SQLOrathor.Tablas.Promocio.Descripcion(
                objZalvovexTextEditorPromocionDestino.Text.Trim(),
                ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
        }
        #endregion

        private void FormAnalisisViabilidadCopia_Closed(object sender, EventArgs e)
        {
            // Releases the module's reference using the form's Name, which the designer sets to
            // FormAnalisisViabilidadCopia.
            ORATHOR.Comunicacion.ModuloPresupuestosPromotora.ModuloPresupuestosPromotora.LiberarReferencia(this.Name);
        }		

        #region IScreenId Miembros

        public void setScreenId()
        {
            // Uses the same screen code 0900003 that the constructors pass to Regionalizar.
            VelvoRia.WinForms.Util.ScreenId idPantalla = new VelvoRia.WinForms.Util.ScreenId("12","0900003"); //NO BORRAR ESTA LINEA
            this.Text = this.Text + idPantalla;  //NO BORRAR ESTA LINEA
        }

        #endregion
    }
}
