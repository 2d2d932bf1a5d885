/*
 * Builds an ActiveReports invoice for delivery notes from one DataSet. The FacturaLin table is
 * bound as the detail data source, while the header, the IVA breakdown and the due-date boxes are
 * filled by hand from the FacturaCab, DesgloseIVA and Vencimientos tables. setDataSet must be
 * called before the report runs, because the page header and detail handlers read the stored
 * DataSet. Each page header translates the labels and copies header fields from the first
 * FacturaCab row. FetchData forces one extra detail pass after the last line, and Detail_Format
 * uses that pass to fill the footer and stretch an empty bordered filler down to the page footer.
 */
#region Espacio de nombres utilizados
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Windows.Forms;
using System.Data;
#endregion

namespace ORATHOR.ModuloGestionComercial
{
    /// <summary>
    /// Informe de factura de albaranes.
    /// </summary>
    ///
    /// <specialization>
    ///
    /// <par>
    ///   + Cambio en los títulos de los desgloses y campo Magic
    /// </par>
    ///
    /// </specialization>
    public partial class FacturaAlbaranes : DataDynamics.ActiveReports.ActiveReport3
    {
        #region Variables Privadas

        /// <summary>
        /// Set only by setDataSet. Read by the header, footer and breakdown fillers, which all
        /// expect the tables FacturaCab, FacturaLin, DesgloseIVA and Vencimientos to exist, and
        /// FacturaCab to have at least one row.
        /// </summary>
        private DataSet objDataSet; //Total registros para ser mostrados en las dos condiciones utilizadas
        /// <summary>
        /// Counts Detail_Format passes across the whole report. It is compared with
        /// iTotalFilasTabla to recognise the one extra pass that FetchData adds.
        /// </summary>
        private int iContadorFilasInforme; // Contador de Lineas del informe
        private int iContadorFilasAntesDeImprimir; //Cantidad de datos hasta llegar al salto de página
        /// <summary>
        /// Number of FacturaLin rows, captured once in setDataSet. Rows added to the table later do
        /// not change it.
        /// </summary>
        private int iTotalFilasTabla; //txatos totales de la tabla para usar el rellenado al final si es necesario

        /// <summary>
        /// Subtracted from fAlturaTotalSeccionDetalle to get the height of the final filler block.
        /// It starts at 0 in the constructor.
        /// </summary>
        private float fAlturaAcumuladaDetalle; // Altura acumulada en el detalle a lo largo de todas las impresiones
        /// <summary>
        /// Computed once in the constructor from the page height, the margins and the header and
        /// footer heights. It is the vertical space the detail rows can use on a page.
        /// </summary>
        private float fAlturaTotalSeccionDetalle; // Altura total de la sección detalle sin cabecera ni pie
        /// <summary>
        /// One-shot flag for FetchData, so the end of data is postponed exactly once and not on
        /// every later fetch.
        /// </summary>
        private bool bYaDadaUnaVueltaDeMas; // Controla si ya lanzamos el fetchdata una vez más de lo que hay que lanzarlo.

        #endregion Variables Privadas

        #region Controles

