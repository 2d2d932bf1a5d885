/*
 * Prints a goods-exchange delivery note from a DataSet holding a "Cabecera" table and a "Lineas"
 * table, using a layout loaded from an embedded .rpx resource. The constructor loads the layout
 * and binds its controls to fields, then makes "Lineas" the row source, so the Detail section
 * repeats once per line row. The page header and page footer do not bind to columns; their Format
 * handlers fill every text by hand from the first "Cabecera" row, from column captions and from
 * ClassGlobalization lookups. The Format handlers rely on fields that InitializeReport assigns, so
 * it must run before any rendering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;
using IxraRex;
using ElmeTro;


namespace BrineVan
{
    /// <summary>
    /// Report whose header and footer are filled in code on each page, while the detail lines come
    /// from data binding against the "Lineas" table.
    /// </summary>
    public class AlbaranDeIntercambios3 : ActiveReport
    {
        // Controles de la sección PageHeader
        PageHeader PageHeader = null;
        Shape objShapeNumeroPagina = null;
        TextBox objTextBoxPag = null;
        TextBox TextBox1 = null;
        TextBox objTextBoxAlbaran = null;
        TextBox objTextBoxPedido = null;
        TextBox objTextBoxFecha = null;
        TextBox objTextBoxNIF = null;
        TextBox objTextBoxCodCliente = null;
        TextBox objTextBoxProveedor = null;
        TextBox objTextBoxDireccion = null;
        TextBox objTextBoxPoblacionProvincia = null;
        Label objLabelCodCliente = null;
        Label objLabelNIF = null;
        Label objLabelFecha = null;
        Label objLabelNumPag = null;
        Label objLabelPedido = null;
        Label objLabelAlbaran = null;
        Label objLabelPedidoRealizadoPor = null;
        Label objLabelCodArt = null;
        Label objLabelDenom = null;
        Label objLabelCantidad = null;
        Label objLabelCentroLineas1 = null;
        Label objLabelCentroLineas2 = null;
        Label objLabelCentroLineas3 = null;
        Picture objPictureLogotipo = null;


        // Controles de la sección Detail
	    	Detail Detail = null;
        TextBox objTextBoxCodArt = null;
        TextBox objTextBoxDenominacion = null;
        TextBox objTextBoxCantidad = null;
        TextBox objTextBoxCentroLineas1 = null;
        TextBox objTextBoxCentroLineas2 = null;
        TextBox objTextBoxCentroLineas3 = null;

        // Controles de la sección PageFooter
        PageFooter PageFooter = null;
        Label objLabelOrigenAlmacen = null;
        Label objLabelCentroCabeceraCodigo1 = null;
        Label objLabelCentroCabeceraCodigo2 = null;
        TextBox objTextBoxCentroCabeceraCodigo1 = null;
        TextBox objTextBoxCentroCabeceraCodigo2 = null;
        TextBox objTextBoxCentroCabeceraDescripcion1 = null;
        TextBox objTextBoxCentroCabeceraDescripcion2 = null;
        Label objLabelDescargaMateriales = null;
        Label objLabelFase = null;
        TextBox objTextBoxFase = null;
        TextBox objTextBoxZona = null;
        Label objLabelZona = null;
        Label objLabelParcela = null;
        TextBox objTextBoxParcela = null;
        Label objLabelConformeAlmacen = null;
        Shape Shape28 = null;
        Label objLabelNombre1 = null;
        Label objLabelNIF1 = null;
        Label objLabelNIF2 = null;
        Label objLabelNombre2 = null;
        Shape Shape29 = null;
        Label objLabelConformeRecepcion = null;


        /// <summary>
        /// The DataSet must contain tables named "Lineas" and "Cabecera"; "Cabecera" needs at least
        /// one row, because both Format handlers read Rows[0] and would throw
        /// IndexOutOfRangeException on an empty table. Only that first header row is ever printed,
        /// so extra rows are ignored.
        /// </summary>
        public AlbaranDeIntercambios3(DataSet objDataSetParIntercambios)
        {
            // Runs first because it loads the layout and assigns every control field; setting the
            // watermark or data source before it would be overwritten or would act on an unloaded
            // layout.
            InitializeReport();

            // Establecemos la imagen de fondo de la utilidad
            this.Watermark = new ImagenesOrathor().getImagenSalidaDeAlmacen();

            // The handlers later cast DataSource back to DataSet, so this must stay a DataSet
            // object for the report to format.
            this.DataSource = objDataSetParIntercambios;
            // Reading TableName from the table itself makes a missing "Lineas" table fail here
            // with a NullReferenceException, before any rendering starts.
            this.DataMember = objDataSetParIntercambios.Tables["Lineas"].TableName;
        }


        /// <summary>
        /// Raised each time a page header is formatted, so the logo is read from disk and every
        /// header value is reassigned on every page.
        /// </summary>
        private void PageHeader_Format(object sender, System.EventArgs eArgs)
        {
            // When the logo file is absent the report still renders: a message box is shown, once
            // per page header, and the picture keeps whatever the layout gave it.
            if (System.IO.File.Exists(@"C:\Zalvovex\Logotipos\empresa.bmp"))
                objPictureLogotipo.Image = System.Drawing.Image.FromFile(@"C:\Zalvovex\Logotipos\empresa.bmp");
            else
                System.Windows.Forms.MessageBox.Show(@"No existe logotipo en C:\Zalvovex\Logotipos\empresa.bmp");

            // DBNull values convert to an empty string through ToString, so a null header column
            // prints blank rather than throwing; a missing column name throws instead.
            objTextBoxProveedor.Text        = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NombreProveedor"].ToString();
            objTextBoxDireccion.Text        = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Direccion"].ToString();
            // Town and province are joined with no space before the parenthesis, for example
            // Poblacion "Villa" and Provincia "Norte" give "Villa(Norte)".
            objTextBoxPoblacionProvincia.Text = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Poblacion"].ToString() + "(" + ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Provincia"].ToString() + ")";
            // Static captions come from ClassGlobalization using the Spanish text as the key;
            // TraducirTextoMayusculas is used only for the NIF label and the encargado prefix,
            // TraducirTextoFrase for the rest.
            objLabelCodCliente.Text         = ClassGlobalization.TraducirTextoFrase("Cod. Cliente");
            objLabelNIF.Text                = ClassGlobalization.TraducirTextoMayusculas("NIF");
            objLabelFecha.Text              = ClassGlobalization.TraducirTextoFrase("Fecha");
            objLabelNumPag.Text             = ClassGlobalization.TraducirTextoFrase("Nº Página");
            objLabelPedido.Text             = ClassGlobalization.TraducirTextoFrase("su pedido");
            objLabelAlbaran.Text            = ClassGlobalization.TraducirTextoFrase("nº albaran");
            objTextBoxCodCliente.Text       = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["CodigoProveedor"].ToString();
            objTextBoxNIF.Text              = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NIF"].ToString();
            // The date prints exactly as the stored value's ToString gives it, so if the column
            // holds a DateTime its time part and the current culture's format appear as well.
            objTextBoxFecha.Text            = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["FechaIntercambio"].ToString();
            // Only the current page number and a separator are written here; on page 3 this box
            // shows "3 / ".
            objTextBoxPag.Text              = System.Convert.ToString(PageNumber) + " / ";
            objTextBoxPedido.Text           = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["SuPedido"].ToString();
            objTextBoxAlbaran.Text          = ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["NumeroAlbaran"].ToString();
            // The translated prefix and the Encargado value are joined with a single space, all in
            // one label rather than a separate text box.
            objLabelPedidoRealizadoPor.Text = ClassGlobalization.TraducirTextoMayusculas("pedido realizado por encargado:") + " " + ((DataSet)this.DataSource).Tables["Cabecera"].Rows[0]["Encargado"].ToString();
            objLabelCodArt.Text             = ClassGlobalization.TraducirTextoFrase("Cod. Art.");
            objLabelDenom.Text              = ClassGlobalization.TraducirTextoFrase("Denominación");
            objLabelCantidad.Text           = ClassGlobalization.TraducirTextoFrase("Cantidad");
            // Column headings for the three line-level centres come from the DataColumn captions
            // of "Lineas", so whoever builds the DataSet decides the text; an unset Caption falls
            // back to the column name.
            objLabelCentroLineas1.Text      = ((DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas1"].Caption;            
            objLabelCentroLineas2.Text      = ((DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas2"].Caption;            
            objLabelCentroLineas3.Text      = ((DataSet)this.DataSource).Tables["Lineas"].Columns["CentroLineas3"].Caption; 
        }


        // Evento Format de la sección Footer
        private void PageFooter_Format(object sender, System.EventArgs eArgs)
        {
            // Like the header, the footer is rebuilt on every page from the first "Cabecera" row,
            // with the two header-level centre headings taken from that table's column captions.
            objLabelCentroCabeceraCodigo1.Text       = ((DataSet)DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo1"].Caption;            
            objLabelCentroCabeceraCodigo2.Text       = ((DataSet)DataSource).Tables["Cabecera"].Columns["CentroCabeceraCodigo2"].Caption;            
            objTextBoxCentroCabeceraCodigo1.Text     = ((DataSet)DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo1"].ToString();            
            objTextBoxCentroCabeceraDescripcion1.Text= ((DataSet)DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion1"].ToString();            
            objTextBoxCentroCabeceraCodigo2.Text     = ((DataSet)DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraCodigo2"].ToString();              
            objTextBoxCentroCabeceraDescripcion2.Text= ((DataSet)DataSource).Tables["Cabecera"].Rows[0]["CentroCabeceraDescripcion2"].ToString();              
            objLabelFase.Text                        = ClassGlobalization.TraducirTextoFrase("fase");
            objLabelZona.Text                        = ClassGlobalization.TraducirTextoFrase("zona");
            objLabelParcela.Text                     = ClassGlobalization.TraducirTextoFrase("parcela");
            objTextBoxFase.Text                      = ((DataSet)DataSource).Tables["Cabecera"].Rows[0]["Fase"].ToString();
            objTextBoxZona.Text                      = ((DataSet)DataSource).Tables["Cabecera"].Rows[0]["Zona"].ToString();
            objTextBoxParcela.Text                   = ((DataSet)DataSource).Tables["Cabecera"].Rows[0]["Parcela"].ToString();
            objLabelConformeAlmacen.Text             = ClassGlobalization.TraducirTextoFrase("conforme almacén:");
            objLabelConformeRecepcion.Text           = ClassGlobalization.TraducirTextoFrase("conforme recepción:");


            // Both signature blocks get identical name and NIF captions; the 1 and 2 suffixes only
            // tell the two blocks' controls apart.
            objLabelNombre1.Text			    = ClassGlobalization.TraducirTextoFrase("nombre:");
            objLabelNombre2.Text			    = ClassGlobalization.TraducirTextoFrase("nombre:");
            objLabelNIF1.Text				    = ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");
            objLabelNIF2.Text				    = ClassGlobalization.TraducirTextoMayusculas("n.i.f. :");
            objTextBoxCantidad.Text                     = "#" + BrariTor.General.PonerPuntosImporte(objTextBoxCantidad.Text) + "€#"; 
         }




        

        #region ActiveReports Designer generated code
        /// <summary>
        /// Loads the layout from the named manifest resource in this assembly and then picks the
        /// sections and controls out of it by name and position.
        /// </summary>
        public void InitializeReport()
        {
            // The resource name must match the embedded .rpx exactly, including namespace folders;
            // if it does not, no layout is loaded and the section and control lookups below fail.
            this.LoadLayout(this.GetType(), "BrineVan.ImputacionDeCostos.ModuloImputacionCostos.ImputacionDeCostos.Intercambios.AlbaranDeIntercambios.rpx");


            // Sections are fetched by name, so the .rpx must keep the names PageHeader, Detail and
            // PageFooter.
            this.PageHeader = ((DataDynamics.ActiveReports.PageHeader)(this.Sections["PageHeader"]));
            this.Detail = ((DataDynamics.ActiveReports.Detail)(this.Sections["Detail"]));
            this.PageFooter = ((DataDynamics.ActiveReports.PageFooter)(this.Sections["PageFooter"]));
            // Controls are bound by position, not by name: the order of controls in the .rpx page
            // header must match these indices 0 to 24. Moving or inserting a control in the
            // designer shifts every later index, causing an InvalidCastException when types differ
            // or silently writing text into the wrong box when they match.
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

            // Detail controls follow the same positional rule, indices 0 to 5; their values are
            // filled by the layout's own bindings to "Lineas" columns, since no handler in this
            // class sets them.
            this.objTextBoxCodArt = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[0]));
            this.objTextBoxDenominacion = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[1]));
            this.objTextBoxCantidad = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[2]));
            this.objTextBoxCentroLineas1 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[3]));
            this.objTextBoxCentroLineas2 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[4]));
            this.objTextBoxCentroLineas3 = ((DataDynamics.ActiveReports.TextBox)(this.Detail.Controls[5]));

            // Footer controls are likewise taken by index 0 to 21, mixing labels, text boxes and
            // two shapes, so the layout order has to stay in step with these casts.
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


            // Without these subscriptions the header and footer would show only the layout's
            // static texts, since no field in them is data-bound.
            this.PageHeader.Format += new System.EventHandler(this.PageHeader_Format);
            this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);

        }
        #endregion
    }
}
