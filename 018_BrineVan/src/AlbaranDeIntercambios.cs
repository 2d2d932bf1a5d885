/*
 * Builds a printable exchange delivery note from a DataSet that must contain a "Cabecera" table
 * for header data and a "Lineas" table for the item rows. The constructor loads the layout and
 * resolves each control by section and index, then sets a watermark and binds the report to
 * "Lineas", so the Detail section repeats once per line row. The page header and page footer
 * Format handlers fill their controls on every page. Both handlers read only the first "Cabecera"
 * row, so one set of header values is printed on all pages.
 */
namespace BrineVan
{
	/// <summary>
	/// Summary description for AlbaranDeIntercambios.
	/// </summary>
	public class AlbaranDeIntercambios : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// Each control field starts as null and is assigned only in InitializeReport, by its
		/// position in the section's Controls collection. Any handler that runs before
		/// InitializeReport would find these fields null.
		/// </summary>
		private DataDynamics.ActiveReports.PageHeader PageHeader = null;
		private DataDynamics.ActiveReports.Shape objShapeNumeroPagina = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxPag = null;
		private DataDynamics.ActiveReports.TextBox TextBox1 = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxAlbaran = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxPedido = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxFecha = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxNIF = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCodCliente = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxProveedor = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxDireccion = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxPoblacionProvincia = null;
		private DataDynamics.ActiveReports.Label objLabelCodCliente = null;
		private DataDynamics.ActiveReports.Label objLabelNIF = null;
		private DataDynamics.ActiveReports.Label objLabelFecha = null;
		private DataDynamics.ActiveReports.Label objLabelNumPag = null;
		private DataDynamics.ActiveReports.Label objLabelPedido = null;
		private DataDynamics.ActiveReports.Label objLabelAlbaran = null;
		private DataDynamics.ActiveReports.Label objLabelPedidoRealizadoPor = null;
		private DataDynamics.ActiveReports.Label objLabelCodArt = null;
		private DataDynamics.ActiveReports.Label objLabelDenom = null;
		private DataDynamics.ActiveReports.Label objLabelCantidad = null;
		private DataDynamics.ActiveReports.Label objLabelCentroLineas1 = null;
		private DataDynamics.ActiveReports.Label objLabelCentroLineas2 = null;
		private DataDynamics.ActiveReports.Label objLabelCentroLineas3 = null;
		private DataDynamics.ActiveReports.Picture objPictureLogotipo = null;
		private DataDynamics.ActiveReports.Detail Detail = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCodArt = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxDenominacion = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCantidad = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroLineas1 = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroLineas2 = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroLineas3 = null;
		private DataDynamics.ActiveReports.PageFooter PageFooter = null;
		private DataDynamics.ActiveReports.Label objLabelOrigenAlmacen = null;
		private DataDynamics.ActiveReports.Label objLabelCentroCabeceraCodigo1 = null;
		private DataDynamics.ActiveReports.Label objLabelCentroCabeceraCodigo2 = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraCodigo1 = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraCodigo2 = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraDescripcion1 = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraDescripcion2 = null;
		private DataDynamics.ActiveReports.Label objLabelDescargaMateriales = null;
		private DataDynamics.ActiveReports.Label objLabelFase = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxFase = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxZona = null;
		private DataDynamics.ActiveReports.Label objLabelZona = null;
		private DataDynamics.ActiveReports.Label objLabelParcela = null;
		private DataDynamics.ActiveReports.TextBox objTextBoxParcela = null;
		private DataDynamics.ActiveReports.Label objLabelConformeAlmacen = null;
		private DataDynamics.ActiveReports.Shape Shape28 = null;
		private DataDynamics.ActiveReports.Label objLabelNombre1 = null;
		private DataDynamics.ActiveReports.Label objLabelNIF1 = null;
		private DataDynamics.ActiveReports.Label objLabelNIF2 = null;
		private DataDynamics.ActiveReports.Label objLabelNombre2 = null;
		private DataDynamics.ActiveReports.Shape Shape29 = null;
		private DataDynamics.ActiveReports.Label objLabelConformeRecepcion = null;

		/// <summary>
		/// The dataset is kept as the report's DataSource, and both Format handlers cast it back to
		/// System.Data.DataSet on every call. Anything other than a DataSet assigned to DataSource
		/// later would make those casts throw.
		/// </summary>
		public AlbaranDeIntercambios(System.Data.DataSet objDataSetParIntercambios)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeReport();
			
