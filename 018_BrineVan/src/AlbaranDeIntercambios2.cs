/*
 * Prints a goods-exchange delivery note as an ActiveReports report built from one DataSet. The
 * detail band repeats once per row of the "Lineas" table. The page header and footer take every
 * value from the first row of the "Cabecera" table, plus column captions from both tables. The
 * layout comes from an embedded .rpx resource, and its controls are bound to fields by position.
 * The two Format handlers fill the header and footer text each time the engine lays out those
 * sections on a page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;

using BrariTor;
using IxraRex;
using ElmeTro;

namespace BrineVan
{
	/// <summary>
	/// Report whose section controls are held in the fields below; all of them stay null until
	/// InitializeReport has run.
	/// </summary>
	public class AlbaranDeIntercambios2 : ActiveReport
	{
		/// <summary>
		/// Sections and controls are taken by index from the loaded layout, so each field only
		/// matches its intended control while the .rpx keeps its current control order.
		/// </summary>
		private DataDynamics.ActiveReports.PageHeader PageHeader = null;
		private Shape objShapeNumeroPagina = null;
		private TextBox objTextBoxPag = null;
		private TextBox TextBox1 = null;
		private TextBox objTextBoxAlbaran = null;
		private TextBox objTextBoxPedido = null;
		private TextBox objTextBoxFecha = null;
		private TextBox objTextBoxNIF = null;
		private TextBox objTextBoxCodCliente = null;
		private TextBox objTextBoxProveedor = null;
		private TextBox objTextBoxDireccion = null;
		private TextBox objTextBoxPoblacionProvincia = null;
		private Label objLabelCodCliente = null;
		private Label objLabelNIF = null;
		private Label objLabelFecha = null;
		private Label objLabelNumPag = null;
		private Label objLabelPedido = null;
		private Label objLabelAlbaran = null;
		private Label objLabelPedidoRealizadoPor = null;
		private Label objLabelCodArt = null;
		private Label objLabelDenom = null;
		private Label objLabelCantidad = null;
		private Label objLabelCentroLineas1 = null;
		private Label objLabelCentroLineas2 = null;
		private Label objLabelCentroLineas3 = null;
		private Picture objPictureLogotipo = null;
		private Detail Detail = null;
		private TextBox objTextBoxCodArt = null;
		private TextBox objTextBoxDenominacion = null;
		private TextBox objTextBoxCantidad = null;
		private TextBox objTextBoxCentroLineas1 = null;
		private TextBox objTextBoxCentroLineas2 = null;
		private TextBox objTextBoxCentroLineas3 = null;
		private PageFooter PageFooter = null; 
		private Label objLabelOrigenAlmacen = null;
		private Label objLabelCentroCabeceraCodigo1 = null;
		private Label objLabelCentroCabeceraCodigo2 = null;
		private TextBox objTextBoxCentroCabeceraCodigo1 = null;
		private TextBox objTextBoxCentroCabeceraCodigo2 = null;
		private TextBox objTextBoxCentroCabeceraDescripcion1 = null;
		private TextBox objTextBoxCentroCabeceraDescripcion2 = null;
		private Label objLabelDescargaMateriales = null;
		private Label objLabelFase = null;
		private TextBox objTextBoxFase = null;
		private TextBox objTextBoxZona = null;
		private Label objLabelZona = null;
		private Label objLabelParcela = null;
		private TextBox objTextBoxParcela = null;
		private Label objLabelConformeAlmacen = null;
		private Shape Shape28 = null;
		private Label objLabelNombre1 = null;
		private Label objLabelNIF1 = null;
		private Label objLabelNIF2 = null;
		private Label objLabelNombre2 = null;
		private Shape Shape29 = null;
		private Label objLabelConformeRecepcion = null;

		/// <summary>
		/// The DataSet must contain a "Lineas" table; a missing table gives a null from the name
		/// indexer and a NullReferenceException on TableName. The header and footer also require a
		/// "Cabecera" table with at least one row.
		/// </summary>
		public AlbaranDeIntercambios2(DataSet objDataSetParIntercambios)
		{
			// Runs first so the sections, controls and Format handlers exist before the data
			// source is assigned.
			InitializeReport();
			this.Watermark = (Image)new ImagenesOrathor().getImagenSalidaDeAlmacen();
			this.DataSource = objDataSetParIntercambios;
			// Binds the detail band to "Lineas", so one detail band is printed for each line row
			// while header and footer data come from elsewhere.
			this.DataMember = objDataSetParIntercambios.Tables["Lineas"].TableName;
		}
		/// <summary>
		/// Runs each time a page header is formatted, so every statement here repeats once per
		/// page.
		/// </summary>
		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
			// The logo is checked and loaded from disk on every page; when the file is absent, the
			// message box appears once per page rendered.
			if (File.Exists("C:\\Zalvovex\\Logotipos\\empresa.bmp")) objPictureLogotipo.Image = Image.FromFile("C:\\Zalvovex\\Logotipos\\empresa.bmp");
			else System.Windows.Forms.MessageBox.Show("No existe logotipo en C:\\Zalvovex\\Logotipos\\empresa.bmp");

			// Every header value reads Rows[0] of "Cabecera"; an empty table throws
			// IndexOutOfRangeException, and an absent column name throws ArgumentException from
			// the DataRow indexer.
			objTextBoxProveedor.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NombreProveedor"].ToString();
			objTextBoxDireccion.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Direccion"].ToString();
			// Joins town and province with no space, e.g. Poblacion "A" and Provincia "B" print as
			// "A(B)".
			objTextBoxPoblacionProvincia.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Poblacion"].ToString() + "(" + ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Provincia"].ToString() + ")";
			// Fixed label texts pass through ClassGlobalization before display instead of being
			// taken from the layout.
			objLabelCodCliente.Text = ClassGlobalization.TraducirTextoFrase("Cod. Cliente");
			objLabelNIF.Text = ClassGlobalization.TraducirTextoMayusculas("NIF");
			objLabelFecha.Text = ClassGlobalization.TraducirTextoFrase("Fecha");
			objLabelNumPag.Text = ClassGlobalization.TraducirTextoFrase("Nº Página");
			objLabelPedido.Text = ClassGlobalization.TraducirTextoFrase("su pedido");
			objLabelAlbaran.Text = ClassGlobalization.TraducirTextoFrase("nº albaran");

			objTextBoxCodCliente.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CodigoProveedor"].ToString();
			objTextBoxNIF.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NIF"].ToString();
			objTextBoxFecha.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["FechaIntercambio"].ToString();
			// PageNumber is the page being laid out when the header formats; only that number and
			// a trailing " / " are written here.
			objTextBoxPag.Text = Convert.ToString(this.PageNumber) + " / ";
			objTextBoxPedido.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["SuPedido"].ToString();
			objTextBoxAlbaran.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NumeroAlbaran"].ToString();
			// The translated prefix and the "Encargado" value are joined with a single space into
			// one label.
			objLabelPedidoRealizadoPor.Text = ClassGlobalization.TraducirTextoMayusculas("pedido realizado por encargado:") + " " + ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Encargado"].ToString();

			objLabelCodArt.Text = ClassGlobalization.TraducirTextoFrase("Cod. Art.");
			objLabelDenom.Text = ClassGlobalization.TraducirTextoFrase("Denominación");
			objLabelCantidad.Text = ClassGlobalization.TraducirTextoFrase("Cantidad");

			// Column headings for the three variable columns are the DataColumn captions, so
			// whoever builds the DataSet decides them; Caption falls back to the column name when
			// unset. A missing column makes Columns[...] return null and .Caption throw.
			objLabelCentroLineas1.Text = ((DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas1"].Caption;
			objLabelCentroLineas2.Text = ((DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas2"].Caption;
			objLabelCentroLineas3.Text = ((DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas3"].Caption;
		}
		/// <summary>
		/// Runs on each page footer; like the header, it reads only the first "Cabecera" row, so
		/// every page shows the same footer data.
		/// </summary>
		private void PageFooter_Format(object sender, System.EventArgs eArgs)
		{
			// Footer headings for the two centre codes come from the "Cabecera" column captions,
			// parallel to the line captions in the header.
			objLabelCentroCabeceraCodigo1.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo1"].Caption;
			objLabelCentroCabeceraCodigo2.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo2"].Caption;
			objTextBoxCentroCabeceraCodigo1.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo1"].ToString();
			objTextBoxCentroCabeceraDescripcion1.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion1"].ToString();
			objTextBoxCentroCabeceraCodigo2.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo2"].ToString();
			objTextBoxCentroCabeceraDescripcion2.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion2"].ToString();
			objLabelFase.Text = ClassGlobalization.TraducirTextoFrase("fase");
			objLabelZona.Text = ClassGlobalization.TraducirTextoFrase("zona");
			objLabelParcela.Text = ClassGlobalization.TraducirTextoFrase("parcela");
			objTextBoxFase.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Fase"].ToString();
			objTextBoxZona.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Zona"].ToString();
			objTextBoxParcela.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Parcela"].ToString();

			// Signature block texts; both name labels and both NIF labels receive identical
			// strings, one pair for each signing side.
			objLabelConformeAlmacen.Text = ClassGlobalization.TraducirTextoFrase("conforme almacén:");
			objLabelConformeRecepcion.Text = ClassGlobalization.TraducirTextoFrase("conforme recepción:");
			objLabelNombre1.Text = ClassGlobalization.TraducirTextoFrase("nombre:");
			objLabelNombre2.Text = ClassGlobalization.TraducirTextoFrase("nombre:");
			objLabelNIF1.Text = ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");
			objLabelNIF2.Text = ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");

			// Reads the detail quantity box's current Text, passes it through
			// General.PonerPuntosImporte and wraps the result between "#" and "€#". The output
			// therefore depends on what that box holds when the footer formats.
			objTextBoxCantidad.Text = "#" + General.PonerPuntosImporte(objTextBoxCantidad.Text) + "€#";
		}
		#region ActiveReports Designer generated code
		/// <summary>
		/// Loads the layout and binds fields to controls; the constructor calls it before anything
		/// else reads a control.
		/// </summary>
		public void InitializeReport()
		{
			// The layout is loaded as an embedded resource from this type's assembly under this
			// exact resource name, so renaming or moving the .rpx requires changing the string.
			this.LoadLayout(this.GetType(), "BrineVan.ImputacionDeCostos.ModuloImputacionCostos.ImputacionDeCostos.Intercambios.AlbaranDeIntercambios.rpx");
			// Sections are looked up by name; a missing section yields null and a
			// NullReferenceException at the first Controls access below.
			this.PageHeader = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
			this.Detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
			this.PageFooter = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
			// Header controls are fetched by position 0 to 24; inserting or reordering controls in
			// the layout either throws InvalidCastException or silently binds a field to the wrong
			// control.
			this.objShapeNumeroPagina = ((DataDynamics.ActiveReports.Shape)(this.PageHeader.Controls[0]));
			this.objTextBoxPag = ((TextBox)(this.PageHeader.Controls[1]));
			this.TextBox1 = ((TextBox)(this.PageHeader.Controls[2]));
			this.objTextBoxAlbaran = ((TextBox)(this.PageHeader.Controls[3]));
			this.objTextBoxPedido = ((TextBox)(this.PageHeader.Controls[4]));
			this.objTextBoxFecha = ((TextBox)(this.PageHeader.Controls[5]));
			this.objTextBoxNIF = ((TextBox)(this.PageHeader.Controls[6]));
			this.objTextBoxCodCliente = ((TextBox)(this.PageHeader.Controls[7]));
			this.objTextBoxProveedor = ((TextBox)(this.PageHeader.Controls[8]));
			this.objTextBoxDireccion = ((TextBox)(this.PageHeader.Controls[9]));
			this.objTextBoxPoblacionProvincia = ((TextBox)(this.PageHeader.Controls[10]));
			this.objLabelCodCliente = ((Label)(this.PageHeader.Controls[11]));
			this.objLabelNIF = ((Label)(this.PageHeader.Controls[12]));
			this.objLabelFecha = ((Label)(this.PageHeader.Controls[13]));
			this.objLabelNumPag = ((Label)(this.PageHeader.Controls[14]));
			this.objLabelPedido = ((Label)(this.PageHeader.Controls[15]));
			this.objLabelAlbaran = ((Label)(this.PageHeader.Controls[16]));
			this.objLabelPedidoRealizadoPor = ((Label)(this.PageHeader.Controls[17]));
			this.objLabelCodArt = ((Label)(this.PageHeader.Controls[18]));
			this.objLabelDenom = ((Label)(this.PageHeader.Controls[19]));
			this.objLabelCantidad = ((Label)(this.PageHeader.Controls[20]));
			this.objLabelCentroLineas1 = ((Label)(this.PageHeader.Controls[21]));
			this.objLabelCentroLineas2 = ((Label)(this.PageHeader.Controls[22]));
			this.objLabelCentroLineas3 = ((Label)(this.PageHeader.Controls[23]));
			this.objPictureLogotipo = ((Picture)(this.PageHeader.Controls[24]));
			// Detail controls 0 to 5 hold the line values whose headings were set in the header.
			this.objTextBoxCodArt = ((TextBox)(this.Detail.Controls[0]));
			this.objTextBoxDenominacion = ((TextBox)(this.Detail.Controls[1]));
			this.objTextBoxCantidad = ((TextBox)(this.Detail.Controls[2]));
			this.objTextBoxCentroLineas1 = ((TextBox)(this.Detail.Controls[3]));
			this.objTextBoxCentroLineas2 = ((TextBox)(this.Detail.Controls[4]));
			this.objTextBoxCentroLineas3 = ((TextBox)(this.Detail.Controls[5]));
			// Footer controls 0 to 21 are bound by position, with the same ordering rule as the
			// header.
			this.objLabelOrigenAlmacen = ((Label)(this.PageFooter.Controls[0]));
			this.objLabelCentroCabeceraCodigo1 = ((Label)(this.PageFooter.Controls[1]));
			this.objLabelCentroCabeceraCodigo2 = ((Label)(this.PageFooter.Controls[2]));
			this.objTextBoxCentroCabeceraCodigo1 = ((TextBox)(this.PageFooter.Controls[3]));
			this.objTextBoxCentroCabeceraCodigo2 = ((TextBox)(this.PageFooter.Controls[4]));
			this.objTextBoxCentroCabeceraDescripcion1 = ((TextBox)(this.PageFooter.Controls[5]));
			this.objTextBoxCentroCabeceraDescripcion2 = ((TextBox)(this.PageFooter.Controls[6]));
			this.objLabelDescargaMateriales = ((Label)(this.PageFooter.Controls[7]));
			this.objLabelFase = ((Label)(this.PageFooter.Controls[8]));
			this.objTextBoxFase = ((TextBox)(this.PageFooter.Controls[9]));
			this.objTextBoxZona = ((TextBox)(this.PageFooter.Controls[10]));
			this.objLabelZona = ((Label)(this.PageFooter.Controls[11]));
			this.objLabelParcela = ((Label)(this.PageFooter.Controls[12]));
			this.objTextBoxParcela = ((TextBox)(this.PageFooter.Controls[13]));
			this.objLabelConformeAlmacen = ((Label)(this.PageFooter.Controls[14]));
			this.Shape28 = ((Shape)(this.PageFooter.Controls[15]));
			this.objLabelNombre1 = ((Label)(this.PageFooter.Controls[16]));
			this.objLabelNIF1 = ((Label)(this.PageFooter.Controls[17]));
			this.objLabelNIF2 = ((Label)(this.PageFooter.Controls[18]));
			this.objLabelNombre2 = ((Label)(this.PageFooter.Controls[19]));
			this.Shape29 = ((Shape)(this.PageFooter.Controls[20]));
			this.objLabelConformeRecepcion = ((Label)(this.PageFooter.Controls[21]));
			// Handlers are attached last, after every field they use has been assigned.
			this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);
			this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);
		}

		#endregion
	}
}
