/*
 * Lays out the report's controls by binding text boxes to data fields, setting their positions,
 * and wiring section event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace ORATHOR.ModuloPresupuestosObra.ModuloSubcontratas.AsignacionProveedores.Reportes
{
	public partial class CuadroComparativoProveedores : DataDynamics.ActiveReports.ActiveReport3
	{		
		#region Methods

        /// <summary>
        /// The group header starts a new group whenever the proveedores field changes, and it is
        /// kept together with its first detail row.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.textBoxPropuestEmp4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxPropuestEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxPropuestEmp4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxPropuestEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxPropuestEmp4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxPropuestEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxPropuestEmp4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxPropuestEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxPropuestEmp4.DataField = "propuestEmp4";
            this.textBoxPropuestEmp4.Height = 0.1979167F;
            this.textBoxPropuestEmp4.Left = 9.375F;
            this.textBoxPropuestEmp4.Name = "textBoxPropuestEmp4";
            this.textBoxPropuestEmp4.Style = "";
            this.textBoxPropuestEmp4.Text = "propuestEmp4";
            this.textBoxPropuestEmp4.Top = 0.25F;
            this.textBoxPropuestEmp4.Width = 1F;
            // 
            // textBoxProveedores
            // 
            this.textBoxProveedores.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxProveedores.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxProveedores.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxProveedores.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxProveedores.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxProveedores.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxProveedores.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxProveedores.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxProveedores.DataField = "proveedores";
            this.textBoxProveedores.Height = 0.1979167F;
            this.textBoxProveedores.Left = 0.875F;
            this.textBoxProveedores.Name = "textBoxProveedores";
            this.textBoxProveedores.Style = "";
            this.textBoxProveedores.Text = "proveedores";
            this.textBoxProveedores.Top = 0.25F;
            this.textBoxProveedores.Width = 1F;
            // 
            // textBoxFormaPago1
            // 
            this.textBoxFormaPago1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxFormaPago1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxFormaPago1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago1.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxFormaPago1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago1.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxFormaPago1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago1.DataField = "formaPago1";
            this.textBoxFormaPago1.Height = 0.1979167F;
            this.textBoxFormaPago1.Left = 3.5F;
            this.textBoxFormaPago1.Name = "textBoxFormaPago1";
            this.textBoxFormaPago1.Style = "";
            this.textBoxFormaPago1.Text = "formaPago1";
            this.textBoxFormaPago1.Top = 0.4375F;
            this.textBoxFormaPago1.Width = 1F;
            // 
            // textBoxFormaPago2
            // 
            this.textBoxFormaPago2.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxFormaPago2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago2.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxFormaPago2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago2.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxFormaPago2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago2.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxFormaPago2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago2.DataField = "formaPago2";
            this.textBoxFormaPago2.Height = 0.1979167F;
            this.textBoxFormaPago2.Left = 5.4375F;
            this.textBoxFormaPago2.Name = "textBoxFormaPago2";
            this.textBoxFormaPago2.Style = "";
            this.textBoxFormaPago2.Text = "formapago2";
            this.textBoxFormaPago2.Top = 0.4375F;
            this.textBoxFormaPago2.Width = 1F;
            // 
            // textBoxFormaPago3
            // 
            this.textBoxFormaPago3.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxFormaPago3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago3.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxFormaPago3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago3.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxFormaPago3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago3.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxFormaPago3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago3.DataField = "formaPago3";
            this.textBoxFormaPago3.Height = 0.1979167F;
            this.textBoxFormaPago3.Left = 7.4375F;
            this.textBoxFormaPago3.Name = "textBoxFormaPago3";
            this.textBoxFormaPago3.Style = "";
            this.textBoxFormaPago3.Text = "formapago3";
            this.textBoxFormaPago3.Top = 0.5F;
            this.textBoxFormaPago3.Width = 1F;
            // 
            // textBoxFormaPago4
            // 
            this.textBoxFormaPago4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxFormaPago4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxFormaPago4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxFormaPago4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxFormaPago4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxFormaPago4.DataField = "formaPago4";
            this.textBoxFormaPago4.Height = 0.1979167F;
            this.textBoxFormaPago4.Left = 9.375F;
            this.textBoxFormaPago4.Name = "textBoxFormaPago4";
            this.textBoxFormaPago4.Style = "";
            this.textBoxFormaPago4.Text = "formapago4";
            this.textBoxFormaPago4.Top = 0.5F;
            this.textBoxFormaPago4.Width = 1F;
            // 
            // textBoxRetencion1
            // 
            this.textBoxRetencion1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxRetencion1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxRetencion1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion1.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxRetencion1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion1.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxRetencion1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion1.DataField = "retencion1";
            this.textBoxRetencion1.Height = 0.1979167F;
            this.textBoxRetencion1.Left = 3.5F;
            this.textBoxRetencion1.Name = "textBoxRetencion1";
            this.textBoxRetencion1.Style = "";
            this.textBoxRetencion1.Text = "retencion1";
            this.textBoxRetencion1.Top = 0.6875F;
            this.textBoxRetencion1.Width = 1F;
            // 
            // textBoxRetencion2
            // 
            this.textBoxRetencion2.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxRetencion2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion2.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxRetencion2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion2.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxRetencion2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion2.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxRetencion2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion2.DataField = "retencion2";
            this.textBoxRetencion2.Height = 0.1979167F;
            this.textBoxRetencion2.Left = 5.4375F;
            this.textBoxRetencion2.Name = "textBoxRetencion2";
            this.textBoxRetencion2.Style = "";
            this.textBoxRetencion2.Text = "retencion2";
            this.textBoxRetencion2.Top = 0.75F;
            this.textBoxRetencion2.Width = 1F;
            // 
            // textBoxRetencion3
            // 
            this.textBoxRetencion3.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxRetencion3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion3.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxRetencion3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion3.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxRetencion3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion3.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxRetencion3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion3.DataField = "retencion3";
            this.textBoxRetencion3.Height = 0.1979167F;
            this.textBoxRetencion3.Left = 7.5F;
            this.textBoxRetencion3.Name = "textBoxRetencion3";
            this.textBoxRetencion3.Style = "";
            this.textBoxRetencion3.Text = "retencion3";
            this.textBoxRetencion3.Top = 0.75F;
            this.textBoxRetencion3.Width = 1F;
            // 
            // textBoxRetencion4
            // 
            this.textBoxRetencion4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxRetencion4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxRetencion4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxRetencion4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxRetencion4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxRetencion4.DataField = "retencion4";
            this.textBoxRetencion4.Height = 0.1979167F;
            this.textBoxRetencion4.Left = 9.4375F;
            this.textBoxRetencion4.Name = "textBoxRetencion4";
            this.textBoxRetencion4.Style = "";
            this.textBoxRetencion4.Text = "retencion4";
            this.textBoxRetencion4.Top = 0.75F;
            this.textBoxRetencion4.Width = 1F;
            // 
            // textBoxAval1
            // 
            this.textBoxAval1.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxAval1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval1.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxAval1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval1.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxAval1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval1.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxAval1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval1.DataField = "aval1";
            this.textBoxAval1.Height = 0.1979167F;
            this.textBoxAval1.Left = 3.5F;
            this.textBoxAval1.Name = "textBoxAval1";
            this.textBoxAval1.Style = "";
            this.textBoxAval1.Text = "aval1";
            this.textBoxAval1.Top = 0.9583334F;
            this.textBoxAval1.Width = 1F;
            // 
            // textBoxAval2
            // 
            this.textBoxAval2.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxAval2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval2.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxAval2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval2.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxAval2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval2.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxAval2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval2.DataField = "aval2";
            this.textBoxAval2.Height = 0.1979167F;
            this.textBoxAval2.Left = 5.4375F;
            this.textBoxAval2.Name = "textBoxAval2";
            this.textBoxAval2.Style = "";
            this.textBoxAval2.Text = "aval2";
            this.textBoxAval2.Top = 1F;
            this.textBoxAval2.Width = 1F;
            // 
            // textBoxAval3
            // 
            this.textBoxAval3.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxAval3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval3.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxAval3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval3.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxAval3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval3.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxAval3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval3.DataField = "aval3";
            this.textBoxAval3.Height = 0.1979167F;
            this.textBoxAval3.Left = 7.5F;
            this.textBoxAval3.Name = "textBoxAval3";
            this.textBoxAval3.Style = "";
            this.textBoxAval3.Text = "aval3";
            this.textBoxAval3.Top = 1F;
            this.textBoxAval3.Width = 1F;
            // 
            // textBoxAval4
            // 
            this.textBoxAval4.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxAval4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval4.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxAval4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval4.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxAval4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval4.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxAval4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxAval4.DataField = "aval4";
            this.textBoxAval4.Height = 0.1979167F;
            this.textBoxAval4.Left = 9.4375F;
            this.textBoxAval4.Name = "textBoxAval4";
            this.textBoxAval4.Style = "";
            this.textBoxAval4.Text = "aval4";
            this.textBoxAval4.Top = 1F;
            this.textBoxAval4.Width = 1F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.labelPagina});
            this.pageFooter.Height = 0.2083333F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            this.pageFooter.BeforePrint += new System.EventHandler(this.pageFooter_BeforePrint);
            // 
            // labelPagina
            // 
            this.labelPagina.Border.BottomColor = System.Drawing.Color.Black;
            this.labelPagina.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelPagina.Border.LeftColor = System.Drawing.Color.Black;
            this.labelPagina.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelPagina.Border.RightColor = System.Drawing.Color.Black;
            this.labelPagina.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelPagina.Border.TopColor = System.Drawing.Color.Black;
            this.labelPagina.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelPagina.Height = 0.1875F;
            this.labelPagina.HyperLink = null;
            this.labelPagina.Left = 9.125F;
            this.labelPagina.Name = "labelPagina";
            this.labelPagina.Style = "text-align: right; font-size: 7pt; ";
            this.labelPagina.Text = "Pagina: ";
            this.labelPagina.Top = 0F;
            this.labelPagina.Width = 1.875F;
            // 
            // reportHeader1
            // 
            this.reportHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.labelObra,
            this.textBoxCodObra,
            this.textBoxNombreObra,
            this.labelCapitulo,
            this.textBoxCodCapitulo,
            this.textBoxNombreCapitulo,
            this.labelElemento,
            this.textBoxCodElemento,
            this.textBoxNombreElemento,
            this.labelTitulo,
            this.labelFecha});
            this.reportHeader1.Height = 0.8541667F;
            this.reportHeader1.Name = "reportHeader1";
            this.reportHeader1.Format += new System.EventHandler(this.reportHeader1_Format);
            // 
            // labelObra
            // 
            this.labelObra.Border.BottomColor = System.Drawing.Color.Black;
            this.labelObra.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelObra.Border.LeftColor = System.Drawing.Color.Black;
            this.labelObra.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelObra.Border.RightColor = System.Drawing.Color.Black;
            this.labelObra.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelObra.Border.TopColor = System.Drawing.Color.Black;
            this.labelObra.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelObra.Height = 0.1875F;
            this.labelObra.HyperLink = null;
            this.labelObra.Left = 0.875F;
            this.labelObra.Name = "labelObra";
            this.labelObra.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; font-family: Microsoft Sans" +
                " Serif; ";
            this.labelObra.Text = "Obra:";
            this.labelObra.Top = 0.625F;
            this.labelObra.Width = 0.4375F;
            // 
            // textBoxCodObra
            // 
            this.textBoxCodObra.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxCodObra.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodObra.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxCodObra.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodObra.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxCodObra.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodObra.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxCodObra.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodObra.DataField = "codObra";
            this.textBoxCodObra.Height = 0.1875F;
            this.textBoxCodObra.Left = 1.3125F;
            this.textBoxCodObra.Name = "textBoxCodObra";
            this.textBoxCodObra.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
            this.textBoxCodObra.Text = "CodObra";
            this.textBoxCodObra.Top = 0.625F;
            this.textBoxCodObra.Width = 0.6875F;
            // 
            // textBoxNombreObra
            // 
            this.textBoxNombreObra.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxNombreObra.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreObra.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxNombreObra.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreObra.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxNombreObra.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreObra.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxNombreObra.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreObra.DataField = "nombreObra";
            this.textBoxNombreObra.Height = 0.1875F;
            this.textBoxNombreObra.Left = 2F;
            this.textBoxNombreObra.Name = "textBoxNombreObra";
            this.textBoxNombreObra.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
            this.textBoxNombreObra.Text = "NombreObra";
            this.textBoxNombreObra.Top = 0.625F;
            this.textBoxNombreObra.Width = 2.0625F;
            // 
            // labelCapitulo
            // 
            this.labelCapitulo.Border.BottomColor = System.Drawing.Color.Black;
            this.labelCapitulo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelCapitulo.Border.LeftColor = System.Drawing.Color.Black;
            this.labelCapitulo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelCapitulo.Border.RightColor = System.Drawing.Color.Black;
            this.labelCapitulo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelCapitulo.Border.TopColor = System.Drawing.Color.Black;
            this.labelCapitulo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelCapitulo.Height = 0.1875F;
            this.labelCapitulo.HyperLink = null;
            this.labelCapitulo.Left = 4.0625F;
            this.labelCapitulo.Name = "labelCapitulo";
            this.labelCapitulo.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; font-family: Microsoft Sans" +
                " Serif; ";
            this.labelCapitulo.Text = "Captíulo:";
            this.labelCapitulo.Top = 0.625F;
            this.labelCapitulo.Width = 0.625F;
            // 
            // textBoxCodCapitulo
            // 
            this.textBoxCodCapitulo.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxCodCapitulo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodCapitulo.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxCodCapitulo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodCapitulo.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxCodCapitulo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodCapitulo.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxCodCapitulo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodCapitulo.DataField = "codCapitulo";
            this.textBoxCodCapitulo.Height = 0.1875F;
            this.textBoxCodCapitulo.Left = 4.6875F;
            this.textBoxCodCapitulo.Name = "textBoxCodCapitulo";
            this.textBoxCodCapitulo.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
            this.textBoxCodCapitulo.Text = "CodCapitulo";
            this.textBoxCodCapitulo.Top = 0.625F;
            this.textBoxCodCapitulo.Width = 0.6875F;
            // 
            // textBoxNombreCapitulo
            // 
            this.textBoxNombreCapitulo.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxNombreCapitulo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreCapitulo.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxNombreCapitulo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreCapitulo.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxNombreCapitulo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreCapitulo.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxNombreCapitulo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreCapitulo.DataField = "nombreCapitulo";
            this.textBoxNombreCapitulo.Height = 0.1875F;
            this.textBoxNombreCapitulo.Left = 5.375F;
            this.textBoxNombreCapitulo.Name = "textBoxNombreCapitulo";
            this.textBoxNombreCapitulo.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
            this.textBoxNombreCapitulo.Text = "NombreCapitulo";
            this.textBoxNombreCapitulo.Top = 0.625F;
            this.textBoxNombreCapitulo.Width = 1.9375F;
            // 
            // labelElemento
            // 
            this.labelElemento.Border.BottomColor = System.Drawing.Color.Black;
            this.labelElemento.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelElemento.Border.LeftColor = System.Drawing.Color.Black;
            this.labelElemento.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelElemento.Border.RightColor = System.Drawing.Color.Black;
            this.labelElemento.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelElemento.Border.TopColor = System.Drawing.Color.Black;
            this.labelElemento.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelElemento.Height = 0.1875F;
            this.labelElemento.HyperLink = null;
            this.labelElemento.Left = 7.3125F;
            this.labelElemento.Name = "labelElemento";
            this.labelElemento.Style = "ddo-char-set: 0; font-weight: bold; font-size: 8.25pt; font-family: Microsoft Sans" +
                " Serif; ";
            this.labelElemento.Text = "Elemento:";
            this.labelElemento.Top = 0.625F;
            this.labelElemento.Width = 0.625F;
            // 
            // textBoxCodElemento
            // 
            this.textBoxCodElemento.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxCodElemento.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodElemento.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxCodElemento.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodElemento.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxCodElemento.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodElemento.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxCodElemento.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxCodElemento.DataField = "codElemento";
            this.textBoxCodElemento.Height = 0.1875F;
            this.textBoxCodElemento.Left = 7.9375F;
            this.textBoxCodElemento.Name = "textBoxCodElemento";
            this.textBoxCodElemento.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
            this.textBoxCodElemento.Text = "CodElemento";
            this.textBoxCodElemento.Top = 0.625F;
            this.textBoxCodElemento.Width = 0.6875F;
            // 
            // textBoxNombreElemento
            // 
            this.textBoxNombreElemento.Border.BottomColor = System.Drawing.Color.Black;
            this.textBoxNombreElemento.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreElemento.Border.LeftColor = System.Drawing.Color.Black;
            this.textBoxNombreElemento.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreElemento.Border.RightColor = System.Drawing.Color.Black;
            this.textBoxNombreElemento.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreElemento.Border.TopColor = System.Drawing.Color.Black;
            this.textBoxNombreElemento.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.textBoxNombreElemento.DataField = "nombreElemento";
            this.textBoxNombreElemento.Height = 0.1875F;
            this.textBoxNombreElemento.Left = 8.625F;
            this.textBoxNombreElemento.Name = "textBoxNombreElemento";
            this.textBoxNombreElemento.Style = "ddo-char-set: 0; font-size: 8.25pt; font-family: Microsoft Sans Serif; ";
            this.textBoxNombreElemento.Text = "NombreElemento";
            this.textBoxNombreElemento.Top = 0.625F;
            this.textBoxNombreElemento.Width = 1.375F;
            // 
            // labelTitulo
            // 
            this.labelTitulo.Border.BottomColor = System.Drawing.Color.Black;
            this.labelTitulo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTitulo.Border.LeftColor = System.Drawing.Color.Black;
            this.labelTitulo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTitulo.Border.RightColor = System.Drawing.Color.Black;
            this.labelTitulo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTitulo.Border.TopColor = System.Drawing.Color.Black;
            this.labelTitulo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelTitulo.Height = 0.25F;
            this.labelTitulo.HyperLink = null;
            this.labelTitulo.Left = 3.4375F;
            this.labelTitulo.Name = "labelTitulo";
            this.labelTitulo.Style = "font-weight: bold; font-size: 16pt; ";
            this.labelTitulo.Text = "Cuadro Comparativo de Precios";
            this.labelTitulo.Top = 0.125F;
            this.labelTitulo.Width = 3.875F;
            // 
            // labelFecha
            // 
            this.labelFecha.Border.BottomColor = System.Drawing.Color.Black;
            this.labelFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFecha.Border.LeftColor = System.Drawing.Color.Black;
            this.labelFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFecha.Border.RightColor = System.Drawing.Color.Black;
            this.labelFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFecha.Border.TopColor = System.Drawing.Color.Black;
            this.labelFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelFecha.Height = 0.1875F;
            this.labelFecha.HyperLink = null;
            this.labelFecha.Left = 10.375F;
            this.labelFecha.Name = "labelFecha";
            this.labelFecha.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 8.25pt; font-" +
                "family: Microsoft Sans Serif; ";
            this.labelFecha.Text = "Fecha";
            this.labelFecha.Top = 0.125F;
            this.labelFecha.Width = 0.625F;
            // 
            // reportFooter1
            // 
            this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label2,
            this.label3,
            this.label4});
            this.reportFooter1.Height = 0.7708333F;
            this.reportFooter1.Name = "reportFooter1";
            // 
            // label2
            // 
            this.label2.Border.BottomColor = System.Drawing.Color.Black;
            this.label2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label2.Border.LeftColor = System.Drawing.Color.Black;
            this.label2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label2.Border.RightColor = System.Drawing.Color.Black;
            this.label2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label2.Border.TopColor = System.Drawing.Color.Black;
            this.label2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label2.Height = 0.1875F;
            this.label2.HyperLink = null;
            this.label2.Left = 2F;
            this.label2.Name = "label2";
            this.label2.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 8pt; font-fam" +
                "ily: Microsoft Sans Serif; ";
            this.label2.Text = "Adjudicado a:";
            this.label2.Top = 0.3125F;
            this.label2.Width = 1.5F;
            // 
            // label3
            // 
            this.label3.Border.BottomColor = System.Drawing.Color.Black;
            this.label3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label3.Border.LeftColor = System.Drawing.Color.Black;
            this.label3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label3.Border.RightColor = System.Drawing.Color.Black;
            this.label3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label3.Border.TopColor = System.Drawing.Color.Black;
            this.label3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label3.Height = 0.1875F;
            this.label3.HyperLink = null;
            this.label3.Left = 3.5F;
            this.label3.Name = "label3";
            this.label3.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 8pt; font-fam" +
                "ily: Microsoft Sans Serif; ";
            this.label3.Text = "Realizado por:";
            this.label3.Top = 0.3125F;
            this.label3.Width = 1.875F;
            // 
            // label4
            // 
            this.label4.Border.BottomColor = System.Drawing.Color.Black;
            this.label4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label4.Border.LeftColor = System.Drawing.Color.Black;
            this.label4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label4.Border.RightColor = System.Drawing.Color.Black;
            this.label4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label4.Border.TopColor = System.Drawing.Color.Black;
            this.label4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.label4.Height = 0.1875F;
            this.label4.HyperLink = null;
            this.label4.Left = 5.375F;
            this.label4.Name = "label4";
            this.label4.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 8pt; font-fam" +
                "ily: Microsoft Sans Serif; ";
            this.label4.Text = "Aprobado por:";
            this.label4.Top = 0.3125F;
            this.label4.Width = 1.875F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.labelSEstudioEconomico1,
            this.labelSEEconomico3,
            this.labelSEEconomico2,
            this.shape1,
            this.labelSProyecto,
            this.labelOrden,
            this.labelUnidades,
            this.labelConcepto,
            this.labelProveedores,
            this.labelSECPrecio,
            this.labelSEEImporte,
            this.labelEmpresa1,
            this.labelTel1,
            this.labelContacto1,
            this.labelFax1,
            this.textBoxTelefono1,
            this.textBoxFax,
            this.textBoxContacto1,
            this.labelImporteEmp1,
            this.labelPrecioEmp1,
            this.labelDtoEmp1,
            this.labelEmpresa2,
            this.labelTelefono2,
            this.labelContacto2,
            this.labelFax2,
            this.textBoxEmpresa2,
            this.textBoxTelefono2,
            this.textBoxFax2,
            this.textBoxContacto2,
            this.labelImporteEmp2,
            this.labelPrecioEmp2,
            this.labelDtoEmp2,
            this.labelTelefono3,
            this.labelContacto3,
            this.labelFax3,
            this.textBoxTelefono3,
            this.textBoxFax3,
            this.textBoxContacto3,
            this.labelImporteEmp3,
            this.labelPrecioEmp3,
            this.labelDtpEmp3,
            this.labelEmpresa3,
            this.textBoxEmpresa3,
            this.labelEmpresa4,
            this.labelContacto,
            this.labelFax4,
            this.textBoxTelefono4,
            this.textBoxFax4,
            this.textBoxContacto4,
            this.labelImporte4,
            this.labelPrecioEmp4,
            this.labelDtpEmp4,
            this.labelTelefono4,
            this.textBoxEmpresa4,
            this.textBoxEmpresa1,
            this.shape3,
            this.shape5,
            this.shape2,
            this.shape4});
            this.groupHeader1.DataField = "proveedores";
            this.groupHeader1.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.FirstDetail;
            this.groupHeader1.Height = 1.104167F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // labelSEstudioEconomico1
            // 
            this.labelSEstudioEconomico1.Border.BottomColor = System.Drawing.Color.Black;
            this.labelSEstudioEconomico1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEstudioEconomico1.Border.LeftColor = System.Drawing.Color.Black;
            this.labelSEstudioEconomico1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEstudioEconomico1.Border.RightColor = System.Drawing.Color.Black;
            this.labelSEstudioEconomico1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEstudioEconomico1.Border.TopColor = System.Drawing.Color.Black;
            this.labelSEstudioEconomico1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEstudioEconomico1.Height = 0.1875F;
            this.labelSEstudioEconomico1.HyperLink = null;
            this.labelSEstudioEconomico1.Left = 2F;
            this.labelSEstudioEconomico1.MultiLine = false;
            this.labelSEstudioEconomico1.Name = "labelSEstudioEconomico1";
            this.labelSEstudioEconomico1.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.labelSEstudioEconomico1.Text = "";
            this.labelSEstudioEconomico1.Top = 0.1875F;
            this.labelSEstudioEconomico1.Width = 1.5F;
            // 
            // labelSEEconomico3
            // 
            this.labelSEEconomico3.Border.BottomColor = System.Drawing.Color.Black;
            this.labelSEEconomico3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico3.Border.LeftColor = System.Drawing.Color.Black;
            this.labelSEEconomico3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico3.Border.RightColor = System.Drawing.Color.Black;
            this.labelSEEconomico3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico3.Border.TopColor = System.Drawing.Color.Black;
            this.labelSEEconomico3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico3.Height = 0.1875F;
            this.labelSEEconomico3.HyperLink = null;
            this.labelSEEconomico3.Left = 2F;
            this.labelSEEconomico3.MultiLine = false;
            this.labelSEEconomico3.Name = "labelSEEconomico3";
            this.labelSEEconomico3.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.labelSEEconomico3.Text = "Económico";
            this.labelSEEconomico3.Top = 0.5625F;
            this.labelSEEconomico3.Width = 1.5F;
            // 
            // labelSEEconomico2
            // 
            this.labelSEEconomico2.Border.BottomColor = System.Drawing.Color.Black;
            this.labelSEEconomico2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico2.Border.LeftColor = System.Drawing.Color.Black;
            this.labelSEEconomico2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico2.Border.RightColor = System.Drawing.Color.Black;
            this.labelSEEconomico2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico2.Border.TopColor = System.Drawing.Color.Black;
            this.labelSEEconomico2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.labelSEEconomico2.Height = 0.1875F;
            this.labelSEEconomico2.HyperLink = null;
            this.labelSEEconomico2.Left = 2F;
            this.labelSEEconomico2.MultiLine = false;
            this.labelSEEconomico2.Name = "labelSEEconomico2";
            this.labelSEEconomico2.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
                "-family: Microsoft Sans Serif; ";
            this.labelSEEconomico2.Text = "S/Estudio";
            this.labelSEEconomico2.Top = 0.375F;
            this.labelSEEconomico2.Width = 1.5F;
            // 
            // shape1
            // 
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 0.75F;
            this.shape1.Left = 2F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = 9.999999F;
            this.shape1.Top = 0.1875F;
            this.shape1.Width = 1.5F;
            // 
            // labelSProyecto
            // 
            this.labelSProyecto.Border.BottomColor = System.Drawing.Color.Black;
            this.labelSProyecto.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelSProyecto.Border.LeftColor = System.Drawing.Color.Black;
            this.labelSProyecto.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelSProyecto.Border.RightColor = System.Drawing.Color.Black;
            this.labelSProyecto.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelSProyecto.Border.TopColor = System.Drawing.Color.Black;
            this.labelSProyecto.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.labelSProyecto.Height = 0.1875F;
            this.labelSProyecto.HyperLink = null;
            this.labelSProyecto.Left = 0F;
            this.labelSProyecto.Name = "labelSProyecto";
        }

		#endregion
	}
}
