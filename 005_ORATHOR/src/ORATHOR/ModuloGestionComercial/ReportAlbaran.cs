/*
 * Prints a single-page delivery note or exchange slip with ActiveReports, using the first row of a
 * DataTable. The constructor builds the layout through InitializeComponent, then resizes the page
 * so that it holds exactly the page header, and keeps the table. Every field is drawn in the page
 * header, while the Detail and PageFooter sections have zero height. When the header is formatted,
 * PageHeader_Format loads a logo from disk and uses the IntercambioOalbaran flag to choose the
 * title and whether the client block shows. It then copies the row's columns into the labels and
 * joins the company fields into one line at the bottom.
 */
namespace ORATHOR.ModuloGestionComercial
{
	using System;
	using System.Data;
	using System.Resources;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Zalvovex.Interfaces.Util;
	using DataDynamics.ActiveReports;
	using DataDynamics.ActiveReports.Document;
	/// <summary>
	/// Summary description for ReportAlbaran.
	/// </summary>
	public class ReportAlbaran : ActiveReport3
	{
		/// <summary>
		/// Source rows for the report. Only Rows[0] is ever read, so the caller must supply at
		/// least one row or formatting throws.
		/// </summary>
		System.Data.DataTable objDataTableDatos;

		#region Controles
		private DataDynamics.ActiveReports.PageHeader PageHeader;
		private DataDynamics.ActiveReports.Label objLabelNumeroAlbaran;
		private DataDynamics.ActiveReports.Label objLabelFecha;
		private DataDynamics.ActiveReports.Label objLabelMatriculaVehiculo;
		private DataDynamics.ActiveReports.Label objLabelDireccionDestino;
		private DataDynamics.ActiveReports.Label objLabelTaraContenido;
		private DataDynamics.ActiveReports.Label objLabelNombreCliente;
		private DataDynamics.ActiveReports.Label objLabelTitular;
		private DataDynamics.ActiveReports.Label objLabelConductorContenido;
		private DataDynamics.ActiveReports.Label objLabelDireccionCliente;
		private DataDynamics.ActiveReports.Label objLabelDireccionClienteComplemento;
		private DataDynamics.ActiveReports.Label objLabelMatriculaSemiremolqueContenido;
		private DataDynamics.ActiveReports.Label objLabelNumeroAlbaranContenido;
		private DataDynamics.ActiveReports.Label objLabelFechaContenido;
		private DataDynamics.ActiveReports.Label objLabelMatriculaVehiculoContenido;
		private DataDynamics.ActiveReports.Label objLabelMatriculaSemiremolque;
		private DataDynamics.ActiveReports.Label objLabelConductor;
		private DataDynamics.ActiveReports.Label objLabelObservaciones;
		private DataDynamics.ActiveReports.Label objLabelDatosEmpresa;
		private DataDynamics.ActiveReports.Shape objShapeDatosCliente;
		private DataDynamics.ActiveReports.Picture objPictureLogotipoEmpresa;
		private DataDynamics.ActiveReports.Label objLabelTara;
		private DataDynamics.ActiveReports.Label objLabelCargamento;
		private DataDynamics.ActiveReports.Label objLabelArticulo;
		private DataDynamics.ActiveReports.Label objLabelNeto;
		private DataDynamics.ActiveReports.Label objLabelPesoNeto;
		private DataDynamics.ActiveReports.Label objLabelObservacionesContenido;
		private DataDynamics.ActiveReports.Label objLabelDestino;
		private DataDynamics.ActiveReports.Detail Detail;
		private DataDynamics.ActiveReports.PageFooter PageFooter;
		#endregion

		public ReportAlbaran(System.Data.DataTable objDataTableDocumento)
			: base()
		{
			this.SetLicense("LICENSE_KEY_PLACEHOLDER");
			InitializeComponent();
			// These values override the ones set in InitializeComponent. A 7.267 print width plus
			// 0.5 + 0.5 margins gives the 8.267 paper width, and a 5.846 header plus 0.5 + 0.5
			// margins gives the 6.846 paper height, so the page holds the header and nothing more.
			this.PrintWidth = 7.267F;
			this.PageSettings.PaperWidth = 8.267F;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.Margins.Right = 0.5F;
			this.PageHeader.Height = 5.846F;
			this.Detail.Height = 0F;
			this.PageFooter.Height = 0F;
			this.PageSettings.PaperHeight = 6.846F;
			this.PageSettings.Margins.Top = 0.5F;
			this.PageSettings.Margins.Bottom = 0.5F;
			this.objDataTableDatos = new System.Data.DataTable();
			// Keeps the caller's table by reference, so later changes to its first row show up
			// when the header is formatted.
			this.objDataTableDatos = objDataTableDocumento;
		}



