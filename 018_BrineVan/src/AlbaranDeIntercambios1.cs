/*
 * Renders a paged ActiveReports document from a DataSet. Its header and footer show supplier,
 * order, date and site data taken from the first row of a Cabecera table, and its Detail section
 * repeats once per row of a Lineas table. The constructor calls InitializeReport, which loads the
 * embedded .rpx layout, binds each field to a section control by position and hooks the PageHeader
 * and PageFooter Format events; it then sets the watermark and data source. Each time a header or
 * footer is formatted, its handler casts DataSource back to DataSet and refills labels and text
 * boxes, with fixed label text passed through ElmeTro.ClassGlobalization. The dataset must
 * therefore hold both tables and at least one Cabecera row before the report runs, or the handlers
 * throw during rendering.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

/// <summary>
/// Descripción breve de AlbaranDeIntercambios.
/// </summary>
namespace BrineVan
{
	/// <summary>
	/// Descripción breve de AlbaranDeIntercambios1.
	/// </summary>
	public class AlbaranDeIntercambios1 : ActiveReport
	{
		/// <summary>
		/// Every field below starts as null and is set only by InitializeReport, which picks each
		/// control by its index within its section; the Format handlers dereference these fields,
		/// so they must not run before InitializeReport.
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
		/// Expects a dataset containing a table named Lineas, which drives the detail rows, and a
		/// table named Cabecera, which the Format handlers read later; a missing Lineas table makes
		/// the DataMember line throw a NullReferenceException.
		/// </summary>
		public AlbaranDeIntercambios1(System.Data.DataSet objDataSetParIntercambios)
		{
			// The layout must be loaded first, because it creates the sections and controls that
			// the Format handlers and the rest of the report depend on.
			InitializeReport();

            Watermark = new IxraRex.ImagenesOrathor().getImagenSalidaDeAlmacen();

			// The whole dataset is kept as DataSource, not just the Lineas table, so the Format
			// handlers can cast it back to DataSet and reach Cabecera; DataMember then narrows the
			// Detail rows to Lineas.
			DataSource = objDataSetParIntercambios;
			DataMember = objDataSetParIntercambios.Tables["Lineas"].TableName;
		}
 
		/// <summary>
		/// Runs whenever the page header is formatted, normally once per page, so every value below
		/// is rewritten on each page rather than set once.
		/// </summary>
		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
			// Image.FromFile throws FileNotFoundException if this fixed path does not exist on the
			// machine producing the report, which stops the header from rendering; the file is
			// read again on every page.
			this.objPictureLogotipo.Image = System.Drawing.Image.FromFile(@"C:\Zalvovex\Logotipos\empresa.bmp");

			// Every Cabecera value in this handler comes from row 0 only; further Cabecera rows
			// are ignored. An empty Cabecera table makes the indexer throw, and a DBNull value
			// turns into an empty string through ToString.
			this.objTextBoxProveedor.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["NombreProveedor"].ToString();
			this.objTextBoxDireccion.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["Direccion"].ToString();
			// The two values are joined with no space before the parenthesis, so Poblacion "A"
			// with Provincia "B" prints as "A(B)".
			this.objTextBoxPoblacionProvincia.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["Poblacion"].ToString() +  "(" + ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["Provincia"].ToString() +  ")";

			// Fixed label text is translated on each header pass; the NIF label goes through
			// TraducirTextoMayusculas while the others use TraducirTextoFrase.
			this.objLabelCodCliente.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Cod. Cliente");
			this.objLabelNIF.Text = ElmeTro.ClassGlobalization.TraducirTextoMayusculas("NIF");
			this.objLabelFecha.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Fecha");
			this.objLabelNumPag.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Nº Página");
			this.objLabelPedido.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("su pedido");
			this.objLabelAlbaran.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("nº albaran");
			
			this.objTextBoxCodCliente.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["CodigoProveedor"].ToString();
			this.objTextBoxNIF.Text =((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["NIF"].ToString();
			// The date is printed with the default ToString of the stored value, so its format
			// follows the column type and the current culture, not a fixed pattern.
			this.objTextBoxFecha.Text =((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["FechaIntercambio"].ToString();
            // PageNumber is the page now being formatted; the text box gets only that number
            // followed by " / ", for example "3 / " on the third page.
            this.objTextBoxPag.Text = Convert.ToString(PageNumber) + " / ";

			this.objTextBoxPedido.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["SuPedido"].ToString();
			this.objTextBoxAlbaran.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["NumeroAlbaran"].ToString();

			// The translated prefix and the Encargado value are joined with a single space into
			// one label, so the label's width in the layout must fit both parts.
			this.objLabelPedidoRealizadoPor.Text = ElmeTro.ClassGlobalization.TraducirTextoMayusculas("pedido realizado por encargado:") + " "  + ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["Encargado"].ToString();

			this.objLabelCodArt.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Cod. Art.");
			this.objLabelDenom.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Denominación");
			this.objLabelCantidad.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("Cantidad");

			// These headings come from the DataColumn captions of Lineas, so whoever builds the
			// dataset decides the column titles; a DataColumn whose Caption was never set reports
			// its ColumnName instead.
			this.objLabelCentroLineas1.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Lineas"].Columns["CentroLineas1"].Caption;
			this.objLabelCentroLineas2.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Lineas"].Columns["CentroLineas2"].Caption;
			this.objLabelCentroLineas3.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Lineas"].Columns["CentroLineas3"].Caption;
		}

		/// <summary>
		/// Runs whenever the page footer is formatted, so, like the header, it reads Cabecera row 0
		/// and column captions again on every page.
		/// </summary>
		private void PageFooter_Format(object sender, System.EventArgs eArgs)
		{

			// As with the line headings, these labels take the Caption of Cabecera columns, so a
			// missing column returns null from Columns[...] and throws here.
			this.objLabelCentroCabeceraCodigo1.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Columns["CentroCabeceraCodigo1"].Caption;
			this.objLabelCentroCabeceraCodigo2.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Columns["CentroCabeceraCodigo2"].Caption;
			
			// Each code is paired with its description text box from the same row 0; the two pairs
			// are filled independently and do not depend on each other.
			this.objTextBoxCentroCabeceraCodigo1.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo1"].ToString();
			this.objTextBoxCentroCabeceraDescripcion1.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion1"].ToString();
			this.objTextBoxCentroCabeceraCodigo2.Text =((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo2"].ToString();
			this.objTextBoxCentroCabeceraDescripcion2.Text =((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion2"].ToString();

			// Fase, zona and parcela labels are translated here, and their values are filled just
			// below from the same Cabecera row as the rest of the footer.
			this.objLabelFase.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("fase");
			this.objLabelZona.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("zona");
			this.objLabelParcela.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("parcela");
			
			this.objTextBoxFase.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["Fase"].ToString();
			this.objTextBoxZona.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["Zona"].ToString();
			this.objTextBoxParcela.Text = ((System.Data.DataSet) (this.DataSource)).Tables["Cabecera"].Rows[0]["Parcela"].ToString();
			
			// The two sign-off blocks reuse the same translated "nombre:" and "n.i.f. :" texts,
			// one set for each block.
			this.objLabelConformeAlmacen.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("conforme almacén:");
			this.objLabelConformeRecepcion.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("conforme recepción:");
			this.objLabelNombre1.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("nombre:");
			this.objLabelNombre2.Text = ElmeTro.ClassGlobalization.TraducirTextoFrase("nombre:");
			this.objLabelNIF1.Text  = ElmeTro.ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");
			this.objLabelNIF2.Text  = ElmeTro.ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");
            this.objTextBoxCantidad.Text = "#" + BrariTor.General.PonerPuntosImporte(this.objTextBoxCantidad.Text) + "€#";
    	}

		#region ActiveReports Designer generated code

		/// <summary>
		/// Binds fields by position, not by name: the indices must match the control order stored
		/// in the embedded .rpx resource. Reordering, adding or removing controls in the designer
		/// shifts the indices, which either throws InvalidCastException when a type differs or
		/// silently binds the wrong control when it does not.
		/// </summary>
		public void InitializeReport()
		{
			// The layout is read as an embedded resource named by this string, resolved against
			// the assembly of GetType(); renaming the .rpx or changing its namespace path means
			// this string must change too.
			this.LoadLayout(GetType(), "BrineVan.ImputacionDeCostos.ModuloImputacionCostos.ImputacionDeCostos.Intercambios.AlbaranDeIntercambios.rpx");
			// Sections are fetched by name, and the cast throws if the section is missing or of
			// another type.
			this.PageHeader = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
			this.Detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
			this.PageFooter = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
			this.objShapeNumeroPagina = ((DataDynamics.ActiveReports.Shape)(this.PageHeader.Controls[0]));
			this.objTextBoxPag = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[1]));
			this.TextBox1 = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[2]));
			this.objTextBoxAlbaran = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[3]));
			this.objTextBoxPedido = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[4]));
			this.objTextBoxFecha = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[5]));
			this.objTextBoxNIF = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[6]));
			this.objTextBoxCodCliente = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[7]));
			this.objTextBoxProveedor = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[8]));
			this.objTextBoxDireccion = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[9]));
			this.objTextBoxPoblacionProvincia = ((DataDynamics.ActiveReports.TextBox)(this.PageHeader.Controls[10]));
			this.objLabelCodCliente = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[11]));
			this.objLabelNIF = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[12]));
			this.objLabelFecha = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[13]));
			this.objLabelNumPag = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[14]));
			this.objLabelPedido = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[15]));
			this.objLabelAlbaran = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[16]));
			this.objLabelPedidoRealizadoPor = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[17]));
			this.objLabelCodArt = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[18]));
			this.objLabelDenom = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[19]));
			this.objLabelCantidad = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[20]));
			this.objLabelCentroLineas1 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[21]));
			this.objLabelCentroLineas2 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[22]));
			this.objLabelCentroLineas3 = ((DataDynamics.ActiveReports.Label)(this.PageHeader.Controls[23]));
			this.objPictureLogotipo = ((DataDynamics.ActiveReports.Picture)(this.PageHeader.Controls[24]));
			// Detail controls are indexed from zero within that section and are not given text
			// here; their values come from the bound Lineas rows at run time.
			this.objTextBoxCodArt = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[0]));
			this.objTextBoxDenominacion = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[1]));
			this.objTextBoxCantidad = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[2]));
			this.objTextBoxCentroLineas1 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[3]));
			this.objTextBoxCentroLineas2 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[4]));
			this.objTextBoxCentroLineas3 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[5]));
			// Footer indices restart at zero for PageFooter.Controls, independent of the header
			// indices above.
			this.objLabelOrigenAlmacen = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[0]));
			this.objLabelCentroCabeceraCodigo1 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[1]));
			this.objLabelCentroCabeceraCodigo2 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[2]));
			this.objTextBoxCentroCabeceraCodigo1 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[3]));
			this.objTextBoxCentroCabeceraCodigo2 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[4]));
			this.objTextBoxCentroCabeceraDescripcion1 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[5]));
			this.objTextBoxCentroCabeceraDescripcion2 = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[6]));
			this.objLabelDescargaMateriales = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[7]));
			this.objLabelFase = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[8]));
			this.objTextBoxFase = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[9]));
			this.objTextBoxZona = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[10]));
			this.objLabelZona = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[11]));
			this.objLabelParcela = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[12]));
			this.objTextBoxParcela = ((DataDynamics.ActiveReports.TextBox)(this.PageFooter.Controls[13]));
			this.objLabelConformeAlmacen = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[14]));
			this.Shape28 = ((DataDynamics.ActiveReports.Shape)(this.PageFooter.Controls[15]));
			this.objLabelNombre1 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[16]));
			this.objLabelNIF1 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[17]));
			this.objLabelNIF2 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[18]));
			this.objLabelNombre2 = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[19]));
			this.Shape29 = ((DataDynamics.ActiveReports.Shape)(this.PageFooter.Controls[20]));
			this.objLabelConformeRecepcion = ((DataDynamics.ActiveReports.Label)(this.PageFooter.Controls[21]));
			// The handlers are attached last, after every field they use has been assigned, so no
			// Format event can see a null control.
			this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);
			this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);
		}

		#endregion
	}
}
