/*
 * Provides the screen for deleting one invoice, either a purchase invoice ("Compra") or a
 * delivery-note invoice ("Albaranes"), as chosen in the option set. The search button runs the
 * lookup for the chosen type and copies the first returned row into fields the user cannot edit.
 * The delete button opens a transaction and shows the log dialog on that same connection. It
 * deletes and commits only if the dialog has called Mensaje with true, and rolls back otherwise.
 * Changing the type or finishing a deletion clears the fields, and closing the form releases it by
 * its Name.
 */
namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos
{
    using Zalvovex.BasesDatos;
    using GarlaVan;
    using BrariTor;
    using Zalvovex.Interfaces.Util;
    using VelvoRia.SQLOrathor.Tablas;
    using VelvoRia.WinForms.Util;
    using Zalvovex.WinForms.Util;
    using IxraRex;
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Collections;
    using System.Data;

    public class FormBorrarFactura : Form, Zalvovex.WinForms.Util.IScreenId
    {
        #region Componentes

        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumeroFactura;
        private WelriTor.ZalvovexLabel objZalvovexLabelNumeroFactura;
        private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
        private WelriTor.ZalvovexLabel objZalvovexLabelFechaFactura;
        private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeEditorFechaFactura;
        private WelriTor.ZalvovexPanel objZalvovexPanelPrincipal;
        private WelriTor.ZalvovexButton objZalvovexButtonEliminar;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
        private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionProveedor;
        private WelriTor.ZalvovexButton objZalvovexButtonBusquedaFactura;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Gate for the deletion in objZalvovexButtonEliminar_Click; its only writers are that
        /// handler, which resets it to false, and Mensaje.
        /// </summary>
        private bool bPermitirExcepciones;
        private WelriTor.ZalvovexOptionSet objZalvovexOptionSetTipoFactura;
        #endregion

        #region Constructor y destructor

        public FormBorrarFactura()
        {
            // InitializeComponent has to run first because the later calls use the controls it
            // creates. setScreenId runs last, so the screen code is appended to the title after
            // Regionalizar has processed the controls.
            InitializeComponent();
            InitializeForm();
            Regionalizar.recorrerControles(this, "0700119", VelvoRia.LogicaNegocio.DatosUser.Idioma);
            setScreenId();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Métodos de inicialización

        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.objZalvovexTextEditorNumeroFactura = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumeroFactura = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFechaFactura = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeEditorFechaFactura = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexPanelPrincipal = new WelriTor.ZalvovexPanel();
            this.objZalvovexButtonBusquedaFactura = new WelriTor.ZalvovexButton();
            this.objZalvovexTextEditorDescripcionProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexOptionSetTipoFactura = new WelriTor.ZalvovexOptionSet();
            this.objZalvovexButtonEliminar = new WelriTor.ZalvovexButton();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFactura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFactura)).BeginInit();
            this.objZalvovexPanelPrincipal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoFactura)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexTextEditorNumeroFactura
            // 
            this.objZalvovexTextEditorNumeroFactura.AutoSize = false;
            this.objZalvovexTextEditorNumeroFactura.Clave = false;
            this.objZalvovexTextEditorNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumeroFactura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorNumeroFactura.Location = new System.Drawing.Point(105, 41);
            this.objZalvovexTextEditorNumeroFactura.ModificableDiseño = true;
            this.objZalvovexTextEditorNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumeroFactura.ModificableVisible = false;
            this.objZalvovexTextEditorNumeroFactura.Name = "objZalvovexTextEditorNumeroFactura";
            this.objZalvovexTextEditorNumeroFactura.Size = new System.Drawing.Size(131, 20);
            this.objZalvovexTextEditorNumeroFactura.SoloLectura = false;
            this.objZalvovexTextEditorNumeroFactura.TabIndex = 2;
            // 
            // objZalvovexLabelNumeroFactura
            // 
            this.objZalvovexLabelNumeroFactura.Clave = false;
            this.objZalvovexLabelNumeroFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumeroFactura.Location = new System.Drawing.Point(8, 43);
            this.objZalvovexLabelNumeroFactura.ModificableDiseño = true;
            this.objZalvovexLabelNumeroFactura.ModificableHabilitado = true;
            this.objZalvovexLabelNumeroFactura.ModificableVisible = true;
            this.objZalvovexLabelNumeroFactura.Name = "objZalvovexLabelNumeroFactura";
            this.objZalvovexLabelNumeroFactura.Size = new System.Drawing.Size(98, 16);
            this.objZalvovexLabelNumeroFactura.SoloLectura = false;
            this.objZalvovexLabelNumeroFactura.TabIndex = 1;
            this.objZalvovexLabelNumeroFactura.Text = "Número de factura";
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(8, 72);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(98, 16);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 6;
            this.objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // objZalvovexTextEditorCodigoProveedor
            // 
            this.objZalvovexTextEditorCodigoProveedor.AutoSize = false;
            this.objZalvovexTextEditorCodigoProveedor.Clave = false;
            this.objZalvovexTextEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorCodigoProveedor.Location = new System.Drawing.Point(105, 70);
            this.objZalvovexTextEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoProveedor.Name = "objZalvovexTextEditorCodigoProveedor";
            this.objZalvovexTextEditorCodigoProveedor.Size = new System.Drawing.Size(42, 20);
            this.objZalvovexTextEditorCodigoProveedor.SoloLectura = false;
            this.objZalvovexTextEditorCodigoProveedor.TabIndex = 7;
            // 
            // objZalvovexLabelFechaFactura
            // 
            this.objZalvovexLabelFechaFactura.Clave = false;
            this.objZalvovexLabelFechaFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFechaFactura.Location = new System.Drawing.Point(279, 43);
            this.objZalvovexLabelFechaFactura.ModificableDiseño = true;
            this.objZalvovexLabelFechaFactura.ModificableHabilitado = true;
            this.objZalvovexLabelFechaFactura.ModificableVisible = true;
            this.objZalvovexLabelFechaFactura.Name = "objZalvovexLabelFechaFactura";
            this.objZalvovexLabelFechaFactura.Size = new System.Drawing.Size(90, 16);
            this.objZalvovexLabelFechaFactura.SoloLectura = false;
            this.objZalvovexLabelFechaFactura.TabIndex = 4;
            this.objZalvovexLabelFechaFactura.Text = "Fecha de factura";
            // 
            // objZalvovexDateTimeEditorFechaFactura
            // 
            this.objZalvovexDateTimeEditorFechaFactura.Clave = false;
            this.objZalvovexDateTimeEditorFechaFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaFactura.Location = new System.Drawing.Point(372, 41);
            this.objZalvovexDateTimeEditorFechaFactura.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaFactura.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaFactura.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaFactura.Name = "objZalvovexDateTimeEditorFechaFactura";
            this.objZalvovexDateTimeEditorFechaFactura.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeEditorFechaFactura.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaFactura.TabIndex = 5;
            // 
            // objZalvovexPanelPrincipal
            // 
            this.objZalvovexPanelPrincipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelPrincipal.Clave = false;
            this.objZalvovexPanelPrincipal.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexButtonBusquedaFactura);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorDescripcionProveedor);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorCodigoProveedor);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelFechaFactura);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexTextEditorNumeroFactura);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexDateTimeEditorFechaFactura);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexLabelNumeroFactura);
            this.objZalvovexPanelPrincipal.Controls.Add(this.objZalvovexOptionSetTipoFactura);
            this.objZalvovexPanelPrincipal.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelPrincipal.ModificableDiseño = true;
            this.objZalvovexPanelPrincipal.ModificableHabilitado = true;
            this.objZalvovexPanelPrincipal.ModificableVisible = false;
            this.objZalvovexPanelPrincipal.Name = "objZalvovexPanelPrincipal";
            this.objZalvovexPanelPrincipal.Size = new System.Drawing.Size(471, 98);
            this.objZalvovexPanelPrincipal.SoloLectura = false;
            this.objZalvovexPanelPrincipal.TabIndex = 0;
            // 
            // objZalvovexButtonBusquedaFactura
            // 
            this.objZalvovexButtonBusquedaFactura.Clave = false;
            this.objZalvovexButtonBusquedaFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBusquedaFactura.Location = new System.Drawing.Point(238, 39);
            this.objZalvovexButtonBusquedaFactura.ModificableDiseño = true;
            this.objZalvovexButtonBusquedaFactura.ModificableHabilitado = true;
            this.objZalvovexButtonBusquedaFactura.ModificableVisible = true;
            this.objZalvovexButtonBusquedaFactura.Name = "objZalvovexButtonBusquedaFactura";
            this.objZalvovexButtonBusquedaFactura.Size = new System.Drawing.Size(24, 24);
            this.objZalvovexButtonBusquedaFactura.SoloLectura = false;
            this.objZalvovexButtonBusquedaFactura.TabIndex = 3;
            this.objZalvovexButtonBusquedaFactura.Text = "B";
            this.objZalvovexButtonBusquedaFactura.Click += new System.EventHandler(this.objZalvovexButtonBusquedaFactura_Click);
            // 
            // objZalvovexTextEditorDescripcionProveedor
            // 
            this.objZalvovexTextEditorDescripcionProveedor.AutoSize = false;
            this.objZalvovexTextEditorDescripcionProveedor.Clave = false;
            this.objZalvovexTextEditorDescripcionProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.objZalvovexTextEditorDescripcionProveedor.Location = new System.Drawing.Point(157, 70);
            this.objZalvovexTextEditorDescripcionProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionProveedor.Name = "objZalvovexTextEditorDescripcionProveedor";
            this.objZalvovexTextEditorDescripcionProveedor.Size = new System.Drawing.Size(303, 20);
            this.objZalvovexTextEditorDescripcionProveedor.SoloLectura = false;
            this.objZalvovexTextEditorDescripcionProveedor.TabIndex = 8;
            // 
            // objZalvovexOptionSetTipoFactura
            // 
            this.objZalvovexOptionSetTipoFactura.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.objZalvovexOptionSetTipoFactura.CheckedIndex = 0;
            this.objZalvovexOptionSetTipoFactura.Clave = false;
            this.objZalvovexOptionSetTipoFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexOptionSetTipoFactura.ItemOrigin = new System.Drawing.Point(5, 0);
            valueListItem1.DataValue = "Compra";
            valueListItem1.DisplayText = "Compra";
            valueListItem2.DataValue = "Albaranes";
            valueListItem2.DisplayText = "Albaranes";
            this.objZalvovexOptionSetTipoFactura.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.objZalvovexOptionSetTipoFactura.ItemSpacingHorizontal = 20;
            this.objZalvovexOptionSetTipoFactura.ItemSpacingVertical = 5;
            this.objZalvovexOptionSetTipoFactura.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexOptionSetTipoFactura.ModificableDiseño = true;
            this.objZalvovexOptionSetTipoFactura.ModificableHabilitado = true;
            this.objZalvovexOptionSetTipoFactura.ModificableVisible = true;
            this.objZalvovexOptionSetTipoFactura.Name = "objZalvovexOptionSetTipoFactura";
            this.objZalvovexOptionSetTipoFactura.Size = new System.Drawing.Size(155, 22);
            this.objZalvovexOptionSetTipoFactura.SoloLectura = false;
            this.objZalvovexOptionSetTipoFactura.TabIndex = 0;
            this.objZalvovexOptionSetTipoFactura.Text = "Compra";
            this.objZalvovexOptionSetTipoFactura.ValueChanged += new System.EventHandler(this.objZalvovexOptionSetTipoFactura_ValueChanged);
            // 
            // objZalvovexButtonEliminar
            // 
            this.objZalvovexButtonEliminar.Clave = false;
            this.objZalvovexButtonEliminar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonEliminar.Location = new System.Drawing.Point(404, 114);
            this.objZalvovexButtonEliminar.ModificableDiseño = true;
            this.objZalvovexButtonEliminar.ModificableHabilitado = true;
            this.objZalvovexButtonEliminar.ModificableVisible = true;
            this.objZalvovexButtonEliminar.Name = "objZalvovexButtonEliminar";
            this.objZalvovexButtonEliminar.Size = new System.Drawing.Size(75, 23);
            this.objZalvovexButtonEliminar.SoloLectura = false;
            this.objZalvovexButtonEliminar.TabIndex = 1;
            this.objZalvovexButtonEliminar.Text = "Eliminar";
            this.objZalvovexButtonEliminar.Click += new System.EventHandler(this.objZalvovexButtonEliminar_Click);
            // 
            // FormBorrarFactura
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(486, 144);
            this.Controls.Add(this.objZalvovexButtonEliminar);
            this.Controls.Add(this.objZalvovexPanelPrincipal);
            this.Name = "FormBorrarFactura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Borrar factura";
            this.Closed += new System.EventHandler(this.FormBorrarFactura_Closed);
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumeroFactura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeEditorFechaFactura)).EndInit();
            this.objZalvovexPanelPrincipal.ResumeLayout(false);
            this.objZalvovexPanelPrincipal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexOptionSetTipoFactura)).EndInit();
            this.ResumeLayout(false);

        }

        private void InitializeForm()
        {
            objZalvovexButtonEliminar.Appearance.Image = Imagenes.GetBotonEliminar();
            objZalvovexButtonBusquedaFactura.Appearance.Image = Imagenes.GetBotonBuscarConcreto();
            // Disabling these fields means they can only be filled by the search button, which
            // keeps the number, date and supplier consistent with one returned row.
            objZalvovexTextEditorNumeroFactura.Enabled = false;
            objZalvovexDateTimeEditorFechaFactura.Enabled = false;
            objZalvovexTextEditorCodigoProveedor.Enabled = false;
            objZalvovexTextEditorDescripcionProveedor.Enabled = false;
            LimpiarPantalla();
        }

        /// <summary>
        /// An empty invoice number means nothing is selected, and the delete handler checks exactly
        /// that. Setting DBNull.Value clears the date editor.
        /// </summary>
        private void LimpiarPantalla()
        {
            objZalvovexTextEditorNumeroFactura.Text = "";
            objZalvovexDateTimeEditorFechaFactura.Value = DBNull.Value;
            objZalvovexTextEditorCodigoProveedor.Text = "";
            objZalvovexTextEditorDescripcionProveedor.Text = "";
        }

        #endregion

        #region Método: objZalvovexOptionSetTipoFactura_ValueChanged

        /// <summary>
        /// Clearing the fields on a type change stops an invoice found under one type from being
        /// deleted through the other type's routine.
        /// </summary>
        private void objZalvovexOptionSetTipoFactura_ValueChanged(object sender, EventArgs e)
        {
            LimpiarPantalla();
        }

        #endregion

        #region Método: objZalvovexButtonBusquedaFactura_Click

        private void objZalvovexButtonBusquedaFactura_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable objDataTable;

                // Only the exact DataValue "Compra" selects purchase invoices. Any other selection
                // uses the delivery-note lookup.
                if (objZalvovexOptionSetTipoFactura.CheckedItem.DataValue.Equals("Compra"))
                    objDataTable = Busquedas.FacturasDeCompra();
                else
                    objDataTable = Busquedas.FacturasDeAlbaranes();

                // An empty result leaves the current fields as they were. Columns are read by
                // position: 0 is the number, 1 the date and 2 the supplier code. A null date or a
                // non-numeric code throws, and the catch blocks below report it.
                if (objDataTable.Rows.Count > 0)
                {
                    LimpiarPantalla();
                    // Clearing first means a supplier name lookup that fails leaves the new
                    // number, date and code in place with an empty name.
                    objZalvovexTextEditorNumeroFactura.Text = Convert.ToString(objDataTable.Rows[0][0]).Trim();
                    objZalvovexDateTimeEditorFechaFactura.Value = Convert.ToDateTime(objDataTable.Rows[0][1]);
                    objZalvovexTextEditorCodigoProveedor.Text = Convert.ToString(objDataTable.Rows[0][2]).Trim();
                    objZalvovexTextEditorDescripcionProveedor.Text = RePro.NombreCompleto(Convert.ToInt64(objDataTable.Rows[0][2]), ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal());
                }
            }
            catch (ZalvovexExceptionOld ex)
            {
                FormException fEx = new FormException(ex);
                fEx.ShowDialog();
            }
            catch (Exception ex)
            {
                FormException fEx = new FormException(ex);
                fEx.ShowDialog();
            }
        }

        #endregion

        #region Método: objZalvovexButtonEliminar_Click

        private void objZalvovexButtonEliminar_Click(object sender, EventArgs e)
        {
            if (!objZalvovexTextEditorNumeroFactura.Text.Equals(""))
            {
                BBDD conexionBBDD = ORATHOR.Comunicacion.BBDDOrathor.GetConexionPrincipal();
                try
                {
                    // This string identifies the action to the log dialog. With Empresa "01" and
                    // number "1234567890123" it is "BF01/1234567890123", 18 characters, which the
                    // check below truncates to "BF01/1234567890".
                    string numeroFactura = "BF" + DatosUserGeneral.Empresa + "/" + objZalvovexTextEditorNumeroFactura.Text;
                    string codigoProveedor = objZalvovexTextEditorCodigoProveedor.Text;

                    if (numeroFactura.Length > 15)
                    {
                        numeroFactura = numeroFactura.Substring(0, 15);
                    }

                    // The transaction starts before the log dialog, and the dialog receives this
                    // same connection, so any work it does through that connection is committed or
                    // rolled back together with the deletion.
                    conexionBBDD.beginTransaction();

                    bPermitirExcepciones = false;
                    ORATHOR.Comunicacion.MenuPrincipal.getFormIntroducirUsuarioLog(numeroFactura, codigoProveedor, Name, conexionBBDD).ShowDialog();

                    // The flag is cleared before the log dialog and set only through Mensaje while
                    // it is open, keeping the value from the last message. Nothing is deleted or
                    // committed unless it is true.
                    if (bPermitirExcepciones)
                    {

                        // The deletion uses the untruncated field values, not the log string. The
                        // supplier code must parse as Int64, otherwise the general catch rolls
                        // back.
                        if (objZalvovexOptionSetTipoFactura.CheckedItem.DataValue.Equals("Compra"))
                            LogicaBorrarFactura.EliminarFacturaDeCompras(DatosUserGeneral.Empresa,
                                        objZalvovexTextEditorNumeroFactura.Text,
                                        Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text),
                                        objZalvovexDateTimeEditorFechaFactura.DateTime,
                                        conexionBBDD);
                        else
                            LogicaBorrarFactura.EliminarFacturaDeAlbaranes(DatosUserGeneral.Empresa,
                                        objZalvovexTextEditorNumeroFactura.Text,
                                        Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text),
                                        objZalvovexDateTimeEditorFechaFactura.DateTime,
                                        conexionBBDD);
                        // The commit happens only after the delete routine returns normally. Any
                        // exception skips it and reaches a catch that rolls back.
                        conexionBBDD.commitTransaction();

                        // The confirmation text is built from the fields, so it has to come before
                        // LimpiarPantalla empties them.
                        ZalvovexMessageBox.Show("La factura de " + Convert.ToString(objZalvovexOptionSetTipoFactura.CheckedItem.DataValue) +
                            " con los datos:\n" +
                            "Número de factura = " + objZalvovexTextEditorNumeroFactura.Text + "\n" +
                            "Código de empresa = " + DatosUserGeneral.Empresa + "\n" +
                            "Código de proveedor = " + objZalvovexTextEditorCodigoProveedor.Text + "\n" +
                            "Fecha de factura = " + objZalvovexDateTimeEditorFechaFactura.DateTime.ToString("dd/MM/yyyy") + "\n" +
                            "Ha sido borrada correctamente.", "Información:",
                            ZalvovexMessageBox.ZalvovexButtons.OK,
                            ZalvovexMessageBox.ZalvovexIcon.Information);

                        LimpiarPantalla();
                    }
                    else
                        conexionBBDD.rollbackTransaction();

                }
                catch (ZalvovexExceptionOld ex)
                {
                    // Both catch blocks roll back. ZalvovexExceptionOld shows only its message in
                    // a plain box, while other exceptions go to FormException.
                    conexionBBDD.rollbackTransaction();
                    ZalvovexMessageBox.Show(ex.Message, "Error", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Error); ;
                }
                catch (Exception ex)
                {
                    conexionBBDD.rollbackTransaction();
                    FormException fEx = new FormException(ex);
                    fEx.ShowDialog();
                }
            }
            else
                ZalvovexMessageBox.Show("Debe seleccionar la factura a borrar", "Información:",
                    ZalvovexMessageBox.ZalvovexButtons.OK,
                    ZalvovexMessageBox.ZalvovexIcon.Information);
        }
        #endregion

        #region Método: Mensaje

        /// <summary>
        /// Takes the sender's form name at index 0 and, for "FormIntroducirUsuarioLog", a bool at
        /// index 1. Messages from any other sender are ignored. A wrong element type throws
        /// InvalidCastException, and a list with fewer than two items from that sender throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Mensaje(ArrayList objArrayListParametros)
        {
            string nombreFormRemitente = (string)objArrayListParametros[0];
            if (nombreFormRemitente.Equals("FormIntroducirUsuarioLog"))
            {
                bPermitirExcepciones = (bool)objArrayListParametros[1];
            }

        }

        #endregion

        /// <summary>
        /// The form is released under its Name, "FormBorrarFactura", as set in InitializeComponent.
        /// </summary>
        private void FormBorrarFactura_Closed(object sender, EventArgs e)
        {
            ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.LiberarReferencia(this.Name);
        }

        #region Interfaz IScreenId

        /// <summary>
        /// Método que añade el numero de pantalla a la pantalla actual.
        /// </summary>
        public void setScreenId()
        {
            // The screen id is appended to the title through string concatenation, so the text
            // shown is whatever ScreenId.ToString returns.
            ScreenId ScreenId = new ScreenId("07", "0700119");
            this.Text += ScreenId;
        }

        #endregion IScreenId Members

    }


}