			// InitializeReport has already run by this point, so the watermark is set on a report
			// whose sections and handlers already exist.
			base.Watermark = new IxraRex.ImagenesOrathor().getImagenSalidaDeAlmacen();
			base.DataSource = objDataSetParIntercambios;
			// Tables["Lineas"] returns null when no such table exists, so a dataset without it
			// throws a NullReferenceException here. Reading TableName back gives the stored casing
			// even if the lookup matched case-insensitively.
			base.DataMember = objDataSetParIntercambios.Tables["Lineas"].TableName;
		}

		/// <summary>
		/// Runs each time the page header is formatted, which means once per page. Every Rows[0]
		/// access throws if "Cabecera" has no rows, and every column lookup throws if the named
		/// column is absent. A DBNull value prints as an empty string.
		/// </summary>
		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
			// The existence check is repeated on every page. A missing file therefore shows the
			// message box once per page, and the picture keeps whatever image the layout gave it.
			if (System.IO.File.Exists (@"C:\Zalvovex\Logotipos\empresa.bmp"))
				objPictureLogotipo.Image = System.Drawing.Image.FromFile (@"C:\Zalvovex\Logotipos\empresa.bmp");
			else
				System.Windows.Forms.MessageBox.Show(@"No existe logotipo en C:\Zalvovex\Logotipos\empresa.bmp");
			// Supplier name, address and location all come from the first "Cabecera" row. The
			// report has no way to print a different header on different pages.
			objTextBoxProveedor.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NombreProveedor"].ToString();
			objTextBoxDireccion.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Direccion"].ToString();
			// No space goes before the parenthesis, so Poblacion "Lugo" and Provincia "Lugo" print
			// as "Lugo(Lugo)". An empty Provincia still prints "()".
			objTextBoxPoblacionProvincia.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Poblacion"].ToString() 
				+ "(" + ((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Provincia"].ToString() +")";
			// The fixed Spanish captions go through ElmeTro.ClassGlobalization. TraducirTextoFrase
			// is used for most of them, while TraducirTextoMayusculas is used for "NIF" and the
			// line that names who placed the order.
			objLabelCodCliente.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoFrase
				("Cod. Cliente");
			objLabelNIF.Text = ElmeTro.ClassGlobalization.TraducirTextoMayusculas("NIF");
			objLabelFecha.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Fecha");
			objLabelNumPag.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Nº Página");
			objLabelPedido.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("su pedido");
			objLabelAlbaran.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("nº albaran");
			// The customer-code box shows the "CodigoProveedor" column, not a separate customer
			// column.
			objTextBoxCodCliente.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CodigoProveedor"].ToString();
			objTextBoxNIF.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NIF"].ToString();
			// FechaIntercambio is converted with ToString(), so a DateTime value prints in the
			// current culture's default format, including the time part.
			objTextBoxFecha.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["FechaIntercambio"].ToString();
			// PageNumber is read while this header formats, so page 3 gives "3 / ". The text ends
			// at the separator, and this handler does not set anything that follows it.
			objTextBoxPag.Text = System.Convert.ToString(this.PageNumber) + " / ";
			objTextBoxPedido.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["SuPedido"].ToString();
			objTextBoxAlbaran.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NumeroAlbaran"].ToString();
			// The caption and the Encargado value are joined with one space. If Encargado is
			// DBNull, the caption prints followed by a trailing space.
			objLabelPedidoRealizadoPor.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoMayusculas
				("pedido realizado por encargado:") 
				+ " " + ((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Encargado"].ToString();
			objLabelCodArt.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Cod. Art.");
			objLabelDenom.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Denominación");
			objLabelCantidad.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Cantidad");
			// The three line-column headings use DataColumn.Caption, which returns the column name
			// when no caption was set. The code that fills the dataset can therefore relabel these
			// columns without changing this report.
			objLabelCentroLineas1.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas1"].Caption;
			objLabelCentroLineas2.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas2"].Caption;
			objLabelCentroLineas3.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas3"].Caption;
		}

		/// <summary>
		/// Runs once per page footer. It has the same need as the header for a non-empty "Cabecera"
		/// table, and it reads only that table's first row.
		/// </summary>
		private void PageFooter_Format(object sender, System.EventArgs eArgs)
		{
			// As in the header, these column captions fall back to the column names when the
			// dataset sets no caption.
			objLabelCentroCabeceraCodigo1.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo1"].Caption;
			objLabelCentroCabeceraCodigo2.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo2"].Caption;

			// Each of the two cost centres gets a code box and a description box, filled from four
			// separate columns of the first "Cabecera" row.
			objTextBoxCentroCabeceraCodigo1.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo1"].ToString();
			objTextBoxCentroCabeceraDescripcion1.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion1"].ToString();
			objTextBoxCentroCabeceraCodigo2.Text =
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo2"].ToString();
			objTextBoxCentroCabeceraDescripcion2.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion2"].ToString();
			// The fase, zona and parcela labels and values are set in matching pairs. Their
			// control indexes are not in matching order, because the Zona text box sits at index
			// 10 and its label at 11.
			objLabelFase.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("fase");
			objLabelZona.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("zona");
			objLabelParcela.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("parcela");
			objTextBoxFase.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Fase"].ToString();
			objTextBoxZona.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Zona"].ToString();
			objTextBoxParcela.Text = 
				((System.Data.DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Parcela"].ToString();
			// The two signature blocks each get a caption, a "nombre:" label and an "n.i.f. :"
			// label. The NIF labels pass through TraducirTextoMayusculas instead of
			// TraducirTextoFrase.
			objLabelConformeAlmacen.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoFrase("conforme almacén:");
			objLabelConformeRecepcion.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoFrase("conforme recepción:");
			objLabelNombre1.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoFrase("nombre:");
			objLabelNombre2.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoFrase("nombre:");
			objLabelNIF1.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");
			objLabelNIF2.Text = 
				ElmeTro.ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");
			// This reads the Detail quantity box's current text when the footer formats and
			// replaces it with the BrariTor.General.PonerPuntosImporte result placed between "#"
			// and "€#". The box is read and written again on every page footer.
			objTextBoxCantidad.Text = "#" + BrariTor.General.PonerPuntosImporte(objTextBoxCantidad.Text) + "€#";
		}


		/// <summary>
		/// Must run before any section formats, because both handlers depend on the fields assigned
		/// here. It ends by attaching the two Format handlers, once each per call.
		/// </summary>
		public void InitializeReport()
		{
			// The layout comes from an embedded .rpx resource, located by the full resource name
			// through this type's assembly. Renaming or moving the resource makes this load fail.
			LoadLayout(this.GetType(),
				"BrineVan.ImputacionDeCostos.ModuloImputacionCostos.ImputacionDeCostos.Intercambios.AlbaranDeIntercambios.rpx");
			// The sections are looked up by the names stored in the .rpx file. The casts fail if
			// the layout names its sections differently.
			PageHeader = (DataDynamics.ActiveReports.PageHeader)this.Sections["PageHeader"];
			Detail = (DataDynamics.ActiveReports.Detail)this.Sections["Detail"];
			PageFooter = (DataDynamics.ActiveReports.PageFooter)this.Sections["PageFooter"];
			// Every control is resolved by its position within its section. Adding, removing or
			// reordering controls in the .rpx shifts these indexes, which either throws
			// InvalidCastException or quietly binds a field to the wrong control.
			Shape28 = ((DataDynamics.ActiveReports.Shape)(this.PageFooter.Controls[15]));
			// Index 0 of PageHeader is a Shape, and index 1 is the page-number text box that
			// PageHeader_Format fills.
			objShapeNumeroPagina = ((DataDynamics.ActiveReports.Shape)(this.PageHeader.Controls[0]));
            TextBox1 = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[2]));
            objLabelNombre1 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[16]));
            objLabelNIF1 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[17]));
			objLabelDescargaMateriales = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[7]));
			objTextBoxPoblacionProvincia = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[10]));
			Shape29 = ((DataDynamics.ActiveReports.Shape)(this.PageFooter.Controls[20]));
            objLabelConformeAlmacen = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[14]));
			objLabelCentroCabeceraCodigo1 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[1]));
			objTextBoxCentroCabeceraCodigo1 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[3]));
			objTextBoxCentroCabeceraDescripcion1 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[5]));
			objLabelCentroCabeceraCodigo2 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[2]));
			objTextBoxCentroCabeceraCodigo2 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[4]));
			objTextBoxCentroCabeceraDescripcion2 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[6]));
			objLabelFase = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[8]));
			objTextBoxFase = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[9]));
			objLabelZona = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[11]));
			objTextBoxZona = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[10]));
			objLabelParcela = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[12]));
			objTextBoxParcela = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[13]));
			// Index 0 of PageFooter is the label field objLabelOrigenAlmacen. Indexes 1 to 6 hold
			// the two cost centres' caption, code and description controls.
			objLabelOrigenAlmacen = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[0]));
			objLabelConformeRecepcion = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[21]));
			objLabelNombre2 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[19]));
			objLabelNIF2 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[18]));
			objTextBoxPag = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[1]));
			objTextBoxAlbaran = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[3]));
			objTextBoxPedido = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[4]));
			objTextBoxFecha = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[5]));
			objTextBoxNIF = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[6]));
			objTextBoxCodCliente = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[7]));
			objTextBoxProveedor = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[8]));
			objTextBoxDireccion = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[9]));
			objLabelCodCliente = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[11]));
			objLabelNIF = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[12]));
			objLabelFecha = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[13]));
			objLabelNumPag = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[14]));
			objLabelPedido = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[15]));
			objLabelAlbaran = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[16]));
			objLabelPedidoRealizadoPor = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[17]));
			objLabelCodArt = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[18]));
			objLabelDenom = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[19]));
			objLabelCantidad = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[20]));
			objLabelCentroLineas1 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[21]));
			objLabelCentroLineas2 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[22]));
			objLabelCentroLineas3 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[23]));
			// The logo picture is at index 24, the highest header index used. At least 25 controls
			// must therefore exist in the header section.
			objPictureLogotipo = ((DataDynamics.ActiveReports.Picture)(this.PageHeader.Controls[24]));
			// The Detail controls are in column order: article code, description, quantity, then
			// the three CentroLineas boxes. This report's code never sets their values.
			objTextBoxCodArt = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[0]));
			objTextBoxDenominacion = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[1]));
			objTextBoxCantidad = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[2]));
			objTextBoxCentroLineas1 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[3]));
			objTextBoxCentroLineas2 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[4]));
			objTextBoxCentroLineas3 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[5]));
            
            ((DataDynamics.ActiveReports.Section)PageHeader).Format += new System.EventHandler(this.PageHeader_Format);
			((DataDynamics.ActiveReports.Section)PageFooter).Format += new System.EventHandler(this.PageFooter_Format);
		}
	}
}
