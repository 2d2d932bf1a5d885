/*
 * Builds a printable delivery note for an exchange from a DataSet with a "Cabecera" table and a
 * "Lineas" table. The constructor binds the report to "Lineas", so the Detail band repeats once
 * per line row and fills its cells by DataField. The header and footer bands have no binding of
 * their own. Their Format handlers read row 0 of "Cabecera" on every page and copy values, column
 * captions and translated labels into controls. InitializeComponent must run first, because the
 * constructor and both handlers use the sections and controls it creates.
 */
namespace VelvoRia.WinForms.ImputacionCostos.ServiciosDeConsulta.Intercambios
{
	using System;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	using System.ComponentModel;
	using BrariTor;
	using Zalvovex.WinForms.Util;

	/// <summary>
	/// Keeps no state beyond its controls; all data comes from the DataSet passed to the
	/// constructor.
	/// </summary>
	public class AlbaranIntercambios : DataDynamics.ActiveReports.ActiveReport3
	{
		private DataDynamics.ActiveReports.PageHeader PageHeader;
		private DataDynamics.ActiveReports.Detail Detail;
		/// <summary>
		/// Rounded frame drawn behind the page-number pair, covering both objTextBoxPag and
		/// TextBox1.
		/// </summary>
		private DataDynamics.ActiveReports.Shape objShapeNumeroPagina;
		private DataDynamics.ActiveReports.TextBox objTextBoxPag;
		/// <summary>
		/// Shows the total page count. Its SummaryType is PageCount, so ActiveReports fills it, and
		/// it sits right of objTextBoxPag to complete "n / total".
		/// </summary>
		private DataDynamics.ActiveReports.TextBox TextBox1;
		private DataDynamics.ActiveReports.TextBox objTextBoxAlbaran;
		private DataDynamics.ActiveReports.TextBox objTextBoxPedido;
		private DataDynamics.ActiveReports.TextBox objTextBoxFecha;
		private DataDynamics.ActiveReports.TextBox objTextBoxNIF;
		private DataDynamics.ActiveReports.TextBox objTextBoxCodCliente;
		private DataDynamics.ActiveReports.TextBox objTextBoxProveedor;
		private DataDynamics.ActiveReports.TextBox objTextBoxDireccion;
		private DataDynamics.ActiveReports.TextBox objTextBoxPoblacionProvincia;
		private DataDynamics.ActiveReports.Label objLabelCodCliente;
		private DataDynamics.ActiveReports.Label objLabelNIF;
		private DataDynamics.ActiveReports.Label objLabelFecha;
		private DataDynamics.ActiveReports.Label objLabelNumPag;
		private DataDynamics.ActiveReports.Label objLabelPedido;
		private DataDynamics.ActiveReports.Label objLabelAlbaran;
		private DataDynamics.ActiveReports.Label objLabelPedidoRealizadoPor;
		private DataDynamics.ActiveReports.Label objLabelCodArt;
		private DataDynamics.ActiveReports.Label objLabelDenom;
		private DataDynamics.ActiveReports.Label objLabelCantidad;
		/// <summary>
		/// The three centre column headers start as "Variable" and take their text from the Lineas
		/// column captions at format time.
		/// </summary>
		private DataDynamics.ActiveReports.Label objLabelCentroLineas1;
		private DataDynamics.ActiveReports.Label objLabelCentroLineas2;
		private DataDynamics.ActiveReports.Label objLabelCentroLineas3;
		/// <summary>
		/// The image is stretched to this box and loaded from disk in PageHeader_Format, not set at
		/// design time.
		/// </summary>
		private DataDynamics.ActiveReports.Picture objPictureLogotipo;
		private DataDynamics.ActiveReports.TextBox objTextBoxCodArt;
		private DataDynamics.ActiveReports.TextBox objTextBoxDenominacion;
		private DataDynamics.ActiveReports.TextBox objTextBoxCantidad;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroLineas1;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroLineas2;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroLineas3;
		private DataDynamics.ActiveReports.PageFooter PageFooter;
		private DataDynamics.ActiveReports.Label objLabelOrigenAlmacen;
		private DataDynamics.ActiveReports.Label objLabelCentroCabeceraCodigo1;
		private DataDynamics.ActiveReports.Label objLabelCentroCabeceraCodigo2;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraCodigo1;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraCodigo2;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraDescripcion1;
		private DataDynamics.ActiveReports.TextBox objTextBoxCentroCabeceraDescripcion2;
		private DataDynamics.ActiveReports.Label objLabelDescargaMateriales;
		private DataDynamics.ActiveReports.Label objLabelFase;
		private DataDynamics.ActiveReports.TextBox objTextBoxFase;
		private DataDynamics.ActiveReports.TextBox objTextBoxZona;
		private DataDynamics.ActiveReports.Label objLabelZona;
		private DataDynamics.ActiveReports.Label objLabelParcela;
		private DataDynamics.ActiveReports.TextBox objTextBoxParcela;
		private DataDynamics.ActiveReports.Label objLabelConformeAlmacen;
		/// <summary>
		/// Shape28 and Shape29 are the two bordered boxes below the warehouse and reception
		/// sign-off labels in the footer.
		/// </summary>
		private DataDynamics.ActiveReports.Shape Shape28;
		private DataDynamics.ActiveReports.Label objLabelNombre1;
		private DataDynamics.ActiveReports.Label objLabelNIF1;
		private DataDynamics.ActiveReports.Label objLabelNIF2;
		private DataDynamics.ActiveReports.Label objLabelNombre2;
		private DataDynamics.ActiveReports.Shape Shape29;
		private DataDynamics.ActiveReports.Label objLabelConformeRecepcion;