		/// <summary>
		/// Fills the header controls from the first row of the stored table; InitializeComponent
		/// subscribes this handler to PageHeader.Format as its last step.
		/// </summary>
		private void PageHeader_Format(object sender, System.EventArgs eArgs)
		{
				#region Cargamos el logotipo
				// A missing logo file does not stop the report: a message box is shown and the
				// picture stays empty, as InitializeComponent left it.
				if(System.IO.File.Exists(@"C:\Zalvovex\Logotipos\empresa.bmp"))
				{
						objPictureLogotipoEmpresa.Image = System.Drawing.Image.FromFile(@"C:\Zalvovex\Logotipos\empresa.bmp");
				}
				else
				{
						ZalvovexMessageBox.Show(@"No existe logotipo en C:\Zalvovex\Logotipos\empresa.bmp");
				}
				#endregion
				#region Datos del cliente
				// A true flag prints an exchange slip with the client box and client labels
				// hidden. A false flag prints the note with the client name and addresses. A
				// DBNull flag makes Convert.ToBoolean throw.
				if(System.Convert.ToBoolean(this.objDataTableDatos.Rows[0]["IntercambioOalbaran"]))
				{
						this.objLabelTitular.Text = "INTERCAMBIO";
						this.objShapeDatosCliente.Visible = false;
						this.objLabelNombreCliente.Visible = false;
						this.objLabelDireccionCliente.Visible = false;
						this.objLabelDireccionClienteComplemento.Visible = false;
				}
				else
				{
					this.objLabelTitular.Text = "ALBARÁN";
					this.objLabelNombreCliente.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["NombreCliente"]);
					this.objLabelDireccionCliente.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["DireccionCliente"]);
					this.objLabelDireccionClienteComplemento.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["DireccionComplementoCliente"]);
				}
				#endregion
				#region Datos cabecera
				// Convert.ToString turns DBNull into an empty string, so null columns print blank
				// rather than failing.
				this.objLabelNumeroAlbaranContenido.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["NumeroAlbaran"]);
				this.objLabelFechaContenido.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["Fecha"]);
				this.objLabelMatriculaVehiculoContenido.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["MatriculaVehiculo"]);
				this.objLabelMatriculaSemiremolqueContenido.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["MatriculaSemiremolque"]);
				// When the trailer plate is empty or DBNull, only its caption is hidden; the value
				// label stays in place showing nothing.
				if(this.objLabelMatriculaSemiremolqueContenido.Text.Equals(""))
				{
						this.objLabelMatriculaSemiremolque.Visible = false;
				}
				this.objLabelTaraContenido.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["Tara"]);
				this.objLabelConductorContenido.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["Conductor"]);
				this.objLabelDireccionDestino.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["DireccionDestino"]);
				#endregion
				#region Datos contenido albarán
				this.objLabelArticulo.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["Articulo"]);
				this.objLabelPesoNeto.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["PesoNeto"]);
				this.objLabelObservacionesContenido.Text = System.Convert.ToString(this.objDataTableDatos.Rows[0]["Observaciones"]);
				#endregion
				#region Datos empresa
				string sNombreEmpresa = System.Convert.ToString(this.objDataTableDatos.Rows[0]["NombreEmpresa"]);
				string sDireccionEmpresa = System.Convert.ToString(this.objDataTableDatos.Rows[0]["DireccionEmpresa"]);
				string sDireccionComplementoEmpresa = System.Convert.ToString(this.objDataTableDatos.Rows[0]["DireccionComplementoEmpresa"]);
				string sCIF = System.Convert.ToString(this.objDataTableDatos.Rows[0]["CIF"]);
				string sTelefono = System.Convert.ToString(this.objDataTableDatos.Rows[0]["Telefono"]);
				string sFAX = System.Convert.ToString(this.objDataTableDatos.Rows[0]["FAX"]);
				string sEmail = System.Convert.ToString(this.objDataTableDatos.Rows[0]["Email"]);
				// Each non-empty company field is appended with a separator: the name with none,
				// the address complement after a space, and the rest after " - ". For example,
				// name "N", CIF "C" and everything else empty gives "N - C"; with an empty name
				// the text begins with " - ".
				string sDatosEmpresa = "";
				if(!sNombreEmpresa.Equals(""))
						sDatosEmpresa = sDatosEmpresa + sNombreEmpresa;
				if(!sDireccionEmpresa.Equals(""))
						sDatosEmpresa = sDatosEmpresa + " - " + sDireccionEmpresa;
				if(!sDireccionComplementoEmpresa.Equals(""))
						sDatosEmpresa = sDatosEmpresa + " " + sDireccionComplementoEmpresa;
				if(!sCIF.Equals(""))
						sDatosEmpresa = sDatosEmpresa + " - " + sCIF;
				if(!sTelefono.Equals(""))
						sDatosEmpresa = sDatosEmpresa + " - " + sTelefono;
				if(!sFAX.Equals(""))
						sDatosEmpresa = sDatosEmpresa + " - " + sFAX;
				if(!sEmail.Equals(""))
						sDatosEmpresa = sDatosEmpresa + " - " + sEmail;
				this.objLabelDatosEmpresa.Text = sDatosEmpresa;
				#endregion
		}

		#region Diseño del informe
		/// <summary>
		/// Sets all four borders of a control to black with the given style. The layout uses None
		/// for captions and Solid for the cargo grid and the observations box.
		/// </summary>
		private static void EstablecerBorde(DataDynamics.ActiveReports.ARControl objControl, DataDynamics.ActiveReports.BorderLineStyle objEstilo)
		{
			objControl.Border.BottomColor = System.Drawing.Color.Black;
			objControl.Border.BottomStyle = objEstilo;
			objControl.Border.LeftColor = System.Drawing.Color.Black;
			objControl.Border.LeftStyle = objEstilo;
			objControl.Border.RightColor = System.Drawing.Color.Black;
			objControl.Border.RightStyle = objEstilo;
			objControl.Border.TopColor = System.Drawing.Color.Black;
			objControl.Border.TopStyle = objEstilo;
		}

		/// <summary>
		/// Creates every control and adds all of them to the page header, then positions and styles
		/// each one. It registers the sections in header, detail, footer order, adds the style
		/// sheet rules and finally subscribes PageHeader_Format. The paper size set here is
		/// replaced by the constructor afterwards. The BeginInit and EndInit calls bracket all the
		/// property changes.
		/// </summary>
		public void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportAlbaran));
			this.Detail = new DataDynamics.ActiveReports.Detail();
			this.PageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.PageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.objLabelNumeroAlbaran = new DataDynamics.ActiveReports.Label();
			this.objLabelFecha = new DataDynamics.ActiveReports.Label();
			this.objLabelMatriculaVehiculo = new DataDynamics.ActiveReports.Label();
			this.objLabelDireccionDestino = new DataDynamics.ActiveReports.Label();
			this.objLabelTaraContenido = new DataDynamics.ActiveReports.Label();
			this.objLabelNombreCliente = new DataDynamics.ActiveReports.Label();
			this.objLabelTitular = new DataDynamics.ActiveReports.Label();
			this.objLabelConductorContenido = new DataDynamics.ActiveReports.Label();
			this.objLabelDireccionCliente = new DataDynamics.ActiveReports.Label();
			this.objLabelDireccionClienteComplemento = new DataDynamics.ActiveReports.Label();
			this.objLabelMatriculaSemiremolqueContenido = new DataDynamics.ActiveReports.Label();
			this.objLabelNumeroAlbaranContenido = new DataDynamics.ActiveReports.Label();
			this.objLabelFechaContenido = new DataDynamics.ActiveReports.Label();
			this.objLabelMatriculaVehiculoContenido = new DataDynamics.ActiveReports.Label();
			this.objLabelMatriculaSemiremolque = new DataDynamics.ActiveReports.Label();
			this.objLabelConductor = new DataDynamics.ActiveReports.Label();
			this.objLabelObservaciones = new DataDynamics.ActiveReports.Label();
			this.objLabelDatosEmpresa = new DataDynamics.ActiveReports.Label();
			this.objShapeDatosCliente = new DataDynamics.ActiveReports.Shape();
			this.objPictureLogotipoEmpresa = new DataDynamics.ActiveReports.Picture();
			this.objLabelTara = new DataDynamics.ActiveReports.Label();
			this.objLabelCargamento = new DataDynamics.ActiveReports.Label();
			this.objLabelArticulo = new DataDynamics.ActiveReports.Label();
			this.objLabelNeto = new DataDynamics.ActiveReports.Label();
			this.objLabelPesoNeto = new DataDynamics.ActiveReports.Label();
			this.objLabelObservacionesContenido = new DataDynamics.ActiveReports.Label();
			this.objLabelDestino = new DataDynamics.ActiveReports.Label();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNumeroAlbaran)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaVehiculo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionDestino)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTaraContenido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNombreCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTitular)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelConductorContenido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionCliente)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionClienteComplemento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaSemiremolqueContenido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNumeroAlbaranContenido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFechaContenido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaVehiculoContenido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaSemiremolque)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelConductor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelObservaciones)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDatosEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objPictureLogotipoEmpresa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTara)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelCargamento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelArticulo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNeto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelPesoNeto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelObservacionesContenido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDestino)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			#region Secciones
			this.Detail.ColumnSpacing = 0F;
			this.Detail.Height = 0F;
			this.Detail.Name = "Detail";
			this.PageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
				this.objLabelNumeroAlbaran,
				this.objLabelFecha,
				this.objLabelMatriculaVehiculo,
				this.objLabelDireccionDestino,
				this.objLabelTaraContenido,
				this.objLabelNombreCliente,
				this.objLabelTitular,
				this.objLabelConductorContenido,
				this.objLabelDireccionCliente,
				this.objLabelDireccionClienteComplemento,
				this.objLabelMatriculaSemiremolqueContenido,
				this.objLabelNumeroAlbaranContenido,
				this.objLabelFechaContenido,
				this.objLabelMatriculaVehiculoContenido,
				this.objLabelMatriculaSemiremolque,
				this.objLabelConductor,
				this.objLabelObservaciones,
				this.objLabelDatosEmpresa,
				this.objShapeDatosCliente,
				this.objPictureLogotipoEmpresa,
				this.objLabelTara,
				this.objLabelCargamento,
				this.objLabelArticulo,
				this.objLabelNeto,
				this.objLabelPesoNeto,
				this.objLabelObservacionesContenido,
				this.objLabelDestino});
			this.PageHeader.Height = 5.845139F;
			this.PageHeader.Name = "PageHeader";
			this.PageFooter.Height = 0F;
			this.PageFooter.Name = "PageFooter";
			#endregion
			#region objLabelNumeroAlbaran
			EstablecerBorde(this.objLabelNumeroAlbaran, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelNumeroAlbaran.Height = 0.2F;
			this.objLabelNumeroAlbaran.HyperLink = "";
			this.objLabelNumeroAlbaran.Left = 0.0625F;
			this.objLabelNumeroAlbaran.Name = "objLabelNumeroAlbaran";
			this.objLabelNumeroAlbaran.Style = "";
			this.objLabelNumeroAlbaran.Text = "Número de albarán";
			this.objLabelNumeroAlbaran.Top = 1.8125F;
			this.objLabelNumeroAlbaran.Width = 1.25F;
			#endregion
			#region objLabelFecha
			EstablecerBorde(this.objLabelFecha, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelFecha.Height = 0.2F;
			this.objLabelFecha.HyperLink = "";
			this.objLabelFecha.Left = 5.375F;
			this.objLabelFecha.Name = "objLabelFecha";
			this.objLabelFecha.Style = "";
			this.objLabelFecha.Text = "Fecha";
			this.objLabelFecha.Top = 1.8125F;
			this.objLabelFecha.Width = 0.4375F;
			#endregion
			#region objLabelMatriculaVehiculo
			EstablecerBorde(this.objLabelMatriculaVehiculo, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelMatriculaVehiculo.Height = 0.2F;
			this.objLabelMatriculaVehiculo.HyperLink = "";
			this.objLabelMatriculaVehiculo.Left = 0.0625F;
			this.objLabelMatriculaVehiculo.Name = "objLabelMatriculaVehiculo";
			this.objLabelMatriculaVehiculo.Style = "";
			this.objLabelMatriculaVehiculo.Text = "Matrícula vehículo";
			this.objLabelMatriculaVehiculo.Top = 2.3125F;
			this.objLabelMatriculaVehiculo.Width = 1.25F;
			#endregion
			#region objLabelDireccionDestino
			EstablecerBorde(this.objLabelDireccionDestino, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelDireccionDestino.Height = 0.2F;
			this.objLabelDireccionDestino.HyperLink = "";
			this.objLabelDireccionDestino.Left = 1.3125F;
			this.objLabelDireccionDestino.Name = "objLabelDireccionDestino";
			this.objLabelDireccionDestino.Style = "";
			this.objLabelDireccionDestino.Text = "DireccionDestino";
			this.objLabelDireccionDestino.Top = 3.0625F;
			this.objLabelDireccionDestino.Width = 5.875F;
			#endregion
			#region objLabelTaraContenido
			EstablecerBorde(this.objLabelTaraContenido, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelTaraContenido.Height = 0.2F;
			this.objLabelTaraContenido.HyperLink = "";
			this.objLabelTaraContenido.Left = 6.25F;
			this.objLabelTaraContenido.Name = "objLabelTaraContenido";
			this.objLabelTaraContenido.Style = "text-align: right; ";
			this.objLabelTaraContenido.Text = "Tara";
			this.objLabelTaraContenido.Top = 2.3125F;
			this.objLabelTaraContenido.Width = 0.9375F;
			#endregion
			#region objLabelNombreCliente
			EstablecerBorde(this.objLabelNombreCliente, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelNombreCliente.Height = 0.2F;
			this.objLabelNombreCliente.HyperLink = "";
			this.objLabelNombreCliente.Left = 3.4375F;
			this.objLabelNombreCliente.Name = "objLabelNombreCliente";
			this.objLabelNombreCliente.Style = "";
			this.objLabelNombreCliente.Text = "NombreCliente";
			this.objLabelNombreCliente.Top = 0.75F;
			this.objLabelNombreCliente.Width = 3.6875F;
			#endregion
			#region objLabelTitular
			EstablecerBorde(this.objLabelTitular, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelTitular.Height = 0.25F;
			this.objLabelTitular.HyperLink = "";
			this.objLabelTitular.Left = 2.9375F;
			this.objLabelTitular.Name = "objLabelTitular";
			this.objLabelTitular.Style = "font-weight: bold; font-size: 14pt; font-family: Arial; ";
			this.objLabelTitular.Text = "INTERCAMBIO";
			this.objLabelTitular.Top = 0.0625F;
			this.objLabelTitular.Width = 1.4375F;
			#endregion
			#region objLabelConductorContenido
			EstablecerBorde(this.objLabelConductorContenido, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelConductorContenido.Height = 0.2F;
			this.objLabelConductorContenido.HyperLink = "";
			this.objLabelConductorContenido.Left = 1.3125F;
			this.objLabelConductorContenido.Name = "objLabelConductorContenido";
			this.objLabelConductorContenido.Style = "";
			this.objLabelConductorContenido.Text = "Conductor";
			this.objLabelConductorContenido.Top = 2.5625F;
			this.objLabelConductorContenido.Width = 5.875F;
			#endregion
			#region objLabelDireccionCliente
			EstablecerBorde(this.objLabelDireccionCliente, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelDireccionCliente.Height = 0.2F;
			this.objLabelDireccionCliente.HyperLink = "";
			this.objLabelDireccionCliente.Left = 3.4375F;
			this.objLabelDireccionCliente.Name = "objLabelDireccionCliente";
			this.objLabelDireccionCliente.Style = "";
			this.objLabelDireccionCliente.Text = "DireccionCliente";
			this.objLabelDireccionCliente.Top = 1F;
			this.objLabelDireccionCliente.Width = 3.6875F;
			#endregion
			#region objLabelDireccionClienteComplemento
			EstablecerBorde(this.objLabelDireccionClienteComplemento, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelDireccionClienteComplemento.Height = 0.2F;
			this.objLabelDireccionClienteComplemento.HyperLink = "";
			this.objLabelDireccionClienteComplemento.Left = 3.4375F;
			this.objLabelDireccionClienteComplemento.Name = "objLabelDireccionClienteComplemento";
			this.objLabelDireccionClienteComplemento.Style = "";
			this.objLabelDireccionClienteComplemento.Text = "CP + Población + (Provincia)";
			this.objLabelDireccionClienteComplemento.Top = 1.25F;
			this.objLabelDireccionClienteComplemento.Width = 3.6875F;
			#endregion
			#region objLabelMatriculaSemiremolqueContenido
			EstablecerBorde(this.objLabelMatriculaSemiremolqueContenido, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelMatriculaSemiremolqueContenido.Height = 0.2F;
			this.objLabelMatriculaSemiremolqueContenido.HyperLink = "";
			this.objLabelMatriculaSemiremolqueContenido.Left = 4.125F;
			this.objLabelMatriculaSemiremolqueContenido.Name = "objLabelMatriculaSemiremolqueContenido";
			this.objLabelMatriculaSemiremolqueContenido.Style = "";
			this.objLabelMatriculaSemiremolqueContenido.Text = "MatriculaSemiremolque";
			this.objLabelMatriculaSemiremolqueContenido.Top = 2.3125F;
			this.objLabelMatriculaSemiremolqueContenido.Width = 1.1875F;
			#endregion
			#region objLabelNumeroAlbaranContenido
			EstablecerBorde(this.objLabelNumeroAlbaranContenido, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelNumeroAlbaranContenido.Height = 0.2F;
			this.objLabelNumeroAlbaranContenido.HyperLink = "";
			this.objLabelNumeroAlbaranContenido.Left = 1.3125F;
			this.objLabelNumeroAlbaranContenido.Name = "objLabelNumeroAlbaranContenido";
			this.objLabelNumeroAlbaranContenido.Style = "";
			this.objLabelNumeroAlbaranContenido.Text = "NumeroAlbaran";
			this.objLabelNumeroAlbaranContenido.Top = 1.8125F;
			this.objLabelNumeroAlbaranContenido.Width = 1.1875F;
			#endregion
			#region objLabelFechaContenido
			EstablecerBorde(this.objLabelFechaContenido, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelFechaContenido.Height = 0.2F;
			this.objLabelFechaContenido.HyperLink = "";
			this.objLabelFechaContenido.Left = 5.8125F;
			this.objLabelFechaContenido.Name = "objLabelFechaContenido";
			this.objLabelFechaContenido.Style = "text-align: right; ";
			this.objLabelFechaContenido.Text = "13/07/2005 12:38:15";
			this.objLabelFechaContenido.Top = 1.8125F;
			this.objLabelFechaContenido.Width = 1.375F;
			#endregion
			#region objLabelMatriculaVehiculoContenido
			EstablecerBorde(this.objLabelMatriculaVehiculoContenido, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelMatriculaVehiculoContenido.Height = 0.2F;
			this.objLabelMatriculaVehiculoContenido.HyperLink = "";
			this.objLabelMatriculaVehiculoContenido.Left = 1.3125F;
			this.objLabelMatriculaVehiculoContenido.Name = "objLabelMatriculaVehiculoContenido";
			this.objLabelMatriculaVehiculoContenido.Style = "";
			this.objLabelMatriculaVehiculoContenido.Text = "MatriculaVehiculo";
			this.objLabelMatriculaVehiculoContenido.Top = 2.3125F;
			this.objLabelMatriculaVehiculoContenido.Width = 1.1875F;
			#endregion
			#region objLabelMatriculaSemiremolque
			EstablecerBorde(this.objLabelMatriculaSemiremolque, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelMatriculaSemiremolque.Height = 0.2F;
			this.objLabelMatriculaSemiremolque.HyperLink = "";
			this.objLabelMatriculaSemiremolque.Left = 2.5625F;
			this.objLabelMatriculaSemiremolque.Name = "objLabelMatriculaSemiremolque";
			this.objLabelMatriculaSemiremolque.Style = "";
			this.objLabelMatriculaSemiremolque.Text = "Matrícula semiremolque";
			this.objLabelMatriculaSemiremolque.Top = 2.3125F;
			this.objLabelMatriculaSemiremolque.Width = 1.5625F;
			#endregion
			#region objLabelConductor
			EstablecerBorde(this.objLabelConductor, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelConductor.Height = 0.2F;
			this.objLabelConductor.HyperLink = "";
			this.objLabelConductor.Left = 0.0625F;
			this.objLabelConductor.Name = "objLabelConductor";
			this.objLabelConductor.Style = "";
			this.objLabelConductor.Text = "Conductor";
			this.objLabelConductor.Top = 2.5625F;
			this.objLabelConductor.Width = 1.25F;
			#endregion
			#region objLabelObservaciones
			EstablecerBorde(this.objLabelObservaciones, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelObservaciones.Height = 0.2F;
			this.objLabelObservaciones.HyperLink = "";
			this.objLabelObservaciones.Left = 0.0625F;
			this.objLabelObservaciones.Name = "objLabelObservaciones";
			this.objLabelObservaciones.Style = "";
			this.objLabelObservaciones.Text = "Observaciones:";
			this.objLabelObservaciones.Top = 4.5F;
			this.objLabelObservaciones.Width = 1F;
			#endregion
			#region objLabelDatosEmpresa
			EstablecerBorde(this.objLabelDatosEmpresa, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelDatosEmpresa.Height = 0.2F;
			this.objLabelDatosEmpresa.HyperLink = "";
			this.objLabelDatosEmpresa.Left = 0F;
			this.objLabelDatosEmpresa.Name = "objLabelDatosEmpresa";
			this.objLabelDatosEmpresa.Style = "color: Gray; font-size: 8.25pt; vertical-align: middle; ";
			this.objLabelDatosEmpresa.Text = "Nombre + Dirección + CP + Población + (Provincia) + CIF + TLF + FAX + E-mail";
			this.objLabelDatosEmpresa.Top = 5.625F;
			this.objLabelDatosEmpresa.Width = 7.3125F;
			#endregion
			#region objShapeDatosCliente
			EstablecerBorde(this.objShapeDatosCliente, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objShapeDatosCliente.Height = 0.8125F;
			this.objShapeDatosCliente.Left = 3.375F;
			this.objShapeDatosCliente.Name = "objShapeDatosCliente";
			this.objShapeDatosCliente.RoundingRadius = 9.999999F;
			this.objShapeDatosCliente.Top = 0.6875F;
			this.objShapeDatosCliente.Width = 3.8125F;
			#endregion
			#region objPictureLogotipoEmpresa
			EstablecerBorde(this.objPictureLogotipoEmpresa, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objPictureLogotipoEmpresa.Height = 0.938F;
			this.objPictureLogotipoEmpresa.Image = null;
			this.objPictureLogotipoEmpresa.ImageData = null;
			this.objPictureLogotipoEmpresa.Left = 0.0625F;
			this.objPictureLogotipoEmpresa.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.objPictureLogotipoEmpresa.LineWeight = 0F;
			this.objPictureLogotipoEmpresa.Name = "objPictureLogotipoEmpresa";
			this.objPictureLogotipoEmpresa.Top = 0.625F;
			this.objPictureLogotipoEmpresa.Width = 2.188F;
			#endregion
			#region objLabelTara
			EstablecerBorde(this.objLabelTara, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelTara.Height = 0.2F;
			this.objLabelTara.HyperLink = "";
			this.objLabelTara.Left = 5.375F;
			this.objLabelTara.Name = "objLabelTara";
			this.objLabelTara.Style = "";
			this.objLabelTara.Text = "Tara";
			this.objLabelTara.Top = 2.3125F;
			this.objLabelTara.Width = 0.875F;
			#endregion
			#region objLabelCargamento
			EstablecerBorde(this.objLabelCargamento, DataDynamics.ActiveReports.BorderLineStyle.Solid);
			this.objLabelCargamento.Height = 0.3125F;
			this.objLabelCargamento.HyperLink = "";
			this.objLabelCargamento.Left = 0.0625F;
			this.objLabelCargamento.Name = "objLabelCargamento";
			this.objLabelCargamento.Style = "color: #000000; text-align: left; background-color: LightBlue; vertical-align: middle; ";
			this.objLabelCargamento.Text = "Cargamento";
			this.objLabelCargamento.Top = 3.5625F;
			this.objLabelCargamento.Width = 5.125F;
			#endregion
			#region objLabelArticulo
			EstablecerBorde(this.objLabelArticulo, DataDynamics.ActiveReports.BorderLineStyle.Solid);
			this.objLabelArticulo.Height = 0.3125F;
			this.objLabelArticulo.HyperLink = "";
			this.objLabelArticulo.Left = 0.0625F;
			this.objLabelArticulo.Name = "objLabelArticulo";
			this.objLabelArticulo.Style = "color: #000000; text-align: left; vertical-align: middle; ";
			this.objLabelArticulo.Text = "Artículo";
			this.objLabelArticulo.Top = 3.875F;
			this.objLabelArticulo.Width = 5.125F;
			#endregion
			#region objLabelNeto
			EstablecerBorde(this.objLabelNeto, DataDynamics.ActiveReports.BorderLineStyle.Solid);
			this.objLabelNeto.Height = 0.3125F;
			this.objLabelNeto.HyperLink = "";
			this.objLabelNeto.Left = 5.1875F;
			this.objLabelNeto.Name = "objLabelNeto";
			this.objLabelNeto.Style = "color: #000000; text-align: right; background-color: LightBlue; vertical-align: middle; ";
			this.objLabelNeto.Text = "Neto";
			this.objLabelNeto.Top = 3.5625F;
			this.objLabelNeto.Width = 2F;
			#endregion
			#region objLabelPesoNeto
			EstablecerBorde(this.objLabelPesoNeto, DataDynamics.ActiveReports.BorderLineStyle.Solid);
			this.objLabelPesoNeto.Height = 0.3125F;
			this.objLabelPesoNeto.HyperLink = "";
			this.objLabelPesoNeto.Left = 5.1875F;
			this.objLabelPesoNeto.Name = "objLabelPesoNeto";
			this.objLabelPesoNeto.Style = "color: #000000; text-align: right; vertical-align: middle; ";
			this.objLabelPesoNeto.Text = "PesoNeto";
			this.objLabelPesoNeto.Top = 3.875F;
			this.objLabelPesoNeto.Width = 2F;
			#endregion
			#region objLabelObservacionesContenido
			EstablecerBorde(this.objLabelObservacionesContenido, DataDynamics.ActiveReports.BorderLineStyle.Solid);
			this.objLabelObservacionesContenido.Height = 0.5F;
			this.objLabelObservacionesContenido.HyperLink = "";
			this.objLabelObservacionesContenido.Left = 0.0625F;
			this.objLabelObservacionesContenido.Name = "objLabelObservacionesContenido";
			this.objLabelObservacionesContenido.Style = "color: #000000; text-align: left; vertical-align: top; ";
			this.objLabelObservacionesContenido.Text = "";
			this.objLabelObservacionesContenido.Top = 4.6875F;
			this.objLabelObservacionesContenido.Width = 7.125F;
			#endregion
			#region objLabelDestino
			EstablecerBorde(this.objLabelDestino, DataDynamics.ActiveReports.BorderLineStyle.None);
			this.objLabelDestino.Height = 0.2F;
			this.objLabelDestino.HyperLink = "";
			this.objLabelDestino.Left = 0.0625F;
			this.objLabelDestino.Name = "objLabelDestino";
			this.objLabelDestino.Style = "";
			this.objLabelDestino.Text = "Destino";
			this.objLabelDestino.Top = 3.0625F;
			this.objLabelDestino.Width = 1.25F;
			#endregion
			#region Informe
			this.PageSettings.PaperHeight = 11.69F;
			this.PageSettings.PaperWidth = 8.27F;
			this.PrintWidth = 7.267F;
			this.Sections.Add(this.PageHeader);
			this.Sections.Add(this.Detail);
			this.Sections.Add(this.PageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weight: bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit; ", "Heading3", "Normal"));
			#endregion
			((System.ComponentModel.ISupportInitialize)(this.objLabelNumeroAlbaran)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFecha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaVehiculo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionDestino)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTaraContenido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNombreCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTitular)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelConductorContenido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionCliente)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDireccionClienteComplemento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaSemiremolqueContenido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNumeroAlbaranContenido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelFechaContenido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaVehiculoContenido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelMatriculaSemiremolque)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelConductor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelObservaciones)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDatosEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objPictureLogotipoEmpresa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelTara)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelCargamento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelArticulo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelNeto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelPesoNeto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelObservacionesContenido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objLabelDestino)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);
		}
		#endregion
	}
}