        /// <summary>
        /// Page header controls. Their labels are translated and their values filled on every
        /// PageHeader_Format.
        /// </summary>
        private DataDynamics.ActiveReports.PageHeader PageHeader;
        private DataDynamics.ActiveReports.TextBox objTextBoxFormaPagoValor;
        private DataDynamics.ActiveReports.Shape objShapeFormaPagoFondoBlanco;
        private DataDynamics.ActiveReports.Shape objShapeFormaPagoFondoAzul;
        private DataDynamics.ActiveReports.Shape objShapeDirObraFondoBlanco;
        private DataDynamics.ActiveReports.Shape objShapeDirObraFondoAzul;
        private DataDynamics.ActiveReports.Label objLabelDirObraCabecera;
        private DataDynamics.ActiveReports.Shape objShapeDirFiscalFondoBlanco;
        private DataDynamics.ActiveReports.Shape Shape4;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirFiscalNombre;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirFiscalDireccion;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirFiscalCodPostal;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirFiscalPoblacion;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirFiscalProvincia;
        private DataDynamics.ActiveReports.Label objLabelDirFiscalDNICabecera;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirFiscalDNIValor;
        private DataDynamics.ActiveReports.Label objLabelDescArt;
        private DataDynamics.ActiveReports.Label objLabelDto;
        private DataDynamics.ActiveReports.Label objLabelUnidades;
        private DataDynamics.ActiveReports.Label objLabelPrecUnitario;
        private DataDynamics.ActiveReports.Label objLabelImp;
        private DataDynamics.ActiveReports.Shape objShapeClienteFondoBlanco;
        private DataDynamics.ActiveReports.TextBox objTextBoxClienteValor;
        private DataDynamics.ActiveReports.Shape objShapeClienteFondoAzul;
        private DataDynamics.ActiveReports.Shape objShapeNumFacturaFondoBlanco;
        private DataDynamics.ActiveReports.TextBox objTextBoxNumFacturaValor;
        private DataDynamics.ActiveReports.Shape objShapeNumFacturaFondoAzul;
        private DataDynamics.ActiveReports.Shape objShapeFechaFondoBlanco;
        private DataDynamics.ActiveReports.TextBox objTextBoxFechaValor;
        private DataDynamics.ActiveReports.Shape objShapeFechaFondoAzul;
        private DataDynamics.ActiveReports.Shape objShapeNumPaginaFondoBlanco;
        private DataDynamics.ActiveReports.TextBox objTextBoxNumPaginaValor;
        private DataDynamics.ActiveReports.Shape objShapeNumPaginaFondoAzul;
        private DataDynamics.ActiveReports.Shape objShapeDirFiscalFondoAzul;
        private DataDynamics.ActiveReports.Label objLabelDirFiscalCabecera;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirObraNombre;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirObraDireccion;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirObraCodPostal;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirObraPoblacion;
        private DataDynamics.ActiveReports.TextBox objTextBoxDirObraProvincia;
        private DataDynamics.ActiveReports.Label objLabelCodAlbaran;
        private DataDynamics.ActiveReports.TextBox objTextBoxNumPaginaTotalValor;
        private DataDynamics.ActiveReports.Label objLabelCodArt;
        private DataDynamics.ActiveReports.Label objLabelClienteCabecera;
        private DataDynamics.ActiveReports.Label objLabelNumFacturaCabecera;
        private DataDynamics.ActiveReports.Label objLabelFechaCabecera;
        private DataDynamics.ActiveReports.Label objLabelNumPaginaCabecera;
        private DataDynamics.ActiveReports.Label objLabelFormaPagoCabecera;
        /// <summary>
        /// Detail section. Its text boxes show the bound FacturaLin fields for real rows. On the
        /// extra pass they are blanked and stretched into the filler block.
        /// </summary>
        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.TextBox objTextBoxImporte;
        private DataDynamics.ActiveReports.TextBox objTextBoxPrecUnit;
        private DataDynamics.ActiveReports.TextBox objTextBoxUnid;
        private DataDynamics.ActiveReports.TextBox objTextBoxDto;
        private DataDynamics.ActiveReports.TextBox objTextBoxDescArt;
        private DataDynamics.ActiveReports.TextBox objTextBoxCodArt;
        private DataDynamics.ActiveReports.TextBox objTextBoxCodAlbaran;
        private DataDynamics.ActiveReports.Line objLineIzqDescuento;
        private DataDynamics.ActiveReports.Line objLineIzqDescripcionArticulo;
        private DataDynamics.ActiveReports.Line objLineDchaImporte;
        private DataDynamics.ActiveReports.Line objLineIzqAlbaran;
        private DataDynamics.ActiveReports.Line objLineIzqPrecioUnitario;
        private DataDynamics.ActiveReports.Line objLineIzqUnidades;
        private DataDynamics.ActiveReports.Line objLineIzqCodigoArticulo;
        private DataDynamics.ActiveReports.Line objLineHorizontal;
        private DataDynamics.ActiveReports.Line objLineIzqImporte;
        /// <summary>
        /// Page footer controls: totals, the IVA breakdown (three columns of DIVA/DBI/VIVA/DR/IRI
        /// boxes) and the due-date blocks (D1 holds Vencimientos rows 0 to 2, D2 holds rows 3 and
        /// 4). They are filled only by RellenarPiePagina.
        /// </summary>
        private DataDynamics.ActiveReports.PageFooter PageFooter;
        private DataDynamics.ActiveReports.Shape Shape3;
        private DataDynamics.ActiveReports.TextBox objTextBoxD2Nro1;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Importe2;
        private DataDynamics.ActiveReports.Shape objShapeTotalIVAFondoBlanco;
        private DataDynamics.ActiveReports.Shape objShapeTotalFactFondoBlanco;
        private DataDynamics.ActiveReports.Shape objShapeTotalFactFondoAzul;
        private DataDynamics.ActiveReports.Label objLabelTotalFactCabecera;
        private DataDynamics.ActiveReports.Shape Shape1;
        private DataDynamics.ActiveReports.Shape Shape2;
        private DataDynamics.ActiveReports.Shape objShapeDesgloseIVA;
        private DataDynamics.ActiveReports.Label objLabelD1Nro;
        private DataDynamics.ActiveReports.Label objLabelD1Vto;
        private DataDynamics.ActiveReports.Label objLabelD1Importe;
        private DataDynamics.ActiveReports.Label objLabelD2Nro;
        private DataDynamics.ActiveReports.Label objLabelD2Vto;
        private DataDynamics.ActiveReports.Label objLabelD2Importe;
        private DataDynamics.ActiveReports.Label objLabelIRI;
        private DataDynamics.ActiveReports.Label objLabelDR;
        private DataDynamics.ActiveReports.Label objLabelDIVA;
        private DataDynamics.ActiveReports.Label objLabelDBI;
        private DataDynamics.ActiveReports.Label objLabelVIVA;
        private DataDynamics.ActiveReports.Shape objShapeInformeFondoBlanco;
        private DataDynamics.ActiveReports.Shape objShapeImporteFondoAzul;
        private DataDynamics.ActiveReports.Label objLabelOtrosVenc;
        private DataDynamics.ActiveReports.Label objLabelImporteCabecera;
        private DataDynamics.ActiveReports.Shape objShapeDtoFinancieroFondoBlanco;
        private DataDynamics.ActiveReports.Shape objShapeDtoFinancieroFondoAzul;
        private DataDynamics.ActiveReports.Label objLabelDtoFinancieroCabecera;
        private DataDynamics.ActiveReports.Shape objShapeTotalIVAFondoAzul;
        private DataDynamics.ActiveReports.Label objLabelTotalIVACabecera;
        private DataDynamics.ActiveReports.Shape objShapeBaseImpFondoBlanco;
        private DataDynamics.ActiveReports.Shape objShapeBaseImpFondoAzul;
        private DataDynamics.ActiveReports.Label objLabelBaseImpCabecera;
        private DataDynamics.ActiveReports.Line Line12;
        private DataDynamics.ActiveReports.Line Line13;
        private DataDynamics.ActiveReports.Line Line14;
        private DataDynamics.ActiveReports.Line Line15;
        private DataDynamics.ActiveReports.Line Line16;
        private DataDynamics.ActiveReports.Line Line17;
        private DataDynamics.ActiveReports.Line Line18;
        private DataDynamics.ActiveReports.Line Line19;
        private DataDynamics.ActiveReports.Line Line20;
        private DataDynamics.ActiveReports.TextBox objTextBoxD2Importe1;
        private DataDynamics.ActiveReports.TextBox objTextBoxD2Importe2;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Importe1;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Importe3;
        private DataDynamics.ActiveReports.TextBox objTextBoxD2Vto1;
        private DataDynamics.ActiveReports.TextBox objTextBoxD2Vto2;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Vto1;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Vto2;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Vto3;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Nro1;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Nro2;
        private DataDynamics.ActiveReports.TextBox objTextBoxD1Nro3;
        private DataDynamics.ActiveReports.TextBox objTextBoxD2Nro2;
        private DataDynamics.ActiveReports.TextBox objTextBoxIRI1;
        private DataDynamics.ActiveReports.TextBox objTextBoxIRI2;
        private DataDynamics.ActiveReports.TextBox objTextBoxIRI3;
        private DataDynamics.ActiveReports.TextBox objTextBoxDR1;
        private DataDynamics.ActiveReports.TextBox objTextBoxDR2;
        private DataDynamics.ActiveReports.TextBox objTextBoxDR3;
        private DataDynamics.ActiveReports.TextBox objTextBoxVIVA1;
        private DataDynamics.ActiveReports.TextBox objTextBoxVIVA2;
        private DataDynamics.ActiveReports.TextBox objTextBoxVIVA3;
        private DataDynamics.ActiveReports.TextBox objTextBoxDBI1;
        private DataDynamics.ActiveReports.TextBox objTextBoxDBI2;
        private DataDynamics.ActiveReports.TextBox objTextBoxDBI3;
        private DataDynamics.ActiveReports.TextBox objTextBoxDIVA1;
        private DataDynamics.ActiveReports.TextBox objTextBoxDIVA2;
        private DataDynamics.ActiveReports.TextBox objTextBoxDIVA3;
        private DataDynamics.ActiveReports.TextBox objTextBoxTotalFactValor;
        private DataDynamics.ActiveReports.TextBox objTextBoxTotalIVAValor;
        private DataDynamics.ActiveReports.TextBox objTextBoxBaseImpValor;
        private DataDynamics.ActiveReports.TextBox objTextBoxDtoFinancieroValor;
        private DataDynamics.ActiveReports.TextBox objTextBoxInformeValor;
        private DataDynamics.ActiveReports.Line objLineDesglose1;
        private DataDynamics.ActiveReports.Line objLineDesglose2;
        private DataDynamics.ActiveReports.Line objLineVenc1;
        private DataDynamics.ActiveReports.Line Line23;