		/// <summary>
		/// The DataSet must hold a "Lineas" table; if it is missing, Tables["Lineas"] is null and
		/// reading TableName throws NullReferenceException. "Cabecera" is not checked here but both
		/// Format handlers read it later.
		/// </summary>
		public AlbaranIntercambios(System.Data.DataSet objDataSetParIntercambios)
		{
			InitializeComponent();
			// Margins are in inches, like every ActiveReports measure. Two 0.5 margins on the
			// 8.27-inch page leave 7.27 inches, just above the PrintWidth of 7.260417.
			this.PageSettings.Margins.Bottom = Convert.ToSingle(0.5);
			this.PageSettings.Margins.Top = Convert.ToSingle(0.5);
			this.PageSettings.Margins.Right = Convert.ToSingle(0.5);
			this.PageSettings.Margins.Left = Convert.ToSingle(0.5);
			// DataSource plus DataMember make the Detail band iterate Lineas rows. The handlers
			// cast DataSource back to DataSet, so it has to stay a DataSet.
			this.DataSource = objDataSetParIntercambios;
			this.DataMember = objDataSetParIntercambios.Tables["Lineas"].TableName;
		}
		/// <summary>
		/// Runs each time the page header is formatted, so everything below repeats per page,
		/// including the logo load and any missing-logo message box.
		/// </summary>
		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
			if (System.IO.File.Exists(@"C:\Zalvovex\Logotipos\empresa.bmp"))
			{
				objPictureLogotipo.Image = System.Drawing.Image.FromFile(@"C:\Zalvovex\Logotipos\empresa.bmp");
			} 
			else 
			{
				System.Windows.Forms.MessageBox.Show(@"No existe logotipo en C:\Zalvovex\Logotipos\empresa.bmp");
			}
			// Row 0 of Cabecera must exist or the indexer throws, and the flag must convert to
			// bool, so a DBNull value throws InvalidCastException. When the flag is false, the
			// supplier block and its code and NIF cells are hidden rather than left blank.
			if (Convert.ToBoolean(((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["ExisteProveedor"]) == true)
			{
				objTextBoxProveedor.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["NombreProveedor"].ToString();
				objTextBoxDireccion.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["Direccion"].ToString();
				// Joins with no space: Poblacion "A" and Provincia "B" give "A(B)".
				objTextBoxPoblacionProvincia.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["Poblacion"].ToString() + "(" + ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["Provincia"].ToString() + ")";
				objTextBoxCodCliente.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["CodigoProveedor"].ToString();
				objTextBoxNIF.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["NIF"].ToString();
			}
			else
			{
				objLabelCodCliente.Visible = false;
				objLabelNIF.Visible = false;
				objTextBoxProveedor.Visible = false;
				objTextBoxDireccion.Visible = false;
				objTextBoxPoblacionProvincia.Visible = false;
				objTextBoxCodCliente.Visible = false;
				objTextBoxNIF.Visible = false;
			}            	
			// Captions go through Regionalizar.traducirTexto on every page, overwriting the
			// designer texts.
			objLabelCodCliente.Text = Regionalizar.traducirTexto("Cod. Cliente");
			objLabelNIF.Text = Regionalizar.traducirTexto("NIF");
			objLabelFecha.Text = Regionalizar.traducirTexto("Fecha");
			objLabelNumPag.Text = Regionalizar.traducirTexto("Nº Página");
			objLabelPedido.Text = Regionalizar.traducirTexto("su pedido");
			objLabelAlbaran.Text = Regionalizar.traducirTexto("nº albaran");
			objTextBoxFecha.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["FechaIntercambio"].ToString();
			// Only the current page and a slash are written here; TextBox1 supplies the total.
			// Page 2 of 5 therefore prints as "2 / " followed by "5".
			objTextBoxPag.Text = Convert.ToString(this.PageNumber) + " / ";
			objTextBoxPedido.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["SuPedido"].ToString();
			objTextBoxAlbaran.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["NumeroAlbaran"].ToString();
			// The translated prefix and the Encargado value are joined by a single space into one
			// label.
			objLabelPedidoRealizadoPor.Text = Regionalizar.traducirTexto("pedido realizado por encargado:") + " " + ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["Encargado"].ToString();

			objLabelCodArt.Text = Regionalizar.traducirTexto("Cod. Art.");
			objLabelDenom.Text = Regionalizar.traducirTexto("Denominación");
			objLabelCantidad.Text = Regionalizar.traducirTexto("Cantidad");
			// Headers use DataColumn.Caption, which ADO.NET returns as the column name when no
			// caption is set, so the data layer decides these titles.
			objLabelCentroLineas1.Text = ((System.Data.DataSet) this.DataSource).Tables["Lineas"].Columns["CentroLineas1"].Caption;
			objLabelCentroLineas2.Text = ((System.Data.DataSet) this.DataSource).Tables["Lineas"].Columns["CentroLineas2"].Caption;
			objLabelCentroLineas3.Text = ((System.Data.DataSet) this.DataSource).Tables["Lineas"].Columns["CentroLineas3"].Caption;
		}
		/// <summary>
		/// Runs per page footer and reads row 0 of Cabecera like the header handler, with the same
		/// need for that row to exist.
		/// </summary>
		private void PageFooter_Format(object sender, System.EventArgs eArgs)
		{
			// Uses the same caption-as-label approach as the line columns, here with Cabecera
			// columns.
			objLabelCentroCabeceraCodigo1.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo1"].Caption;
			objLabelCentroCabeceraCodigo2.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo2"].Caption;
			objTextBoxCentroCabeceraCodigo1.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo1"].ToString();
			objTextBoxCentroCabeceraDescripcion1.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion1"].ToString();
			objTextBoxCentroCabeceraCodigo2.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo2"].ToString();
			objTextBoxCentroCabeceraDescripcion2.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion2"].ToString();

			objLabelFase.Text = Regionalizar.traducirTexto("fase");
			objLabelZona.Text = Regionalizar.traducirTexto("zona");
			objLabelParcela.Text = Regionalizar.traducirTexto("parcela");
			// Fase, Zona and Parcela come from the single header row, so every page shows the same
			// values.
			objTextBoxFase.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["Fase"].ToString();
			objTextBoxZona.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["Zona"].ToString();
			objTextBoxParcela.Text = ((System.Data.DataSet) this.DataSource).Tables["Cabecera"].Rows[0]["Parcela"].ToString();
			
			objLabelConformeAlmacen.Text = Regionalizar.traducirTexto("conforme almacén:");
			objLabelConformeRecepcion.Text = Regionalizar.traducirTexto("conforme recepción:");
			objLabelNombre1.Text = Regionalizar.traducirTexto("nombre:");
			objLabelNombre2.Text = Regionalizar.traducirTexto("nombre:");
			objLabelNIF1.Text = Regionalizar.traducirTexto("n.i.f. :");
			objLabelNIF2.Text = Regionalizar.traducirTexto("n.i.f. :");
			
			// Rewrites the Cantidad detail box's current text: the text is passed through
			// BrariTor.General.PonerPuntosImporte and wrapped between "#" and "€#". It acts on
			// whatever text that control holds when the footer is formatted.
			objTextBoxCantidad.Text = "#" + BrariTor.General.PonerPuntosImporte(objTextBoxCantidad.Text) + "€#";
		}
		#region ActiveReports Designer generated code

		/// <summary>
		/// Builds the layout in inches on an 8.27 by 11.69 page and adds PageHeader, Detail and
		/// PageFooter in that order. It also wires both Format handlers. Sample texts in the data
		/// boxes are overwritten or hidden by the handlers at run time.
		/// </summary>
		public void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlbaranIntercambios));
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.PageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.PageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.objShapeNumeroPagina = new DataDynamics.ActiveReports.Shape();
            this.objTextBoxPag = new DataDynamics.ActiveReports.TextBox();
            this.TextBox1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxAlbaran = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxPedido = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxFecha = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxNIF = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCodCliente = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxProveedor = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDireccion = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxPoblacionProvincia = new DataDynamics.ActiveReports.TextBox();
            this.objLabelCodCliente = new DataDynamics.ActiveReports.Label();
            this.objLabelNIF = new DataDynamics.ActiveReports.Label();
            this.objLabelFecha = new DataDynamics.ActiveReports.Label();
            this.objLabelNumPag = new DataDynamics.ActiveReports.Label();
            this.objLabelPedido = new DataDynamics.ActiveReports.Label();
            this.objLabelAlbaran = new DataDynamics.ActiveReports.Label();
            this.objLabelPedidoRealizadoPor = new DataDynamics.ActiveReports.Label();
            this.objLabelCodArt = new DataDynamics.ActiveReports.Label();
            this.objLabelDenom = new DataDynamics.ActiveReports.Label();
            this.objLabelCantidad = new DataDynamics.ActiveReports.Label();
            this.objLabelCentroLineas1 = new DataDynamics.ActiveReports.Label();
            this.objLabelCentroLineas2 = new DataDynamics.ActiveReports.Label();
            this.objLabelCentroLineas3 = new DataDynamics.ActiveReports.Label();
            this.objPictureLogotipo = new DataDynamics.ActiveReports.Picture();
            this.objTextBoxCodArt = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxDenominacion = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCantidad = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCentroLineas1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCentroLineas2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCentroLineas3 = new DataDynamics.ActiveReports.TextBox();
            this.objLabelOrigenAlmacen = new DataDynamics.ActiveReports.Label();
            this.objLabelCentroCabeceraCodigo1 = new DataDynamics.ActiveReports.Label();
            this.objLabelCentroCabeceraCodigo2 = new DataDynamics.ActiveReports.Label();
            this.objTextBoxCentroCabeceraCodigo1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCentroCabeceraCodigo2 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCentroCabeceraDescripcion1 = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxCentroCabeceraDescripcion2 = new DataDynamics.ActiveReports.TextBox();
            this.objLabelDescargaMateriales = new DataDynamics.ActiveReports.Label();
            this.objLabelFase = new DataDynamics.ActiveReports.Label();
            this.objTextBoxFase = new DataDynamics.ActiveReports.TextBox();
            this.objTextBoxZona = new DataDynamics.ActiveReports.TextBox();
            this.objLabelZona = new DataDynamics.ActiveReports.Label();
            this.objLabelParcela = new DataDynamics.ActiveReports.Label();
            this.objTextBoxParcela = new DataDynamics.ActiveReports.TextBox();
            this.objLabelConformeAlmacen = new DataDynamics.ActiveReports.Label();
            this.Shape28 = new DataDynamics.ActiveReports.Shape();
            this.objLabelNombre1 = new DataDynamics.ActiveReports.Label();
            this.objLabelNIF1 = new DataDynamics.ActiveReports.Label();
            this.objLabelNIF2 = new DataDynamics.ActiveReports.Label();
            this.objLabelNombre2 = new DataDynamics.ActiveReports.Label();
            this.Shape29 = new DataDynamics.ActiveReports.Shape();
            this.objLabelConformeRecepcion = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCodCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxProveedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDireccion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxPoblacionProvincia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodCliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNIF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumPag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelPedido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelAlbaran)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelPedidoRealizadoPor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDenom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroLineas1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroLineas2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroLineas3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objPictureLogotipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCodArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDenominacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCantidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroLineas1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroLineas2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroLineas3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelOrigenAlmacen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroCabeceraCodigo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroCabeceraCodigo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraCodigo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraCodigo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraDescripcion1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraDescripcion2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDescargaMateriales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelZona)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelParcela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxParcela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelConformeAlmacen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNombre1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNIF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNIF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNombre2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelConformeRecepcion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objTextBoxCodArt,
            this.objTextBoxDenominacion,
            this.objTextBoxCantidad,
            this.objTextBoxCentroLineas1,
            this.objTextBoxCentroLineas2,
            this.objTextBoxCentroLineas3});
            this.Detail.Height = 0.1875F;
            this.Detail.Name = "Detail";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objShapeNumeroPagina,
            this.objTextBoxPag,
            this.TextBox1,
            this.objTextBoxAlbaran,
            this.objTextBoxPedido,
            this.objTextBoxFecha,
            this.objTextBoxNIF,
            this.objTextBoxCodCliente,
            this.objTextBoxProveedor,
            this.objTextBoxDireccion,
            this.objTextBoxPoblacionProvincia,
            this.objLabelCodCliente,
            this.objLabelNIF,
            this.objLabelFecha,
            this.objLabelNumPag,
            this.objLabelPedido,
            this.objLabelAlbaran,
            this.objLabelPedidoRealizadoPor,
            this.objLabelCodArt,
            this.objLabelDenom,
            this.objLabelCantidad,
            this.objLabelCentroLineas1,
            this.objLabelCentroLineas2,
            this.objLabelCentroLineas3,
            this.objPictureLogotipo});
            this.PageHeader.Height = 3.0625F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.objLabelOrigenAlmacen,
            this.objLabelCentroCabeceraCodigo1,
            this.objLabelCentroCabeceraCodigo2,
            this.objTextBoxCentroCabeceraCodigo1,
            this.objTextBoxCentroCabeceraCodigo2,
            this.objTextBoxCentroCabeceraDescripcion1,
            this.objTextBoxCentroCabeceraDescripcion2,
            this.objLabelDescargaMateriales,
            this.objLabelFase,
            this.objTextBoxFase,
            this.objTextBoxZona,
            this.objLabelZona,
            this.objLabelParcela,
            this.objTextBoxParcela,
            this.objLabelConformeAlmacen,
            this.Shape28,
            this.objLabelNombre1,
            this.objLabelNIF1,
            this.objLabelNIF2,
            this.objLabelNombre2,
            this.Shape29,
            this.objLabelConformeRecepcion});
            this.PageFooter.Height = 3.5F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);
            // 
            // objShapeNumeroPagina
            // 
            this.objShapeNumeroPagina.Border.BottomColor = System.Drawing.Color.Black;
            this.objShapeNumeroPagina.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeNumeroPagina.Border.LeftColor = System.Drawing.Color.Black;
            this.objShapeNumeroPagina.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeNumeroPagina.Border.RightColor = System.Drawing.Color.Black;
            this.objShapeNumeroPagina.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeNumeroPagina.Border.TopColor = System.Drawing.Color.Black;
            this.objShapeNumeroPagina.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objShapeNumeroPagina.Height = 0.3125F;
            this.objShapeNumeroPagina.Left = 4.125F;
            this.objShapeNumeroPagina.Name = "objShapeNumeroPagina";
            this.objShapeNumeroPagina.RoundingRadius = 9.999999F;
            this.objShapeNumeroPagina.Top = 2.125F;
            this.objShapeNumeroPagina.Width = 0.75F;
            // 
            // objTextBoxPag
            // 
            this.objTextBoxPag.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxPag.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPag.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxPag.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPag.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxPag.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPag.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxPag.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPag.CanGrow = false;
            this.objTextBoxPag.Height = 0.3125F;
            this.objTextBoxPag.Left = 4.125F;
            this.objTextBoxPag.MultiLine = false;
            this.objTextBoxPag.Name = "objTextBoxPag";
            this.objTextBoxPag.Style = "text-align: right; font-weight: bold; vertical-align: middle; ";
            this.objTextBoxPag.Text = "1 /";
            this.objTextBoxPag.Top = 2.125F;
            this.objTextBoxPag.Width = 0.375F;
            // 
            // TextBox1
            // 
            this.TextBox1.Border.BottomColor = System.Drawing.Color.Black;
            this.TextBox1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TextBox1.Border.LeftColor = System.Drawing.Color.Black;
            this.TextBox1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TextBox1.Border.RightColor = System.Drawing.Color.Black;
            this.TextBox1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TextBox1.Border.TopColor = System.Drawing.Color.Black;
            this.TextBox1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.TextBox1.Height = 0.3125F;
            this.TextBox1.Left = 4.5F;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Style = "text-align: left; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.TextBox1.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.TextBox1.Text = "1";
            this.TextBox1.Top = 2.125F;
            this.TextBox1.Width = 0.375F;
            // 
            // objTextBoxAlbaran
            // 
            this.objTextBoxAlbaran.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxAlbaran.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxAlbaran.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxAlbaran.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxAlbaran.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxAlbaran.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxAlbaran.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxAlbaran.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxAlbaran.CanGrow = false;
            this.objTextBoxAlbaran.Height = 0.3125F;
            this.objTextBoxAlbaran.Left = 6F;
            this.objTextBoxAlbaran.MultiLine = false;
            this.objTextBoxAlbaran.Name = "objTextBoxAlbaran";
            this.objTextBoxAlbaran.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxAlbaran.Text = "13698";
            this.objTextBoxAlbaran.Top = 2.125F;
            this.objTextBoxAlbaran.Width = 1.25F;
            // 
            // objTextBoxPedido
            // 
            this.objTextBoxPedido.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxPedido.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxPedido.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxPedido.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxPedido.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxPedido.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxPedido.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxPedido.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxPedido.CanGrow = false;
            this.objTextBoxPedido.Height = 0.3125F;
            this.objTextBoxPedido.Left = 4.875F;
            this.objTextBoxPedido.MultiLine = false;
            this.objTextBoxPedido.Name = "objTextBoxPedido";
            this.objTextBoxPedido.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxPedido.Text = "55524";
            this.objTextBoxPedido.Top = 2.125F;
            this.objTextBoxPedido.Width = 1.125F;
            // 
            // objTextBoxFecha
            // 
            this.objTextBoxFecha.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFecha.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFecha.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFecha.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFecha.CanGrow = false;
            this.objTextBoxFecha.Height = 0.3125F;
            this.objTextBoxFecha.Left = 3.125F;
            this.objTextBoxFecha.MultiLine = false;
            this.objTextBoxFecha.Name = "objTextBoxFecha";
            this.objTextBoxFecha.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxFecha.Text = "30/06/2004";
            this.objTextBoxFecha.Top = 2.125F;
            this.objTextBoxFecha.Width = 1F;
            // 
            // objTextBoxNIF
            // 
            this.objTextBoxNIF.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxNIF.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNIF.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxNIF.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNIF.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxNIF.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNIF.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxNIF.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxNIF.CanGrow = false;
            this.objTextBoxNIF.Height = 0.3125F;
            this.objTextBoxNIF.Left = 1.4375F;
            this.objTextBoxNIF.MultiLine = false;
            this.objTextBoxNIF.Name = "objTextBoxNIF";
            this.objTextBoxNIF.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxNIF.Text = "B-12345678";
            this.objTextBoxNIF.Top = 2.125F;
            this.objTextBoxNIF.Width = 1.6875F;
            // 
            // objTextBoxCodCliente
            // 
            this.objTextBoxCodCliente.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCodCliente.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodCliente.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCodCliente.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodCliente.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCodCliente.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodCliente.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCodCliente.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodCliente.CanGrow = false;
            this.objTextBoxCodCliente.Height = 0.3125F;
            this.objTextBoxCodCliente.Left = 0F;
            this.objTextBoxCodCliente.MultiLine = false;
            this.objTextBoxCodCliente.Name = "objTextBoxCodCliente";
            this.objTextBoxCodCliente.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxCodCliente.Text = "30456";
            this.objTextBoxCodCliente.Top = 2.125F;
            this.objTextBoxCodCliente.Width = 1.4375F;
            // 
            // objTextBoxProveedor
            // 
            this.objTextBoxProveedor.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxProveedor.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxProveedor.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxProveedor.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxProveedor.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxProveedor.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxProveedor.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxProveedor.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxProveedor.Height = 0.25F;
            this.objTextBoxProveedor.Left = 3.3125F;
            this.objTextBoxProveedor.Name = "objTextBoxProveedor";
            this.objTextBoxProveedor.Style = "font-size: 9pt; ";
            this.objTextBoxProveedor.Text = "CONSTRUCTORA EJEMPLO, S.L";
            this.objTextBoxProveedor.Top = 0.6875F;
            this.objTextBoxProveedor.Width = 3.9375F;
            // 
            // objTextBoxDireccion
            // 
            this.objTextBoxDireccion.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDireccion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDireccion.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDireccion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDireccion.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDireccion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDireccion.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDireccion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxDireccion.Height = 0.25F;
            this.objTextBoxDireccion.Left = 3.3125F;
            this.objTextBoxDireccion.Name = "objTextBoxDireccion";
            this.objTextBoxDireccion.Style = "font-size: 9pt; ";
            this.objTextBoxDireccion.Text = "C/ Ficticia, 69";
            this.objTextBoxDireccion.Top = 0.9375F;
            this.objTextBoxDireccion.Width = 3.9375F;
            // 
            // objTextBoxPoblacionProvincia
            // 
            this.objTextBoxPoblacionProvincia.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxPoblacionProvincia.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPoblacionProvincia.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxPoblacionProvincia.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPoblacionProvincia.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxPoblacionProvincia.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPoblacionProvincia.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxPoblacionProvincia.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxPoblacionProvincia.Height = 0.25F;
            this.objTextBoxPoblacionProvincia.Left = 3.3125F;
            this.objTextBoxPoblacionProvincia.Name = "objTextBoxPoblacionProvincia";
            this.objTextBoxPoblacionProvincia.Style = "font-size: 9pt; ";
            this.objTextBoxPoblacionProvincia.Text = "VILLAEJEMPLO (Provincia)";
            this.objTextBoxPoblacionProvincia.Top = 1.1875F;
            this.objTextBoxPoblacionProvincia.Width = 3.9375F;
            // 
            // objLabelCodCliente
            // 
            this.objLabelCodCliente.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCodCliente.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodCliente.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCodCliente.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodCliente.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCodCliente.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodCliente.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCodCliente.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodCliente.Height = 0.3125F;
            this.objLabelCodCliente.HyperLink = "";
            this.objLabelCodCliente.Left = 0F;
            this.objLabelCodCliente.Name = "objLabelCodCliente";
            this.objLabelCodCliente.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelCodCliente.Text = "Cod. Cliente";
            this.objLabelCodCliente.Top = 1.8125F;
            this.objLabelCodCliente.Width = 1.4375F;
            // 
            // objLabelNIF
            // 
            this.objLabelNIF.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNIF.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNIF.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNIF.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNIF.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF.Height = 0.3125F;
            this.objLabelNIF.HyperLink = "";
            this.objLabelNIF.Left = 1.4375F;
            this.objLabelNIF.Name = "objLabelNIF";
            this.objLabelNIF.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelNIF.Text = "N.I.F";
            this.objLabelNIF.Top = 1.8125F;
            this.objLabelNIF.Width = 1.6875F;
            // 
            // objLabelFecha
            // 
            this.objLabelFecha.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFecha.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFecha.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFecha.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelFecha.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFecha.Height = 0.3125F;
            this.objLabelFecha.HyperLink = "";
            this.objLabelFecha.Left = 3.125F;
            this.objLabelFecha.Name = "objLabelFecha";
            this.objLabelFecha.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelFecha.Text = "Fecha";
            this.objLabelFecha.Top = 1.8125F;
            this.objLabelFecha.Width = 1F;
            // 
            // objLabelNumPag
            // 
            this.objLabelNumPag.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNumPag.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNumPag.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNumPag.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNumPag.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNumPag.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNumPag.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNumPag.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNumPag.Height = 0.3125F;
            this.objLabelNumPag.HyperLink = "";
            this.objLabelNumPag.Left = 4.125F;
            this.objLabelNumPag.Name = "objLabelNumPag";
            this.objLabelNumPag.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelNumPag.Text = "Pág. Nº";
            this.objLabelNumPag.Top = 1.8125F;
            this.objLabelNumPag.Width = 0.75F;
            // 
            // objLabelPedido
            // 
            this.objLabelPedido.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelPedido.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelPedido.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelPedido.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelPedido.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelPedido.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelPedido.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelPedido.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelPedido.Height = 0.3125F;
            this.objLabelPedido.HyperLink = "";
            this.objLabelPedido.Left = 4.875F;
            this.objLabelPedido.Name = "objLabelPedido";
            this.objLabelPedido.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelPedido.Text = "Su pedido";
            this.objLabelPedido.Top = 1.8125F;
            this.objLabelPedido.Width = 1.125F;
            // 
            // objLabelAlbaran
            // 
            this.objLabelAlbaran.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelAlbaran.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelAlbaran.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelAlbaran.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelAlbaran.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelAlbaran.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelAlbaran.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelAlbaran.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelAlbaran.Height = 0.3125F;
            this.objLabelAlbaran.HyperLink = "";
            this.objLabelAlbaran.Left = 6F;
            this.objLabelAlbaran.Name = "objLabelAlbaran";
            this.objLabelAlbaran.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelAlbaran.Text = "Nº Albarán";
            this.objLabelAlbaran.Top = 1.8125F;
            this.objLabelAlbaran.Width = 1.25F;
            // 
            // objLabelPedidoRealizadoPor
            // 
            this.objLabelPedidoRealizadoPor.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelPedidoRealizadoPor.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPedidoRealizadoPor.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelPedidoRealizadoPor.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPedidoRealizadoPor.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelPedidoRealizadoPor.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPedidoRealizadoPor.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelPedidoRealizadoPor.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelPedidoRealizadoPor.Height = 0.1875F;
            this.objLabelPedidoRealizadoPor.HyperLink = "";
            this.objLabelPedidoRealizadoPor.Left = 0F;
            this.objLabelPedidoRealizadoPor.Name = "objLabelPedidoRealizadoPor";
            this.objLabelPedidoRealizadoPor.Style = "font-style: italic; ";
            this.objLabelPedidoRealizadoPor.Text = "PEDIDO REALIZADO POR ENCARGADO: ";
            this.objLabelPedidoRealizadoPor.Top = 2.5625F;
            this.objLabelPedidoRealizadoPor.Width = 7.25F;
            // 
            // objLabelCodArt
            // 
            this.objLabelCodArt.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCodArt.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodArt.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCodArt.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodArt.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCodArt.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodArt.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCodArt.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCodArt.Height = 0.3125F;
            this.objLabelCodArt.HyperLink = "";
            this.objLabelCodArt.Left = 0F;
            this.objLabelCodArt.Name = "objLabelCodArt";
            this.objLabelCodArt.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelCodArt.Text = "Cod. Art.";
            this.objLabelCodArt.Top = 2.75F;
            this.objLabelCodArt.Width = 1.3125F;
            // 
            // objLabelDenom
            // 
            this.objLabelDenom.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDenom.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelDenom.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDenom.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelDenom.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDenom.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelDenom.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDenom.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelDenom.Height = 0.3125F;
            this.objLabelDenom.HyperLink = "";
            this.objLabelDenom.Left = 1.3125F;
            this.objLabelDenom.Name = "objLabelDenom";
            this.objLabelDenom.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelDenom.Text = "Denominación";
            this.objLabelDenom.Top = 2.75F;
            this.objLabelDenom.Width = 2.4375F;
            // 
            // objLabelCantidad
            // 
            this.objLabelCantidad.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCantidad.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCantidad.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCantidad.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCantidad.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCantidad.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCantidad.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCantidad.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCantidad.Height = 0.3125F;
            this.objLabelCantidad.HyperLink = "";
            this.objLabelCantidad.Left = 3.75F;
            this.objLabelCantidad.Name = "objLabelCantidad";
            this.objLabelCantidad.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelCantidad.Text = "Cantidad";
            this.objLabelCantidad.Top = 2.75F;
            this.objLabelCantidad.Width = 0.875F;
            // 
            // objLabelCentroLineas1
            // 
            this.objLabelCentroLineas1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas1.Height = 0.3125F;
            this.objLabelCentroLineas1.HyperLink = "";
            this.objLabelCentroLineas1.Left = 4.625F;
            this.objLabelCentroLineas1.Name = "objLabelCentroLineas1";
            this.objLabelCentroLineas1.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelCentroLineas1.Text = "Variable";
            this.objLabelCentroLineas1.Top = 2.75F;
            this.objLabelCentroLineas1.Width = 0.875F;
            // 
            // objLabelCentroLineas2
            // 
            this.objLabelCentroLineas2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas2.Height = 0.3125F;
            this.objLabelCentroLineas2.HyperLink = "";
            this.objLabelCentroLineas2.Left = 5.5F;
            this.objLabelCentroLineas2.Name = "objLabelCentroLineas2";
            this.objLabelCentroLineas2.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelCentroLineas2.Text = "Variable";
            this.objLabelCentroLineas2.Top = 2.75F;
            this.objLabelCentroLineas2.Width = 0.875F;
            // 
            // objLabelCentroLineas3
            // 
            this.objLabelCentroLineas3.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas3.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas3.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas3.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCentroLineas3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelCentroLineas3.Height = 0.3125F;
            this.objLabelCentroLineas3.HyperLink = "";
            this.objLabelCentroLineas3.Left = 6.375F;
            this.objLabelCentroLineas3.Name = "objLabelCentroLineas3";
            this.objLabelCentroLineas3.Style = "color: #000000; text-align: center; background-color: LightBlue; vertical-align: middle; ";
            this.objLabelCentroLineas3.Text = "Variable";
            this.objLabelCentroLineas3.Top = 2.75F;
            this.objLabelCentroLineas3.Width = 0.875F;
            // 
            // objPictureLogotipo
            // 
            this.objPictureLogotipo.Border.BottomColor = System.Drawing.Color.Black;
            this.objPictureLogotipo.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objPictureLogotipo.Border.LeftColor = System.Drawing.Color.Black;
            this.objPictureLogotipo.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objPictureLogotipo.Border.RightColor = System.Drawing.Color.Black;
            this.objPictureLogotipo.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objPictureLogotipo.Border.TopColor = System.Drawing.Color.Black;
            this.objPictureLogotipo.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objPictureLogotipo.Height = 0.9375F;
            this.objPictureLogotipo.Image = null;
            this.objPictureLogotipo.ImageData = null;
            this.objPictureLogotipo.Left = 0.25F;
            this.objPictureLogotipo.LineColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (255)))), ((int) (((byte) (255)))));
            this.objPictureLogotipo.LineWeight = 0F;
            this.objPictureLogotipo.Name = "objPictureLogotipo";
            this.objPictureLogotipo.SizeMode = DataDynamics.ActiveReports.SizeModes.Stretch;
            this.objPictureLogotipo.Top = 0.6875F;
            this.objPictureLogotipo.Width = 2.1875F;
            // 
            // objTextBoxCodArt
            // 
            this.objTextBoxCodArt.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCodArt.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodArt.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCodArt.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodArt.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCodArt.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodArt.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCodArt.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCodArt.DataField = "CodigoArticulo";
            this.objTextBoxCodArt.Height = 0.1875F;
            this.objTextBoxCodArt.Left = 0F;
            this.objTextBoxCodArt.Name = "objTextBoxCodArt";
            this.objTextBoxCodArt.Style = "text-align: right; font-size: 9pt; ";
            this.objTextBoxCodArt.Top = 0F;
            this.objTextBoxCodArt.Width = 1.3125F;
            // 
            // objTextBoxDenominacion
            // 
            this.objTextBoxDenominacion.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxDenominacion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxDenominacion.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxDenominacion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxDenominacion.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxDenominacion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxDenominacion.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxDenominacion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxDenominacion.DataField = "Denominacion";
            this.objTextBoxDenominacion.Height = 0.1875F;
            this.objTextBoxDenominacion.Left = 1.3125F;
            this.objTextBoxDenominacion.Name = "objTextBoxDenominacion";
            this.objTextBoxDenominacion.Style = "ddo-char-set: 1; font-size: 6pt; ";
            this.objTextBoxDenominacion.Top = 0F;
            this.objTextBoxDenominacion.Width = 2.4375F;
            // 
            // objTextBoxCantidad
            // 
            this.objTextBoxCantidad.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCantidad.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCantidad.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCantidad.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCantidad.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCantidad.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCantidad.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCantidad.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCantidad.DataField = "Cantidad";
            this.objTextBoxCantidad.Height = 0.1875F;
            this.objTextBoxCantidad.Left = 3.75F;
            this.objTextBoxCantidad.Name = "objTextBoxCantidad";
            this.objTextBoxCantidad.OutputFormat = resources.GetString("objTextBoxCantidad.OutputFormat");
            this.objTextBoxCantidad.Style = "text-align: right; font-size: 9pt; ";
            this.objTextBoxCantidad.Top = 0F;
            this.objTextBoxCantidad.Width = 0.875F;
            // 
            // objTextBoxCentroLineas1
            // 
            this.objTextBoxCentroLineas1.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas1.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas1.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas1.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas1.DataField = "CentroLineas1";
            this.objTextBoxCentroLineas1.Height = 0.1875F;
            this.objTextBoxCentroLineas1.Left = 4.625F;
            this.objTextBoxCentroLineas1.Name = "objTextBoxCentroLineas1";
            this.objTextBoxCentroLineas1.OutputFormat = resources.GetString("objTextBoxCentroLineas1.OutputFormat");
            this.objTextBoxCentroLineas1.Style = "text-align: right; font-size: 9pt; ";
            this.objTextBoxCentroLineas1.Top = 0F;
            this.objTextBoxCentroLineas1.Width = 0.875F;
            // 
            // objTextBoxCentroLineas2
            // 
            this.objTextBoxCentroLineas2.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas2.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas2.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas2.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas2.DataField = "CentroLineas2";
            this.objTextBoxCentroLineas2.Height = 0.1875F;
            this.objTextBoxCentroLineas2.Left = 5.5F;
            this.objTextBoxCentroLineas2.Name = "objTextBoxCentroLineas2";
            this.objTextBoxCentroLineas2.OutputFormat = resources.GetString("objTextBoxCentroLineas2.OutputFormat");
            this.objTextBoxCentroLineas2.Style = "text-align: right; font-size: 9pt; ";
            this.objTextBoxCentroLineas2.Top = 0F;
            this.objTextBoxCentroLineas2.Width = 0.875F;
            // 
            // objTextBoxCentroLineas3
            // 
            this.objTextBoxCentroLineas3.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas3.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas3.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas3.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCentroLineas3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxCentroLineas3.DataField = "CentroLineas3";
            this.objTextBoxCentroLineas3.Height = 0.1875F;
            this.objTextBoxCentroLineas3.Left = 6.375F;
            this.objTextBoxCentroLineas3.Name = "objTextBoxCentroLineas3";
            this.objTextBoxCentroLineas3.OutputFormat = resources.GetString("objTextBoxCentroLineas3.OutputFormat");
            this.objTextBoxCentroLineas3.Style = "text-align: right; font-size: 9pt; ";
            this.objTextBoxCentroLineas3.Top = 0F;
            this.objTextBoxCentroLineas3.Width = 0.875F;
            // 
            // objLabelOrigenAlmacen
            // 
            this.objLabelOrigenAlmacen.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelOrigenAlmacen.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOrigenAlmacen.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelOrigenAlmacen.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOrigenAlmacen.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelOrigenAlmacen.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOrigenAlmacen.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelOrigenAlmacen.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelOrigenAlmacen.Height = 0.25F;
            this.objLabelOrigenAlmacen.HyperLink = "";
            this.objLabelOrigenAlmacen.Left = 0.5F;
            this.objLabelOrigenAlmacen.Name = "objLabelOrigenAlmacen";
            this.objLabelOrigenAlmacen.Style = "font-weight: bold; font-size: 9pt; ";
            this.objLabelOrigenAlmacen.Text = "ORIGEN ALMACÉN:";
            this.objLabelOrigenAlmacen.Top = 0.125F;
            this.objLabelOrigenAlmacen.Width = 1.625F;
            // 
            // objLabelCentroCabeceraCodigo1
            // 
            this.objLabelCentroCabeceraCodigo1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo1.Height = 0.1875F;
            this.objLabelCentroCabeceraCodigo1.HyperLink = "";
            this.objLabelCentroCabeceraCodigo1.Left = 0.6875F;
            this.objLabelCentroCabeceraCodigo1.Name = "objLabelCentroCabeceraCodigo1";
            this.objLabelCentroCabeceraCodigo1.Style = "ddo-char-set: 0; font-size: 9pt; ";
            this.objLabelCentroCabeceraCodigo1.Text = "Variable";
            this.objLabelCentroCabeceraCodigo1.Top = 0.375F;
            this.objLabelCentroCabeceraCodigo1.Width = 1.125F;
            // 
            // objLabelCentroCabeceraCodigo2
            // 
            this.objLabelCentroCabeceraCodigo2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelCentroCabeceraCodigo2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelCentroCabeceraCodigo2.Height = 0.1875F;
            this.objLabelCentroCabeceraCodigo2.HyperLink = "";
            this.objLabelCentroCabeceraCodigo2.Left = 0.6875F;
            this.objLabelCentroCabeceraCodigo2.Name = "objLabelCentroCabeceraCodigo2";
            this.objLabelCentroCabeceraCodigo2.Style = "ddo-char-set: 0; font-size: 9pt; ";
            this.objLabelCentroCabeceraCodigo2.Text = "Variable";
            this.objLabelCentroCabeceraCodigo2.Top = 0.625F;
            this.objLabelCentroCabeceraCodigo2.Width = 1.125F;
            // 
            // objTextBoxCentroCabeceraCodigo1
            // 
            this.objTextBoxCentroCabeceraCodigo1.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo1.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo1.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo1.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo1.Height = 0.1875F;
            this.objTextBoxCentroCabeceraCodigo1.Left = 1.875F;
            this.objTextBoxCentroCabeceraCodigo1.Name = "objTextBoxCentroCabeceraCodigo1";
            this.objTextBoxCentroCabeceraCodigo1.Style = "ddo-char-set: 0; font-size: 9pt; ";
            this.objTextBoxCentroCabeceraCodigo1.Text = "004";
            this.objTextBoxCentroCabeceraCodigo1.Top = 0.375F;
            this.objTextBoxCentroCabeceraCodigo1.Width = 1.75F;
            // 
            // objTextBoxCentroCabeceraCodigo2
            // 
            this.objTextBoxCentroCabeceraCodigo2.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo2.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo2.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo2.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraCodigo2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraCodigo2.Height = 0.1875F;
            this.objTextBoxCentroCabeceraCodigo2.Left = 1.875F;
            this.objTextBoxCentroCabeceraCodigo2.Name = "objTextBoxCentroCabeceraCodigo2";
            this.objTextBoxCentroCabeceraCodigo2.Style = "ddo-char-set: 0; font-size: 9pt; ";
            this.objTextBoxCentroCabeceraCodigo2.Text = "004";
            this.objTextBoxCentroCabeceraCodigo2.Top = 0.625F;
            this.objTextBoxCentroCabeceraCodigo2.Width = 1.75F;
            // 
            // objTextBoxCentroCabeceraDescripcion1
            // 
            this.objTextBoxCentroCabeceraDescripcion1.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion1.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion1.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion1.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion1.Height = 0.1875F;
            this.objTextBoxCentroCabeceraDescripcion1.Left = 3.6875F;
            this.objTextBoxCentroCabeceraDescripcion1.Name = "objTextBoxCentroCabeceraDescripcion1";
            this.objTextBoxCentroCabeceraDescripcion1.Style = "ddo-char-set: 0; font-size: 9pt; ";
            this.objTextBoxCentroCabeceraDescripcion1.Text = "ALMACÉN DE OBRA PRINCIPAL";
            this.objTextBoxCentroCabeceraDescripcion1.Top = 0.375F;
            this.objTextBoxCentroCabeceraDescripcion1.Width = 3.5625F;
            // 
            // objTextBoxCentroCabeceraDescripcion2
            // 
            this.objTextBoxCentroCabeceraDescripcion2.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion2.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion2.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion2.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxCentroCabeceraDescripcion2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objTextBoxCentroCabeceraDescripcion2.Height = 0.1875F;
            this.objTextBoxCentroCabeceraDescripcion2.Left = 3.6875F;
            this.objTextBoxCentroCabeceraDescripcion2.Name = "objTextBoxCentroCabeceraDescripcion2";
            this.objTextBoxCentroCabeceraDescripcion2.Style = "ddo-char-set: 0; font-size: 9pt; ";
            this.objTextBoxCentroCabeceraDescripcion2.Text = "DESCRIPCIÓN DEL CAPÍTULO";
            this.objTextBoxCentroCabeceraDescripcion2.Top = 0.625F;
            this.objTextBoxCentroCabeceraDescripcion2.Width = 3.5625F;
            // 
            // objLabelDescargaMateriales
            // 
            this.objLabelDescargaMateriales.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelDescargaMateriales.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescargaMateriales.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelDescargaMateriales.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescargaMateriales.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelDescargaMateriales.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescargaMateriales.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelDescargaMateriales.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.None;
            this.objLabelDescargaMateriales.Height = 0.1875F;
            this.objLabelDescargaMateriales.HyperLink = "";
            this.objLabelDescargaMateriales.Left = 0.5F;
            this.objLabelDescargaMateriales.Name = "objLabelDescargaMateriales";
            this.objLabelDescargaMateriales.Style = "font-weight: bold; font-size: 9pt; ";
            this.objLabelDescargaMateriales.Text = "DESCARGA DE MATERIALES EN:";
            this.objLabelDescargaMateriales.Top = 1F;
            this.objLabelDescargaMateriales.Width = 2.75F;
            // 
            // objLabelFase
            // 
            this.objLabelFase.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelFase.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFase.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelFase.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFase.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelFase.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFase.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelFase.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelFase.Height = 0.25F;
            this.objLabelFase.HyperLink = "";
            this.objLabelFase.Left = 3.5625F;
            this.objLabelFase.Name = "objLabelFase";
            this.objLabelFase.Style = "text-align: center; background-color: LightBlue; font-size: 9pt; vertical-align: m" +
                "iddle; ";
            this.objLabelFase.Text = "FASE";
            this.objLabelFase.Top = 1.0625F;
            this.objLabelFase.Width = 1.125F;
            // 
            // objTextBoxFase
            // 
            this.objTextBoxFase.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxFase.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFase.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxFase.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFase.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxFase.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFase.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxFase.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxFase.Height = 0.25F;
            this.objTextBoxFase.Left = 3.5625F;
            this.objTextBoxFase.Name = "objTextBoxFase";
            this.objTextBoxFase.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxFase.Top = 1.3125F;
            this.objTextBoxFase.Width = 1.125F;
            // 
            // objTextBoxZona
            // 
            this.objTextBoxZona.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxZona.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxZona.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxZona.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxZona.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxZona.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxZona.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxZona.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxZona.CanGrow = false;
            this.objTextBoxZona.Height = 0.25F;
            this.objTextBoxZona.Left = 4.6875F;
            this.objTextBoxZona.MultiLine = false;
            this.objTextBoxZona.Name = "objTextBoxZona";
            this.objTextBoxZona.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxZona.Top = 1.3125F;
            this.objTextBoxZona.Width = 1.125F;
            // 
            // objLabelZona
            // 
            this.objLabelZona.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelZona.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelZona.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelZona.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelZona.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelZona.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelZona.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelZona.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelZona.Height = 0.25F;
            this.objLabelZona.HyperLink = "";
            this.objLabelZona.Left = 4.6875F;
            this.objLabelZona.Name = "objLabelZona";
            this.objLabelZona.Style = "text-align: center; background-color: LightBlue; font-size: 9pt; vertical-align: m" +
                "iddle; ";
            this.objLabelZona.Text = "ZONA";
            this.objLabelZona.Top = 1.0625F;
            this.objLabelZona.Width = 1.125F;
            // 
            // objLabelParcela
            // 
            this.objLabelParcela.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelParcela.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelParcela.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelParcela.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelParcela.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelParcela.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelParcela.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelParcela.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelParcela.Height = 0.25F;
            this.objLabelParcela.HyperLink = "";
            this.objLabelParcela.Left = 5.8125F;
            this.objLabelParcela.Name = "objLabelParcela";
            this.objLabelParcela.Style = "text-align: center; background-color: LightBlue; font-size: 9pt; vertical-align: m" +
                "iddle; ";
            this.objLabelParcela.Text = "PARCELA";
            this.objLabelParcela.Top = 1.0625F;
            this.objLabelParcela.Width = 1.25F;
            // 
            // objTextBoxParcela
            // 
            this.objTextBoxParcela.Border.BottomColor = System.Drawing.Color.Black;
            this.objTextBoxParcela.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxParcela.Border.LeftColor = System.Drawing.Color.Black;
            this.objTextBoxParcela.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxParcela.Border.RightColor = System.Drawing.Color.Black;
            this.objTextBoxParcela.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxParcela.Border.TopColor = System.Drawing.Color.Black;
            this.objTextBoxParcela.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objTextBoxParcela.Height = 0.25F;
            this.objTextBoxParcela.Left = 5.8125F;
            this.objTextBoxParcela.Name = "objTextBoxParcela";
            this.objTextBoxParcela.Style = "text-align: center; font-weight: bold; font-size: 9pt; vertical-align: middle; ";
            this.objTextBoxParcela.Top = 1.3125F;
            this.objTextBoxParcela.Width = 1.25F;
            // 
            // objLabelConformeAlmacen
            // 
            this.objLabelConformeAlmacen.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelConformeAlmacen.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeAlmacen.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelConformeAlmacen.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeAlmacen.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelConformeAlmacen.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeAlmacen.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelConformeAlmacen.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeAlmacen.Height = 0.25F;
            this.objLabelConformeAlmacen.HyperLink = "";
            this.objLabelConformeAlmacen.Left = 0F;
            this.objLabelConformeAlmacen.Name = "objLabelConformeAlmacen";
            this.objLabelConformeAlmacen.Style = "font-size: 9pt; vertical-align: middle; ";
            this.objLabelConformeAlmacen.Text = "  Conforme Almacén:";
            this.objLabelConformeAlmacen.Top = 1.875F;
            this.objLabelConformeAlmacen.Width = 3.5625F;
            // 
            // Shape28
            // 
            this.Shape28.Border.BottomColor = System.Drawing.Color.Black;
            this.Shape28.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape28.Border.LeftColor = System.Drawing.Color.Black;
            this.Shape28.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape28.Border.RightColor = System.Drawing.Color.Black;
            this.Shape28.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape28.Border.TopColor = System.Drawing.Color.Black;
            this.Shape28.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape28.Height = 0.875F;
            this.Shape28.Left = 0F;
            this.Shape28.Name = "Shape28";
            this.Shape28.RoundingRadius = 9.999999F;
            this.Shape28.Top = 2.125F;
            this.Shape28.Width = 3.5625F;
            // 
            // objLabelNombre1
            // 
            this.objLabelNombre1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNombre1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNombre1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNombre1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNombre1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre1.Height = 0.25F;
            this.objLabelNombre1.HyperLink = "";
            this.objLabelNombre1.Left = 0F;
            this.objLabelNombre1.Name = "objLabelNombre1";
            this.objLabelNombre1.Style = "font-size: 9pt; vertical-align: middle; ";
            this.objLabelNombre1.Text = "  Nombre: ";
            this.objLabelNombre1.Top = 3F;
            this.objLabelNombre1.Width = 3.5625F;
            // 
            // objLabelNIF1
            // 
            this.objLabelNIF1.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNIF1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF1.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNIF1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF1.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNIF1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF1.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNIF1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF1.Height = 0.25F;
            this.objLabelNIF1.HyperLink = "";
            this.objLabelNIF1.Left = 0F;
            this.objLabelNIF1.Name = "objLabelNIF1";
            this.objLabelNIF1.Style = "font-size: 9pt; vertical-align: middle; ";
            this.objLabelNIF1.Text = "  N.I.F. :";
            this.objLabelNIF1.Top = 3.25F;
            this.objLabelNIF1.Width = 3.5625F;
            // 
            // objLabelNIF2
            // 
            this.objLabelNIF2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNIF2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNIF2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNIF2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNIF2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNIF2.Height = 0.25F;
            this.objLabelNIF2.HyperLink = "";
            this.objLabelNIF2.Left = 3.5625F;
            this.objLabelNIF2.Name = "objLabelNIF2";
            this.objLabelNIF2.Style = "font-size: 9pt; vertical-align: middle; ";
            this.objLabelNIF2.Text = "  N.I.F. :";
            this.objLabelNIF2.Top = 3.25F;
            this.objLabelNIF2.Width = 3.6875F;
            // 
            // objLabelNombre2
            // 
            this.objLabelNombre2.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelNombre2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre2.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelNombre2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre2.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelNombre2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre2.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelNombre2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelNombre2.Height = 0.25F;
            this.objLabelNombre2.HyperLink = "";
            this.objLabelNombre2.Left = 3.5625F;
            this.objLabelNombre2.Name = "objLabelNombre2";
            this.objLabelNombre2.Style = "font-size: 9pt; vertical-align: middle; ";
            this.objLabelNombre2.Text = "  Nombre: ";
            this.objLabelNombre2.Top = 3F;
            this.objLabelNombre2.Width = 3.6875F;
            // 
            // Shape29
            // 
            this.Shape29.Border.BottomColor = System.Drawing.Color.Black;
            this.Shape29.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape29.Border.LeftColor = System.Drawing.Color.Black;
            this.Shape29.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape29.Border.RightColor = System.Drawing.Color.Black;
            this.Shape29.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape29.Border.TopColor = System.Drawing.Color.Black;
            this.Shape29.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.Shape29.Height = 0.875F;
            this.Shape29.Left = 3.5625F;
            this.Shape29.Name = "Shape29";
            this.Shape29.RoundingRadius = 9.999999F;
            this.Shape29.Top = 2.125F;
            this.Shape29.Width = 3.6875F;
            // 
            // objLabelConformeRecepcion
            // 
            this.objLabelConformeRecepcion.Border.BottomColor = System.Drawing.Color.Black;
            this.objLabelConformeRecepcion.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeRecepcion.Border.LeftColor = System.Drawing.Color.Black;
            this.objLabelConformeRecepcion.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeRecepcion.Border.RightColor = System.Drawing.Color.Black;
            this.objLabelConformeRecepcion.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeRecepcion.Border.TopColor = System.Drawing.Color.Black;
            this.objLabelConformeRecepcion.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.objLabelConformeRecepcion.Height = 0.25F;
            this.objLabelConformeRecepcion.HyperLink = "";
            this.objLabelConformeRecepcion.Left = 3.5625F;
            this.objLabelConformeRecepcion.Name = "objLabelConformeRecepcion";
            this.objLabelConformeRecepcion.Style = "font-size: 9pt; vertical-align: middle; ";
            this.objLabelConformeRecepcion.Text = "  Conforme Recepción:";
            this.objLabelConformeRecepcion.Top = 1.875F;
            this.objLabelConformeRecepcion.Width = 3.6875F;
            // 
            // AlbaranIntercambios
            // 
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 7.260417F;
            this.Sections.Add(this.PageHeader);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.PageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight:" +
                        " bold; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-" +
                        "weight: bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit" +
                        "; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight:" +
                        " bold; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxPag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxAlbaran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxNIF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCodCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxProveedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDireccion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxPoblacionProvincia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodCliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNIF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNumPag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelPedido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelAlbaran)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelPedidoRealizadoPor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCodArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDenom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroLineas1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroLineas2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroLineas3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objPictureLogotipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCodArt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxDenominacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCantidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroLineas1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroLineas2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroLineas3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelOrigenAlmacen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroCabeceraCodigo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelCentroCabeceraCodigo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraCodigo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraCodigo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraDescripcion1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxCentroCabeceraDescripcion2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelDescargaMateriales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelFase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxFase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelZona)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelParcela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objTextBoxParcela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelConformeAlmacen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNombre1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNIF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNIF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelNombre2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objLabelConformeRecepcion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
		#endregion
	}
}
