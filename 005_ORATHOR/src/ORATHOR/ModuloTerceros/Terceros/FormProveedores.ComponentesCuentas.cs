/*
 * Sets up the supplier form's controls: position, size, length and value limits, read-only flags,
 * tab order, nesting inside group boxes and panels, and event handler wiring.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

using BrariTor;
using GarlaVan;
using Zalvovex.WinForms.Util;


namespace ORATHOR.ModuloTerceros.Terceros
{
    /// <summary>
    /// Formulario de mantenimiento de proveedor
    /// </summary>
    public partial class FormProveedores : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
    {

        /// <summary>
        /// Every control field used here must already be constructed before this runs, or the first
        /// property assignment on a null field throws NullReferenceException.
        /// </summary>
        private void InitializeComponentPart2()
        {
            //
            // objZalvovexButton_BuscarCodigoPostal
            //
            this.objZalvovexButton_BuscarCodigoPostal.TabStop = false;
            this.objZalvovexButton_BuscarCodigoPostal.Click += new System.EventHandler(this.objZalvovexButton_BuscarCodigoPostal_Click);
            //
            // objZalvovexTextEditor_Poblacion
            //
            this.objZalvovexTextEditor_Poblacion.AutoSize = false;
            this.objZalvovexTextEditor_Poblacion.Clave = false;
            this.objZalvovexTextEditor_Poblacion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Poblacion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Poblacion.Location = new System.Drawing.Point(240, 146);

            this.objZalvovexTextEditor_Poblacion.MaxLength = 20;
            this.objZalvovexTextEditor_Poblacion.ModificableDiseño = true;
            this.objZalvovexTextEditor_Poblacion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Poblacion.ModificableVisible = false;
            this.objZalvovexTextEditor_Poblacion.Name = "objZalvovexTextEditor_Poblacion";
            this.objZalvovexTextEditor_Poblacion.ReadOnly = true;
            this.objZalvovexTextEditor_Poblacion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Poblacion.Size = new System.Drawing.Size(122, 20);
            this.objZalvovexTextEditor_Poblacion.SoloLectura = true;
            this.objZalvovexTextEditor_Poblacion.TabIndex = 9;
            this.objZalvovexTextEditor_Poblacion.TabStop = false;
            // 
            // objZalvovexGroupBoxEmpresa
            // 
            this.objZalvovexGroupBoxEmpresa.Clave = false;
            this.objZalvovexGroupBoxEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexTextEditor_Empresa);
            this.objZalvovexGroupBoxEmpresa.Controls.Add(this.objZalvovexLabelEmpresa);
            this.objZalvovexGroupBoxEmpresa.Location = new System.Drawing.Point(8, 61);
            this.objZalvovexGroupBoxEmpresa.ModificableDiseño = true;
            this.objZalvovexGroupBoxEmpresa.ModificableHabilitado = true;
            this.objZalvovexGroupBoxEmpresa.ModificableVisible = true;
            this.objZalvovexGroupBoxEmpresa.Name = "objZalvovexGroupBoxEmpresa";
            this.objZalvovexGroupBoxEmpresa.ZalvovexVisible = true;
            this.objZalvovexGroupBoxEmpresa.Size = new System.Drawing.Size(437, 50);
            this.objZalvovexGroupBoxEmpresa.SoloLectura = false;
            this.objZalvovexGroupBoxEmpresa.TabIndex = 1;
            this.objZalvovexGroupBoxEmpresa.TabStop = false;
            this.objZalvovexGroupBoxEmpresa.Text = "Empresa";
            // 
            // zalvovexLabel1
            // 
            this.zalvovexLabel1.Clave = false;
            this.zalvovexLabel1.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel1.Location = new System.Drawing.Point(470, 81);
            this.zalvovexLabel1.ModificableDiseño = true;
            this.zalvovexLabel1.ModificableHabilitado = true;
            this.zalvovexLabel1.ModificableVisible = true;
            this.zalvovexLabel1.Name = "zalvovexLabel1";
            this.zalvovexLabel1.ZalvovexVisible = true;
            this.zalvovexLabel1.Size = new System.Drawing.Size(69, 14);
            this.zalvovexLabel1.SoloLectura = false;
            this.zalvovexLabel1.TabIndex = 2;
            this.zalvovexLabel1.Text = "Fecha Alta";
            // 
            // objZalvovexTextEditor_Empresa
            // 
            this.objZalvovexTextEditor_Empresa.AutoSize = false;
            this.objZalvovexTextEditor_Empresa.Clave = false;
            this.objZalvovexTextEditor_Empresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Empresa.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Empresa.Location = new System.Drawing.Point(64, 18);

            this.objZalvovexTextEditor_Empresa.MaxLength = 50;
            this.objZalvovexTextEditor_Empresa.ModificableDiseño = true;
            this.objZalvovexTextEditor_Empresa.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Empresa.ModificableVisible = false;
            this.objZalvovexTextEditor_Empresa.Name = "objZalvovexTextEditor_Empresa";
            this.objZalvovexTextEditor_Empresa.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Empresa.Size = new System.Drawing.Size(328, 20);
            this.objZalvovexTextEditor_Empresa.SoloLectura = false;
            this.objZalvovexTextEditor_Empresa.TabIndex = 1;
            // 
            // objZalvovexDateTimeEditorFechaAlta
            //
            this.objZalvovexDateTimeEditorFechaAlta.Clave = false;
            this.objZalvovexDateTimeEditorFechaAlta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeEditorFechaAlta.Location = new System.Drawing.Point(539, 78);
            this.objZalvovexDateTimeEditorFechaAlta.ModificableDiseño = true;
            this.objZalvovexDateTimeEditorFechaAlta.ModificableHabilitado = true;
            this.objZalvovexDateTimeEditorFechaAlta.ModificableVisible = true;
            this.objZalvovexDateTimeEditorFechaAlta.Name = "objZalvovexDateTimeEditorFechaAlta";
            this.objZalvovexDateTimeEditorFechaAlta.ZalvovexVisible = true;
            this.objZalvovexDateTimeEditorFechaAlta.Size = new System.Drawing.Size(104, 21);
            this.objZalvovexDateTimeEditorFechaAlta.SoloLectura = false;
            this.objZalvovexDateTimeEditorFechaAlta.TabIndex = 3;
            // 
            // objZalvovexLabelEmpresa
            // 
            this.objZalvovexLabelEmpresa.Clave = false;
            this.objZalvovexLabelEmpresa.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelEmpresa.Location = new System.Drawing.Point(7, 20);
            this.objZalvovexLabelEmpresa.ModificableDiseño = true;
            this.objZalvovexLabelEmpresa.ModificableHabilitado = true;
            this.objZalvovexLabelEmpresa.ModificableVisible = true;
            this.objZalvovexLabelEmpresa.Name = "objZalvovexLabelEmpresa";
            this.objZalvovexLabelEmpresa.ZalvovexVisible = true;
            this.objZalvovexLabelEmpresa.Size = new System.Drawing.Size(52, 17);
            this.objZalvovexLabelEmpresa.SoloLectura = false;
            this.objZalvovexLabelEmpresa.TabIndex = 0;
            this.objZalvovexLabelEmpresa.Text = "Nombre";
            //
            // objZalvovexGroupBoxProveedor
            //
            this.objZalvovexGroupBoxProveedor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.objZalvovexGroupBoxProveedor.Clave = false;
            this.objZalvovexGroupBoxProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexTextEditor_Nombre);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexTextEditor_Apellido2);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexLabelApellido2);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexTextEditor_Apellido1);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexLabelApellido1);
            this.objZalvovexGroupBoxProveedor.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexGroupBoxProveedor.Location = new System.Drawing.Point(8, 7);
            this.objZalvovexGroupBoxProveedor.ModificableDiseño = true;
            this.objZalvovexGroupBoxProveedor.ModificableHabilitado = true;
            this.objZalvovexGroupBoxProveedor.ModificableVisible = true;
            this.objZalvovexGroupBoxProveedor.Name = "objZalvovexGroupBoxProveedor";
            this.objZalvovexGroupBoxProveedor.ZalvovexVisible = true;
            this.objZalvovexGroupBoxProveedor.Size = new System.Drawing.Size(693, 50);
            this.objZalvovexGroupBoxProveedor.SoloLectura = false;
            this.objZalvovexGroupBoxProveedor.TabIndex = 0;
            this.objZalvovexGroupBoxProveedor.TabStop = false;
            this.objZalvovexGroupBoxProveedor.Text = "Proveedor";
            //
            // objZalvovexTextEditor_Nombre
            //
            this.objZalvovexTextEditor_Nombre.AutoSize = false;
            this.objZalvovexTextEditor_Nombre.Clave = false;
            this.objZalvovexTextEditor_Nombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Nombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Nombre.Location = new System.Drawing.Point(49, 18);
            this.objZalvovexTextEditor_Nombre.MaxLength = 30;
            this.objZalvovexTextEditor_Nombre.ModificableDiseño = true;
            this.objZalvovexTextEditor_Nombre.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Nombre.ModificableVisible = false;
            this.objZalvovexTextEditor_Nombre.Name = "objZalvovexTextEditor_Nombre";
            this.objZalvovexTextEditor_Nombre.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Nombre.Size = new System.Drawing.Size(208, 20);
            this.objZalvovexTextEditor_Nombre.SoloLectura = false;
            this.objZalvovexTextEditor_Nombre.TabIndex = 1;
            //
            // objZalvovexTextEditor_Apellido2
            //
            this.objZalvovexTextEditor_Apellido2.AutoSize = false;
            this.objZalvovexTextEditor_Apellido2.Clave = false;
            this.objZalvovexTextEditor_Apellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Apellido2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Apellido2.Location = new System.Drawing.Point(531, 18);
            this.objZalvovexTextEditor_Apellido2.MaxLength = 20;
            this.objZalvovexTextEditor_Apellido2.ModificableDiseño = true;
            this.objZalvovexTextEditor_Apellido2.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Apellido2.ModificableVisible = false;
            this.objZalvovexTextEditor_Apellido2.Name = "objZalvovexTextEditor_Apellido2";
            this.objZalvovexTextEditor_Apellido2.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Apellido2.Size = new System.Drawing.Size(144, 20);
            this.objZalvovexTextEditor_Apellido2.SoloLectura = false;
            this.objZalvovexTextEditor_Apellido2.TabIndex = 5;
            //
            // objZalvovexLabelApellido2
            //
            this.objZalvovexLabelApellido2.Clave = false;
            this.objZalvovexLabelApellido2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido2.Location = new System.Drawing.Point(472, 21);
            this.objZalvovexLabelApellido2.ModificableDiseño = true;
            this.objZalvovexLabelApellido2.ModificableHabilitado = true;
            this.objZalvovexLabelApellido2.ModificableVisible = true;
            this.objZalvovexLabelApellido2.Name = "objZalvovexLabelApellido2";
            this.objZalvovexLabelApellido2.ZalvovexVisible = true;
            this.objZalvovexLabelApellido2.Size = new System.Drawing.Size(58, 20);
            this.objZalvovexLabelApellido2.SoloLectura = false;
            this.objZalvovexLabelApellido2.TabIndex = 4;
            this.objZalvovexLabelApellido2.Text = "2º Apellido";
            //
            // objZalvovexTextEditor_Apellido1
            //
            this.objZalvovexTextEditor_Apellido1.AutoSize = false;
            this.objZalvovexTextEditor_Apellido1.Clave = false;
            this.objZalvovexTextEditor_Apellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Apellido1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Apellido1.Location = new System.Drawing.Point(323, 17);
            this.objZalvovexTextEditor_Apellido1.MaxLength = 20;
            this.objZalvovexTextEditor_Apellido1.ModificableDiseño = true;
            this.objZalvovexTextEditor_Apellido1.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Apellido1.ModificableVisible = false;
            this.objZalvovexTextEditor_Apellido1.Name = "objZalvovexTextEditor_Apellido1";
            this.objZalvovexTextEditor_Apellido1.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Apellido1.Size = new System.Drawing.Size(144, 20);
            this.objZalvovexTextEditor_Apellido1.SoloLectura = false;
            this.objZalvovexTextEditor_Apellido1.TabIndex = 3;
            //
            // objZalvovexLabelApellido1
            //
            this.objZalvovexLabelApellido1.Clave = false;
            this.objZalvovexLabelApellido1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelApellido1.Location = new System.Drawing.Point(267, 21);
            this.objZalvovexLabelApellido1.ModificableDiseño = true;
            this.objZalvovexLabelApellido1.ModificableHabilitado = true;
            this.objZalvovexLabelApellido1.ModificableVisible = true;
            this.objZalvovexLabelApellido1.Name = "objZalvovexLabelApellido1";
            this.objZalvovexLabelApellido1.ZalvovexVisible = true;
            this.objZalvovexLabelApellido1.Size = new System.Drawing.Size(59, 14);
            this.objZalvovexLabelApellido1.SoloLectura = false;
            this.objZalvovexLabelApellido1.TabIndex = 2;
            this.objZalvovexLabelApellido1.Text = "1º Apellido";
            //
            // objZalvovexLabelNombre
            //
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(6, 21);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(52, 14);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 0;
            this.objZalvovexLabelNombre.Text = "Nombre";
            //
            // objZalvovexLabelDomicilio
            //
            this.objZalvovexLabelDomicilio.Clave = false;
            this.objZalvovexLabelDomicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelDomicilio.Location = new System.Drawing.Point(15, 122);
            this.objZalvovexLabelDomicilio.ModificableDiseño = true;
            this.objZalvovexLabelDomicilio.ModificableHabilitado = true;
            this.objZalvovexLabelDomicilio.ModificableVisible = true;
            this.objZalvovexLabelDomicilio.Name = "objZalvovexLabelDomicilio";
            this.objZalvovexLabelDomicilio.ZalvovexVisible = true;
            this.objZalvovexLabelDomicilio.Size = new System.Drawing.Size(53, 14);
            this.objZalvovexLabelDomicilio.SoloLectura = false;
            this.objZalvovexLabelDomicilio.TabIndex = 4;
            this.objZalvovexLabelDomicilio.Text = "Domicilio";
            //
            // objZalvovexTextEditor_Domicilio
            //
            this.objZalvovexTextEditor_Domicilio.AutoSize = false;
            this.objZalvovexTextEditor_Domicilio.Clave = false;
            this.objZalvovexTextEditor_Domicilio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Domicilio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Domicilio.Location = new System.Drawing.Point(94, 119);

            this.objZalvovexTextEditor_Domicilio.MaxLength = 30;
            this.objZalvovexTextEditor_Domicilio.ModificableDiseño = true;
            this.objZalvovexTextEditor_Domicilio.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Domicilio.ModificableVisible = false;
            this.objZalvovexTextEditor_Domicilio.Name = "objZalvovexTextEditor_Domicilio";
            this.objZalvovexTextEditor_Domicilio.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Domicilio.Size = new System.Drawing.Size(444, 20);
            this.objZalvovexTextEditor_Domicilio.SoloLectura = false;
            this.objZalvovexTextEditor_Domicilio.TabIndex = 5;


            // 
            // objZalvovexPanelCliente
            // 
            this.objZalvovexPanelCliente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexPanelCliente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCliente.Clave = false;
            this.objZalvovexPanelCliente.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabelCodigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditor_Codigo);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexButton_BuscarProveedor);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexLabel_Dni);
            this.objZalvovexPanelCliente.Controls.Add(this.objZalvovexTextEditorDni);
            this.objZalvovexPanelCliente.Location = new System.Drawing.Point(9, 8);
            this.objZalvovexPanelCliente.ModificableDiseño = true;
            this.objZalvovexPanelCliente.ModificableHabilitado = true;
            this.objZalvovexPanelCliente.ModificableVisible = false;
            this.objZalvovexPanelCliente.Name = "objZalvovexPanelCliente";
            this.objZalvovexPanelCliente.ZalvovexVisible = true;
            this.objZalvovexPanelCliente.Size = new System.Drawing.Size(711, 38);
            this.objZalvovexPanelCliente.SoloLectura = false;
            this.objZalvovexPanelCliente.TabIndex = 0;
            // 
            // objZalvovexLabelCodigo
            // 
            this.objZalvovexLabelCodigo.Clave = false;
            this.objZalvovexLabelCodigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigo.Location = new System.Drawing.Point(8, 11);
            this.objZalvovexLabelCodigo.ModificableDiseño = true;
            this.objZalvovexLabelCodigo.ModificableHabilitado = true;
            this.objZalvovexLabelCodigo.ModificableVisible = true;
            this.objZalvovexLabelCodigo.Name = "objZalvovexLabelCodigo";
            this.objZalvovexLabelCodigo.ZalvovexVisible = true;
            this.objZalvovexLabelCodigo.Size = new System.Drawing.Size(96, 14);
            this.objZalvovexLabelCodigo.SoloLectura = false;
            this.objZalvovexLabelCodigo.TabIndex = 0;
            this.objZalvovexLabelCodigo.Text = "Código Proveedor";
            // 
            // objZalvovexTextEditor_Codigo
            // 
            this.objZalvovexTextEditor_Codigo.AutoSize = false;
            this.objZalvovexTextEditor_Codigo.Clave = false;
            this.objZalvovexTextEditor_Codigo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Codigo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Codigo.Location = new System.Drawing.Point(104, 8);

            this.objZalvovexTextEditor_Codigo.MaxLength = 5;
            this.objZalvovexTextEditor_Codigo.ModificableDiseño = true;
            this.objZalvovexTextEditor_Codigo.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Codigo.ModificableVisible = false;
            this.objZalvovexTextEditor_Codigo.Name = "objZalvovexTextEditor_Codigo";
            this.objZalvovexTextEditor_Codigo.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Codigo.Size = new System.Drawing.Size(80, 20);
            this.objZalvovexTextEditor_Codigo.SoloLectura = false;
            this.objZalvovexTextEditor_Codigo.TabIndex = 1;
            this.objZalvovexTextEditor_Codigo.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_Codigo_ValueChanged);
            this.objZalvovexTextEditor_Codigo.Leave += new System.EventHandler(this.objZalvovexTextEditor_Codigo_Leave);
            this.objZalvovexTextEditor_Codigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.objZalvovexTextEditor_Codigo_KeyDown);
            // 
            // objZalvovexButton_BuscarProveedor
            // 
            this.objZalvovexButton_BuscarProveedor.AcceptsFocus = false;
            this.objZalvovexButton_BuscarProveedor.Clave = false;
            this.objZalvovexButton_BuscarProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscarProveedor.Location = new System.Drawing.Point(192, 8);
            this.objZalvovexButton_BuscarProveedor.ModificableDiseño = true;
            this.objZalvovexButton_BuscarProveedor.ModificableHabilitado = true;
            this.objZalvovexButton_BuscarProveedor.ModificableVisible = true;
            this.objZalvovexButton_BuscarProveedor.Name = "objZalvovexButton_BuscarProveedor";
            this.objZalvovexButton_BuscarProveedor.ZalvovexVisible = true;
            this.objZalvovexButton_BuscarProveedor.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscarProveedor.SoloLectura = false;
            this.objZalvovexButton_BuscarProveedor.TabIndex = 2;
            this.objZalvovexButton_BuscarProveedor.TabStop = false;
            this.objZalvovexButton_BuscarProveedor.Click += new System.EventHandler(this.objZalvovexButton_BuscarProveedor_Click);
            // 
            // objZalvovexLabel_Dni
            // 
            this.objZalvovexLabel_Dni.Clave = false;
            this.objZalvovexLabel_Dni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabel_Dni.Location = new System.Drawing.Point(240, 11);
            this.objZalvovexLabel_Dni.ModificableDiseño = true;
            this.objZalvovexLabel_Dni.ModificableHabilitado = true;
            this.objZalvovexLabel_Dni.ModificableVisible = true;
            this.objZalvovexLabel_Dni.Name = "objZalvovexLabel_Dni";
            this.objZalvovexLabel_Dni.ZalvovexVisible = true;
            this.objZalvovexLabel_Dni.Size = new System.Drawing.Size(48, 14);
            this.objZalvovexLabel_Dni.SoloLectura = false;
            this.objZalvovexLabel_Dni.TabIndex = 3;
            this.objZalvovexLabel_Dni.Text = "DNI/CIF";
            // 
            // objZalvovexTextEditorDni
            // 
            this.objZalvovexTextEditorDni.AutoSize = false;
            this.objZalvovexTextEditorDni.Clave = false;
            this.objZalvovexTextEditorDni.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDni.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditorDni.Location = new System.Drawing.Point(294, 8);

            this.objZalvovexTextEditorDni.MaxLength = 15;
            this.objZalvovexTextEditorDni.ModificableDiseño = true;
            this.objZalvovexTextEditorDni.ModificableHabilitado = true;
            this.objZalvovexTextEditorDni.ModificableVisible = false;
            this.objZalvovexTextEditorDni.Name = "objZalvovexTextEditorDni";
            this.objZalvovexTextEditorDni.ZalvovexVisible = true;
            this.objZalvovexTextEditorDni.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexTextEditorDni.SoloLectura = false;
            this.objZalvovexTextEditorDni.TabIndex = 4;
            this.objZalvovexTextEditorDni.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorDni_ValueChanged);
            // 
            // objZalvovexWinGridContactos
            // 
            this.objZalvovexWinGridContactos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.objZalvovexWinGridContactos.Clave = false;
            this.objZalvovexWinGridContactos.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexWinGridContactos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.objZalvovexWinGridContactos.EventCounter = 0;
            this.objZalvovexWinGridContactos.Location = new System.Drawing.Point(9, 383);
            this.objZalvovexWinGridContactos.ModificableDiseño = true;
            this.objZalvovexWinGridContactos.ModificableHabilitado = true;
            this.objZalvovexWinGridContactos.ModificableVisible = false;
            this.objZalvovexWinGridContactos.Name = "objZalvovexWinGridContactos";
            this.objZalvovexWinGridContactos.ZalvovexVisible = true;
            this.objZalvovexWinGridContactos.Size = new System.Drawing.Size(711, 152);
            this.objZalvovexWinGridContactos.SoloLectura = false;
            this.objZalvovexWinGridContactos.TabIndex = 4;
            this.objZalvovexWinGridContactos.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.objZalvovexWinGridContactos.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.objZalvovexWinGridContactos_BeforeRowsDeleted);
            this.objZalvovexWinGridContactos.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.objZalvovexWinGridContactos_AfterRowInsert_1);
            // 
            // objZalvovexButtonNuevoContacto
            // 
            this.objZalvovexButtonNuevoContacto.Clave = false;
            this.objZalvovexButtonNuevoContacto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonNuevoContacto.Location = new System.Drawing.Point(9, 354);
            this.objZalvovexButtonNuevoContacto.ModificableDiseño = true;
            this.objZalvovexButtonNuevoContacto.ModificableHabilitado = true;
            this.objZalvovexButtonNuevoContacto.ModificableVisible = true;
            this.objZalvovexButtonNuevoContacto.Name = "objZalvovexButtonNuevoContacto";
            this.objZalvovexButtonNuevoContacto.ZalvovexVisible = true;
            this.objZalvovexButtonNuevoContacto.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonNuevoContacto.SoloLectura = false;
            this.objZalvovexButtonNuevoContacto.TabIndex = 4;
            this.objZalvovexButtonNuevoContacto.Text = "Nueva Línea";
            this.objZalvovexButtonNuevoContacto.Click += new System.EventHandler(this.objZalvovexButton_NuevaLinea_Click);

            //
            // ultraTabPageControl1
            //
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButton_GenerarCuentas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexPanelCuentas);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexTextEditorNumeroRegistroCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexLabelNumeroRegistroCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexButtonLineaCuenta);
            this.ultraTabPageControl1.Controls.Add(this.objZalvovexWinGridCuentas);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(732, 541);
            // 
            // objZalvovexButton_GenerarCuentas
            // 
            this.objZalvovexButton_GenerarCuentas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.objZalvovexButton_GenerarCuentas.Clave = false;
            this.objZalvovexButton_GenerarCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_GenerarCuentas.Location = new System.Drawing.Point(19, 513);
            this.objZalvovexButton_GenerarCuentas.ModificableDiseño = true;
            this.objZalvovexButton_GenerarCuentas.ModificableHabilitado = true;
            this.objZalvovexButton_GenerarCuentas.ModificableVisible = true;
            this.objZalvovexButton_GenerarCuentas.Name = "objZalvovexButton_GenerarCuentas";
            this.objZalvovexButton_GenerarCuentas.ZalvovexVisible = true;
            this.objZalvovexButton_GenerarCuentas.Size = new System.Drawing.Size(110, 23);
            this.objZalvovexButton_GenerarCuentas.SoloLectura = false;
            this.objZalvovexButton_GenerarCuentas.TabIndex = 5;
            this.objZalvovexButton_GenerarCuentas.Text = "Generar Cuentas";
            this.objZalvovexButton_GenerarCuentas.Click += new System.EventHandler(this.objZalvovexButton_GenerarCuentas_Click);
            // 
            // objZalvovexPanelCuentas
            // 
            this.objZalvovexPanelCuentas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelCuentas.Clave = false;
            this.objZalvovexPanelCuentas.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_Inicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_AProvinciaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButtonBuscarProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelRetencionGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabeIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.zalvovexLabel17);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_RetGarantia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_ProvinciaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_RetIrpf);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscaRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_CodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexButton_BuscaTipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_TipoIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexComboEditor_TipoIvaAplicar);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionProvincia);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexTextEditor_DescripcionIva);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelCodigoRetencion);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelInicio);
            this.objZalvovexPanelCuentas.Controls.Add(this.objZalvovexLabelTipoIva);
            this.objZalvovexPanelCuentas.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexPanelCuentas.ModificableDiseño = true;
            this.objZalvovexPanelCuentas.ModificableHabilitado = true;
            this.objZalvovexPanelCuentas.ModificableVisible = false;
            this.objZalvovexPanelCuentas.Name = "objZalvovexPanelCuentas";
            this.objZalvovexPanelCuentas.ZalvovexVisible = true;
            this.objZalvovexPanelCuentas.Size = new System.Drawing.Size(704, 104);
            this.objZalvovexPanelCuentas.SoloLectura = false;
            this.objZalvovexPanelCuentas.TabIndex = 0;
            // 
            // objZalvovexTextEditor_Inicio
            // 
            this.objZalvovexTextEditor_Inicio.Clave = false;
            this.objZalvovexTextEditor_Inicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_Inicio.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_Inicio.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UInt64;
            this.objZalvovexTextEditor_Inicio.InputMask = "nnnnnnnnnnnnnnn";
            this.objZalvovexTextEditor_Inicio.Location = new System.Drawing.Point(42, 8);
            this.objZalvovexTextEditor_Inicio.MaxValue = ((long)(999999999999999));
            this.objZalvovexTextEditor_Inicio.MinValue = ((long)(0));
            this.objZalvovexTextEditor_Inicio.ModificableDiseño = true;
            this.objZalvovexTextEditor_Inicio.ModificableHabilitado = true;
            this.objZalvovexTextEditor_Inicio.ModificableVisible = true;
            this.objZalvovexTextEditor_Inicio.Name = "objZalvovexTextEditor_Inicio";
            this.objZalvovexTextEditor_Inicio.PromptChar = ' ';
            this.objZalvovexTextEditor_Inicio.ZalvovexVisible = true;
            this.objZalvovexTextEditor_Inicio.Size = new System.Drawing.Size(104, 20);
            this.objZalvovexTextEditor_Inicio.SoloLectura = false;
            this.objZalvovexTextEditor_Inicio.TabIndex = 1;

            //
            // objZalvovexTextEditor_AProvinciaRetencion
            //
            this.objZalvovexTextEditor_AProvinciaRetencion.Appearance.TextHAlignAsString = "Right";
            this.objZalvovexTextEditor_AProvinciaRetencion.AutoSize = false;
            this.objZalvovexTextEditor_AProvinciaRetencion.Clave = false;
            this.objZalvovexTextEditor_AProvinciaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_AProvinciaRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_AProvinciaRetencion.Location = new System.Drawing.Point(227, 40);
            this.objZalvovexTextEditor_AProvinciaRetencion.MaxLength = 10;
            this.objZalvovexTextEditor_AProvinciaRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_AProvinciaRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_AProvinciaRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_AProvinciaRetencion.Name = "objZalvovexTextEditor_AProvinciaRetencion";
            this.objZalvovexTextEditor_AProvinciaRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_AProvinciaRetencion.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditor_AProvinciaRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_AProvinciaRetencion.TabIndex = 9;
            this.objZalvovexTextEditor_AProvinciaRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_AProvinciaRetencion_Leave);
            // 
            // objZalvovexButtonBuscarProvincia
            // 
            this.objZalvovexButtonBuscarProvincia.Clave = false;
            this.objZalvovexButtonBuscarProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarProvincia.Location = new System.Drawing.Point(293, 39);
            this.objZalvovexButtonBuscarProvincia.ModificableDiseño = true;
            this.objZalvovexButtonBuscarProvincia.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarProvincia.ModificableVisible = true;
            this.objZalvovexButtonBuscarProvincia.Name = "objZalvovexButtonBuscarProvincia";
            this.objZalvovexButtonBuscarProvincia.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarProvincia.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButtonBuscarProvincia.SoloLectura = false;
            this.objZalvovexButtonBuscarProvincia.TabIndex = 10;
            this.objZalvovexButtonBuscarProvincia.TabStop = false;
            this.objZalvovexButtonBuscarProvincia.Click += new System.EventHandler(this.objZalvovexButtonBuscarProvincia_Click);
            // 
            // objZalvovexLabelRetencionIrpf
            // 
            this.objZalvovexLabelRetencionIrpf.Clave = false;
            this.objZalvovexLabelRetencionIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionIrpf.Location = new System.Drawing.Point(570, 42);
            this.objZalvovexLabelRetencionIrpf.ModificableDiseño = true;
            this.objZalvovexLabelRetencionIrpf.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionIrpf.ModificableVisible = true;
            this.objZalvovexLabelRetencionIrpf.Name = "objZalvovexLabelRetencionIrpf";
            this.objZalvovexLabelRetencionIrpf.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionIrpf.Size = new System.Drawing.Size(70, 16);
            this.objZalvovexLabelRetencionIrpf.SoloLectura = false;
            this.objZalvovexLabelRetencionIrpf.TabIndex = 12;
            this.objZalvovexLabelRetencionIrpf.Text = "% Ret. IRPF";
            // 
            // objZalvovexLabelRetencionGarantia
            // 
            this.objZalvovexLabelRetencionGarantia.Clave = false;
            this.objZalvovexLabelRetencionGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelRetencionGarantia.Location = new System.Drawing.Point(540, 11);
            this.objZalvovexLabelRetencionGarantia.ModificableDiseño = true;
            this.objZalvovexLabelRetencionGarantia.ModificableHabilitado = true;
            this.objZalvovexLabelRetencionGarantia.ModificableVisible = true;
            this.objZalvovexLabelRetencionGarantia.Name = "objZalvovexLabelRetencionGarantia";
            this.objZalvovexLabelRetencionGarantia.ZalvovexVisible = true;
            this.objZalvovexLabelRetencionGarantia.Size = new System.Drawing.Size(98, 14);
            this.objZalvovexLabelRetencionGarantia.SoloLectura = false;

            this.objZalvovexLabelRetencionGarantia.TabIndex = 6;
            this.objZalvovexLabelRetencionGarantia.Text = "% Ret. de garantía";
            // 
            // objZalvovexLabeIvaAplicar
            // 
            this.objZalvovexLabeIvaAplicar.Clave = false;
            this.objZalvovexLabeIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabeIvaAplicar.Location = new System.Drawing.Point(384, 76);
            this.objZalvovexLabeIvaAplicar.ModificableDiseño = true;
            this.objZalvovexLabeIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexLabeIvaAplicar.ModificableVisible = true;
            this.objZalvovexLabeIvaAplicar.Name = "objZalvovexLabeIvaAplicar";
            this.objZalvovexLabeIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexLabeIvaAplicar.Size = new System.Drawing.Size(112, 14);
            this.objZalvovexLabeIvaAplicar.SoloLectura = false;
            this.objZalvovexLabeIvaAplicar.TabIndex = 18;
            this.objZalvovexLabeIvaAplicar.Text = "Tipo de IVA a aplicar";
            // 
            // zalvovexLabel17
            // 
            this.zalvovexLabel17.Clave = false;
            this.zalvovexLabel17.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel17.Location = new System.Drawing.Point(152, 43);
            this.zalvovexLabel17.ModificableDiseño = true;
            this.zalvovexLabel17.ModificableHabilitado = true;
            this.zalvovexLabel17.ModificableVisible = true;
            this.zalvovexLabel17.Name = "zalvovexLabel17";
            this.zalvovexLabel17.ZalvovexVisible = true;
            this.zalvovexLabel17.Size = new System.Drawing.Size(75, 14);
            this.zalvovexLabel17.SoloLectura = false;
            this.zalvovexLabel17.TabIndex = 8;
            this.zalvovexLabel17.Text = "Provincia Ret.";
            // 
            // objZalvovexTextEditor_RetGarantia
            // 
            this.objZalvovexTextEditor_RetGarantia.Clave = false;
            this.objZalvovexTextEditor_RetGarantia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_RetGarantia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_RetGarantia.Location = new System.Drawing.Point(640, 8);
            this.objZalvovexTextEditor_RetGarantia.MaskInput = "{double:3.2}";
            this.objZalvovexTextEditor_RetGarantia.MaxValue = 100;
            this.objZalvovexTextEditor_RetGarantia.MinValue = 0;
            this.objZalvovexTextEditor_RetGarantia.ModificableDiseño = true;
            this.objZalvovexTextEditor_RetGarantia.ModificableHabilitado = true;
            this.objZalvovexTextEditor_RetGarantia.ModificableVisible = true;
            this.objZalvovexTextEditor_RetGarantia.Name = "objZalvovexTextEditor_RetGarantia";
            this.objZalvovexTextEditor_RetGarantia.Nullable = true;
            this.objZalvovexTextEditor_RetGarantia.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditor_RetGarantia.PromptChar = ' ';
            this.objZalvovexTextEditor_RetGarantia.ZalvovexVisible = true;
            this.objZalvovexTextEditor_RetGarantia.Size = new System.Drawing.Size(56, 21);

            this.objZalvovexTextEditor_RetGarantia.SoloLectura = false;
            this.objZalvovexTextEditor_RetGarantia.TabIndex = 7;
            this.objZalvovexTextEditor_RetGarantia.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexTextEditor_RetGarantia.Value = null;
            // 
            // objZalvovexTextEditor_ProvinciaRetencion
            // 
            this.objZalvovexTextEditor_ProvinciaRetencion.Clave = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_ProvinciaRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_ProvinciaRetencion.Location = new System.Drawing.Point(227, 40);
            this.objZalvovexTextEditor_ProvinciaRetencion.MaskInput = "nnnnnnnnnn";
            this.objZalvovexTextEditor_ProvinciaRetencion.MaxValue = 1530494977;
            this.objZalvovexTextEditor_ProvinciaRetencion.MinValue = 0;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.ModificableVisible = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.Name = "objZalvovexTextEditor_ProvinciaRetencion";
            this.objZalvovexTextEditor_ProvinciaRetencion.Nullable = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.PromptChar = ' ';
            this.objZalvovexTextEditor_ProvinciaRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_ProvinciaRetencion.Size = new System.Drawing.Size(60, 21);
            this.objZalvovexTextEditor_ProvinciaRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_ProvinciaRetencion.TabIndex = 10;
            this.objZalvovexTextEditor_ProvinciaRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_ProvinciaRetencion_Leave);
            // 
            // objZalvovexTextEditor_RetIrpf
            // 
            this.objZalvovexTextEditor_RetIrpf.Clave = false;
            this.objZalvovexTextEditor_RetIrpf.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_RetIrpf.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_RetIrpf.Location = new System.Drawing.Point(640, 40);
            this.objZalvovexTextEditor_RetIrpf.MaskInput = "{double:3.2}";
            this.objZalvovexTextEditor_RetIrpf.MaxValue = ((double)(999.99));
            this.objZalvovexTextEditor_RetIrpf.MinValue = 0;
            this.objZalvovexTextEditor_RetIrpf.ModificableDiseño = true;
            this.objZalvovexTextEditor_RetIrpf.ModificableHabilitado = true;
            this.objZalvovexTextEditor_RetIrpf.ModificableVisible = true;
            this.objZalvovexTextEditor_RetIrpf.Name = "objZalvovexTextEditor_RetIrpf";
            this.objZalvovexTextEditor_RetIrpf.Nullable = true;
            this.objZalvovexTextEditor_RetIrpf.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.objZalvovexTextEditor_RetIrpf.PromptChar = ' ';
            this.objZalvovexTextEditor_RetIrpf.ReadOnly = true;
            this.objZalvovexTextEditor_RetIrpf.ZalvovexVisible = true;
            this.objZalvovexTextEditor_RetIrpf.Size = new System.Drawing.Size(56, 21);
            this.objZalvovexTextEditor_RetIrpf.SoloLectura = true;
            this.objZalvovexTextEditor_RetIrpf.TabIndex = 13;
            this.objZalvovexTextEditor_RetIrpf.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.objZalvovexTextEditor_RetIrpf.TabStop = false;
            this.objZalvovexTextEditor_RetIrpf.Value = null;
            // 
            // objZalvovexButton_BuscaRetencion
            // 
            this.objZalvovexButton_BuscaRetencion.Clave = false;
            this.objZalvovexButton_BuscaRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaRetencion.Location = new System.Drawing.Point(281, 8);
            this.objZalvovexButton_BuscaRetencion.ModificableDiseño = true;
            this.objZalvovexButton_BuscaRetencion.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaRetencion.ModificableVisible = true;
            this.objZalvovexButton_BuscaRetencion.Name = "objZalvovexButton_BuscaRetencion";
            this.objZalvovexButton_BuscaRetencion.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaRetencion.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaRetencion.SoloLectura = false;
            this.objZalvovexButton_BuscaRetencion.TabIndex = 4;
            this.objZalvovexButton_BuscaRetencion.TabStop = false;
            this.objZalvovexButton_BuscaRetencion.Click += new System.EventHandler(this.objZalvovexButton_BuscaRetencion_Click);
            // 
            // objZalvovexTextEditor_CodigoRetencion
            // 
            this.objZalvovexTextEditor_CodigoRetencion.Appearance.TextHAlignAsString = "Right";
            this.objZalvovexTextEditor_CodigoRetencion.AutoSize = false;
            this.objZalvovexTextEditor_CodigoRetencion.Clave = false;
            this.objZalvovexTextEditor_CodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_CodigoRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_CodigoRetencion.Location = new System.Drawing.Point(227, 8);
            this.objZalvovexTextEditor_CodigoRetencion.MaxLength = 2;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_CodigoRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_CodigoRetencion.Name = "objZalvovexTextEditor_CodigoRetencion";
            this.objZalvovexTextEditor_CodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_CodigoRetencion.Size = new System.Drawing.Size(48, 20);
            this.objZalvovexTextEditor_CodigoRetencion.SoloLectura = false;
            this.objZalvovexTextEditor_CodigoRetencion.TabIndex = 3;
            this.objZalvovexTextEditor_CodigoRetencion.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_ValueChanged);
            this.objZalvovexTextEditor_CodigoRetencion.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodigoRetencion_Leave);
            // 
            // objZalvovexButton_BuscaTipoIva
            // 
            this.objZalvovexButton_BuscaTipoIva.Clave = false;
            this.objZalvovexButton_BuscaTipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButton_BuscaTipoIva.Location = new System.Drawing.Point(128, 72);
            this.objZalvovexButton_BuscaTipoIva.ModificableDiseño = true;
            this.objZalvovexButton_BuscaTipoIva.ModificableHabilitado = true;
            this.objZalvovexButton_BuscaTipoIva.ModificableVisible = true;
            this.objZalvovexButton_BuscaTipoIva.Name = "objZalvovexButton_BuscaTipoIva";
            this.objZalvovexButton_BuscaTipoIva.ZalvovexVisible = true;
            this.objZalvovexButton_BuscaTipoIva.Size = new System.Drawing.Size(24, 21);
            this.objZalvovexButton_BuscaTipoIva.SoloLectura = false;
            this.objZalvovexButton_BuscaTipoIva.TabIndex = 16;
            this.objZalvovexButton_BuscaTipoIva.TabStop = false;
            this.objZalvovexButton_BuscaTipoIva.Click += new System.EventHandler(this.objZalvovexButton_BuscaTipoIva_Click);
            // 
            // objZalvovexTextEditor_TipoIva
            // 
            this.objZalvovexTextEditor_TipoIva.Appearance.TextHAlignAsString = "Right";
            this.objZalvovexTextEditor_TipoIva.AutoSize = false;
            this.objZalvovexTextEditor_TipoIva.Clave = false;
            this.objZalvovexTextEditor_TipoIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_TipoIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_TipoIva.Location = new System.Drawing.Point(56, 72);
            this.objZalvovexTextEditor_TipoIva.MaxLength = 2;
            this.objZalvovexTextEditor_TipoIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_TipoIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_TipoIva.ModificableVisible = false;
            this.objZalvovexTextEditor_TipoIva.Name = "objZalvovexTextEditor_TipoIva";
            this.objZalvovexTextEditor_TipoIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_TipoIva.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexTextEditor_TipoIva.SoloLectura = false;
            this.objZalvovexTextEditor_TipoIva.TabIndex = 15;
            this.objZalvovexTextEditor_TipoIva.ValueChanged += new System.EventHandler(this.objZalvovexTextEditor_TipoIva_ValueChanged);
            this.objZalvovexTextEditor_TipoIva.Leave += new System.EventHandler(this.objZalvovexTextEditor_TipoIva_Leave);
            // 
            // objZalvovexComboEditor_TipoIvaAplicar
            // 
            this.objZalvovexComboEditor_TipoIvaAplicar.Clave = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexComboEditor_TipoIvaAplicar.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.objZalvovexComboEditor_TipoIvaAplicar.Location = new System.Drawing.Point(496, 72);
            this.objZalvovexComboEditor_TipoIvaAplicar.MaxLength = 15;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableDiseño = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableHabilitado = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.ModificableVisible = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.Name = "objZalvovexComboEditor_TipoIvaAplicar";
            this.objZalvovexComboEditor_TipoIvaAplicar.ZalvovexVisible = true;
            this.objZalvovexComboEditor_TipoIvaAplicar.Size = new System.Drawing.Size(200, 21);
            this.objZalvovexComboEditor_TipoIvaAplicar.SoloLectura = false;
            this.objZalvovexComboEditor_TipoIvaAplicar.TabIndex = 19;
            // 
            // objZalvovexTextEditor_DescripcionProvincia
            // 
            this.objZalvovexTextEditor_DescripcionProvincia.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Clave = false;
            this.objZalvovexTextEditor_DescripcionProvincia.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionProvincia.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_DescripcionProvincia.Location = new System.Drawing.Point(323, 40);

            this.objZalvovexTextEditor_DescripcionProvincia.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionProvincia.Name = "objZalvovexTextEditor_DescripcionProvincia";
            this.objZalvovexTextEditor_DescripcionProvincia.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionProvincia.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionProvincia.Size = new System.Drawing.Size(210, 20);
            this.objZalvovexTextEditor_DescripcionProvincia.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionProvincia.TabIndex = 11;
            this.objZalvovexTextEditor_DescripcionProvincia.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionRetencion
            // 
            this.objZalvovexTextEditor_DescripcionRetencion.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Clave = false;
            this.objZalvovexTextEditor_DescripcionRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionRetencion.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_DescripcionRetencion.Location = new System.Drawing.Point(313, 8);

            this.objZalvovexTextEditor_DescripcionRetencion.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionRetencion.Name = "objZalvovexTextEditor_DescripcionRetencion";
            this.objZalvovexTextEditor_DescripcionRetencion.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionRetencion.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionRetencion.Size = new System.Drawing.Size(220, 20);
            this.objZalvovexTextEditor_DescripcionRetencion.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionRetencion.TabIndex = 5;
            this.objZalvovexTextEditor_DescripcionRetencion.TabStop = false;
            // 
            // objZalvovexTextEditor_DescripcionIva
            // 
            this.objZalvovexTextEditor_DescripcionIva.AutoSize = false;
            this.objZalvovexTextEditor_DescripcionIva.Clave = false;
            this.objZalvovexTextEditor_DescripcionIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditor_DescripcionIva.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.objZalvovexTextEditor_DescripcionIva.Location = new System.Drawing.Point(160, 72);

            this.objZalvovexTextEditor_DescripcionIva.ModificableDiseño = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableHabilitado = true;
            this.objZalvovexTextEditor_DescripcionIva.ModificableVisible = false;
            this.objZalvovexTextEditor_DescripcionIva.Name = "objZalvovexTextEditor_DescripcionIva";
            this.objZalvovexTextEditor_DescripcionIva.ReadOnly = true;
            this.objZalvovexTextEditor_DescripcionIva.ZalvovexVisible = true;
            this.objZalvovexTextEditor_DescripcionIva.Size = new System.Drawing.Size(200, 20);
            this.objZalvovexTextEditor_DescripcionIva.SoloLectura = true;
            this.objZalvovexTextEditor_DescripcionIva.TabIndex = 17;
            this.objZalvovexTextEditor_DescripcionIva.TabStop = false;
            // 
            // objZalvovexLabelCodigoRetencion
            // 
            this.objZalvovexLabelCodigoRetencion.Clave = false;
            this.objZalvovexLabelCodigoRetencion.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelCodigoRetencion.Location = new System.Drawing.Point(152, 10);
            this.objZalvovexLabelCodigoRetencion.ModificableDiseño = true;
            this.objZalvovexLabelCodigoRetencion.ModificableHabilitado = true;
            this.objZalvovexLabelCodigoRetencion.ModificableVisible = true;
            this.objZalvovexLabelCodigoRetencion.Name = "objZalvovexLabelCodigoRetencion";
            this.objZalvovexLabelCodigoRetencion.ZalvovexVisible = true;
            this.objZalvovexLabelCodigoRetencion.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelCodigoRetencion.SoloLectura = false;
            this.objZalvovexLabelCodigoRetencion.TabIndex = 2;
            this.objZalvovexLabelCodigoRetencion.Text = "Código Ret.";
            // 
            // objZalvovexLabelInicio
            // 
            this.objZalvovexLabelInicio.Clave = false;
            this.objZalvovexLabelInicio.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelInicio.Location = new System.Drawing.Point(8, 11);
            this.objZalvovexLabelInicio.ModificableDiseño = true;
            this.objZalvovexLabelInicio.ModificableHabilitado = true;
            this.objZalvovexLabelInicio.ModificableVisible = true;
            this.objZalvovexLabelInicio.Name = "objZalvovexLabelInicio";
            this.objZalvovexLabelInicio.ZalvovexVisible = true;
            this.objZalvovexLabelInicio.Size = new System.Drawing.Size(40, 16);
            this.objZalvovexLabelInicio.SoloLectura = false;

        }
    }
}
