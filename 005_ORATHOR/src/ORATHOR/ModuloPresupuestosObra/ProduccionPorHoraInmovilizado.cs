/*
 * Lays out a landscape report of production per fixed asset, grouped on the Inmovilizado field of
 * a DataSet set as the report's DataSource. The constructor stores the date range and report type.
 * Format events then fill the header with the translated date range and the footer with the print
 * date, time and page count. For each group, GroupHeader2_Format builds a second-level report from
 * the same DataSet, the current asset and family, and the type. It plugs that report into the
 * embedded subreport.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using Zalvovex.WinForms.Util;

namespace ORATHOR.ModuloPresupuestosObra
{
	/// <summary>
	/// Informe de producción por hora de cada inmovilizado.
	/// </summary>
	public class ProduccionPorHoraInmovilizado : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// Report type chosen by the caller; it is only passed on to each second-level report.
		/// </summary>
		private int iTipo;
		private ProduccionPorHoraInmovlizadoNivel2 objProduccionNivel2;
		/// <summary>
		/// Start and end dates; they are only read when the page header is formatted.
		/// </summary>
		private System.DateTime objDateTimeIni;
		private System.DateTime objDateTimeF;
	
		private void GroupHeader2_Format(object sender, System.EventArgs eArgs)
		{
			System.Data.DataSet objDataSet1 = new System.Data.DataSet();
			// The DataSource must be a DataSet, or this cast throws InvalidCastException.
			objDataSet1=(System.Data.DataSet)this.DataSource;
		
			//..Datos para el nivel 2
			objProduccionNivel2 = new ProduccionPorHoraInmovlizadoNivel2(objDataSet1,objTextBoxInmovilizado.Text,objTextBoxFamilia.Text,iTipo);
			// A new second-level report replaces the previous one on every group pass, so each
			// asset gets its own sub-listing.
			objSubReportNivel2.Report = objProduccionNivel2;		
		
		}


		public ProduccionPorHoraInmovilizado(System.DateTime objDateTimeInicio,System.DateTime objDateTimeFin,int iTipoInforme)
		{			
			// The license must be set before InitializeComponent builds the layout.
			this.SetLicense("LICENSE_USER,LICENSE_COMPANY,LICENSE_SERIAL,LICENSE_KEY");
			InitializeComponent();		
			objDateTimeIni = objDateTimeInicio;
			objDateTimeF = objDateTimeFin;
			iTipo = iTipoInforme;

		}

	
		#region Designer generated code

		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProduccionPorHoraInmovilizado));
			this.Detail = new DataDynamics.ActiveReports.Detail();
			this.PageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.PageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.GroupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.GroupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.GroupHeader2 = new DataDynamics.ActiveReports.GroupHeader();
			this.GroupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.objLabelNomInforme = new DataDynamics.ActiveReports.Label();
			this.objLabelFechaIni = new DataDynamics.ActiveReports.Label();
			this.objLabelFechaFin = new DataDynamics.ActiveReports.Label();
			this.objLabelInmovilizado = new DataDynamics.ActiveReports.Label();
			this.objLabelDescripcion = new DataDynamics.ActiveReports.Label();
			this.objLabelTotalProd = new DataDynamics.ActiveReports.Label();
			this.objLabelFamilia = new DataDynamics.ActiveReports.Label();
			this.objTextBoxInmovilizado = new DataDynamics.ActiveReports.TextBox();
			this.objTextBoxFamilia = new DataDynamics.ActiveReports.TextBox();
			this.objTextBoxDescripcion = new DataDynamics.ActiveReports.TextBox();
			this.objTextBoxTotalHoras = new DataDynamics.ActiveReports.TextBox();
			this.objTextBoxTotalProd = new DataDynamics.ActiveReports.TextBox();
			this.objTextBoxProdHora = new DataDynamics.ActiveReports.TextBox();
			this.objLabelTotalHoras = new DataDynamics.ActiveReports.Label();
			this.objLabelProdHora = new DataDynamics.ActiveReports.Label();
			this.objSubReportNivel2 = new DataDynamics.ActiveReports.SubReport();
			this.Line1 = new DataDynamics.ActiveReports.Line();
			this.objLabelFecha = new DataDynamics.ActiveReports.Label();
			this.objLabelHora = new DataDynamics.ActiveReports.Label();
			this.objLabelNumPag = new DataDynamics.ActiveReports.Label();
			this.objTextBoxPagTotal = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNomInforme)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFechaIni)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFechaFin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelInmovilizado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTotalProd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFamilia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxInmovilizado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxFamilia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxDescripcion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxTotalHoras)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxTotalProd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxProdHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTotalHoras)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelProdHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelHora)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNumPag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxPagTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.ColumnSpacing = 0F;
			this.Detail.Height = 0F;
			this.Detail.Name = "Detail";
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							  this.objLabelNomInforme,
																							  this.objLabelFechaIni,
																							  this.objLabelFechaFin});
			this.PageHeader.Height = 0.3645833F;
			this.PageHeader.Name = "PageHeader";
			// 
			// PageFooter
			// 
			this.PageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							  this.Line1,
																							  this.objLabelFecha,
																							  this.objLabelHora,
																							  this.objLabelNumPag,
																							  this.objTextBoxPagTotal});
			this.PageFooter.Height = 0.2909722F;
			this.PageFooter.Name = "PageFooter";
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.CanShrink = true;
			this.GroupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																								this.objLabelInmovilizado,
																								this.objLabelDescripcion,
																								this.objLabelTotalProd,
																								this.objLabelFamilia,
																								this.objTextBoxInmovilizado,
																								this.objTextBoxFamilia,
																								this.objTextBoxDescripcion,
																								this.objTextBoxTotalHoras,
																								this.objTextBoxTotalProd,
																								this.objTextBoxProdHora,
																								this.objLabelTotalHoras,
																								this.objLabelProdHora});
			this.GroupHeader1.DataField = "Inmovilizado";
			this.GroupHeader1.Height = 0.3756945F;
			this.GroupHeader1.Name = "GroupHeader1";
			// 
			// GroupFooter1
			// 
			this.GroupFooter1.Height = 0.375F;
			this.GroupFooter1.Name = "GroupFooter1";
			// 
			// GroupHeader2
			// 
			this.GroupHeader2.CanShrink = true;
			this.GroupHeader2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																								this.objSubReportNivel2});
			this.GroupHeader2.Height = 0.1875F;
			this.GroupHeader2.Name = "GroupHeader2";
			// 
			// GroupFooter2
			// 
			this.GroupFooter2.Height = 0F;
			this.GroupFooter2.Name = "GroupFooter2";
			// 
			// objLabelNomInforme
			// 
			this.objLabelNomInforme.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelNomInforme.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNomInforme.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelNomInforme.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNomInforme.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelNomInforme.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNomInforme.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelNomInforme.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNomInforme.Height = 0.2F;
			this.objLabelNomInforme.HyperLink = "";
			this.objLabelNomInforme.Left = 0F;
			this.objLabelNomInforme.Name = "objLabelNomInforme";
			this.objLabelNomInforme.Style = "text-decoration: none; font-weight: bold; font-size: 12pt; ";
			this.objLabelNomInforme.Text = "INFORME DE PRODUCCIÓN POR EQUIPOS";
			this.objLabelNomInforme.Top = 0F;
			this.objLabelNomInforme.Width = 3.5625F;
			// 
			// objLabelFechaIni
			// 
			this.objLabelFechaIni.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelFechaIni.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaIni.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelFechaIni.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaIni.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelFechaIni.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaIni.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelFechaIni.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaIni.Height = 0.375F;
			this.objLabelFechaIni.HyperLink = "";
			this.objLabelFechaIni.Left = 6.25F;
			this.objLabelFechaIni.Name = "objLabelFechaIni";
			this.objLabelFechaIni.Style = "";
			this.objLabelFechaIni.Text = "";
			this.objLabelFechaIni.Top = -0.1875F;
			this.objLabelFechaIni.Width = 1.5F;
			// 
			// objLabelFechaFin
			// 
			this.objLabelFechaFin.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelFechaFin.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaFin.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelFechaFin.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaFin.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelFechaFin.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaFin.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelFechaFin.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFechaFin.Height = 0.375F;
			this.objLabelFechaFin.HyperLink = "";
			this.objLabelFechaFin.Left = 8F;
			this.objLabelFechaFin.Name = "objLabelFechaFin";
			this.objLabelFechaFin.Style = "";
			this.objLabelFechaFin.Text = "";
			this.objLabelFechaFin.Top = -0.1875F;
			this.objLabelFechaFin.Width = 1.354167F;
			// 
			// objLabelInmovilizado
			// 
			this.objLabelInmovilizado.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelInmovilizado.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelInmovilizado.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelInmovilizado.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelInmovilizado.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelInmovilizado.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelInmovilizado.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelInmovilizado.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelInmovilizado.Height = 0.1875F;
			this.objLabelInmovilizado.HyperLink = "";
			this.objLabelInmovilizado.Left = 0F;
			this.objLabelInmovilizado.Name = "objLabelInmovilizado";
			this.objLabelInmovilizado.Style = "text-decoration: none; text-align: center; font-weight: bold; background-color: #" +
				"B3B3B3; font-size: 9pt; ";
			this.objLabelInmovilizado.Text = "Inmovilizado";
			this.objLabelInmovilizado.Top = 0F;
			this.objLabelInmovilizado.Width = 1.375F;
			// 
			// objLabelDescripcion
			// 
			this.objLabelDescripcion.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelDescripcion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelDescripcion.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelDescripcion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelDescripcion.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelDescripcion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelDescripcion.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelDescripcion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelDescripcion.Height = 0.1875F;
			this.objLabelDescripcion.HyperLink = "";
			this.objLabelDescripcion.Left = 2F;
			this.objLabelDescripcion.Name = "objLabelDescripcion";
			this.objLabelDescripcion.Style = "text-decoration: none; text-align: center; font-weight: bold; background-color: #" +
				"B3B3B3; font-size: 9pt; ";
			this.objLabelDescripcion.Text = "Descripción";
			this.objLabelDescripcion.Top = 0F;
			this.objLabelDescripcion.Width = 2F;
			// 
			// objLabelTotalProd
			// 
			this.objLabelTotalProd.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelTotalProd.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalProd.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelTotalProd.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalProd.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelTotalProd.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalProd.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelTotalProd.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalProd.Height = 0.1875F;
			this.objLabelTotalProd.HyperLink = "";
			this.objLabelTotalProd.Left = 4.8125F;
			this.objLabelTotalProd.Name = "objLabelTotalProd";
			this.objLabelTotalProd.Style = "text-decoration: none; text-align: center; font-weight: bold; background-color: #" +
				"B3B3B3; font-size: 9pt; ";
			this.objLabelTotalProd.Text = "Total Producción";
			this.objLabelTotalProd.Top = 0F;
			this.objLabelTotalProd.Width = 1.2505F;
			// 
			// objLabelFamilia
			// 
			this.objLabelFamilia.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelFamilia.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelFamilia.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelFamilia.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelFamilia.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelFamilia.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelFamilia.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelFamilia.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelFamilia.Height = 0.1979167F;
			this.objLabelFamilia.HyperLink = "";
			this.objLabelFamilia.Left = 1.375F;
			this.objLabelFamilia.Name = "objLabelFamilia";
			this.objLabelFamilia.Style = "text-decoration: none; text-align: center; font-weight: bold; background-color: #" +
				"B3B3B3; font-size: 9pt; ";
			this.objLabelFamilia.Text = "Familia";
			this.objLabelFamilia.Top = 0F;
			this.objLabelFamilia.Width = 0.625F;
			// 
			// objTextBoxInmovilizado
			// 
			this.objTextBoxInmovilizado.Border.BottomColor = System.Drawing.Color.Black;
			this.objTextBoxInmovilizado.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxInmovilizado.Border.LeftColor = System.Drawing.Color.Black;
			this.objTextBoxInmovilizado.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxInmovilizado.Border.RightColor = System.Drawing.Color.Black;
			this.objTextBoxInmovilizado.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxInmovilizado.Border.TopColor = System.Drawing.Color.Black;
			this.objTextBoxInmovilizado.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxInmovilizado.DataField = "Inmovilizado";
			this.objTextBoxInmovilizado.Height = 0.1875F;
			this.objTextBoxInmovilizado.Left = 0F;
			this.objTextBoxInmovilizado.Name = "objTextBoxInmovilizado";
			this.objTextBoxInmovilizado.Style = "text-align: center; background-color: #E5E5E5; font-size: 9pt; ";
			this.objTextBoxInmovilizado.Top = 0.1875F;
			this.objTextBoxInmovilizado.Width = 1.375F;
			// 
			// objTextBoxFamilia
			// 
			this.objTextBoxFamilia.Border.BottomColor = System.Drawing.Color.Black;
			this.objTextBoxFamilia.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxFamilia.Border.LeftColor = System.Drawing.Color.Black;
			this.objTextBoxFamilia.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxFamilia.Border.RightColor = System.Drawing.Color.Black;
			this.objTextBoxFamilia.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxFamilia.Border.TopColor = System.Drawing.Color.Black;
			this.objTextBoxFamilia.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxFamilia.DataField = "Familia";
			this.objTextBoxFamilia.Height = 0.1875F;
			this.objTextBoxFamilia.Left = 1.375F;
			this.objTextBoxFamilia.Name = "objTextBoxFamilia";
			this.objTextBoxFamilia.Style = "text-align: center; background-color: #E2E2E2; font-size: 9pt; ";
			this.objTextBoxFamilia.Top = 0.1875F;
			this.objTextBoxFamilia.Width = 0.625F;
			// 
			// objTextBoxDescripcion
			// 
			this.objTextBoxDescripcion.Border.BottomColor = System.Drawing.Color.Black;
			this.objTextBoxDescripcion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxDescripcion.Border.LeftColor = System.Drawing.Color.Black;
			this.objTextBoxDescripcion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxDescripcion.Border.RightColor = System.Drawing.Color.Black;
			this.objTextBoxDescripcion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxDescripcion.Border.TopColor = System.Drawing.Color.Black;
			this.objTextBoxDescripcion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxDescripcion.DataField = "Descripcion";
			this.objTextBoxDescripcion.Height = 0.1875F;
			this.objTextBoxDescripcion.Left = 2F;
			this.objTextBoxDescripcion.Name = "objTextBoxDescripcion";
			this.objTextBoxDescripcion.Style = "text-align: center; background-color: #E2E2E2; font-size: 9pt; ";
			this.objTextBoxDescripcion.Top = 0.1875F;
			this.objTextBoxDescripcion.Width = 2F;
			// 
			// objTextBoxTotalHoras
			// 
			this.objTextBoxTotalHoras.Border.BottomColor = System.Drawing.Color.Black;
			this.objTextBoxTotalHoras.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalHoras.Border.LeftColor = System.Drawing.Color.Black;
			this.objTextBoxTotalHoras.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalHoras.Border.RightColor = System.Drawing.Color.Black;
			this.objTextBoxTotalHoras.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalHoras.Border.TopColor = System.Drawing.Color.Black;
			this.objTextBoxTotalHoras.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalHoras.DataField = "TotalHoras";
			this.objTextBoxTotalHoras.Height = 0.1875F;
			this.objTextBoxTotalHoras.Left = 4.010417F;
			this.objTextBoxTotalHoras.Name = "objTextBoxTotalHoras";
			this.objTextBoxTotalHoras.OutputFormat = resources.GetString("objTextBoxTotalHoras.OutputFormat");
			this.objTextBoxTotalHoras.Style = "text-align: center; background-color: #E2E2E2; font-size: 9pt; ";
			this.objTextBoxTotalHoras.Top = 0.1875F;
			this.objTextBoxTotalHoras.Width = 0.8125F;
			// 
			// objTextBoxTotalProd
			// 
			this.objTextBoxTotalProd.Border.BottomColor = System.Drawing.Color.Black;
			this.objTextBoxTotalProd.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalProd.Border.LeftColor = System.Drawing.Color.Black;
			this.objTextBoxTotalProd.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalProd.Border.RightColor = System.Drawing.Color.Black;
			this.objTextBoxTotalProd.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalProd.Border.TopColor = System.Drawing.Color.Black;
			this.objTextBoxTotalProd.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxTotalProd.DataField = "TotalProduccion";
			this.objTextBoxTotalProd.Height = 0.1875F;
			this.objTextBoxTotalProd.Left = 4.813F;
			this.objTextBoxTotalProd.Name = "objTextBoxTotalProd";
			this.objTextBoxTotalProd.OutputFormat = resources.GetString("objTextBoxTotalProd.OutputFormat");
			this.objTextBoxTotalProd.Style = "text-align: center; background-color: #E2E2E2; font-size: 9pt; ";
			this.objTextBoxTotalProd.Top = 0.188F;
			this.objTextBoxTotalProd.Width = 1.25F;
			// 
			// objTextBoxProdHora
			// 
			this.objTextBoxProdHora.Border.BottomColor = System.Drawing.Color.Black;
			this.objTextBoxProdHora.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxProdHora.Border.LeftColor = System.Drawing.Color.Black;
			this.objTextBoxProdHora.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxProdHora.Border.RightColor = System.Drawing.Color.Black;
			this.objTextBoxProdHora.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxProdHora.Border.TopColor = System.Drawing.Color.Black;
			this.objTextBoxProdHora.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objTextBoxProdHora.DataField = "ProdHora";
			this.objTextBoxProdHora.Height = 0.1875F;
			this.objTextBoxProdHora.Left = 6.063001F;
			this.objTextBoxProdHora.Name = "objTextBoxProdHora";
			this.objTextBoxProdHora.OutputFormat = resources.GetString("objTextBoxProdHora.OutputFormat");
			this.objTextBoxProdHora.Style = "text-align: center; background-color: #F2F81F; font-size: 9pt; ";
			this.objTextBoxProdHora.Top = 0.188F;
			this.objTextBoxProdHora.Width = 1.563F;
			// 
			// objLabelTotalHoras
			// 
			this.objLabelTotalHoras.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelTotalHoras.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalHoras.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelTotalHoras.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalHoras.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelTotalHoras.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalHoras.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelTotalHoras.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelTotalHoras.Height = 0.1875F;
			this.objLabelTotalHoras.HyperLink = "";
			this.objLabelTotalHoras.Left = 4.010417F;
			this.objLabelTotalHoras.Name = "objLabelTotalHoras";
			this.objLabelTotalHoras.Style = "text-decoration: none; text-align: center; font-weight: bold; background-color: #" +
				"B3B3B3; font-size: 9pt; ";
			this.objLabelTotalHoras.Text = "Total Horas";
			this.objLabelTotalHoras.Top = 0F;
			this.objLabelTotalHoras.Width = 0.8125F;
			// 
			// objLabelProdHora
			// 
			this.objLabelProdHora.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelProdHora.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelProdHora.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelProdHora.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelProdHora.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelProdHora.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelProdHora.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelProdHora.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.objLabelProdHora.Height = 0.1875F;
			this.objLabelProdHora.HyperLink = "";
			this.objLabelProdHora.Left = 6.0625F;
			this.objLabelProdHora.Name = "objLabelProdHora";
			this.objLabelProdHora.Style = "text-decoration: none; text-align: center; font-weight: bold; background-color: #" +
				"B3B3B3; ";
			this.objLabelProdHora.Text = "Prod/Hora";
			this.objLabelProdHora.Top = 0F;
			this.objLabelProdHora.Width = 1.563F;
			// 
			// objSubReportNivel2
			// 
			this.objSubReportNivel2.Border.BottomColor = System.Drawing.Color.Black;
			this.objSubReportNivel2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objSubReportNivel2.Border.LeftColor = System.Drawing.Color.Black;
			this.objSubReportNivel2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objSubReportNivel2.Border.RightColor = System.Drawing.Color.Black;
			this.objSubReportNivel2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objSubReportNivel2.Border.TopColor = System.Drawing.Color.Black;
			this.objSubReportNivel2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objSubReportNivel2.CloseBorder = false;
			this.objSubReportNivel2.Height = 0.188F;
			this.objSubReportNivel2.Left = 0.25F;
			this.objSubReportNivel2.Name = "objSubReportNivel2";
			this.objSubReportNivel2.Report = null;
			this.objSubReportNivel2.Top = 0F;
			this.objSubReportNivel2.Width = 10F;
			// 
			// Line1
			// 
			this.Line1.Border.BottomColor = System.Drawing.Color.Black;
			this.Line1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.Line1.Border.LeftColor = System.Drawing.Color.Black;
			this.Line1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.Line1.Border.RightColor = System.Drawing.Color.Black;
			this.Line1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.Line1.Border.TopColor = System.Drawing.Color.Black;
			this.Line1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.Line1.Height = 0F;
			this.Line1.Left = 0F;
			this.Line1.LineWeight = 1F;
			this.Line1.Name = "Line1";
			this.Line1.Top = 0F;
			this.Line1.Width = 10.55F;
			this.Line1.X1 = 0F;
			this.Line1.X2 = 10.55F;
			this.Line1.Y1 = 0F;
			this.Line1.Y2 = 0F;
			// 
			// objLabelFecha
			// 
			this.objLabelFecha.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFecha.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFecha.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFecha.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelFecha.Height = 0.188F;
			this.objLabelFecha.HyperLink = "";
			this.objLabelFecha.Left = 0.125F;
			this.objLabelFecha.Name = "objLabelFecha";
			this.objLabelFecha.Style = "font-size: 9pt; ";
			this.objLabelFecha.Text = "";
			this.objLabelFecha.Top = 0.0625F;
			this.objLabelFecha.Width = 1.625F;
			// 
			// objLabelHora
			// 
			this.objLabelHora.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelHora.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelHora.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelHora.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelHora.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelHora.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelHora.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelHora.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelHora.Height = 0.188F;
			this.objLabelHora.HyperLink = "";
			this.objLabelHora.Left = 2.25F;
			this.objLabelHora.Name = "objLabelHora";
			this.objLabelHora.Style = "font-size: 9pt; ";
			this.objLabelHora.Text = "";
			this.objLabelHora.Top = 0.063F;
			this.objLabelHora.Width = 1.8125F;
			// 
			// objLabelNumPag
			// 
			this.objLabelNumPag.Border.BottomColor = System.Drawing.Color.Black;
			this.objLabelNumPag.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNumPag.Border.LeftColor = System.Drawing.Color.Black;
			this.objLabelNumPag.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNumPag.Border.RightColor = System.Drawing.Color.Black;
			this.objLabelNumPag.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNumPag.Border.TopColor = System.Drawing.Color.Black;
			this.objLabelNumPag.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objLabelNumPag.Height = 0.188F;
			this.objLabelNumPag.HyperLink = "";
			this.objLabelNumPag.Left = 9.3125F;
			this.objLabelNumPag.Name = "objLabelNumPag";
			this.objLabelNumPag.Style = "text-align: right; font-size: 9pt; ";
			this.objLabelNumPag.Text = "";
			this.objLabelNumPag.Top = 0.0625F;
			this.objLabelNumPag.Width = 0.6875F;
			// 
			// objTextBoxPagTotal
			// 
			this.objTextBoxPagTotal.Border.BottomColor = System.Drawing.Color.Black;
			this.objTextBoxPagTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objTextBoxPagTotal.Border.LeftColor = System.Drawing.Color.Black;
			this.objTextBoxPagTotal.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objTextBoxPagTotal.Border.RightColor = System.Drawing.Color.Black;
			this.objTextBoxPagTotal.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objTextBoxPagTotal.Border.TopColor = System.Drawing.Color.Black;
			this.objTextBoxPagTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.objTextBoxPagTotal.Height = 0.188F;
			this.objTextBoxPagTotal.Left = 10F;
			this.objTextBoxPagTotal.Name = "objTextBoxPagTotal";
			this.objTextBoxPagTotal.Style = "font-size: 9pt; ";
			this.objTextBoxPagTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.ReportPageCount;
			this.objTextBoxPagTotal.Top = 0.0625F;
			this.objTextBoxPagTotal.Width = 0.5F;
			// 
			// ProduccionPorHoraInmovilizado
			// 
			this.PageSettings.Margins.Bottom = 0.2F;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.Margins.Right = 0.5F;
			this.PageSettings.Margins.Top = 0.5F;
			this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Landscape;
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 10.67708F;
			this.Sections.Add(this.PageHeader);
			this.Sections.Add(this.GroupHeader1);
			this.Sections.Add(this.GroupHeader2);
			this.Sections.Add(this.Detail);
			this.Sections.Add(this.GroupFooter2);
			this.Sections.Add(this.GroupFooter1);
			this.Sections.Add(this.PageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bol" +
				"d; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weight" +
				": bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bol" +
				"d; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.objLabelNomInforme)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFechaIni)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFechaFin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelInmovilizado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTotalProd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFamilia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxInmovilizado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxFamilia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxDescripcion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxTotalHoras)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxTotalProd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxProdHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTotalHoras)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelProdHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelHora)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNumPag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objTextBoxPagTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.GroupHeader2.Format += new System.EventHandler(this.GroupHeader2_Format);
			this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);
			this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);

		}
		#endregion

	

		private DataDynamics.ActiveReports.PageHeader PageHeader;
		private DataDynamics.ActiveReports.Label objLabelNomInforme;
		private DataDynamics.ActiveReports.Label objLabelFechaIni;
		private DataDynamics.ActiveReports.Label objLabelFechaFin;
		private DataDynamics.ActiveReports.GroupHeader GroupHeader1;
		private DataDynamics.ActiveReports.Label objLabelInmovilizado;
		private DataDynamics.ActiveReports.Label objLabelDescripcion;
		private DataDynamics.ActiveReports.Label objLabelTotalProd;
		private DataDynamics.ActiveReports.Label objLabelFamilia;
		private DataDynamics.ActiveReports.TextBox objTextBoxInmovilizado;
		private DataDynamics.ActiveReports.TextBox objTextBoxFamilia;
		private DataDynamics.ActiveReports.TextBox objTextBoxDescripcion;
		private DataDynamics.ActiveReports.TextBox objTextBoxTotalHoras;
		private DataDynamics.ActiveReports.TextBox objTextBoxTotalProd;
		private DataDynamics.ActiveReports.TextBox objTextBoxProdHora;
		private DataDynamics.ActiveReports.Label objLabelTotalHoras;
		private DataDynamics.ActiveReports.Label objLabelProdHora;
		private DataDynamics.ActiveReports.GroupHeader GroupHeader2;
		/// <summary>
		/// Report stays null at design time until GroupHeader2_Format assigns it.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport objSubReportNivel2;
		private DataDynamics.ActiveReports.Detail Detail;
		private DataDynamics.ActiveReports.GroupFooter GroupFooter2;
		private DataDynamics.ActiveReports.GroupFooter GroupFooter1;
		private DataDynamics.ActiveReports.PageFooter PageFooter;
		private DataDynamics.ActiveReports.Line Line1;
		private DataDynamics.ActiveReports.Label objLabelFecha;
		private DataDynamics.ActiveReports.Label objLabelHora;
		private DataDynamics.ActiveReports.Label objLabelNumPag;
		private DataDynamics.ActiveReports.TextBox objTextBoxPagTotal;

		private void PageFooter_Format(object sender, System.EventArgs eArgs)
		{

			this.objLabelNomInforme.Text=Regionalizar.traducirTexto("INFORME DE PRODUCCIÓN POR EQUIPOS");				
			this.objLabelFecha.Text=Regionalizar.traducirTexto("Fecha: ") + System.DateTime.Now.Date.ToString("dd/MM/yyyy");
			// The "T" pattern of the invariant culture prints 24-hour time, e.g. "14:05:09".
			this.objLabelHora.Text=Regionalizar.traducirTexto("Hora: ") + System.DateTime.Now.ToString("T", System.Globalization.DateTimeFormatInfo.InvariantInfo);
			// objTextBoxPagTotal sits after this label and sums ReportPageCount, giving e.g. "3 /
			// 7".
			this.objLabelNumPag.Text=this.PageNumber + " / ";
		
		}

		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
		
			this.objLabelFechaIni.Text=Regionalizar.traducirTexto("Fecha Inicio ") +objDateTimeIni.ToString("dd/MM/yyyy");
			this.objLabelFechaFin.Text=Regionalizar.traducirTexto("Fecha Fin ") +objDateTimeF.ToString("dd/MM/yyyy");
		
		}	

	}
}
