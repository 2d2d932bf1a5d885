/*
 * Lays out several tab pages of the customer form, nesting editors, check boxes, buttons and grids
 * into panels and wiring Leave, Click and grid-row events to handlers.
 */
namespace VelvoRia.WinForms.Terceros
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinExplorerBar;
	using Infragistics.Win.UltraWinGrid.ExcelExport;


	using GarlaVan;
	using Zalvovex.WinForms.Util;						

	using System.Data.SqlClient;

	public partial class ClientesTercerosBoundForm : Zalvovex.WinForms.Util.FormKey, Zalvovex.WinForms.Util.IScreenId
	{
		/// <summary>
		/// Only sets properties, so every control field it touches must already be constructed
		/// before it runs.
		/// </summary>
		private void InitializeComponentPart3()
		{
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			zalvovexLabel5.Size = new System.Drawing.Size(80, 18);
			zalvovexLabel5.SoloLectura = false;
			zalvovexLabel5.TabIndex = 40;
			zalvovexLabel5.Text = "Moneda Legal";
            zalvovexLabel5.Visible = false;
			objZalvovexTextEditor_FormaPago.AutoSize = false;
			objZalvovexTextEditor_FormaPago.Clave = false;
			objZalvovexTextEditor_FormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			objZalvovexTextEditor_FormaPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			objZalvovexTextEditor_FormaPago.Location = new System.Drawing.Point(92, 5);
			objZalvovexTextEditor_FormaPago.MaxLength = 5;
			objZalvovexTextEditor_FormaPago.ModificableDiseño = true;
			objZalvovexTextEditor_FormaPago.ModificableHabilitado = true;
			objZalvovexTextEditor_FormaPago.ModificableVisible = false;
			objZalvovexTextEditor_FormaPago.Name = "objZalvovexTextEditor_FormaPago";
			objZalvovexTextEditor_FormaPago.ZalvovexVisible = true;
			objZalvovexTextEditor_FormaPago.Size = new System.Drawing.Size(102, 20);
			objZalvovexTextEditor_FormaPago.SoloLectura = false;
			objZalvovexTextEditor_FormaPago.TabIndex = 0;
			objZalvovexTextEditor_FormaPago.Leave += new System.EventHandler(this.objZalvovexTextEditor_FormaPago_Leave);
			objZalvovexLabelFormaPago.Clave = false;
			objZalvovexLabelFormaPago.ColorDeFondo = System.Drawing.Color.Empty;
			objZalvovexLabelFormaPago.Location = new System.Drawing.Point(8, 7);
			objZalvovexLabelFormaPago.ModificableDiseño = true;
			objZalvovexLabelFormaPago.ModificableHabilitado = true;
			objZalvovexLabelFormaPago.ModificableVisible = true;
			objZalvovexLabelFormaPago.Name = "objZalvovexLabelFormaPago";
			objZalvovexLabelFormaPago.ZalvovexVisible = true;
			objZalvovexLabelFormaPago.Size = new System.Drawing.Size(72, 16);
			objZalvovexLabelFormaPago.SoloLectura = false;
			objZalvovexLabelFormaPago.TabIndex = 20;
			objZalvovexLabelFormaPago.Text = "Forma Pago";
			objZalvovexTextEditorDescripcionPago.AutoSize = false;
			objZalvovexTextEditorDescripcionPago.Clave = false;
			objZalvovexTextEditorDescripcionPago.ColorDeFondo = System.Drawing.Color.Empty;
			objZalvovexTextEditorDescripcionPago.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			objZalvovexTextEditorDescripcionPago.Location = new System.Drawing.Point(230, 5);
			objZalvovexTextEditorDescripcionPago.ModificableDiseño = true;
			objZalvovexTextEditorDescripcionPago.ModificableHabilitado = true;
			objZalvovexTextEditorDescripcionPago.ModificableVisible = false;
			objZalvovexTextEditorDescripcionPago.Name = "objZalvovexTextEditorDescripcionPago";
			objZalvovexTextEditorDescripcionPago.ReadOnly = true;
			objZalvovexTextEditorDescripcionPago.ZalvovexVisible = true;
			objZalvovexTextEditorDescripcionPago.Size = new System.Drawing.Size(294, 20);
			objZalvovexTextEditorDescripcionPago.SoloLectura = true;
			objZalvovexTextEditorDescripcionPago.TabIndex = 20;
			objZalvovexTextEditorDescripcionPago.TabStop = false;

		
			ultraTabPageControl6.Controls.Add(this.objZalvovexPanelVarios);
			ultraTabPageControl6.Controls.Add(this.objZalvovexPanelGestion);
			ultraTabPageControl6.Controls.Add(this.objZalvovexButtonNuevaDelegacion);
			ultraTabPageControl6.Controls.Add(this.objZalvovexWinGridDelegaciones);
			ultraTabPageControl6.Controls.Add(this.objZalvovexButtonNuevoRepresentante);
			ultraTabPageControl6.Controls.Add(this.objZalvovexWinGridRepresentantes);
			ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			ultraTabPageControl6.Name = "ultraTabPageControl6";
			ultraTabPageControl6.Size = new System.Drawing.Size(847, 546);
            //
            // objZalvovexPanelVarios
            //
            this.objZalvovexPanelVarios.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelVarios.Clave = false;
            this.objZalvovexPanelVarios.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorFactura);
            this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorSeguroVenta);
            this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorAceptacionEfecto);
            this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorRecargo);
            this.objZalvovexPanelVarios.Controls.Add(this.objZalvovexCheckEditorIva);
            this.objZalvovexPanelVarios.Location = new System.Drawing.Point(546, 3);
            this.objZalvovexPanelVarios.ModificableDiseño = true;
            this.objZalvovexPanelVarios.ModificableHabilitado = true;
            this.objZalvovexPanelVarios.ModificableVisible = false;
            this.objZalvovexPanelVarios.Name = "objZalvovexPanelVarios";
            this.objZalvovexPanelVarios.ZalvovexVisible = true;
            this.objZalvovexPanelVarios.Size = new System.Drawing.Size(298, 93);
            this.objZalvovexPanelVarios.SoloLectura = false;
            this.objZalvovexPanelVarios.TabIndex = 5;
            //
            // objZalvovexCheckEditorFactura
            //
            this.objZalvovexCheckEditorFactura.Clave = false;
            this.objZalvovexCheckEditorFactura.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorFactura.Location = new System.Drawing.Point(8, 56);
            this.objZalvovexCheckEditorFactura.ModificableDiseño = true;
            this.objZalvovexCheckEditorFactura.ModificableHabilitado = true;
            this.objZalvovexCheckEditorFactura.ModificableVisible = true;
            this.objZalvovexCheckEditorFactura.Name = "objZalvovexCheckEditorFactura";
            this.objZalvovexCheckEditorFactura.ZalvovexVisible = true;
            this.objZalvovexCheckEditorFactura.Size = new System.Drawing.Size(136, 20);
            this.objZalvovexCheckEditorFactura.SoloLectura = false;
            this.objZalvovexCheckEditorFactura.TabIndex = 4;
            this.objZalvovexCheckEditorFactura.Text = "Factura S/Dir. Entrega";
            //
            // objZalvovexCheckEditorSeguroVenta
            //
            this.objZalvovexCheckEditorSeguroVenta.Clave = false;
            this.objZalvovexCheckEditorSeguroVenta.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorSeguroVenta.Location = new System.Drawing.Point(163, 32);
            this.objZalvovexCheckEditorSeguroVenta.ModificableDiseño = true;
            this.objZalvovexCheckEditorSeguroVenta.ModificableHabilitado = true;
            this.objZalvovexCheckEditorSeguroVenta.ModificableVisible = true;
            this.objZalvovexCheckEditorSeguroVenta.Name = "objZalvovexCheckEditorSeguroVenta";
            this.objZalvovexCheckEditorSeguroVenta.ZalvovexVisible = true;
            this.objZalvovexCheckEditorSeguroVenta.Size = new System.Drawing.Size(112, 20);
            this.objZalvovexCheckEditorSeguroVenta.SoloLectura = false;
            this.objZalvovexCheckEditorSeguroVenta.TabIndex = 3;
            this.objZalvovexCheckEditorSeguroVenta.Text = "Seguro de Venta";
            //
            // objZalvovexCheckEditorAceptacionEfecto
            //
            this.objZalvovexCheckEditorAceptacionEfecto.Clave = false;
            this.objZalvovexCheckEditorAceptacionEfecto.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorAceptacionEfecto.Location = new System.Drawing.Point(163, 8);
            this.objZalvovexCheckEditorAceptacionEfecto.ModificableDiseño = true;
            this.objZalvovexCheckEditorAceptacionEfecto.ModificableHabilitado = true;
            this.objZalvovexCheckEditorAceptacionEfecto.ModificableVisible = true;
            this.objZalvovexCheckEditorAceptacionEfecto.Name = "objZalvovexCheckEditorAceptacionEfecto";
            this.objZalvovexCheckEditorAceptacionEfecto.ZalvovexVisible = true;
            this.objZalvovexCheckEditorAceptacionEfecto.Size = new System.Drawing.Size(128, 20);
            this.objZalvovexCheckEditorAceptacionEfecto.SoloLectura = false;
            this.objZalvovexCheckEditorAceptacionEfecto.TabIndex = 1;
            this.objZalvovexCheckEditorAceptacionEfecto.Text = "Aceptación de Efecto";
            //
            // objZalvovexCheckEditorRecargo
            //
            this.objZalvovexCheckEditorRecargo.Clave = false;
            this.objZalvovexCheckEditorRecargo.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorRecargo.Location = new System.Drawing.Point(8, 32);
            this.objZalvovexCheckEditorRecargo.ModificableDiseño = true;
            this.objZalvovexCheckEditorRecargo.ModificableHabilitado = true;
            this.objZalvovexCheckEditorRecargo.ModificableVisible = true;
            this.objZalvovexCheckEditorRecargo.Name = "objZalvovexCheckEditorRecargo";
            this.objZalvovexCheckEditorRecargo.ZalvovexVisible = true;
            this.objZalvovexCheckEditorRecargo.Size = new System.Drawing.Size(64, 20);
            this.objZalvovexCheckEditorRecargo.SoloLectura = false;
            this.objZalvovexCheckEditorRecargo.TabIndex = 2;
            this.objZalvovexCheckEditorRecargo.Text = "Recargo";
            //
            // objZalvovexCheckEditorIva
            //
            this.objZalvovexCheckEditorIva.Clave = false;
            this.objZalvovexCheckEditorIva.ColorDeFondo = System.Drawing.Color.Empty;
            this.objZalvovexCheckEditorIva.Location = new System.Drawing.Point(8, 8);
            this.objZalvovexCheckEditorIva.ModificableDiseño = true;
            this.objZalvovexCheckEditorIva.ModificableHabilitado = true;
            this.objZalvovexCheckEditorIva.ModificableVisible = true;
            this.objZalvovexCheckEditorIva.Name = "objZalvovexCheckEditorIva";
            this.objZalvovexCheckEditorIva.ZalvovexVisible = true;
            this.objZalvovexCheckEditorIva.Size = new System.Drawing.Size(56, 20);
            this.objZalvovexCheckEditorIva.SoloLectura = false;
            this.objZalvovexCheckEditorIva.TabIndex = 0;
            this.objZalvovexCheckEditorIva.Text = "Iva";
            //
            // objZalvovexPanelGestion
            //
            this.objZalvovexPanelGestion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.objZalvovexPanelGestion.Clave = false;
            this.objZalvovexPanelGestion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_TipoDto);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexNumericEditor_Riesgo);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_CodZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexButton_BuscarZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelCodigoZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexButton_BuscarMoneda);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditor_CodMoneda);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditorDescZona);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexTextEditorDescMoneda);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelRiesgo);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelTipoDto);
			this.objZalvovexPanelGestion.Controls.Add(this.objZalvovexLabelCodigoMoneda);
			this.objZalvovexPanelGestion.Location = new System.Drawing.Point(8, 3);
            this.objZalvovexPanelGestion.ModificableDiseño = true;
            this.objZalvovexPanelGestion.ModificableHabilitado = true;
            this.objZalvovexPanelGestion.ModificableVisible = false;
            this.objZalvovexPanelGestion.Name = "objZalvovexPanelGestion";
            this.objZalvovexPanelGestion.ZalvovexVisible = true;
            this.objZalvovexPanelGestion.Size = new System.Drawing.Size(531, 93);
            this.objZalvovexPanelGestion.SoloLectura = false;
            this.objZalvovexPanelGestion.TabIndex = 4;
			//
			// objZalvovexTextEditor_TipoDto
			//
			this.objZalvovexTextEditor_TipoDto.Clave = false;
			this.objZalvovexTextEditor_TipoDto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_TipoDto.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_TipoDto.Location = new System.Drawing.Point(107, 7);
			this.objZalvovexTextEditor_TipoDto.MaxValue = 999;
			this.objZalvovexTextEditor_TipoDto.MinValue = 0;
			this.objZalvovexTextEditor_TipoDto.ModificableDiseño = true;
			this.objZalvovexTextEditor_TipoDto.ModificableHabilitado = true;
			this.objZalvovexTextEditor_TipoDto.ModificableVisible = true;
			this.objZalvovexTextEditor_TipoDto.Name = "objZalvovexTextEditor_TipoDto";
			this.objZalvovexTextEditor_TipoDto.PromptChar = ' ';
			this.objZalvovexTextEditor_TipoDto.ZalvovexVisible = true;
			this.objZalvovexTextEditor_TipoDto.Size = new System.Drawing.Size(65, 21);
			this.objZalvovexTextEditor_TipoDto.SoloLectura = false;
			this.objZalvovexTextEditor_TipoDto.TabIndex = 0;
			//
			// objZalvovexNumericEditor_Riesgo
			//
			this.objZalvovexNumericEditor_Riesgo.Clave = false;
			this.objZalvovexNumericEditor_Riesgo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexNumericEditor_Riesgo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexNumericEditor_Riesgo.Location = new System.Drawing.Point(311, 6);
			this.objZalvovexNumericEditor_Riesgo.MaskInput = "{double:17.2}";
			this.objZalvovexNumericEditor_Riesgo.MaxValue = 1E+15;
			this.objZalvovexNumericEditor_Riesgo.MinValue = 0;
			this.objZalvovexNumericEditor_Riesgo.ModificableDiseño = true;
			this.objZalvovexNumericEditor_Riesgo.ModificableHabilitado = true;
			this.objZalvovexNumericEditor_Riesgo.ModificableVisible = true;
			this.objZalvovexNumericEditor_Riesgo.Name = "objZalvovexNumericEditor_Riesgo";
			this.objZalvovexNumericEditor_Riesgo.Nullable = true;
			this.objZalvovexNumericEditor_Riesgo.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.objZalvovexNumericEditor_Riesgo.PromptChar = ' ';
			this.objZalvovexNumericEditor_Riesgo.ZalvovexVisible = true;
			this.objZalvovexNumericEditor_Riesgo.Size = new System.Drawing.Size(100, 21);
			this.objZalvovexNumericEditor_Riesgo.SoloLectura = false;
			this.objZalvovexNumericEditor_Riesgo.TabIndex = 1;
			//
			// objZalvovexTextEditor_CodZona
			//
			appearance91.TextHAlignAsString = "Left";
			this.objZalvovexTextEditor_CodZona.Appearance = appearance91;
			this.objZalvovexTextEditor_CodZona.AutoSize = false;
			this.objZalvovexTextEditor_CodZona.Clave = false;
			this.objZalvovexTextEditor_CodZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_CodZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_CodZona.Location = new System.Drawing.Point(107, 33);
			this.objZalvovexTextEditor_CodZona.MaxLength = 10;
			this.objZalvovexTextEditor_CodZona.ModificableDiseño = true;
			this.objZalvovexTextEditor_CodZona.ModificableHabilitado = true;
			this.objZalvovexTextEditor_CodZona.ModificableVisible = false;
			this.objZalvovexTextEditor_CodZona.Name = "objZalvovexTextEditor_CodZona";
			this.objZalvovexTextEditor_CodZona.ZalvovexVisible = true;
			this.objZalvovexTextEditor_CodZona.Size = new System.Drawing.Size(64, 21);
			this.objZalvovexTextEditor_CodZona.SoloLectura = false;
			this.objZalvovexTextEditor_CodZona.TabIndex = 2;
			this.objZalvovexTextEditor_CodZona.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodZona_Leave);
			//
			// objZalvovexButton_BuscarZona
			//
			this.objZalvovexButton_BuscarZona.Clave = false;
			this.objZalvovexButton_BuscarZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarZona.Location = new System.Drawing.Point(179, 32);
			this.objZalvovexButton_BuscarZona.ModificableDiseño = true;
			this.objZalvovexButton_BuscarZona.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarZona.ModificableVisible = true;
			this.objZalvovexButton_BuscarZona.Name = "objZalvovexButton_BuscarZona";
			this.objZalvovexButton_BuscarZona.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarZona.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarZona.SoloLectura = false;
			this.objZalvovexButton_BuscarZona.TabIndex = 2;
			this.objZalvovexButton_BuscarZona.TabStop = false;
			this.objZalvovexButton_BuscarZona.Click += new System.EventHandler(this.objZalvovexButton_BuscarZona_Click);
			//
			// objZalvovexLabelCodigoZona
			//
			this.objZalvovexLabelCodigoZona.Clave = false;
			this.objZalvovexLabelCodigoZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoZona.Location = new System.Drawing.Point(8, 36);
			this.objZalvovexLabelCodigoZona.ModificableDiseño = true;
			this.objZalvovexLabelCodigoZona.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoZona.ModificableVisible = true;
			this.objZalvovexLabelCodigoZona.Name = "objZalvovexLabelCodigoZona";
			this.objZalvovexLabelCodigoZona.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoZona.Size = new System.Drawing.Size(93, 17);
			this.objZalvovexLabelCodigoZona.SoloLectura = false;
			this.objZalvovexLabelCodigoZona.TabIndex = 20;
			this.objZalvovexLabelCodigoZona.Text = "Código de Zona";
			//
			// objZalvovexButton_BuscarMoneda
			//
			this.objZalvovexButton_BuscarMoneda.Clave = false;
			this.objZalvovexButton_BuscarMoneda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButton_BuscarMoneda.Location = new System.Drawing.Point(179, 59);
			this.objZalvovexButton_BuscarMoneda.ModificableDiseño = true;
			this.objZalvovexButton_BuscarMoneda.ModificableHabilitado = true;
			this.objZalvovexButton_BuscarMoneda.ModificableVisible = true;
			this.objZalvovexButton_BuscarMoneda.Name = "objZalvovexButton_BuscarMoneda";
			this.objZalvovexButton_BuscarMoneda.ZalvovexVisible = true;
			this.objZalvovexButton_BuscarMoneda.Size = new System.Drawing.Size(24, 21);
			this.objZalvovexButton_BuscarMoneda.SoloLectura = false;
			this.objZalvovexButton_BuscarMoneda.TabIndex = 3;
			this.objZalvovexButton_BuscarMoneda.TabStop = false;
			this.objZalvovexButton_BuscarMoneda.Click += new System.EventHandler(this.objZalvovexButton_BuscarMoneda_Click);
			//
			// objZalvovexTextEditor_CodMoneda
			//
			appearance92.TextHAlignAsString = "Left";
			this.objZalvovexTextEditor_CodMoneda.Appearance = appearance92;
			this.objZalvovexTextEditor_CodMoneda.AutoSize = false;
			this.objZalvovexTextEditor_CodMoneda.Clave = false;
			this.objZalvovexTextEditor_CodMoneda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_CodMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_CodMoneda.Location = new System.Drawing.Point(107, 59);
			this.objZalvovexTextEditor_CodMoneda.MaxLength = 2;
			this.objZalvovexTextEditor_CodMoneda.ModificableDiseño = true;
			this.objZalvovexTextEditor_CodMoneda.ModificableHabilitado = true;
			this.objZalvovexTextEditor_CodMoneda.ModificableVisible = false;
			this.objZalvovexTextEditor_CodMoneda.Name = "objZalvovexTextEditor_CodMoneda";
			this.objZalvovexTextEditor_CodMoneda.ZalvovexVisible = true;
			this.objZalvovexTextEditor_CodMoneda.Size = new System.Drawing.Size(64, 20);
			this.objZalvovexTextEditor_CodMoneda.SoloLectura = false;
			this.objZalvovexTextEditor_CodMoneda.TabIndex = 3;
			this.objZalvovexTextEditor_CodMoneda.Leave += new System.EventHandler(this.objZalvovexTextEditor_CodMoneda_Leave);
			//
			// objZalvovexTextEditorDescZona
			//
			this.objZalvovexTextEditorDescZona.AutoSize = false;
			this.objZalvovexTextEditorDescZona.Clave = false;
			this.objZalvovexTextEditorDescZona.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescZona.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescZona.Location = new System.Drawing.Point(211, 33);
			this.objZalvovexTextEditorDescZona.ModificableDiseño = true;
			this.objZalvovexTextEditorDescZona.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescZona.ModificableVisible = false;
			this.objZalvovexTextEditorDescZona.Name = "objZalvovexTextEditorDescZona";
			this.objZalvovexTextEditorDescZona.ReadOnly = true;
			this.objZalvovexTextEditorDescZona.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescZona.Size = new System.Drawing.Size(302, 20);
			this.objZalvovexTextEditorDescZona.SoloLectura = true;
			this.objZalvovexTextEditorDescZona.TabIndex = 20;
			this.objZalvovexTextEditorDescZona.TabStop = false;
			//
			// objZalvovexTextEditorDescMoneda
			//
			this.objZalvovexTextEditorDescMoneda.AutoSize = false;
			this.objZalvovexTextEditorDescMoneda.Clave = false;
			this.objZalvovexTextEditorDescMoneda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditorDescMoneda.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditorDescMoneda.Location = new System.Drawing.Point(211, 59);
			this.objZalvovexTextEditorDescMoneda.ModificableDiseño = true;
			this.objZalvovexTextEditorDescMoneda.ModificableHabilitado = true;
			this.objZalvovexTextEditorDescMoneda.ModificableVisible = false;
			this.objZalvovexTextEditorDescMoneda.Name = "objZalvovexTextEditorDescMoneda";
			this.objZalvovexTextEditorDescMoneda.ReadOnly = true;
			this.objZalvovexTextEditorDescMoneda.ZalvovexVisible = true;
			this.objZalvovexTextEditorDescMoneda.Size = new System.Drawing.Size(302, 20);
			this.objZalvovexTextEditorDescMoneda.SoloLectura = true;
			this.objZalvovexTextEditorDescMoneda.TabIndex = 20;
			this.objZalvovexTextEditorDescMoneda.TabStop = false;
			//
			// objZalvovexLabelRiesgo
			//
			this.objZalvovexLabelRiesgo.Clave = false;
			this.objZalvovexLabelRiesgo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelRiesgo.Location = new System.Drawing.Point(211, 11);
			this.objZalvovexLabelRiesgo.ModificableDiseño = true;
			this.objZalvovexLabelRiesgo.ModificableHabilitado = true;
			this.objZalvovexLabelRiesgo.ModificableVisible = true;
			this.objZalvovexLabelRiesgo.Name = "objZalvovexLabelRiesgo";
			this.objZalvovexLabelRiesgo.ZalvovexVisible = true;
			this.objZalvovexLabelRiesgo.Size = new System.Drawing.Size(106, 19);
			this.objZalvovexLabelRiesgo.SoloLectura = false;
			this.objZalvovexLabelRiesgo.TabIndex = 20;
			this.objZalvovexLabelRiesgo.Text = "Riesgo Concedido";
			//
			// objZalvovexLabelTipoDto
			//
			this.objZalvovexLabelTipoDto.Clave = false;
			this.objZalvovexLabelTipoDto.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelTipoDto.Location = new System.Drawing.Point(8, 11);
			this.objZalvovexLabelTipoDto.ModificableDiseño = true;
			this.objZalvovexLabelTipoDto.ModificableHabilitado = true;
			this.objZalvovexLabelTipoDto.ModificableVisible = true;
			this.objZalvovexLabelTipoDto.Name = "objZalvovexLabelTipoDto";
			this.objZalvovexLabelTipoDto.ZalvovexVisible = true;
			this.objZalvovexLabelTipoDto.Size = new System.Drawing.Size(93, 16);
			this.objZalvovexLabelTipoDto.SoloLectura = false;
			this.objZalvovexLabelTipoDto.TabIndex = 20;
			this.objZalvovexLabelTipoDto.Text = "Tipo Descuento";
			//
			// objZalvovexLabelCodigoMoneda
			//
			this.objZalvovexLabelCodigoMoneda.Clave = false;
			this.objZalvovexLabelCodigoMoneda.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCodigoMoneda.Location = new System.Drawing.Point(8, 60);
			this.objZalvovexLabelCodigoMoneda.ModificableDiseño = true;
			this.objZalvovexLabelCodigoMoneda.ModificableHabilitado = true;
			this.objZalvovexLabelCodigoMoneda.ModificableVisible = true;
			this.objZalvovexLabelCodigoMoneda.Name = "objZalvovexLabelCodigoMoneda";
			this.objZalvovexLabelCodigoMoneda.ZalvovexVisible = true;
			this.objZalvovexLabelCodigoMoneda.Size = new System.Drawing.Size(100, 20);
			this.objZalvovexLabelCodigoMoneda.SoloLectura = false;
			this.objZalvovexLabelCodigoMoneda.TabIndex = 20;
			this.objZalvovexLabelCodigoMoneda.Text = "Código de Moneda";
			//
			// objZalvovexButtonNuevaDelegacion
			//
			this.objZalvovexButtonNuevaDelegacion.Clave = false;
			this.objZalvovexButtonNuevaDelegacion.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaDelegacion.Location = new System.Drawing.Point(9, 338);
			this.objZalvovexButtonNuevaDelegacion.ModificableDiseño = true;
			this.objZalvovexButtonNuevaDelegacion.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaDelegacion.ModificableVisible = true;
			this.objZalvovexButtonNuevaDelegacion.Name = "objZalvovexButtonNuevaDelegacion";
			this.objZalvovexButtonNuevaDelegacion.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaDelegacion.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaDelegacion.SoloLectura = false;
			this.objZalvovexButtonNuevaDelegacion.TabIndex = 8;
			this.objZalvovexButtonNuevaDelegacion.Text = "Nueva Línea";
			this.objZalvovexButtonNuevaDelegacion.Click += new System.EventHandler(this.objZalvovexButtonNuevaDelegacion_Click);
			//
			// objZalvovexWinGridDelegaciones
			//
			this.objZalvovexWinGridDelegaciones.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridDelegaciones.Clave = false;
			this.objZalvovexWinGridDelegaciones.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridDelegaciones.EventCounter = 0;
			this.objZalvovexWinGridDelegaciones.Location = new System.Drawing.Point(8, 367);
			this.objZalvovexWinGridDelegaciones.ModificableDiseño = true;
			this.objZalvovexWinGridDelegaciones.ModificableHabilitado = true;
			this.objZalvovexWinGridDelegaciones.ModificableVisible = false;
			this.objZalvovexWinGridDelegaciones.Name = "objZalvovexWinGridDelegaciones";
			this.objZalvovexWinGridDelegaciones.ZalvovexVisible = true;
			this.objZalvovexWinGridDelegaciones.Size = new System.Drawing.Size(836, 161);
			this.objZalvovexWinGridDelegaciones.SoloLectura = false;
			this.objZalvovexWinGridDelegaciones.TabIndex = 9;
			this.objZalvovexWinGridDelegaciones.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;

			this.objZalvovexWinGridDelegaciones.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridDelegaciones_InitializeRow);
			this.objZalvovexWinGridDelegaciones.AfterExitEditMode += new EventHandler(this.objZalvovexWinGridDelegaciones_AfterExitEditMode);
			//
			// objZalvovexButtonNuevoRepresentante
			//
			this.objZalvovexButtonNuevoRepresentante.Clave = false;
			this.objZalvovexButtonNuevoRepresentante.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoRepresentante.Location = new System.Drawing.Point(8, 102);
			this.objZalvovexButtonNuevoRepresentante.ModificableDiseño = true;
			this.objZalvovexButtonNuevoRepresentante.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoRepresentante.ModificableVisible = true;
			this.objZalvovexButtonNuevoRepresentante.Name = "objZalvovexButtonNuevoRepresentante";
			this.objZalvovexButtonNuevoRepresentante.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoRepresentante.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevoRepresentante.SoloLectura = false;
			this.objZalvovexButtonNuevoRepresentante.TabIndex = 6;
			this.objZalvovexButtonNuevoRepresentante.Text = "Nueva Línea";
			this.objZalvovexButtonNuevoRepresentante.Click += new System.EventHandler(this.objZalvovexButtonNuevoRepresentante_Click);
			//
			// objZalvovexWinGridRepresentantes
			//
			this.objZalvovexWinGridRepresentantes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridRepresentantes.Clave = false;
			this.objZalvovexWinGridRepresentantes.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridRepresentantes.EventCounter = 0;
			this.objZalvovexWinGridRepresentantes.Location = new System.Drawing.Point(8, 131);
			this.objZalvovexWinGridRepresentantes.ModificableDiseño = true;
			this.objZalvovexWinGridRepresentantes.ModificableHabilitado = true;
			this.objZalvovexWinGridRepresentantes.ModificableVisible = false;
			this.objZalvovexWinGridRepresentantes.Name = "objZalvovexWinGridRepresentantes";
			this.objZalvovexWinGridRepresentantes.ZalvovexVisible = true;
			this.objZalvovexWinGridRepresentantes.Size = new System.Drawing.Size(836, 188);
			this.objZalvovexWinGridRepresentantes.SoloLectura = false;
			this.objZalvovexWinGridRepresentantes.TabIndex = 7;
			this.objZalvovexWinGridRepresentantes.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridRepresentantes.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridRepresentantes_InitializeRow);
			this.objZalvovexWinGridRepresentantes.AfterExitEditMode += new EventHandler(this.objZalvovexWinGridRepresentantes_AfterExitEditMode);

			ultraTabPageControl8.Controls.Add(this.objZalvovexButtonNuevoPrecioOferta);
			ultraTabPageControl8.Controls.Add(this.objZalvovexWinGridPreciosOferta);
			ultraTabPageControl8.Controls.Add(this.objZalvovexButtonNuevaTarifa);
			ultraTabPageControl8.Controls.Add(this.objZalvovexWinGridTarifas);
			ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
			ultraTabPageControl8.Name = "ultraTabPageControl8";
			ultraTabPageControl8.Size = new System.Drawing.Size(847, 546);
			//
			// objZalvovexButtonNuevoPrecioOferta
			//
			this.objZalvovexButtonNuevoPrecioOferta.Clave = false;
			this.objZalvovexButtonNuevoPrecioOferta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevoPrecioOferta.Location = new System.Drawing.Point(9, 275);
			this.objZalvovexButtonNuevoPrecioOferta.ModificableDiseño = true;
			this.objZalvovexButtonNuevoPrecioOferta.ModificableHabilitado = true;
			this.objZalvovexButtonNuevoPrecioOferta.ModificableVisible = true;
			this.objZalvovexButtonNuevoPrecioOferta.Name = "objZalvovexButtonNuevoPrecioOferta";
			this.objZalvovexButtonNuevoPrecioOferta.ZalvovexVisible = true;
			this.objZalvovexButtonNuevoPrecioOferta.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevoPrecioOferta.SoloLectura = false;
			this.objZalvovexButtonNuevoPrecioOferta.TabIndex = 4;
			this.objZalvovexButtonNuevoPrecioOferta.Text = "Nueva Línea";
			this.objZalvovexButtonNuevoPrecioOferta.Click += new System.EventHandler(this.objZalvovexButtonNuevoPrecioOferta_Click);
			//
			// objZalvovexWinGridPreciosOferta
			//
			this.objZalvovexWinGridPreciosOferta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridPreciosOferta.Clave = false;
			this.objZalvovexWinGridPreciosOferta.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridPreciosOferta.EventCounter = 0;
			this.objZalvovexWinGridPreciosOferta.Location = new System.Drawing.Point(9, 307);
			this.objZalvovexWinGridPreciosOferta.ModificableDiseño = true;
			this.objZalvovexWinGridPreciosOferta.ModificableHabilitado = true;
			this.objZalvovexWinGridPreciosOferta.ModificableVisible = false;
			this.objZalvovexWinGridPreciosOferta.Name = "objZalvovexWinGridPreciosOferta";
			this.objZalvovexWinGridPreciosOferta.ZalvovexVisible = true;
			this.objZalvovexWinGridPreciosOferta.Size = new System.Drawing.Size(836, 221);
			this.objZalvovexWinGridPreciosOferta.SoloLectura = false;
			this.objZalvovexWinGridPreciosOferta.TabIndex = 5;
			this.objZalvovexWinGridPreciosOferta.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridPreciosOferta.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridPreciosOferta_InitializeRow);
			this.objZalvovexWinGridPreciosOferta.AfterExitEditMode += new EventHandler(this.objZalvovexWinGridPreciosOferta_AfterExitEditMode);
			//
			// objZalvovexButtonNuevaTarifa
			//
			this.objZalvovexButtonNuevaTarifa.Clave = false;
			this.objZalvovexButtonNuevaTarifa.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaTarifa.Location = new System.Drawing.Point(9, 15);
			this.objZalvovexButtonNuevaTarifa.ModificableDiseño = true;
			this.objZalvovexButtonNuevaTarifa.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaTarifa.ModificableVisible = true;
			this.objZalvovexButtonNuevaTarifa.Name = "objZalvovexButtonNuevaTarifa";
			this.objZalvovexButtonNuevaTarifa.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaTarifa.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaTarifa.SoloLectura = false;
			this.objZalvovexButtonNuevaTarifa.TabIndex = 2;
			this.objZalvovexButtonNuevaTarifa.Text = "Nueva Línea";
			this.objZalvovexButtonNuevaTarifa.Click += new System.EventHandler(this.objZalvovexButtonNuevaTarifa_Click);
			//
			// objZalvovexWinGridTarifas
			//
			this.objZalvovexWinGridTarifas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridTarifas.Clave = false;
			this.objZalvovexWinGridTarifas.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridTarifas.EventCounter = 0;
			this.objZalvovexWinGridTarifas.Location = new System.Drawing.Point(9, 44);
			this.objZalvovexWinGridTarifas.ModificableDiseño = true;
			this.objZalvovexWinGridTarifas.ModificableHabilitado = true;
			this.objZalvovexWinGridTarifas.ModificableVisible = false;
			this.objZalvovexWinGridTarifas.Name = "objZalvovexWinGridTarifas";
			this.objZalvovexWinGridTarifas.ZalvovexVisible = true;
			this.objZalvovexWinGridTarifas.Size = new System.Drawing.Size(836, 212);
			this.objZalvovexWinGridTarifas.SoloLectura = false;
			this.objZalvovexWinGridTarifas.TabIndex = 3;
			this.objZalvovexWinGridTarifas.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridTarifas.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridTarifas_InitializeRow);
			this.objZalvovexWinGridTarifas.AfterExitEditMode += new EventHandler(this.objZalvovexWinGridTarifas_AfterExitEditMode);

			ultraTabPageControl5.Controls.Add(this.objZalvovexButtonDefinirPrecios);
			ultraTabPageControl5.Controls.Add(this.objZalvovexButtonNuevaDireccionEntrega);
			ultraTabPageControl5.Controls.Add(this.objZalvovexWinGridDireccionEntrega);
			ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			ultraTabPageControl5.Name = "ultraTabPageControl5";
			ultraTabPageControl5.Size = new System.Drawing.Size(847, 546);
			//
			// objZalvovexButtonDefinirPrecios
			//
			this.objZalvovexButtonDefinirPrecios.Clave = false;
			this.objZalvovexButtonDefinirPrecios.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonDefinirPrecios.Location = new System.Drawing.Point(15, 15);
			this.objZalvovexButtonDefinirPrecios.ModificableDiseño = true;
			this.objZalvovexButtonDefinirPrecios.ModificableHabilitado = true;
			this.objZalvovexButtonDefinirPrecios.ModificableVisible = true;
			this.objZalvovexButtonDefinirPrecios.Name = "objZalvovexButtonDefinirPrecios";
			this.objZalvovexButtonDefinirPrecios.ZalvovexVisible = true;
			this.objZalvovexButtonDefinirPrecios.Size = new System.Drawing.Size(245, 23);
			this.objZalvovexButtonDefinirPrecios.SoloLectura = false;
			this.objZalvovexButtonDefinirPrecios.TabIndex = 1;
			this.objZalvovexButtonDefinirPrecios.Text = "Cliente/Dirección de Entrega/Artículo";
			this.objZalvovexButtonDefinirPrecios.Click += new System.EventHandler(this.objZalvovexButtonDefinirPrecios_Click);
			//
			// objZalvovexButtonNuevaDireccionEntrega
			//
			this.objZalvovexButtonNuevaDireccionEntrega.Clave = false;
			this.objZalvovexButtonNuevaDireccionEntrega.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexButtonNuevaDireccionEntrega.Location = new System.Drawing.Point(15, 57);
			this.objZalvovexButtonNuevaDireccionEntrega.ModificableDiseño = true;
			this.objZalvovexButtonNuevaDireccionEntrega.ModificableHabilitado = true;
			this.objZalvovexButtonNuevaDireccionEntrega.ModificableVisible = true;
			this.objZalvovexButtonNuevaDireccionEntrega.Name = "objZalvovexButtonNuevaDireccionEntrega";
			this.objZalvovexButtonNuevaDireccionEntrega.ZalvovexVisible = true;
			this.objZalvovexButtonNuevaDireccionEntrega.Size = new System.Drawing.Size(108, 23);
			this.objZalvovexButtonNuevaDireccionEntrega.SoloLectura = false;
			this.objZalvovexButtonNuevaDireccionEntrega.TabIndex = 2;
			this.objZalvovexButtonNuevaDireccionEntrega.Text = "Nueva Línea";
			this.objZalvovexButtonNuevaDireccionEntrega.Click += new System.EventHandler(this.objZalvovexButtonNuevaDireccionEntrega_Click);
			//
			// objZalvovexWinGridDireccionEntrega
			//
			this.objZalvovexWinGridDireccionEntrega.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.objZalvovexWinGridDireccionEntrega.Clave = false;
			this.objZalvovexWinGridDireccionEntrega.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexWinGridDireccionEntrega.EventCounter = 0;
			this.objZalvovexWinGridDireccionEntrega.Location = new System.Drawing.Point(14, 86);
			this.objZalvovexWinGridDireccionEntrega.ModificableDiseño = true;
			this.objZalvovexWinGridDireccionEntrega.ModificableHabilitado = true;
			this.objZalvovexWinGridDireccionEntrega.ModificableVisible = false;
			this.objZalvovexWinGridDireccionEntrega.Name = "objZalvovexWinGridDireccionEntrega";
			this.objZalvovexWinGridDireccionEntrega.ZalvovexVisible = true;
			this.objZalvovexWinGridDireccionEntrega.Size = new System.Drawing.Size(836, 444);
			this.objZalvovexWinGridDireccionEntrega.SoloLectura = false;
			this.objZalvovexWinGridDireccionEntrega.TabIndex = 3;
			this.objZalvovexWinGridDireccionEntrega.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.objZalvovexWinGridDireccionEntrega.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.objZalvovexWinGridDireccionEntrega_AfterCellUpdate);
			this.objZalvovexWinGridDireccionEntrega.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.objZalvovexWinGridDireccionEntrega_InitializeRow);

			ultraTabPageControl4.Controls.Add(this.zalvovexPanel1);
			ultraTabPageControl4.Controls.Add(this.objZalvovexPanelNotario);
			ultraTabPageControl4.Controls.Add(this.objZalvovexPanelDatosApoderado);
			ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			ultraTabPageControl4.Name = "ultraTabPageControl4";
			ultraTabPageControl4.Size = new System.Drawing.Size(847, 546);
			//
			// zalvovexPanel1
			//
			this.zalvovexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.zalvovexPanel1.Clave = false;
			this.zalvovexPanel1.ColorDeFondo = System.Drawing.Color.Empty;
			this.zalvovexPanel1.Controls.Add(this.objZalvovexTextEditor_Cargo);
			this.zalvovexPanel1.Controls.Add(this.objZalvovexLabelCargo);
			this.zalvovexPanel1.Location = new System.Drawing.Point(8, 216);
			this.zalvovexPanel1.ModificableDiseño = true;
			this.zalvovexPanel1.ModificableHabilitado = true;
			this.zalvovexPanel1.ModificableVisible = false;
			this.zalvovexPanel1.Name = "zalvovexPanel1";
			this.zalvovexPanel1.ZalvovexVisible = true;
			this.zalvovexPanel1.Size = new System.Drawing.Size(408, 56);
			this.zalvovexPanel1.SoloLectura = false;
			this.zalvovexPanel1.TabIndex = 4;
			//
			// objZalvovexTextEditor_Cargo
			//
			this.objZalvovexTextEditor_Cargo.AutoSize = false;
			this.objZalvovexTextEditor_Cargo.Clave = false;
			this.objZalvovexTextEditor_Cargo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Cargo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Cargo.Location = new System.Drawing.Point(8, 22);
			this.objZalvovexTextEditor_Cargo.MaxLength = 50;
			this.objZalvovexTextEditor_Cargo.ModificableDiseño = true;
			this.objZalvovexTextEditor_Cargo.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Cargo.ModificableVisible = false;
			this.objZalvovexTextEditor_Cargo.Name = "objZalvovexTextEditor_Cargo";
			this.objZalvovexTextEditor_Cargo.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Cargo.Size = new System.Drawing.Size(368, 20);
			this.objZalvovexTextEditor_Cargo.SoloLectura = false;
			this.objZalvovexTextEditor_Cargo.TabIndex = 10;
			//
			// objZalvovexLabelCargo
			//
			this.objZalvovexLabelCargo.Clave = false;
			this.objZalvovexLabelCargo.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelCargo.Location = new System.Drawing.Point(8, 6);
			this.objZalvovexLabelCargo.ModificableDiseño = true;
			this.objZalvovexLabelCargo.ModificableHabilitado = true;
			this.objZalvovexLabelCargo.ModificableVisible = true;
			this.objZalvovexLabelCargo.Name = "objZalvovexLabelCargo";
			this.objZalvovexLabelCargo.ZalvovexVisible = true;
			this.objZalvovexLabelCargo.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelCargo.SoloLectura = false;
			this.objZalvovexLabelCargo.TabIndex = 20;
			this.objZalvovexLabelCargo.Text = "Cargo";
			//
			// objZalvovexPanelNotario
			//
			this.objZalvovexPanelNotario.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelNotario.Clave = false;
			this.objZalvovexPanelNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelEscritura);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelFechaPoder);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexLabelNotario);

			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Notario);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexTextEditor_Escritura);
			this.objZalvovexPanelNotario.Controls.Add(this.objZalvovexDateTimeEditorFechaPoder);
			this.objZalvovexPanelNotario.Location = new System.Drawing.Point(8, 136);
			this.objZalvovexPanelNotario.ModificableDiseño = true;
			this.objZalvovexPanelNotario.ModificableHabilitado = true;
			this.objZalvovexPanelNotario.ModificableVisible = false;
			this.objZalvovexPanelNotario.Name = "objZalvovexPanelNotario";
			this.objZalvovexPanelNotario.ZalvovexVisible = true;
			this.objZalvovexPanelNotario.Size = new System.Drawing.Size(703, 64);
			this.objZalvovexPanelNotario.SoloLectura = false;
			this.objZalvovexPanelNotario.TabIndex = 3;
			//
			// objZalvovexLabelEscritura
			//
			this.objZalvovexLabelEscritura.Clave = false;
			this.objZalvovexLabelEscritura.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelEscritura.Location = new System.Drawing.Point(540, 8);
			this.objZalvovexLabelEscritura.ModificableDiseño = true;
			this.objZalvovexLabelEscritura.ModificableHabilitado = true;
			this.objZalvovexLabelEscritura.ModificableVisible = true;
			this.objZalvovexLabelEscritura.Name = "objZalvovexLabelEscritura";
			this.objZalvovexLabelEscritura.ZalvovexVisible = true;
			this.objZalvovexLabelEscritura.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelEscritura.SoloLectura = false;
			this.objZalvovexLabelEscritura.TabIndex = 20;
			this.objZalvovexLabelEscritura.Text = "Nº Escritura";
			//
			// objZalvovexLabelFechaPoder
			//
			this.objZalvovexLabelFechaPoder.Clave = false;
			this.objZalvovexLabelFechaPoder.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelFechaPoder.Location = new System.Drawing.Point(420, 8);
			this.objZalvovexLabelFechaPoder.ModificableDiseño = true;
			this.objZalvovexLabelFechaPoder.ModificableHabilitado = true;
			this.objZalvovexLabelFechaPoder.ModificableVisible = true;
			this.objZalvovexLabelFechaPoder.Name = "objZalvovexLabelFechaPoder";
			this.objZalvovexLabelFechaPoder.ZalvovexVisible = true;
			this.objZalvovexLabelFechaPoder.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelFechaPoder.SoloLectura = false;
			this.objZalvovexLabelFechaPoder.TabIndex = 20;
			this.objZalvovexLabelFechaPoder.Text = "Fecha Poder";
			//
			// objZalvovexLabelNotario
			//
			this.objZalvovexLabelNotario.Clave = false;
			this.objZalvovexLabelNotario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexLabelNotario.Location = new System.Drawing.Point(12, 8);
			this.objZalvovexLabelNotario.ModificableDiseño = true;
			this.objZalvovexLabelNotario.ModificableHabilitado = true;
			this.objZalvovexLabelNotario.ModificableVisible = true;
			this.objZalvovexLabelNotario.Name = "objZalvovexLabelNotario";
			this.objZalvovexLabelNotario.ZalvovexVisible = true;
			this.objZalvovexLabelNotario.Size = new System.Drawing.Size(76, 14);
			this.objZalvovexLabelNotario.SoloLectura = false;
			this.objZalvovexLabelNotario.TabIndex = 20;
			this.objZalvovexLabelNotario.Text = "Notario";
			//
			// objZalvovexTextEditor_Notario
			//
			this.objZalvovexTextEditor_Notario.AutoSize = false;
			this.objZalvovexTextEditor_Notario.Clave = false;
			this.objZalvovexTextEditor_Notario.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Notario.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Notario.Location = new System.Drawing.Point(12, 24);
			this.objZalvovexTextEditor_Notario.MaxLength = 50;
			this.objZalvovexTextEditor_Notario.ModificableDiseño = true;
			this.objZalvovexTextEditor_Notario.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Notario.ModificableVisible = false;
			this.objZalvovexTextEditor_Notario.Name = "objZalvovexTextEditor_Notario";
			this.objZalvovexTextEditor_Notario.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Notario.Size = new System.Drawing.Size(392, 20);
			this.objZalvovexTextEditor_Notario.SoloLectura = false;
			this.objZalvovexTextEditor_Notario.TabIndex = 7;
			//
			// objZalvovexTextEditor_Escritura
			//
			this.objZalvovexTextEditor_Escritura.AutoSize = false;
			this.objZalvovexTextEditor_Escritura.Clave = false;
			this.objZalvovexTextEditor_Escritura.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_Escritura.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_Escritura.Location = new System.Drawing.Point(540, 24);
			this.objZalvovexTextEditor_Escritura.MaxLength = 15;
			this.objZalvovexTextEditor_Escritura.ModificableDiseño = true;
			this.objZalvovexTextEditor_Escritura.ModificableHabilitado = true;
			this.objZalvovexTextEditor_Escritura.ModificableVisible = false;
			this.objZalvovexTextEditor_Escritura.Name = "objZalvovexTextEditor_Escritura";
			this.objZalvovexTextEditor_Escritura.ZalvovexVisible = true;
			this.objZalvovexTextEditor_Escritura.Size = new System.Drawing.Size(136, 20);
			this.objZalvovexTextEditor_Escritura.SoloLectura = false;
			this.objZalvovexTextEditor_Escritura.TabIndex = 9;
			//
			// objZalvovexDateTimeEditorFechaPoder
			//
			this.objZalvovexDateTimeEditorFechaPoder.Clave = false;
			this.objZalvovexDateTimeEditorFechaPoder.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexDateTimeEditorFechaPoder.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.objZalvovexDateTimeEditorFechaPoder.Location = new System.Drawing.Point(420, 24);
			this.objZalvovexDateTimeEditorFechaPoder.ModificableDiseño = true;
			this.objZalvovexDateTimeEditorFechaPoder.ModificableHabilitado = true;
			this.objZalvovexDateTimeEditorFechaPoder.ModificableVisible = true;
			this.objZalvovexDateTimeEditorFechaPoder.Name = "objZalvovexDateTimeEditorFechaPoder";
			this.objZalvovexDateTimeEditorFechaPoder.ZalvovexVisible = true;
			this.objZalvovexDateTimeEditorFechaPoder.Size = new System.Drawing.Size(104, 21);
			this.objZalvovexDateTimeEditorFechaPoder.SoloLectura = false;
			this.objZalvovexDateTimeEditorFechaPoder.TabIndex = 8;
			this.objZalvovexDateTimeEditorFechaPoder.Value = null;
			//
			// objZalvovexPanelDatosApoderado
			//
			this.objZalvovexPanelDatosApoderado.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.objZalvovexPanelDatosApoderado.Clave = false;
			this.objZalvovexPanelDatosApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_PostalApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelDomicilioApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelPoblacionApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelPostalApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelApellidpApoderado2);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelApellidpApoderado1);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexLabelNombreApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexButton_BuscarPostalApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_PoblacionApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_DomicilioApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_NombreApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_ApellidoApoderado);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexTextEditor_ApellidoApoderado2);
			this.objZalvovexPanelDatosApoderado.Controls.Add(this.objZalvovexNumericEditor_PostalApoderado);
			this.objZalvovexPanelDatosApoderado.Location = new System.Drawing.Point(8, 16);
			this.objZalvovexPanelDatosApoderado.ModificableDiseño = true;
			this.objZalvovexPanelDatosApoderado.ModificableHabilitado = true;
			this.objZalvovexPanelDatosApoderado.ModificableVisible = false;
			this.objZalvovexPanelDatosApoderado.Name = "objZalvovexPanelDatosApoderado";
			this.objZalvovexPanelDatosApoderado.ZalvovexVisible = true;
			this.objZalvovexPanelDatosApoderado.Size = new System.Drawing.Size(703, 104);
			this.objZalvovexPanelDatosApoderado.SoloLectura = false;
			this.objZalvovexPanelDatosApoderado.TabIndex = 1;
			//
			// objZalvovexTextEditor_PostalApoderado
			//
			appearance90.TextHAlignAsString = "Left";
			this.objZalvovexTextEditor_PostalApoderado.Appearance = appearance90;
			this.objZalvovexTextEditor_PostalApoderado.Clave = false;
			this.objZalvovexTextEditor_PostalApoderado.ColorDeFondo = System.Drawing.Color.Empty;
			this.objZalvovexTextEditor_PostalApoderado.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
			this.objZalvovexTextEditor_PostalApoderado.Location = new System.Drawing.Point(264, 64);
			this.objZalvovexTextEditor_PostalApoderado.ModificableDiseño = true;
			this.objZalvovexTextEditor_PostalApoderado.ModificableHabilitado = true;
			this.objZalvovexTextEditor_PostalApoderado.ModificableVisible = true;
		}  
	}
}
