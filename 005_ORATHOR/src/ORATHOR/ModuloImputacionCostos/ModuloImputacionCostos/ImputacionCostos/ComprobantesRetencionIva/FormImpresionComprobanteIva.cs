/*
 * Shows a read-only summary of a supplier invoice (supplier, name, number, date), lets the user
 * choose a VAT withholding template, and prints the withholding voucher before passing on to its
 * accounting entry. The constructor stores the caller's values in fields, and InitializeForm
 * copies them into the controls. Imprimir validates the template and the three series fields,
 * builds the document and records the print date inside one transaction, then enables Aceptar and
 * Cancelar. Aceptar opens the accounting imputation form and closes this one with OK only if that
 * form returns OK. iCodigoPlantilla is the state shared by validation, the template lookup,
 * Mensaje and document generation.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using GarlaVan;
using Zalvovex.BasesDatos;
using VelvoRia.LogicaNegocio;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.Interfaces.Util;
using IxraRex;
using ORATHOR.Comunicacion;
using ORATHOR.ModuloComunes.Configuraciones;
using ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.ComprobantesRetencionIva
{
	public class FormImpresionComprobanteIva : System.Windows.Forms.Form, Zalvovex.WinForms.Util.IScreenId
	{
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumero;
		private WelriTor.ZalvovexLabel objZalvovexLabelNumero;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorCodigoProveedor;
		private WelriTor.ZalvovexLabel objZalvovexLabelProveedor;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNombre;
		private WelriTor.ZalvovexLabel objZalvovexLabelNombre;
		private WelriTor.ZalvovexLabel objZalvovexLabelPlantilla;
		private WelriTor.ZalvovexButton objZalvovexButtonBuscarPlantilla;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosFactura;
		private WelriTor.ZalvovexDateTimeEditor objZalvovexDateTimeFecha;
        private WelriTor.ZalvovexLabel objZalvovexLabelFecha;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxDatosComprobante;
		private WelriTor.ZalvovexGroupBox objZalvovexGroupBoxAcciones;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorDescripcionPlantilla;
		private WelriTor.ZalvovexButton objZalvovexButtonImprimir;
		private WelriTor.ZalvovexButton objZalvovexButtonAceptar;
		private WelriTor.ZalvovexButton objZalvovexButtonCancelar;
		private WelriTor.ZalvovexNumericEditor objZalvovexNumericEditorCodigoPlantilla;
		/// <summary>
		/// These fields hold the caller's values for the form's lifetime; Aceptar reads
		/// sCodProveedor, sNumeroFactura, dFechaFactura and sOrdenFac from here rather than from
		/// the controls.
		/// </summary>
		private string sCodEmpresa = "";
		private string sCodProveedor = "";
		private string sNombreProveedor = "";
		private string sNumeroFactura = "";
        private string sOrdenFac = "";
		private string sNumSerie1 = "";
		private string sNumSerie2 = "";
		private string sNumSerie3 = "";
		/// <summary>
		/// Selected template code, where 0 means none chosen; ComprobacionErrorProvider and
		/// GenerarDocumento read this field, not the numeric editor, so it must be synced on Leave,
		/// Mensaje or after the search dialog.
		/// </summary>
		private long iCodigoPlantilla = 0;
		private DateTime dFechaFactura;
		private System.Windows.Forms.ErrorProvider objErrorProviderPlantilla;
		private System.Windows.Forms.ErrorProvider objErrorProviderSerie;
		private System.Windows.Forms.ErrorProvider objErrorProviderNumero;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumSerie3;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumSerie2;
		private WelriTor.ZalvovexTextEditor objZalvovexTextEditorNumSerie1;
		private WelriTor.ZalvovexLabel zalvovexLabel26;
		private System.Windows.Forms.ErrorProvider objErrorProviderSecuencial;
		private System.ComponentModel.IContainer components;

		public FormImpresionComprobanteIva(string sEmpresa, string sProveedor,
            string sNombre, string sNumero, string sOrden, DateTime dFecha, string sSerie1, string sSerie2,
			string sSerie3, long iPlantilla)
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			// Fields must be assigned before InitializeForm, because it copies them into the
			// controls and looks up the template description from iCodigoPlantilla.
			sCodEmpresa = sEmpresa;
			sCodProveedor = sProveedor;
			sNombreProveedor = sNombre;
			sNumeroFactura = sNumero;
			iCodigoPlantilla = iPlantilla;
			dFechaFactura = dFecha;
            sOrdenFac = sOrden;

			sNumSerie1 = sSerie1;
			sNumSerie2 = sSerie2;
			sNumSerie3 = sSerie3;

			InitializeForm();

			// Runs after the controls exist and are filled, so every control in the tree is
			// reached by the language pass.
			Regionalizar.recorrerControles(this,"0700124",VelvoRia.LogicaNegocio.DatosUser.Idioma);
            // Screen ID
            setScreenId();

		}



		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the error providers were created with
			// it and go with it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImpresionComprobanteIva));
            this.objZalvovexGroupBoxDatosFactura = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNombre = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNombre = new WelriTor.ZalvovexLabel();
            this.objZalvovexDateTimeFecha = new WelriTor.ZalvovexDateTimeEditor();
            this.objZalvovexTextEditorNumero = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelNumero = new WelriTor.ZalvovexLabel();
            this.objZalvovexTextEditorCodigoProveedor = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexLabelFecha = new WelriTor.ZalvovexLabel();
            this.objZalvovexLabelProveedor = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxDatosComprobante = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexTextEditorNumSerie3 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNumSerie2 = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexTextEditorNumSerie1 = new WelriTor.ZalvovexTextEditor();
            this.zalvovexLabel26 = new WelriTor.ZalvovexLabel();
            this.objZalvovexNumericEditorCodigoPlantilla = new WelriTor.ZalvovexNumericEditor();
            this.objZalvovexTextEditorDescripcionPlantilla = new WelriTor.ZalvovexTextEditor();
            this.objZalvovexButtonBuscarPlantilla = new WelriTor.ZalvovexButton();
            this.objZalvovexLabelPlantilla = new WelriTor.ZalvovexLabel();
            this.objZalvovexGroupBoxAcciones = new WelriTor.ZalvovexGroupBox();
            this.objZalvovexButtonCancelar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonAceptar = new WelriTor.ZalvovexButton();
            this.objZalvovexButtonImprimir = new WelriTor.ZalvovexButton();
            this.objErrorProviderPlantilla = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderSerie = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderNumero = new System.Windows.Forms.ErrorProvider(this.components);
            this.objErrorProviderSecuencial = new System.Windows.Forms.ErrorProvider(this.components);
            this.objZalvovexGroupBoxDatosFactura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProveedor)).BeginInit();
            this.objZalvovexGroupBoxDatosComprobante.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).BeginInit();
            this.objZalvovexGroupBoxAcciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSerie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSecuencial)).BeginInit();
            this.SuspendLayout();
            // 
            // objZalvovexGroupBoxDatosFactura
            // 
            this.objZalvovexGroupBoxDatosFactura.Clave = false;
            this.objZalvovexGroupBoxDatosFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNombre);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexDateTimeFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorNumero);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelNumero);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexTextEditorCodigoProveedor);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelFecha);
            this.objZalvovexGroupBoxDatosFactura.Controls.Add(this.objZalvovexLabelProveedor);
            this.objZalvovexGroupBoxDatosFactura.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexGroupBoxDatosFactura.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosFactura.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Name = "objZalvovexGroupBoxDatosFactura";
            this.objZalvovexGroupBoxDatosFactura.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosFactura.Size = new System.Drawing.Size(528, 80);
            this.objZalvovexGroupBoxDatosFactura.SoloLectura = false;
            this.objZalvovexGroupBoxDatosFactura.TabIndex = 0;
            this.objZalvovexGroupBoxDatosFactura.TabStop = false;
            this.objZalvovexGroupBoxDatosFactura.Text = "Datos Factura";
            // 
            // objZalvovexTextEditorNombre
            // 
            this.objZalvovexTextEditorNombre.AutoSize = false;
            this.objZalvovexTextEditorNombre.Clave = false;
            this.objZalvovexTextEditorNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNombre.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNombre.Location = new System.Drawing.Point(224, 16);
            this.objZalvovexTextEditorNombre.MaxLength = 4;
            this.objZalvovexTextEditorNombre.ModificableDiseño = true;
            this.objZalvovexTextEditorNombre.ModificableHabilitado = true;
            this.objZalvovexTextEditorNombre.ModificableVisible = false;
            this.objZalvovexTextEditorNombre.Name = "objZalvovexTextEditorNombre";
            this.objZalvovexTextEditorNombre.ReadOnly = true;
            this.objZalvovexTextEditorNombre.ZalvovexVisible = true;
            this.objZalvovexTextEditorNombre.Size = new System.Drawing.Size(284, 21);
            this.objZalvovexTextEditorNombre.SoloLectura = true;
            this.objZalvovexTextEditorNombre.TabIndex = 3;
            this.objZalvovexTextEditorNombre.TabStop = false;
            // 
            // objZalvovexLabelNombre
            // 
            this.objZalvovexLabelNombre.Clave = false;
            this.objZalvovexLabelNombre.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNombre.Location = new System.Drawing.Point(168, 21);
            this.objZalvovexLabelNombre.ModificableDiseño = true;
            this.objZalvovexLabelNombre.ModificableHabilitado = true;
            this.objZalvovexLabelNombre.ModificableVisible = true;
            this.objZalvovexLabelNombre.Name = "objZalvovexLabelNombre";
            this.objZalvovexLabelNombre.ZalvovexVisible = true;
            this.objZalvovexLabelNombre.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNombre.SoloLectura = false;
            this.objZalvovexLabelNombre.TabIndex = 2;
            this.objZalvovexLabelNombre.Text = "Nombre";
            // 
            // objZalvovexDateTimeFecha
            // 
            this.objZalvovexDateTimeFecha.Clave = false;
            this.objZalvovexDateTimeFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexDateTimeFecha.Location = new System.Drawing.Point(224, 48);
            this.objZalvovexDateTimeFecha.ModificableDiseño = true;
            this.objZalvovexDateTimeFecha.ModificableHabilitado = true;
            this.objZalvovexDateTimeFecha.ModificableVisible = true;
            this.objZalvovexDateTimeFecha.Name = "objZalvovexDateTimeFecha";
            this.objZalvovexDateTimeFecha.ReadOnly = true;
            this.objZalvovexDateTimeFecha.ZalvovexVisible = true;
            this.objZalvovexDateTimeFecha.Size = new System.Drawing.Size(88, 21);
            this.objZalvovexDateTimeFecha.SoloLectura = true;
            this.objZalvovexDateTimeFecha.TabIndex = 7;
            this.objZalvovexDateTimeFecha.TabStop = false;
            this.objZalvovexDateTimeFecha.Value = null;
            // 
            // objZalvovexTextEditorNumero
            // 
            this.objZalvovexTextEditorNumero.AutoSize = false;
            this.objZalvovexTextEditorNumero.Clave = false;
            this.objZalvovexTextEditorNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumero.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNumero.Location = new System.Drawing.Point(80, 48);
            this.objZalvovexTextEditorNumero.MaxLength = 4;
            this.objZalvovexTextEditorNumero.ModificableDiseño = true;
            this.objZalvovexTextEditorNumero.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumero.ModificableVisible = false;
            this.objZalvovexTextEditorNumero.Name = "objZalvovexTextEditorNumero";
            this.objZalvovexTextEditorNumero.ReadOnly = true;
            this.objZalvovexTextEditorNumero.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumero.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorNumero.SoloLectura = true;
            this.objZalvovexTextEditorNumero.TabIndex = 5;
            this.objZalvovexTextEditorNumero.TabStop = false;
            // 
            // objZalvovexLabelNumero
            // 
            this.objZalvovexLabelNumero.Clave = false;
            this.objZalvovexLabelNumero.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelNumero.Location = new System.Drawing.Point(16, 53);
            this.objZalvovexLabelNumero.ModificableDiseño = true;
            this.objZalvovexLabelNumero.ModificableHabilitado = true;
            this.objZalvovexLabelNumero.ModificableVisible = true;
            this.objZalvovexLabelNumero.Name = "objZalvovexLabelNumero";
            this.objZalvovexLabelNumero.ZalvovexVisible = true;
            this.objZalvovexLabelNumero.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelNumero.SoloLectura = false;
            this.objZalvovexLabelNumero.TabIndex = 4;
            this.objZalvovexLabelNumero.Text = "Número";
            // 
            // objZalvovexTextEditorCodigoProveedor
            // 
            this.objZalvovexTextEditorCodigoProveedor.AutoSize = false;
            this.objZalvovexTextEditorCodigoProveedor.Clave = false;
            this.objZalvovexTextEditorCodigoProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorCodigoProveedor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorCodigoProveedor.Location = new System.Drawing.Point(80, 16);
            this.objZalvovexTextEditorCodigoProveedor.MaxLength = 4;
            this.objZalvovexTextEditorCodigoProveedor.ModificableDiseño = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableHabilitado = true;
            this.objZalvovexTextEditorCodigoProveedor.ModificableVisible = false;
            this.objZalvovexTextEditorCodigoProveedor.Name = "objZalvovexTextEditorCodigoProveedor";
            this.objZalvovexTextEditorCodigoProveedor.ReadOnly = true;
            this.objZalvovexTextEditorCodigoProveedor.ZalvovexVisible = true;
            this.objZalvovexTextEditorCodigoProveedor.Size = new System.Drawing.Size(72, 21);
            this.objZalvovexTextEditorCodigoProveedor.SoloLectura = true;
            this.objZalvovexTextEditorCodigoProveedor.TabIndex = 1;
            this.objZalvovexTextEditorCodigoProveedor.TabStop = false;
            // 
            // objZalvovexLabelFecha
            // 
            this.objZalvovexLabelFecha.Clave = false;
            this.objZalvovexLabelFecha.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelFecha.Location = new System.Drawing.Point(168, 53);
            this.objZalvovexLabelFecha.ModificableDiseño = true;
            this.objZalvovexLabelFecha.ModificableHabilitado = true;
            this.objZalvovexLabelFecha.ModificableVisible = true;
            this.objZalvovexLabelFecha.Name = "objZalvovexLabelFecha";
            this.objZalvovexLabelFecha.ZalvovexVisible = true;
            this.objZalvovexLabelFecha.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelFecha.SoloLectura = false;
            this.objZalvovexLabelFecha.TabIndex = 6;
            this.objZalvovexLabelFecha.Text = "Fecha";
            // 
            // objZalvovexLabelProveedor
            // 
            this.objZalvovexLabelProveedor.Clave = false;
            this.objZalvovexLabelProveedor.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelProveedor.Location = new System.Drawing.Point(16, 21);
            this.objZalvovexLabelProveedor.ModificableDiseño = true;
            this.objZalvovexLabelProveedor.ModificableHabilitado = true;
            this.objZalvovexLabelProveedor.ModificableVisible = true;
            this.objZalvovexLabelProveedor.Name = "objZalvovexLabelProveedor";
            this.objZalvovexLabelProveedor.ZalvovexVisible = true;
            this.objZalvovexLabelProveedor.Size = new System.Drawing.Size(64, 16);
            this.objZalvovexLabelProveedor.SoloLectura = false;
            this.objZalvovexLabelProveedor.TabIndex = 0;
            this.objZalvovexLabelProveedor.Text = "Proveedor";
            // 
            // objZalvovexGroupBoxDatosComprobante
            // 
            this.objZalvovexGroupBoxDatosComprobante.Clave = false;
            this.objZalvovexGroupBoxDatosComprobante.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexTextEditorNumSerie3);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexTextEditorNumSerie2);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexTextEditorNumSerie1);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.zalvovexLabel26);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexNumericEditorCodigoPlantilla);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexTextEditorDescripcionPlantilla);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexButtonBuscarPlantilla);
            this.objZalvovexGroupBoxDatosComprobante.Controls.Add(this.objZalvovexLabelPlantilla);
            this.objZalvovexGroupBoxDatosComprobante.Location = new System.Drawing.Point(8, 96);
            this.objZalvovexGroupBoxDatosComprobante.ModificableDiseño = true;
            this.objZalvovexGroupBoxDatosComprobante.ModificableHabilitado = true;
            this.objZalvovexGroupBoxDatosComprobante.ModificableVisible = true;
            this.objZalvovexGroupBoxDatosComprobante.Name = "objZalvovexGroupBoxDatosComprobante";
            this.objZalvovexGroupBoxDatosComprobante.ZalvovexVisible = true;
            this.objZalvovexGroupBoxDatosComprobante.Size = new System.Drawing.Size(528, 80);
            this.objZalvovexGroupBoxDatosComprobante.SoloLectura = false;
            this.objZalvovexGroupBoxDatosComprobante.TabIndex = 1;
            this.objZalvovexGroupBoxDatosComprobante.TabStop = false;
            this.objZalvovexGroupBoxDatosComprobante.Text = "Datos Comprobante";
            // 
            // objZalvovexTextEditorNumSerie3
            // 
            this.objZalvovexTextEditorNumSerie3.AutoSize = false;
            this.objZalvovexTextEditorNumSerie3.Clave = false;
            this.objZalvovexTextEditorNumSerie3.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumSerie3.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNumSerie3.Location = new System.Drawing.Point(158, 19);
            this.objZalvovexTextEditorNumSerie3.MaxLength = 7;
            this.objZalvovexTextEditorNumSerie3.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie3.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie3.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie3.Name = "objZalvovexTextEditorNumSerie3";
            this.objZalvovexTextEditorNumSerie3.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie3.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie3.Size = new System.Drawing.Size(140, 21);
            this.objZalvovexTextEditorNumSerie3.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie3.TabIndex = 3;
            this.objZalvovexTextEditorNumSerie3.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumSerie3_ValueChanged);
            // 
            // objZalvovexTextEditorNumSerie2
            // 
            this.objZalvovexTextEditorNumSerie2.AutoSize = false;
            this.objZalvovexTextEditorNumSerie2.Clave = false;
            this.objZalvovexTextEditorNumSerie2.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumSerie2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNumSerie2.Location = new System.Drawing.Point(120, 19);
            this.objZalvovexTextEditorNumSerie2.MaxLength = 4;
            this.objZalvovexTextEditorNumSerie2.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie2.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie2.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie2.Name = "objZalvovexTextEditorNumSerie2";
            this.objZalvovexTextEditorNumSerie2.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie2.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie2.Size = new System.Drawing.Size(33, 21);
            this.objZalvovexTextEditorNumSerie2.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie2.TabIndex = 2;
            this.objZalvovexTextEditorNumSerie2.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumSerie2_ValueChanged);
            // 
            // objZalvovexTextEditorNumSerie1
            // 
            this.objZalvovexTextEditorNumSerie1.AutoSize = false;
            this.objZalvovexTextEditorNumSerie1.Clave = false;
            this.objZalvovexTextEditorNumSerie1.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorNumSerie1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorNumSerie1.Location = new System.Drawing.Point(83, 19);
            this.objZalvovexTextEditorNumSerie1.MaxLength = 4;
            this.objZalvovexTextEditorNumSerie1.ModificableDiseño = true;
            this.objZalvovexTextEditorNumSerie1.ModificableHabilitado = true;
            this.objZalvovexTextEditorNumSerie1.ModificableVisible = false;
            this.objZalvovexTextEditorNumSerie1.Name = "objZalvovexTextEditorNumSerie1";
            this.objZalvovexTextEditorNumSerie1.ReadOnly = true;
            this.objZalvovexTextEditorNumSerie1.ZalvovexVisible = true;
            this.objZalvovexTextEditorNumSerie1.Size = new System.Drawing.Size(33, 21);
            this.objZalvovexTextEditorNumSerie1.SoloLectura = true;
            this.objZalvovexTextEditorNumSerie1.TabIndex = 1;
            this.objZalvovexTextEditorNumSerie1.ValueChanged += new System.EventHandler(this.objZalvovexTextEditorNumSerie1_ValueChanged);
            // 
            // zalvovexLabel26
            // 
            this.zalvovexLabel26.Clave = false;
            this.zalvovexLabel26.ColorDeFondo = System.Drawing.Color.Empty;
            this.zalvovexLabel26.Location = new System.Drawing.Point(15, 16);
            this.zalvovexLabel26.ModificableDiseño = true;
            this.zalvovexLabel26.ModificableHabilitado = true;
            this.zalvovexLabel26.ModificableVisible = true;
            this.zalvovexLabel26.Name = "zalvovexLabel26";
            this.zalvovexLabel26.ZalvovexVisible = true;
            this.zalvovexLabel26.Size = new System.Drawing.Size(97, 26);
            this.zalvovexLabel26.SoloLectura = false;
            this.zalvovexLabel26.TabIndex = 0;
            this.zalvovexLabel26.Text = "Nº Serie y Secuencial";
            // 
            // objZalvovexNumericEditorCodigoPlantilla
            // 
            this.objZalvovexNumericEditorCodigoPlantilla.Clave = false;
            this.objZalvovexNumericEditorCodigoPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexNumericEditorCodigoPlantilla.Location = new System.Drawing.Point(83, 48);
            this.objZalvovexNumericEditorCodigoPlantilla.MaxValue = ((object)(999));
            this.objZalvovexNumericEditorCodigoPlantilla.MinValue = ((object)(0));
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableDiseño = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableHabilitado = true;
            this.objZalvovexNumericEditorCodigoPlantilla.ModificableVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Name = "objZalvovexNumericEditorCodigoPlantilla";
            this.objZalvovexNumericEditorCodigoPlantilla.PromptChar = ' ';
            this.objZalvovexNumericEditorCodigoPlantilla.ZalvovexVisible = true;
            this.objZalvovexNumericEditorCodigoPlantilla.Size = new System.Drawing.Size(52, 21);
            this.objZalvovexNumericEditorCodigoPlantilla.SoloLectura = false;
            this.objZalvovexNumericEditorCodigoPlantilla.TabIndex = 5;
            this.objZalvovexNumericEditorCodigoPlantilla.ValueChanged += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_ValueChanged);
            this.objZalvovexNumericEditorCodigoPlantilla.Leave += new System.EventHandler(this.objZalvovexNumericEditorCodigoPlantilla_Leave);
            // 
            // objZalvovexTextEditorDescripcionPlantilla
            // 
            this.objZalvovexTextEditorDescripcionPlantilla.AutoSize = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Clave = false;
            this.objZalvovexTextEditorDescripcionPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexTextEditorDescripcionPlantilla.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.objZalvovexTextEditorDescripcionPlantilla.Location = new System.Drawing.Point(169, 48);
            this.objZalvovexTextEditorDescripcionPlantilla.MaxLength = 4;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableDiseño = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableHabilitado = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ModificableVisible = false;
            this.objZalvovexTextEditorDescripcionPlantilla.Name = "objZalvovexTextEditorDescripcionPlantilla";
            this.objZalvovexTextEditorDescripcionPlantilla.ReadOnly = true;
            this.objZalvovexTextEditorDescripcionPlantilla.ZalvovexVisible = true;
            this.objZalvovexTextEditorDescripcionPlantilla.Size = new System.Drawing.Size(339, 21);
            this.objZalvovexTextEditorDescripcionPlantilla.SoloLectura = true;
            this.objZalvovexTextEditorDescripcionPlantilla.TabIndex = 7;
            this.objZalvovexTextEditorDescripcionPlantilla.TabStop = false;
            // 
            // objZalvovexButtonBuscarPlantilla
            // 
            this.objZalvovexButtonBuscarPlantilla.Clave = false;
            this.objZalvovexButtonBuscarPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonBuscarPlantilla.Location = new System.Drawing.Point(139, 46);
            this.objZalvovexButtonBuscarPlantilla.ModificableDiseño = true;
            this.objZalvovexButtonBuscarPlantilla.ModificableHabilitado = true;
            this.objZalvovexButtonBuscarPlantilla.ModificableVisible = true;
            this.objZalvovexButtonBuscarPlantilla.Name = "objZalvovexButtonBuscarPlantilla";
            this.objZalvovexButtonBuscarPlantilla.ZalvovexVisible = true;
            this.objZalvovexButtonBuscarPlantilla.Size = new System.Drawing.Size(24, 23);
            this.objZalvovexButtonBuscarPlantilla.SoloLectura = false;
            this.objZalvovexButtonBuscarPlantilla.TabIndex = 6;
            this.objZalvovexButtonBuscarPlantilla.TabStop = false;
            this.objZalvovexButtonBuscarPlantilla.Text = "B";
            this.objZalvovexButtonBuscarPlantilla.Click += new System.EventHandler(this.objZalvovexButtonBuscarPlantilla_Click);
            // 
            // objZalvovexLabelPlantilla
            // 
            this.objZalvovexLabelPlantilla.Clave = false;
            this.objZalvovexLabelPlantilla.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexLabelPlantilla.Location = new System.Drawing.Point(16, 53);
            this.objZalvovexLabelPlantilla.ModificableDiseño = true;
            this.objZalvovexLabelPlantilla.ModificableHabilitado = true;
            this.objZalvovexLabelPlantilla.ModificableVisible = true;
            this.objZalvovexLabelPlantilla.Name = "objZalvovexLabelPlantilla";
            this.objZalvovexLabelPlantilla.ZalvovexVisible = true;
            this.objZalvovexLabelPlantilla.Size = new System.Drawing.Size(48, 16);
            this.objZalvovexLabelPlantilla.SoloLectura = false;
            this.objZalvovexLabelPlantilla.TabIndex = 4;
            this.objZalvovexLabelPlantilla.Text = "Plantilla";
            // 
            // objZalvovexGroupBoxAcciones
            // 
            this.objZalvovexGroupBoxAcciones.Clave = false;
            this.objZalvovexGroupBoxAcciones.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonCancelar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonAceptar);
            this.objZalvovexGroupBoxAcciones.Controls.Add(this.objZalvovexButtonImprimir);
            this.objZalvovexGroupBoxAcciones.Location = new System.Drawing.Point(8, 184);
            this.objZalvovexGroupBoxAcciones.ModificableDiseño = true;
            this.objZalvovexGroupBoxAcciones.ModificableHabilitado = true;
            this.objZalvovexGroupBoxAcciones.ModificableVisible = true;
            this.objZalvovexGroupBoxAcciones.Name = "objZalvovexGroupBoxAcciones";
            this.objZalvovexGroupBoxAcciones.ZalvovexVisible = true;
            this.objZalvovexGroupBoxAcciones.Size = new System.Drawing.Size(528, 56);
            this.objZalvovexGroupBoxAcciones.SoloLectura = false;
            this.objZalvovexGroupBoxAcciones.TabIndex = 2;
            this.objZalvovexGroupBoxAcciones.TabStop = false;
            this.objZalvovexGroupBoxAcciones.Text = "Acciones";
            // 
            // objZalvovexButtonCancelar
            // 
            this.objZalvovexButtonCancelar.Clave = false;
            this.objZalvovexButtonCancelar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonCancelar.Location = new System.Drawing.Point(13, 20);
            this.objZalvovexButtonCancelar.ModificableDiseño = true;
            this.objZalvovexButtonCancelar.ModificableHabilitado = true;
            this.objZalvovexButtonCancelar.ModificableVisible = true;
            this.objZalvovexButtonCancelar.Name = "objZalvovexButtonCancelar";
            this.objZalvovexButtonCancelar.ZalvovexVisible = true;
            this.objZalvovexButtonCancelar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonCancelar.SoloLectura = false;
            this.objZalvovexButtonCancelar.TabIndex = 0;
            this.objZalvovexButtonCancelar.TabStop = false;
            this.objZalvovexButtonCancelar.Text = "Cancelar";
            this.objZalvovexButtonCancelar.Click += new System.EventHandler(this.objZalvovexButtonCancelar_Click);
            // 
            // objZalvovexButtonAceptar
            // 
            this.objZalvovexButtonAceptar.Clave = false;
            this.objZalvovexButtonAceptar.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonAceptar.Location = new System.Drawing.Point(417, 20);
            this.objZalvovexButtonAceptar.ModificableDiseño = true;
            this.objZalvovexButtonAceptar.ModificableHabilitado = true;
            this.objZalvovexButtonAceptar.ModificableVisible = true;
            this.objZalvovexButtonAceptar.Name = "objZalvovexButtonAceptar";
            this.objZalvovexButtonAceptar.ZalvovexVisible = true;
            this.objZalvovexButtonAceptar.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonAceptar.SoloLectura = false;
            this.objZalvovexButtonAceptar.TabIndex = 2;
            this.objZalvovexButtonAceptar.TabStop = false;
            this.objZalvovexButtonAceptar.Text = "Aceptar";
            this.objZalvovexButtonAceptar.Click += new System.EventHandler(this.objZalvovexButtonAceptar_Click);
            // 
            // objZalvovexButtonImprimir
            // 
            this.objZalvovexButtonImprimir.Clave = false;
            this.objZalvovexButtonImprimir.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexButtonImprimir.Location = new System.Drawing.Point(311, 20);
            this.objZalvovexButtonImprimir.ModificableDiseño = true;
            this.objZalvovexButtonImprimir.ModificableHabilitado = true;
            this.objZalvovexButtonImprimir.ModificableVisible = true;
            this.objZalvovexButtonImprimir.Name = "objZalvovexButtonImprimir";
            this.objZalvovexButtonImprimir.ZalvovexVisible = true;
            this.objZalvovexButtonImprimir.Size = new System.Drawing.Size(96, 23);
            this.objZalvovexButtonImprimir.SoloLectura = false;
            this.objZalvovexButtonImprimir.TabIndex = 1;
            this.objZalvovexButtonImprimir.TabStop = false;
            this.objZalvovexButtonImprimir.Text = "Imprimir";
            this.objZalvovexButtonImprimir.Click += new System.EventHandler(this.objZalvovexButtonImprimir_Click);
            // 
            // objErrorProviderPlantilla
            // 
            this.objErrorProviderPlantilla.ContainerControl = this;
            // 
            // objErrorProviderSerie
            // 
            this.objErrorProviderSerie.ContainerControl = this;
            // 
            // objErrorProviderNumero
            // 
            this.objErrorProviderNumero.ContainerControl = this;
            // 
            // objErrorProviderSecuencial
            // 
            this.objErrorProviderSecuencial.ContainerControl = this;
            // 
            // FormImpresionComprobanteIva
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(545, 245);
            this.Controls.Add(this.objZalvovexGroupBoxAcciones);
            this.Controls.Add(this.objZalvovexGroupBoxDatosComprobante);
            this.Controls.Add(this.objZalvovexGroupBoxDatosFactura);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImpresionComprobanteIva";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Impresión/Reimpresión Comprobantes retención  I.V.A. Soportado";
            this.objZalvovexGroupBoxDatosFactura.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosFactura.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexDateTimeFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorCodigoProveedor)).EndInit();
            this.objZalvovexGroupBoxDatosComprobante.ResumeLayout(false);
            this.objZalvovexGroupBoxDatosComprobante.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorNumSerie1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexNumericEditorCodigoPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objZalvovexTextEditorDescripcionPlantilla)).EndInit();
            this.objZalvovexGroupBoxAcciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderPlantilla)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSerie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderNumero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objErrorProviderSecuencial)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
		/// <summary>
		/// Loads button images and error icon positions, fills the read-only invoice fields, and
		/// shows the incoming template and series values.
		/// </summary>
		private void InitializeForm()
		{
			CargarImagenes();

			InicializarErrorProvider();

			// Aceptar and Cancelar stay disabled until a print succeeds in
			// objZalvovexButtonImprimir_Click.
			objZalvovexButtonAceptar.Enabled = false;
			objZalvovexButtonCancelar.Enabled = false;

            objZalvovexTextEditorCodigoProveedor.Text = sCodProveedor;
            objZalvovexTextEditorNombre.Text = sNombreProveedor;
            objZalvovexTextEditorNumero.Text = sNumeroFactura;
            objZalvovexDateTimeFecha.Value = dFechaFactura; 
			objZalvovexNumericEditorCodigoPlantilla.Value = iCodigoPlantilla;
			
			objZalvovexTextEditorNumSerie1.Text = sNumSerie1;
			objZalvovexTextEditorNumSerie2.Text = sNumSerie2;
			objZalvovexTextEditorNumSerie3.Text = sNumSerie3;

			ActualizarCamposExternos();
		}
		/// <summary>
		/// Refreshes the template description for the current iCodigoPlantilla, restricted to the
		/// RetencionDeIVA template type, using the main connection.
		/// </summary>
		private void ActualizarCamposExternos()
		{
			objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla,
				VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA, BBDDOrathor.GetConexionPrincipal());
		}
		private void InicializarErrorProvider()
		{
			// Each error provider gets its icon to the left of its own control with 2 pixels of
			// padding, so each message shows beside the field it concerns.
			objErrorProviderPlantilla.SetIconAlignment(objZalvovexNumericEditorCodigoPlantilla, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			objErrorProviderPlantilla.SetIconPadding(objZalvovexNumericEditorCodigoPlantilla, 2);
			objErrorProviderSerie.SetIconAlignment(objZalvovexTextEditorNumSerie1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			objErrorProviderSerie.SetIconPadding(objZalvovexTextEditorNumSerie1, 2);
			objErrorProviderNumero.SetIconAlignment(objZalvovexTextEditorNumSerie2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			objErrorProviderNumero.SetIconPadding(objZalvovexTextEditorNumSerie2, 2);
			objErrorProviderSecuencial.SetIconAlignment(objZalvovexTextEditorNumSerie3,System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			objErrorProviderSecuencial.SetIconPadding(objZalvovexTextEditorNumSerie3,2);
		}
		/// <summary>
		/// Checks every rule without stopping at the first failure, so all missing fields are
		/// flagged at once, and returns false if any failed. Example: template 0 and an empty
		/// secuencial give two error icons and false.
		/// </summary>
		private bool ComprobacionErrorProvider()
		{
			bool bResultado = true;

			// Code 0 is rejected without querying the database; a nonzero code must exist for the
			// RetencionDeIVA type.
			if(iCodigoPlantilla == 0)
			{
				objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "Debe seleccionar un código de plantilla");
				bResultado = false;
			}
			else
				if(!NetPlantillasWord.Existe(iCodigoPlantilla,
					VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA, BBDDOrathor.GetConexionPrincipal()))
				{
					objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "No existe ese código de plantilla para el tipo de plantillas " +
						VelvoRia.LogicaNegocio.Enumerados.ToString(VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA));
					bResultado = false;
				}
				else
				{
					objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
				}
			// The series checks only set errors; their ValueChanged handlers clear them again.
			if ( objZalvovexTextEditorNumSerie1.Text == "")
			{
				objErrorProviderSerie.SetError(objZalvovexTextEditorNumSerie1, "Debe ingresar una serie del documento de retención");
				bResultado = false;
			}

			if ( objZalvovexTextEditorNumSerie2.Text == "")
			{
				objErrorProviderNumero.SetError(objZalvovexTextEditorNumSerie2, "Debe ingresar un número del documento de retención");
				bResultado = false;
			}

			if ( objZalvovexTextEditorNumSerie3.Text == "")
			{
				objErrorProviderSecuencial.SetError(objZalvovexTextEditorNumSerie3, "Debe ingresar una secuencia del documento de retención");
				bResultado = false;
			}
			
			return bResultado;
		}
		/// <summary>
		/// Builds the voucher from the selected template within the caller's transaction and
		/// returns the generated file path, or an empty string if generation failed for any reason
		/// the outer catch handles.
		/// </summary>
		private string GenerarDocumento(long iCodigoProveedor, string sNumero,
			DateTime objDateTimeFecha, string sOrden, BBDD objTransaccion)
		{
			string sRutaArchivo = "";
			try
			{

				// In development mode an IOException, such as the target file being open, shows a
				// message and retries; the loop ends only by returning a path or by some other
				// exception reaching the outer catch.
				if (VelvoRia.Config.Configuration.DevelopmentMode == true) //El origen es para poder detectar bien un error en la ejecución
				{
					bool bError = true;

					while (bError == true)
					{
						try
						{
							BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGeneracionDocumentos = new
								BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos(iCodigoPlantilla, objTransaccion, "Comprobante de retención iva.doc");
							PlantillaRTF objPlanillaDocumento = new PlantillaRTF(objGeneracionDocumentos);

							objPlanillaDocumento.ComprobanteRetencionIva(sCodEmpresa, iCodigoProveedor, sNumero, objDateTimeFecha, sOrden, false);

							return objGeneracionDocumentos.RutaCompletaYNombreArchivoRTFGenerado();
						}
						catch (System.IO.IOException)
						{
							bError = true;

							ZalvovexMessageBox.Show("Existe un documento abierto con el mismo nombre.\nPor favor ciérrelo y haga click en Aceptar para intntarlo nuevamente", "No es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
						}
					}
				}
				else
				{
					// Outside development mode there is a single attempt; any exception falls to
					// the outer catch and sRutaArchivo stays empty.
					BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos objGeneracionDocumentos = new
						BrariTor.GeneracionDeDocumentos.GeneradorDeDocumentos(iCodigoPlantilla, objTransaccion, "Comprobante de retención iva.doc");
					PlantillaRTF objPlanillaDocumento = new PlantillaRTF(objGeneracionDocumentos);

					objPlanillaDocumento.ComprobanteRetencionIva(sCodEmpresa, iCodigoProveedor, sNumero, objDateTimeFecha, sOrden, false);

					sRutaArchivo = objGeneracionDocumentos.RutaCompletaYNombreArchivoRTFGenerado();

				}
			}
			catch(Exception objException)
			{
				// The message is shown here rather than rethrown, so the caller sees only the
				// empty path and must treat it as failure.
				ZalvovexMessageBox.Show(objException.Message
					,"\nNo es posible crear el documento", ZalvovexMessageBox.ZalvovexButtons.OK, ZalvovexMessageBox.ZalvovexIcon.Information);
			}

			return sRutaArchivo;
		}
		/// <summary>
		/// Clears only the template error; the series errors are cleared by their own ValueChanged
		/// handlers.
		/// </summary>
		private void LimpiarErrorProvider()
		{
			objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
		}
		private void CargarImagenes()
		{
			objZalvovexButtonBuscarPlantilla.Appearance.Image = IxraRex.Imagenes.GetBotonBuscarConcreto();
			objZalvovexButtonAceptar.Appearance.Image = IxraRex.Imagenes.GetBotonConfirmar();
   			objZalvovexButtonImprimir.Appearance.Image = IxraRex.Imagenes.GetBotonImprimir();
		}

		/// <summary>
		/// Receives a message list whose item 0 names the sender and item 1 carries the chosen
		/// template code. Item 1 is unboxed as int, so a boxed long there throws and is shown
		/// through FormException.
		/// </summary>
		public void Mensaje(System.Collections.ArrayList objArrayList)
		{
			try
			{
				string sMensaje = (string)objArrayList[0];

				if (sMensaje == "SeleccionPlantillaBoundForm")
				{
					this.iCodigoPlantilla = (int)objArrayList[1];
					objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
				}
				else
					if (sMensaje == "FormSeleccionPlantilla")
					{
						this.iCodigoPlantilla = (int)objArrayList[1];
						objZalvovexNumericEditorCodigoPlantilla.Value = this.iCodigoPlantilla;
					}

				// The description is refreshed whatever the message name, including names not
				// handled above.
				objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla,
					VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA, BBDDOrathor.GetConexionPrincipal());
			}
			catch(BrariTorException ex)
			{
				FormException objFormExcep = new Zalvovex.WinForms.Util.FormException(ex);
				objFormExcep.ShowDialog();
			}
			catch(Exception ex)
			{
				FormException objFormExcep = new Zalvovex.WinForms.Util.FormException(ex);
				objFormExcep.ShowDialog();
			}
		}

		/// <summary>
		/// Development mode decides which selection dialog opens; both get the template type and
		/// this form's Name.
		/// </summary>
		private void objZalvovexButtonBuscarPlantilla_Click(object sender, System.EventArgs e)
		{
			if (VelvoRia.Config.Configuration.DevelopmentMode == true) //El origen es para poder detectar bien un error en la ejecución
			{
				SeleccionPlantillaBoundForm objSeleccionPlantillaBoundForm = ORATHOR.Comunicacion.ModuloComunes.getSeleccionPlantillaBoundForm(
					VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA, this.Name);

				objSeleccionPlantillaBoundForm.ShowDialog(this);
			}
			else
			{
				FormSeleccionPlantilla objSeleccionPlantillaBoundForm = ORATHOR.Comunicacion.ModuloComunes.getFormSeleccionPlantilla(
					VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA, this.Name);
				objSeleccionPlantillaBoundForm.ShowDialog(this);
			}

			// After the modal dialog closes, the editor and description are rebuilt from
			// iCodigoPlantilla, so a choice only shows if it reached that field, as Mensaje does.
			objZalvovexNumericEditorCodigoPlantilla.Value = Convert.ToInt64(iCodigoPlantilla);
			objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla,
				VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA, BBDDOrathor.GetConexionPrincipal());
		}
		/// <summary>
		/// An empty editor (DBNull) leaves iCodigoPlantilla and the description unchanged.
		/// </summary>
		private void objZalvovexNumericEditorCodigoPlantilla_Leave(object sender, System.EventArgs e)
		{
			if(objZalvovexNumericEditorCodigoPlantilla.Value != DBNull.Value)
			{
				iCodigoPlantilla = Convert.ToInt64(objZalvovexNumericEditorCodigoPlantilla.Value);
				objZalvovexTextEditorDescripcionPlantilla.Text = NetPlantillasWord.Descripcion(iCodigoPlantilla,
					VelvoRia.LogicaNegocio.Enumerados.TipoPlantilla.RetencionDeIVA, BBDDOrathor.GetConexionPrincipal());
			}
		}
		/// <summary>
		/// Document generation and the print-date update share one transaction, so a failed
		/// generation leaves no print date recorded.
		/// </summary>
		private void objZalvovexButtonImprimir_Click(object sender, System.EventArgs e)
		{
			if (ComprobacionErrorProvider())
			{
				BBDD objTransaccion = BBDDOrathor.GetConexionPrincipal();

				try
				{
					objTransaccion.beginTransaction();
					// The supplier code and order number must parse as long; a FormatException
					// here lands in the general catch and rolls back.
					long iCodigoProveedor = Convert.ToInt64(objZalvovexTextEditorCodigoProveedor.Text);
					string sNumero = objZalvovexTextEditorNumero.Text.Trim();
					DateTime objDateTimeFecha = Convert.ToDateTime(objZalvovexDateTimeFecha.Value);
					long iOrde = Convert.ToInt64(this.sOrdenFac);
					string sRutaGenerada = GenerarDocumento(iCodigoProveedor, sNumero, objDateTimeFecha, this.sOrdenFac, objTransaccion);
					// An empty path means GenerarDocumento already reported the failure, so this
					// path only rolls back without another message.
					if (String.IsNullOrEmpty(sRutaGenerada))
					{
						objTransaccion.rollbackTransaction();
						return;
					}
					// Fecha Impresion
					RetSop.SetFechaImpresion(sCodEmpresa, iOrde, objDateTimeFecha.Date, DateTime.Now, objTransaccion);
					// Button and read-only states change before the commit, so they move to the
					// after-print state once the document and date are written.
					objZalvovexButtonAceptar.Enabled = true;
					objZalvovexButtonCancelar.Enabled = true;
					objZalvovexButtonImprimir.Enabled = false;

					objZalvovexTextEditorNumSerie1.ReadOnly = true;
					objZalvovexTextEditorNumSerie2.ReadOnly = true;
					objZalvovexTextEditorNumSerie3.ReadOnly = true;
					objTransaccion.commitTransaction();
				}
				catch(BrariTorException ex)
				{
					objTransaccion.rollbackTransaction();

					FormException objFormExcep = new Zalvovex.WinForms.Util.FormException(ex);
					objFormExcep.ShowDialog();
				}
				catch(Exception ex)
				{
					objTransaccion.rollbackTransaction();
					FormException objFormExcep = new Zalvovex.WinForms.Util.FormException(ex);
					objFormExcep.ShowDialog();
				}
			}
		}
		/// <summary>
		/// Only restores the button states for another print; the print date committed by Imprimir
		/// remains.
		/// </summary>
		private void objZalvovexButtonCancelar_Click(object sender, System.EventArgs e)
		{
			objZalvovexButtonAceptar.Enabled = false;
			objZalvovexButtonCancelar.Enabled = false;
			objZalvovexButtonImprimir.Enabled = true;
		}
		private void objZalvovexButtonAceptar_Click(object sender, System.EventArgs e)
		{
            // Uses the constructor values, so sCodProveedor and sOrdenFac must parse as long or
            // this throws.
            FormImputacionContableCompRetIvaSop Frm = ORATHOR.Comunicacion.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GetFormImputacionContableCompRetIvaSop(sCodEmpresa, Convert.ToInt64(sCodProveedor)
                , sNumeroFactura, dFechaFactura, Convert.ToInt64(sOrdenFac));
			// Any result other than OK leaves this form open with its current button states.
			if (Frm.ShowDialog() == DialogResult.OK)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}
		/// <summary>
		/// Editing the template code clears its previous validation error straight away.
		/// </summary>
		private void objZalvovexNumericEditorCodigoPlantilla_ValueChanged(object sender, System.EventArgs e)
		{
			objErrorProviderPlantilla.SetError(objZalvovexNumericEditorCodigoPlantilla, "");
		}

		private void objZalvovexTextEditorNumSerie1_ValueChanged(object sender, System.EventArgs e)
		{
			objErrorProviderSerie.SetError(objZalvovexTextEditorNumSerie1, "");
		}

		private void objZalvovexTextEditorNumSerie2_ValueChanged(object sender, System.EventArgs e)
		{
			objErrorProviderNumero.SetError(objZalvovexTextEditorNumSerie2, "");
		}

		private void objZalvovexTextEditorNumSerie3_ValueChanged(object sender, System.EventArgs e)
		{
			objErrorProviderSecuencial.SetError(objZalvovexTextEditorNumSerie3, "");
		}

        /// <summary>
        /// Screen ID
        /// </summary>
        public void setScreenId() {
            // The ScreenId is appended to the caption through string concatenation, after the
            // language pass has set the title.
            VelvoRia.WinForms.Util.ScreenId screenId = new VelvoRia.WinForms.Util.ScreenId("07", "0700124");
            this.Text += screenId;
        }
    }
}