        #endregion Controles

        #region Constructor

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public FacturaAlbaranes()
        {
            // Lo utilizo para que no caduque la licencia del control de Active Reports al
            // obtener presente no soy el creador del Informe.
            SetLicense(@"<LICENSE_USER>,<LICENSE_COMPANY>,<LICENSE_KEY>,<LICENSE_CODE>");

            // Runs before the height calculation below, which reads PageSettings margins and the
            // PageHeader and PageFooter section heights.
            InitializeComponent();

            iContadorFilasInforme = 0;
            iContadorFilasAntesDeImprimir = 0;

            fAlturaAcumuladaDetalle = 0f;

            // Calculamos la altura total del detalle
            // 11.44 son 29 cms que es la altura de la página.
            float fAlturaUtil = 11.44f - this.PageSettings.Margins.Top - this.PageSettings.Margins.Bottom;
            // Worked example: with 0.5 margins top and bottom, a header of 3 and a footer of 2,
            // the usable height is 11.44 - 1 = 10.44, and the detail height is 10.44 - 3 - 2 =
            // 5.44.
            this.fAlturaTotalSeccionDetalle = fAlturaUtil - this.Sections["PageHeader"].Height - this.Sections["PageFooter"].Height; // Altura Total detalle SIN marco Header / Marco Footer

            this.bYaDadaUnaVueltaDeMas = false;
        }

