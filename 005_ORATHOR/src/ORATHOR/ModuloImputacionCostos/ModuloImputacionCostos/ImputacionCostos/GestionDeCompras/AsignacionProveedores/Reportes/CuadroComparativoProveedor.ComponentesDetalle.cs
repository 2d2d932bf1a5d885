/*
 * Sets the positions, styles and data-field bindings of the report's text boxes, footers and the
 * header grouped by supplier, and wires their format events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace ORATHOR.ModuloImputacionCostos.ModuloImputacionCostos.ImputacionCostos.GestionDeCompras.AsignacionProveedores.Reportes
{
	public partial class CuadroComparativoProveedor : DataDynamics.ActiveReports.ActiveReport3
	{
		/// <summary>
		/// Reads two output formats from resources keyed by this report type.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CuadroComparativoProveedor));
			this.textBoxDtoEmp4.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxDtoEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxDtoEmp4.DataField = "DtoEmp4";
			this.textBoxDtoEmp4.Height = 0.125F;
			this.textBoxDtoEmp4.Left = 9.875F;
			this.textBoxDtoEmp4.Name = "textBoxDtoEmp4";
			this.textBoxDtoEmp4.OutputFormat = resources.GetString("textBoxDtoEmp4.OutputFormat");
			this.textBoxDtoEmp4.Style = "text-align: right; font-size: 7pt; ";
			this.textBoxDtoEmp4.Text = "Dto";
			this.textBoxDtoEmp4.Top = 0.1875F;
			this.textBoxDtoEmp4.Width = 0.375F;
			this.line1.Border.BottomColor = System.Drawing.Color.Black;
			this.line1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.LeftColor = System.Drawing.Color.Black;
			this.line1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.RightColor = System.Drawing.Color.Black;
			this.line1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Border.TopColor = System.Drawing.Color.Black;
			this.line1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.line1.Height = 0F;
			this.line1.Left = 0F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.3125F;
			this.line1.Width = 11F;
			this.line1.X1 = 0F;
			this.line1.X2 = 11F;
			this.line1.Y1 = 0.3125F;
			this.line1.Y2 = 0.3125F;
			this.textBoxPopuestEmp1.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPopuestEmp1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPopuestEmp1.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPopuestEmp1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPopuestEmp1.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPopuestEmp1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPopuestEmp1.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPopuestEmp1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPopuestEmp1.DataField = "propuestEmp1";
			this.textBoxPopuestEmp1.Height = 0.1979167F;
			this.textBoxPopuestEmp1.Left = 3.5F;
			this.textBoxPopuestEmp1.Name = "textBoxPopuestEmp1";
			this.textBoxPopuestEmp1.Style = "";
			this.textBoxPopuestEmp1.Text = "propuestEmp1";
			this.textBoxPopuestEmp1.Top = 0.4375F;
			this.textBoxPopuestEmp1.Width = 1F;
			this.textBoxPropuestEmp2.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp2.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp2.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp2.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp2.DataField = "propuestEmp2";
			this.textBoxPropuestEmp2.Height = 0.1979167F;
			this.textBoxPropuestEmp2.Left = 5.4375F;
			this.textBoxPropuestEmp2.Name = "textBoxPropuestEmp2";
			this.textBoxPropuestEmp2.Style = "";
			this.textBoxPropuestEmp2.Text = "propuestEmp2";
			this.textBoxPropuestEmp2.Top = 0.4375F;
			this.textBoxPropuestEmp2.Width = 1F;
			this.textBoxPropuestEmp3.Border.BottomColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp3.Border.LeftColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp3.Border.RightColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp3.Border.TopColor = System.Drawing.Color.Black;
			this.textBoxPropuestEmp3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBoxPropuestEmp3.DataField = "propuestEmp3";
			this.textBoxPropuestEmp3.Height = 0.1979167F;
			this.textBoxPropuestEmp3.Left = 7.4375F;
			this.textBoxPropuestEmp3.Name = "textBoxPropuestEmp3";
			this.textBoxPropuestEmp3.Style = "";
			this.textBoxPropuestEmp3.Text = "propuestEmp3";
			this.textBoxPropuestEmp3.Top = 0.5F;
			this.textBoxPropuestEmp3.Width = 1F;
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
			this.textBoxPropuestEmp4.Top = 0.5F;
			this.textBoxPropuestEmp4.Width = 1F;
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
			this.textBoxProveedores.Top = 0.5F;
			this.textBoxProveedores.Width = 1F;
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
			this.textBoxFormaPago1.Top = 0.6875F;
			this.textBoxFormaPago1.Width = 1F;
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
			this.textBoxFormaPago2.Top = 0.6875F;
			this.textBoxFormaPago2.Width = 1F;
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
			this.textBoxFormaPago3.Top = 0.75F;
			this.textBoxFormaPago3.Width = 1F;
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
			this.textBoxFormaPago4.Top = 0.75F;
			this.textBoxFormaPago4.Width = 1F;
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
			this.textBoxRetencion1.Top = 0.9375F;
			this.textBoxRetencion1.Width = 1F;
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
			this.textBoxRetencion2.Top = 1F;
			this.textBoxRetencion2.Width = 1F;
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
			this.textBoxRetencion3.Top = 1F;
			this.textBoxRetencion3.Width = 1F;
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
			this.textBoxRetencion4.Top = 1F;
			this.textBoxRetencion4.Width = 1F;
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
			this.textBoxAval1.Top = 1.1875F;
			this.textBoxAval1.Width = 1F;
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
			this.textBoxAval2.Top = 1.25F;
			this.textBoxAval2.Width = 1F;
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
			this.textBoxAval3.Top = 1.25F;
			this.textBoxAval3.Width = 1F;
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
			this.textBoxAval4.Top = 1.25F;
			this.textBoxAval4.Width = 1F;
			this.textBox1.Border.BottomColor = System.Drawing.Color.Black;
			this.textBox1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.Border.LeftColor = System.Drawing.Color.Black;
			this.textBox1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.Border.RightColor = System.Drawing.Color.Black;
			this.textBox1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.Border.TopColor = System.Drawing.Color.Black;
			this.textBox1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox1.DataField = "TipUni";
			this.textBox1.Height = 0.125F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "text-align: center; font-size: 7pt; ";
			this.textBox1.Text = "U";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.25F;
			this.textBox2.Border.BottomColor = System.Drawing.Color.Black;
			this.textBox2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox2.Border.LeftColor = System.Drawing.Color.Black;
			this.textBox2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox2.Border.RightColor = System.Drawing.Color.Black;
			this.textBox2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox2.Border.TopColor = System.Drawing.Color.Black;
			this.textBox2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox2.DataField = "codUnitarios";
			this.textBox2.Height = 0.125F;
			this.textBox2.Left = 0.25F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "text-align: left; font-size: 7pt; ";
			this.textBox2.Text = "Codigo";
			this.textBox2.Top = 0F;
			this.textBox2.Width = 0.6875F;
			this.textBox3.Border.BottomColor = System.Drawing.Color.Black;
			this.textBox3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox3.Border.LeftColor = System.Drawing.Color.Black;
			this.textBox3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox3.Border.RightColor = System.Drawing.Color.Black;
			this.textBox3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox3.Border.TopColor = System.Drawing.Color.Black;
			this.textBox3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.textBox3.DataField = "conceptoUni";
			this.textBox3.Height = 0.125F;
			this.textBox3.Left = 0.9375F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-size: 7pt; ";
			this.textBox3.Text = "Descripcion";
			this.textBox3.Top = 0F;
			this.textBox3.Width = 1.25F;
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
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			this.reportHeader1.NewPage = DataDynamics.ActiveReports.NewPage.Before;
			this.reportHeader1.Format += new System.EventHandler(this.reportHeader1_Format);
			this.reportHeader1.BeforePrint += new System.EventHandler(this.reportHeader1_BeforePrint);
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
			this.label2.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 8pt; font-fa" +
				"mily: Microsoft Sans Serif; ";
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
			this.label3.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 8pt; font-fa" +
				"mily: Microsoft Sans Serif; ";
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
			this.label4.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 8pt; font-fa" +
				"mily: Microsoft Sans Serif; ";
			this.label4.Text = "Aprobado por:";
			this.label4.Top = 0.3125F;
			this.label4.Width = 1.875F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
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
			this.groupHeader1.Height = 1.125F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPage;
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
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
			this.labelSProyecto.Height = 0.75F;
			this.labelSProyecto.HyperLink = null;
			this.labelSProyecto.Left = 0F;
			this.labelSProyecto.Name = "labelSProyecto";
			this.labelSProyecto.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
				"-family: Microsoft Sans Serif; vertical-align: middle; ";
			this.labelSProyecto.Text = "S/Proyecto";
			this.labelSProyecto.Top = 0.1875F;
			this.labelSProyecto.Width = 3.5F;
			// 
			// labelOrden
			// 
			this.labelOrden.Border.BottomColor = System.Drawing.Color.Black;
			this.labelOrden.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelOrden.Border.LeftColor = System.Drawing.Color.Black;
			this.labelOrden.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelOrden.Border.RightColor = System.Drawing.Color.Black;
			this.labelOrden.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelOrden.Border.TopColor = System.Drawing.Color.Black;
			this.labelOrden.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelOrden.Height = 0.1875F;
			this.labelOrden.HyperLink = null;
			this.labelOrden.Left = 0F;
			this.labelOrden.Name = "labelOrden";
			this.labelOrden.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
				"-family: Microsoft Sans Serif; ";
			this.labelOrden.Text = "T";
			this.labelOrden.Top = 0.9375F;
			this.labelOrden.Width = 0.25F;
			// 
			// labelUnidades
			// 
			this.labelUnidades.Border.BottomColor = System.Drawing.Color.Black;
			this.labelUnidades.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelUnidades.Border.LeftColor = System.Drawing.Color.Black;
			this.labelUnidades.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelUnidades.Border.RightColor = System.Drawing.Color.Black;
			this.labelUnidades.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelUnidades.Border.TopColor = System.Drawing.Color.Black;
			this.labelUnidades.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelUnidades.Height = 0.1875F;
			this.labelUnidades.HyperLink = null;
			this.labelUnidades.Left = 0.25F;
			this.labelUnidades.Name = "labelUnidades";
			this.labelUnidades.Style = "ddo-char-set: 0; font-weight: normal; font-size: 6.75pt; font-family: Microsoft " +
				"Sans Serif; ";
			this.labelUnidades.Text = "Código";
			this.labelUnidades.Top = 0.9375F;
			this.labelUnidades.Width = 0.6875F;
			// 
			// labelConcepto
			// 
			this.labelConcepto.Border.BottomColor = System.Drawing.Color.Black;
			this.labelConcepto.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelConcepto.Border.LeftColor = System.Drawing.Color.Black;
			this.labelConcepto.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelConcepto.Border.RightColor = System.Drawing.Color.Black;
			this.labelConcepto.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelConcepto.Border.TopColor = System.Drawing.Color.Black;
			this.labelConcepto.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelConcepto.Height = 0.1875F;
			this.labelConcepto.HyperLink = null;
			this.labelConcepto.Left = 0.9375F;
			this.labelConcepto.Name = "labelConcepto";
			this.labelConcepto.Style = "ddo-char-set: 0; font-weight: normal; font-size: 6.75pt; font-family: Microsoft " +
				"Sans Serif; ";
			this.labelConcepto.Text = "Descripción";
			this.labelConcepto.Top = 0.9375F;
			this.labelConcepto.Width = 1.25F;
			// 
			// labelProveedores
			// 
			this.labelProveedores.Border.BottomColor = System.Drawing.Color.Black;
			this.labelProveedores.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelProveedores.Border.LeftColor = System.Drawing.Color.Black;
			this.labelProveedores.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelProveedores.Border.RightColor = System.Drawing.Color.Black;
			this.labelProveedores.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelProveedores.Border.TopColor = System.Drawing.Color.Black;
			this.labelProveedores.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelProveedores.Height = 0.1875F;
			this.labelProveedores.HyperLink = null;
			this.labelProveedores.Left = 3.5F;
			this.labelProveedores.Name = "labelProveedores";
			this.labelProveedores.Style = "ddo-char-set: 0; text-align: center; font-weight: normal; font-size: 6.75pt; font" +
				"-family: Microsoft Sans Serif; ";
			this.labelProveedores.Text = "Proveedores";
			this.labelProveedores.Top = 0F;
			this.labelProveedores.Width = 7.5F;
			// 
			// labelSECPrecio
			// 
			this.labelSECPrecio.Border.BottomColor = System.Drawing.Color.Black;
			this.labelSECPrecio.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSECPrecio.Border.LeftColor = System.Drawing.Color.Black;
			this.labelSECPrecio.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSECPrecio.Border.RightColor = System.Drawing.Color.Black;
			this.labelSECPrecio.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSECPrecio.Border.TopColor = System.Drawing.Color.Black;
			this.labelSECPrecio.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSECPrecio.Height = 0.1875F;
			this.labelSECPrecio.HyperLink = null;
			this.labelSECPrecio.Left = 2.1875F;
			this.labelSECPrecio.Name = "labelSECPrecio";
			this.labelSECPrecio.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 6.75pt; font" +
				"-family: Microsoft Sans Serif; ";
			this.labelSECPrecio.Text = "Cantidad";
			this.labelSECPrecio.Top = 0.9375F;
			this.labelSECPrecio.Width = 0.625F;
			// 
			// labelSEEImporte
			// 
			this.labelSEEImporte.Border.BottomColor = System.Drawing.Color.Black;
			this.labelSEEImporte.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSEEImporte.Border.LeftColor = System.Drawing.Color.Black;
			this.labelSEEImporte.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSEEImporte.Border.RightColor = System.Drawing.Color.Black;
			this.labelSEEImporte.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSEEImporte.Border.TopColor = System.Drawing.Color.Black;
			this.labelSEEImporte.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.labelSEEImporte.Height = 0.1875F;
			this.labelSEEImporte.HyperLink = null;
			this.labelSEEImporte.Left = 2.8125F;
			this.labelSEEImporte.Name = "labelSEEImporte";
			this.labelSEEImporte.Style = "ddo-char-set: 0; text-align: right; font-weight: normal; font-size: 6.75pt; font" +
				"-family: Microsoft Sans Serif; ";
			this.labelSEEImporte.Text = "Importe";
			this.labelSEEImporte.Top = 0.9375F;
			this.labelSEEImporte.Width = 0.6875F;
			// 
			// labelEmpresa1
			// 
			this.labelEmpresa1.Border.BottomColor = System.Drawing.Color.Black;
			this.labelEmpresa1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa1.Border.LeftColor = System.Drawing.Color.Black;
			this.labelEmpresa1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa1.Border.RightColor = System.Drawing.Color.Black;
			this.labelEmpresa1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa1.Border.TopColor = System.Drawing.Color.Black;
			this.labelEmpresa1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelEmpresa1.Height = 0.1875F;
			this.labelEmpresa1.HyperLink = null;
			this.labelEmpresa1.Left = 3.5F;
			this.labelEmpresa1.Name = "labelEmpresa1";
			this.labelEmpresa1.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-" +
				"family: Microsoft Sans Serif; ";
			this.labelEmpresa1.Text = "Empresa";
			this.labelEmpresa1.Top = 0.1875F;
			this.labelEmpresa1.Width = 0.5625F;
			// 
			// labelTel1
			// 
			this.labelTel1.Border.BottomColor = System.Drawing.Color.Black;
			this.labelTel1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTel1.Border.LeftColor = System.Drawing.Color.Black;
			this.labelTel1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTel1.Border.RightColor = System.Drawing.Color.Black;
			this.labelTel1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTel1.Border.TopColor = System.Drawing.Color.Black;
			this.labelTel1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
			this.labelTel1.Height = 0.1875F;
			this.labelTel1.HyperLink = null;
			this.labelTel1.Left = 3.5F;
			this.labelTel1.Name = "labelTel1";
			this.labelTel1.Style = "ddo-char-set: 0; text-align: left; font-weight: normal; font-size: 6.75pt; font-" +
				"family: Microsoft Sans Serif; ";
			this.labelTel1.Text = "Tfno";
		}
	}
}