        #endregion Constructor

        #region Métodos Públicos

        /// <summary>
        /// Binds FacturaLin as the report's row source and keeps the whole DataSet for the header
        /// and footer fillers. Call it before running the report. A DataSet without a FacturaLin
        /// table makes the row count line throw.
        /// </summary>
        public void setDataSet(DataSet dataset)
        {
            objDataSet = dataset;
            this.DataSource = objDataSet.Tables["FacturaLin"];
            this.DataMember = "FacturaLin";

            // Detail_Format treats any pass whose counter exceeds this value as the filler pass.
            // For example, with 3 rows, passes 1 to 3 show data and pass 4 builds the filler.
            this.iTotalFilasTabla = objDataSet.Tables["FacturaLin"].Rows.Count;
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Sets the footer captions through Regionalizar.traducirTexto. It runs from
        /// PageHeader_Format, so it is repeated on every page.
        /// </summary>
        private void TraducirTextoPie()
        {
            this.objLabelImporteCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe");
            this.objLabelDtoFinancieroCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("%Dto.");
            this.objLabelBaseImpCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Base Impon.");
            this.objLabelTotalIVACabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IVA");
            this.objLabelTotalFactCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("TOTAL FACTURA");

            // IGIC captions are used only when IVAoIGIC is present and converts to false. A DBNull
            // value or true falls through to the IVA captions. The DBNull test comes first so that
            // Convert.ToBoolean never sees DBNull.
            if (objDataSet.Tables["FacturaCab"].Rows[0]["IVAoIGIC"] != System.DBNull.Value && (System.Convert.ToBoolean(objDataSet.Tables["FacturaCab"].Rows[0]["IVAoIGIC"]) == false))
            {
                this.objLabelDIVA.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("%IGIC");
                this.objLabelVIVA.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IGIC");
            }
            else
            {
                this.objLabelDIVA.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("%IVA");
                this.objLabelVIVA.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IVA");
            }
            this.objLabelDBI.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Base Imponible");
            this.objLabelDR.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("%R");
            this.objLabelIRI.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("IRI");
            this.objLabelD1Nro.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nro.");
            this.objLabelD2Nro.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nro.");
            this.objLabelD1Vto.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("F.Vto.");
            this.objLabelD2Vto.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("F.Vto.");
            this.objLabelD1Importe.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe");
            this.objLabelD2Importe.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe");
        }

        /// <summary>
        /// Translates the fixed header and column captions. Like the footer captions, this is
        /// repeated on every page header.
        /// </summary>
        private void TraducirTextoCabecera()
        {
            this.objLabelDirObraCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Dirección de Obra / Delegación");
            this.objLabelDirFiscalCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Dirección Fiscal");
            this.objLabelDirFiscalDNICabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("DNI / NIF:");
            this.objLabelFormaPagoCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Forma de pago");
            this.objLabelClienteCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cliente");
            this.objLabelNumFacturaCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nº Factura");
            this.objLabelFechaCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Fecha");
            this.objLabelNumPaginaCabecera.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Nº Página");
            this.objLabelCodAlbaran.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Albaran");
            this.objLabelCodArt.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Cod. Art.");
            this.objLabelDescArt.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Descripcion Articulo");
            this.objLabelDto.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Dto.");
            this.objLabelUnidades.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Unid.");
            this.objLabelPrecUnitario.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Prec. Unit.");
            this.objLabelImp.Text = Zalvovex.WinForms.Util.Regionalizar.traducirTexto("Importe");
        }

        /// <summary>
        /// Copies invoice, client and delegation data from FacturaCab row 0 into the header. It
        /// expects that row to exist.
        /// </summary>
        private void RellenarCabecera()
        {
            objTextBoxNumFacturaValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["NroFactura"].ToString();
            objTextBoxClienteValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["Cliente"].ToString();
            objTextBoxFechaValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["Fecha"].ToString();
            objTextBoxFormaPagoValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["DescripcionFPago"].ToString();

            objTextBoxDirFiscalNombre.Text = objDataSet.Tables["FacturaCab"].Rows[0]["NombreCli"].ToString();
            objTextBoxDirFiscalDireccion.Text = objDataSet.Tables["FacturaCab"].Rows[0]["DireccionCli"].ToString();
            objTextBoxDirFiscalCodPostal.Text = objDataSet.Tables["FacturaCab"].Rows[0]["CPostalCli"].ToString();
            objTextBoxDirFiscalPoblacion.Text = objDataSet.Tables["FacturaCab"].Rows[0]["PoblacionCli"].ToString();
            objTextBoxDirFiscalProvincia.Text = objDataSet.Tables["FacturaCab"].Rows[0]["ProvinciaCli"].ToString();
            objTextBoxDirFiscalDNIValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["DNICli"].ToString();

            objTextBoxDirObraNombre.Text = objDataSet.Tables["FacturaCab"].Rows[0]["DelegacionCliente"].ToString();
            objTextBoxDirObraDireccion.Text = objDataSet.Tables["FacturaCab"].Rows[0]["DireccionDelegacion"].ToString();

            // The postal code is shown only when its text is not empty and it converts to a
            // nonzero Int64. "0" and DBNull, whose ToString is empty, leave the box unchanged. The
            // && order keeps Convert.ToInt64 from seeing empty text, but a non-numeric code still
            // makes it throw a FormatException.
            if (!objDataSet.Tables["FacturaCab"].Rows[0]["CPDelegacion"].ToString().Equals(String.Empty) && Convert.ToInt64(objDataSet.Tables["FacturaCab"].Rows[0]["CPDelegacion"]) != 0)
            {
                objTextBoxDirObraCodPostal.Text = objDataSet.Tables["FacturaCab"].Rows[0]["CPDelegacion"].ToString();
            }
            objTextBoxDirObraPoblacion.Text = objDataSet.Tables["FacturaCab"].Rows[0]["PoblacionDelegacion"].ToString();
            objTextBoxDirObraProvincia.Text = objDataSet.Tables["FacturaCab"].Rows[0]["ProvinciaDelegacion"].ToString();

            // Writes only the current page number followed by " / ". This method does not set the
            // total page count.
            objTextBoxNumPaginaValor.Text = Convert.ToString(this.PageNumber) + " / ";
        }

        /// <summary>
        /// Rellena la tabla de modo estandar
        ///
        /// </summary>
        private void RellenarPiePagina()
        {
            // Importe, DtoFinanciero and BaseImponible are shown exactly as stored. Only TotalIVA
            // and TotalFactura are rounded below.
            objTextBoxInformeValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["Importe"].ToString();
            objTextBoxDtoFinancieroValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["DtoFinanciero"].ToString();
            objTextBoxBaseImpValor.Text = objDataSet.Tables["FacturaCab"].Rows[0]["BaseImponible"].ToString();
            // Math.Round on a decimal with two places rounds halves to even: 12.345 becomes 12.34
            // and 12.355 becomes 12.36. A DBNull value makes Convert.ToDecimal throw.
            objTextBoxTotalIVAValor.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["FacturaCab"].Rows[0]["TotalIVA"]), 2).ToString();
            // The invoice total gets the same rounding, plus a " €" suffix.
            objTextBoxTotalFactValor.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["FacturaCab"].Rows[0]["TotalFactura"]), 2).ToString() + " €";


            // Both tables read the same DataSet that is stored in the field. The method is called
            // only from the filler pass in Detail_Format, so these boxes are filled at the end of
            // the detail data.
            RellenarTablaDesgloseIVA(objDataSet);
            RellenarTablaVencimientos(objDataSet);


        }

        /// <summary>
        /// Rellena la tabla DESGLOSE IVA
        ///
        /// </summary>
        /// <param name="objDataSet"></param>
        private void RellenarTablaDesgloseIVA(DataSet objDataSet)
        {
            // Fills at most three breakdown columns, one per DesgloseIVA row. Rows beyond the
            // third are ignored. Columns without a row keep their previous text.
            if (objDataSet.Tables["DesgloseIVA"].Rows.Count >= 1)
            {
                objTextBoxDIVA1.Text = objDataSet.Tables["DesgloseIVA"].Rows[0]["PorcentajeIVA"].ToString();
                objTextBoxDBI1.Text = objDataSet.Tables["DesgloseIVA"].Rows[0]["BaseImponible"].ToString();
                // ValorIVA and ValorRecargo are rounded to two decimals with half-to-even
                // rounding. The percentages and the base are shown as stored.
                objTextBoxVIVA1.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["DesgloseIVA"].Rows[0]["ValorIVA"]), 2).ToString();
                objTextBoxDR1.Text = objDataSet.Tables["DesgloseIVA"].Rows[0]["PorcentajeRecargo"].ToString();
                objTextBoxIRI1.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["DesgloseIVA"].Rows[0]["ValorRecargo"]), 2).ToString();
            }

            // The tests are cumulative (>= 2, >= 3), so column n is filled only when the table has
            // at least n rows.
            if (objDataSet.Tables["DesgloseIVA"].Rows.Count >= 2)
            {
                objTextBoxDIVA2.Text = objDataSet.Tables["DesgloseIVA"].Rows[1]["PorcentajeIVA"].ToString();
                objTextBoxDBI2.Text = objDataSet.Tables["DesgloseIVA"].Rows[1]["BaseImponible"].ToString();
                objTextBoxVIVA2.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["DesgloseIVA"].Rows[1]["ValorIVA"]), 2).ToString();
                objTextBoxDR2.Text = objDataSet.Tables["DesgloseIVA"].Rows[1]["PorcentajeRecargo"].ToString();
                objTextBoxIRI2.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["DesgloseIVA"].Rows[1]["ValorRecargo"]), 2).ToString();
            }
            if (objDataSet.Tables["DesgloseIVA"].Rows.Count >= 3)
            {
                objTextBoxDIVA3.Text = objDataSet.Tables["DesgloseIVA"].Rows[2]["PorcentajeIVA"].ToString();
                objTextBoxDBI3.Text = objDataSet.Tables["DesgloseIVA"].Rows[2]["BaseImponible"].ToString();
                objTextBoxVIVA3.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["DesgloseIVA"].Rows[2]["ValorIVA"]), 2).ToString();
                objTextBoxDR3.Text = objDataSet.Tables["DesgloseIVA"].Rows[2]["PorcentajeRecargo"].ToString();
                objTextBoxIRI3.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["DesgloseIVA"].Rows[2]["ValorRecargo"]), 2).ToString();
            }
        }

        /// <summary>
        /// Rellena la tabla de Vencimientos.
        /// 
        /// </summary>
        /// <param name="objDataSet"></param>
        private void RellenarTablaVencimientos(DataSet objDataSet)
        {
            // PRIMER BLOQUE
            if (objDataSet.Tables["Vencimientos"].Rows.Count >= 1)
            {
                // Dates are formatted dd/MM/yy. A DBNull Fecha or Importe makes the conversions
                // throw.
                objTextBoxD1Nro1.Text = objDataSet.Tables["Vencimientos"].Rows[0]["Numero"].ToString();
                objTextBoxD1Vto1.Text = Convert.ToDateTime(objDataSet.Tables["Vencimientos"].Rows[0]["Fecha"]).ToString("dd/MM/yy");
                objTextBoxD1Importe1.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["Vencimientos"].Rows[0]["Importe"]), 2).ToString();
            }

            if (objDataSet.Tables["Vencimientos"].Rows.Count >= 2)
            {
                objTextBoxD1Nro2.Text = objDataSet.Tables["Vencimientos"].Rows[1]["Numero"].ToString();
                objTextBoxD1Vto2.Text = Convert.ToDateTime(objDataSet.Tables["Vencimientos"].Rows[1]["Fecha"]).ToString("dd/MM/yy");
                objTextBoxD1Importe2.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["Vencimientos"].Rows[1]["Importe"]), 2).ToString();
            }

            if (objDataSet.Tables["Vencimientos"].Rows.Count >= 3)
            {
                objTextBoxD1Nro3.Text = objDataSet.Tables["Vencimientos"].Rows[2]["Numero"].ToString();
                objTextBoxD1Vto3.Text = Convert.ToDateTime(objDataSet.Tables["Vencimientos"].Rows[2]["Fecha"]).ToString("dd/MM/yy");
                objTextBoxD1Importe3.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["Vencimientos"].Rows[2]["Importe"]), 2).ToString();
            }

            // SEGUNDO BLOQUE
            if (objDataSet.Tables["Vencimientos"].Rows.Count >= 4)
            {
                // The second block takes rows 3 and 4, so together the two blocks list the first
                // five due dates.
                objTextBoxD2Nro1.Text = objDataSet.Tables["Vencimientos"].Rows[3]["Numero"].ToString();
                objTextBoxD2Vto1.Text = Convert.ToDateTime(objDataSet.Tables["Vencimientos"].Rows[3]["Fecha"]).ToString("dd/MM/yy");
                objTextBoxD2Importe1.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["Vencimientos"].Rows[3]["Importe"]), 2).ToString();
            }

            if (objDataSet.Tables["Vencimientos"].Rows.Count >= 5)
            {
                objTextBoxD2Nro2.Text = objDataSet.Tables["Vencimientos"].Rows[4]["Numero"].ToString();
                objTextBoxD2Vto2.Text = Convert.ToDateTime(objDataSet.Tables["Vencimientos"].Rows[4]["Fecha"]).ToString("dd/MM/yy");
                objTextBoxD2Importe2.Text = Math.Round(Convert.ToDecimal(objDataSet.Tables["Vencimientos"].Rows[4]["Importe"]), 2).ToString();
            }

            // From the sixth row on, the remaining due dates are summarised in one line instead of
            // being listed.
            if (objDataSet.Tables["Vencimientos"].Rows.Count >= 6)
            {
                // Counts the rows beyond the five shown. For example, 8 rows give 3.
                int nVencimientos = objDataSet.Tables["Vencimientos"].Rows.Count - 5;
                DateTime dtDesde = Convert.ToDateTime(objDataSet.Tables["Vencimientos"].Rows[4]["Fecha"]);
                // The interval is taken from rows 3 and 4 only and is assumed to repeat. If row 4
                // falls 30 days after row 3, the text reads "3 <vencimientos mas cada> 30 <dias>",
                // with both fragments translated. TimeSpan.Days drops partial days, and the value
                // is negative if row 4 is earlier than row 3.
                DateTime dtHasta = Convert.ToDateTime(objDataSet.Tables["Vencimientos"].Rows[3]["Fecha"]);

                TimeSpan fechaResultado = dtDesde.Subtract(dtHasta);
                objLabelOtrosVenc.Text = Convert.ToString(nVencimientos) + " " + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("vencimientos mas cada") + " " + Convert.ToString(fechaResultado.Days) + " " + Zalvovex.WinForms.Util.Regionalizar.traducirTexto("dias");
            }
        }

        #endregion Métodos Privados

        #region Eventos

        /// <summary>
        /// Postpones the end of data once, so Detail_Format gets one pass more than there are
        /// FacturaLin rows. That last pass builds the filler.
        /// </summary>
        private void FacturaAlbaranes_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport3.FetchEventArgs eArgs)
        {
            if (eArgs.EOF)
            {
                // Esto lo hacemos porque el FetchData se lanza una vez menos de lo que debería
                // Así conseguimos que se lance exactamente x veces, siendo x = nReglones.
                // El primer Fetch se lanza automáticamente al ejecutar datasource = ...

                if (bYaDadaUnaVueltaDeMas == false)
                {
                    // Clearing EOF gives exactly one more detail pass. The flag set next lets the
                    // following EOF through; without the flag the report would never reach the end
                    // of data.
                    eArgs.EOF = false;
                    bYaDadaUnaVueltaDeMas = true;
                }
            }
        }

        /// <summary>
        /// Runs on every page. It translates the captions and refills the header, including the
        /// page number.
        /// </summary>
        private void PageHeader_Format(object sender, System.EventArgs eArgs)
        {
            TraducirTextoCabecera();
            TraducirTextoPie();
            RellenarCabecera();


        }

        /// <summary>
        /// Real rows are printed from the bound fields, and this handler only counts them. The pass
        /// after the last row (or the first pass, if a pass runs when FacturaLin has no rows) fills
        /// the footer and turns the detail section into one blank block that reaches the page
        /// footer.
        /// </summary>
        private void Detail_Format(object sender, System.EventArgs eArgs)
        {
            iContadorFilasInforme++;

            if (iContadorFilasInforme > iTotalFilasTabla)
            {
                // The footer values are filled here, on the filler pass.
                RellenarPiePagina();

                // Rellenamos el hueco que queda hasta el pie de página
                float fAlturaRestante = fAlturaTotalSeccionDetalle - fAlturaAcumuladaDetalle;
                // The section grows by the height left on the page, so the page footer sits
                // directly under the filler.
                this.Sections["Detail"].Height = fAlturaRestante;

                // The text boxes are cleared so the filler shows no leftover values from the last
                // bound row.
                this.objTextBoxCodAlbaran.Text = "";
                this.objTextBoxCodArt.Text = "";
                this.objTextBoxDescArt.Text = "";
                this.objTextBoxDto.Text = "";
                this.objTextBoxUnid.Text = "";
                this.objTextBoxPrecUnit.Text = "";
                this.objTextBoxImporte.Text = "";
                this.objTextBoxImporte.Text = "";

                // The text boxes are stretched to the new section height so they cover the whole
                // filler.
                objTextBoxCodAlbaran.Height = fAlturaRestante;
                objTextBoxCodArt.Height = fAlturaRestante;
                objTextBoxDescArt.Height = fAlturaRestante;
                objTextBoxDto.Height = fAlturaRestante;
                objTextBoxUnid.Height = fAlturaRestante;
                objTextBoxPrecUnit.Height = fAlturaRestante;
                objTextBoxImporte.Height = fAlturaRestante;
                objTextBoxImporte.Height = fAlturaRestante;
                // Moves the horizontal rule to the bottom of the filler, closing the box just
                // above the footer.
                objLineHorizontal.Y1 = fAlturaRestante;
                objLineHorizontal.Y2 = fAlturaRestante;
                // Only the leftmost and rightmost borders (Albaran and the right side of Importe)
                // span the filler. The inner column separators get zero height, so the block
                // appears as one empty frame.
                objLineIzqAlbaran.Height = fAlturaRestante;
                objLineIzqCodigoArticulo.Height = 0f;
                objLineIzqDescripcionArticulo.Height = 0f;
                objLineIzqDescuento.Height = 0f;
                objLineIzqUnidades.Height = 0f;
                objLineIzqPrecioUnitario.Height = 0f;
                objLineIzqImporte.Height = 0f;
                objLineDchaImporte.Height = fAlturaRestante;
            }
        }
        
        #endregion Eventos 
    }
}
