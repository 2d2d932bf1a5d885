using System;
using System.Text;
using System.Data;
using System.IO;
using System.Drawing;
using Aspose.Words;
using Aspose.Words.Reporting;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Data.Common;

using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Core.Terceros;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Config;

namespace VelvoRia.Core.Comunes
{
    /// <summary>
    /// Nombre: PlantillaWordController
    /// Ficheros: PlantillaWordController.cs
    /// Descripción:  OBTENCIÓN DE DOCUMENTO DESDE UNA PLANTILLA
    /// Fecha: 12/01/2010, 15/01/2011
    /// </summary>
    partial class PlantillaWordController : BaseController
    {
        /// <summary>
        /// Handler for image merge fields. Only the field names Image1 to Image7 get a chart. Any
        /// other image field leaves e.Image unchanged. The chart data and currency come from
        /// instance fields, so they must be loaded before the merge runs.
        /// </summary>
        void MailMerge_MergeImageField(object sender, MergeImageFieldEventArgs e)
        {
            //Creamos el objeto de reports que utilizaremos después
            VelvoRia.Reports.IReports iReports= VelvoRia.Reports.ReportsFactory.createReports();
            // The field name must match exactly, including case. A template field named "image1"
            // would get no chart.
            switch (e.FieldName)
            {
                // Image1 and Image2 draw the same "CC1" chart. Image1 uses the period data and
                // Image2 uses the to-date data.
                case "Image1":
                    e.Image = (Image)iReports.getGrafico(datosPeriodo, "Comparativo de Costos (del período)", "CC1", monedaAC);
                    break;
                case "Image2":
                    e.Image = (Image)iReports.getGrafico(datosOrigen, "Comparativo de Costos (a origen)", "CC1", monedaAC);
                    break;
                // Image3 and Image4 repeat that split for the "CC2" chart, which groups costs by
                // nature.
                case "Image3":
                    e.Image = (Image)iReports.getGrafico(datosPeriodo, "Comparativo de Costos por Naturaleza (del período)", "CC2",monedaAC);
                    break;
                case "Image4":
                    e.Image = (Image)iReports.getGrafico(datosOrigen, "Comparativo de Costos por Naturaleza (a origen)", "CC2",monedaAC);
                    break;
                // Image5 and Image6 are percentage charts of execution and certification progress.
                // Each uses its own data source.
                case "Image5":
                    e.Image = (Image)iReports.getGrafico(cPrevistos, "% de Ejecución del Proyecto (a origen)", "%",monedaAC);
                    break;
                case "Image6":
                    e.Image = (Image)iReports.getGrafico(vPrevista, "% de Certificación del Proyecto (a origen)", "%",monedaAC);
                    break;
                // Image7 uses the "I" chart type with the incidence data.
                case "Image7":
                    e.Image = (Image)iReports.getGrafico(datosInc, "Comparativo de incidencia de costos por naturaleza", "I",monedaAC);
                    break;
            }
        }
        
        /// <summary>
        /// Nombre: ExtraerPlantillaDeBDaDisco.
        /// Descripción: Método encargado de extraer una plantilla de la base de datos
        /// y guardarla en el disco.
        /// </summary>
        /// <param name="iCodPlantilla">Identificador de la plantilla a extraer</param>
        /// <returns>El path donde se ha extraido la plantilla</returns>
        private string ExtraerPlantillaDeBDaDisco(int iCodPlantilla)
        {
            //Declaramos la variable donde se guardará el path que retornaremos
            string s_path = string.Empty;
            //Leemos de base de datos la plantilla
            PlantillaWord objPlantilla = this.readPlantillaWord(iCodPlantilla);
            //Leemos su documento
            if (objPlantilla != null)
                objPlantilla.Documento = this.getPlantillaWordDocumento(objPlantilla.Codigo);
            //Si tenemos plantilla y esta tiene documento, la extraemos en un directorio temporal 
            if (objPlantilla != null && objPlantilla.Documento != null)
            {
                //Establecemos el directorio temporal
                s_path = this.getPathExtraccionPlantilla(objPlantilla.NombreDocumento);

                //Abrimos un flujo
                FileStream fs = new FileStream(s_path, FileMode.Create);
                //Escribimos en el flujo la plantilla
                fs.Write(objPlantilla.Documento, 0, objPlantilla.Documento.Length);
                //Cerramos el flujo
                fs.Close();
            }
            else
            {
                // An OrathorException with DisplayMessage is meant to reach the user as a message.
                throw new OrathorException("La plantilla que se intenta extraer no existe en la base de datos", ActionOnCatch.DisplayMessage);
            }
            // The returned path is where the template was written. FileMode.Create overwrites any
            // earlier file with the same name.
            return s_path;
        }

        /// <summary>
        /// Nombre: extraerPlantilladeBDaStream
        /// Descripción: Método encargado de extraer una plantilla de la base de datos
        /// y retornar un stream con su documento.
        /// </summary>
        /// <param name="iCodPlantilla">Identificador de la plantilla a extraer</param>
        /// <returns>Stream con el documento de la plantilla</returns>
        private MemoryStream extraerPlantilladeBDaStream(int iCodPlantilla)
        {
            //Leemos de base de datos la plantilla
            PlantillaWord objPlantilla = this.readPlantillaWord(iCodPlantilla);
            //Leemos su documento
            if (objPlantilla != null)
                objPlantilla.Documento = this.getPlantillaWordDocumento(objPlantilla.Codigo);

            //Si tenemos plantilla y esta tiene documento, retornamos el stream
            if (objPlantilla != null && objPlantilla.Documento != null)
            {
                // The stream wraps the stored bytes directly, with no copy to a file.
                return new MemoryStream(objPlantilla.Documento);
            }
            else
            {
                throw new OrathorException("La plantilla que se intenta extraer no existe en la base de datos", ActionOnCatch.DisplayMessage);
            }
        }

        /// <summary>
        /// Nombre: getPathExtraccionPlantilla
        /// Descripción: Método encargado de establecer el path de extracción de una plantilla.
        /// </summary>
        /// <param name="sNomDoc">Nombre del documento a extraer</param>
        /// <returns>El path del documento a generar</returns>
        private string getPathExtraccionPlantilla(string sNomDoc)
        {
            string s_path = "";
            // The base folder is the parent of the current user's ApplicationData folder, so the
            // path depends on the account running the process.
            DirectoryInfo dir = new DirectoryInfo(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
            // The document name is appended as it is. The \ZALVOVEX\Temp folder must already exist,
            // because it is not created here.
            s_path = dir.Parent.FullName + @"\ZALVOVEX\Temp\" + sNomDoc;
            return s_path;
        }

        /// <summary>
        /// Nombre: DocumentToArray
        /// Descripción: Método que convierte un documento(objeto Aspose.Words) a un array
        /// a utilizar por el cliente para mostrar su contenido.
        /// </summary>
        /// <param name="doc">Documento a convertir en array</param>
        /// <param name="format">Formato con que se guardará el documento</param>
        /// <param name="action">Parámetro utilizado por el cliente para saber la acción que
        /// debe realizar con este array retornado</param>
        /// <param name="fileName">Nombre con el que se guardará el documento</param>
        /// <returns>El reporte generado por este método en un array de byte que posteriormente
        /// convertiremos a archivo en el cliente</returns>
        internal PlantillaWordReportDTO DocumentToArray(Document doc, ConvertFileFormat format, ActionOnReturnReport action, string fileName)
        {
            // Doc is the default output format. Any format value not listed below is saved as Doc.
            Aspose.Words.SaveFormat eSaveFormat = Aspose.Words.SaveFormat.Doc;
            MemoryStream flujo;
            //Elegimos el formato de salida
            switch (format)
            {
                case ConvertFileFormat.Html:
                    eSaveFormat = Aspose.Words.SaveFormat.Html;
                    break;
                case ConvertFileFormat.OpenOffice:
                    eSaveFormat = Aspose.Words.SaveFormat.Rtf;
                    break;
                case ConvertFileFormat.PlainText:
                    eSaveFormat = Aspose.Words.SaveFormat.Text;
                    break;
                case ConvertFileFormat.Excel:
                    eSaveFormat = Aspose.Words.SaveFormat.Pdf;
                    break;
                case ConvertFileFormat.Word:
                    eSaveFormat =  Aspose.Words.SaveFormat.Docx;
                    break;
                case ConvertFileFormat.Pdf:
                    eSaveFormat = Aspose.Words.SaveFormat.Pdf;
                    break;                
            }
            //Creamos un flujo de memoria y guardamos el documento en él
             flujo = new MemoryStream();
            // The document is written to the memory stream, and its bytes to the file given by
            // fileName.
            doc.Save(flujo, eSaveFormat);
            File.WriteAllBytes(fileName, flujo.ToArray());
            // The DTO carries the requested format and action for the client to act on.
            PlantillaWordReportDTO dto = new PlantillaWordReportDTO { DocumentFormat = format, ReportArray = flujo.ToArray(), ActionOnReturn = action };
            return dto;
        }

        /// <summary>
        /// Nombre: CargarEncabezado
        /// Descripción: Método que carga los datos de la cabecera del reporte.
        /// </summary>
        /// <param name="sCodigoObra">Código de la obra</param>
        /// <param name="sCodTipoPres">Código del tipo de presupuesto</param>
        /// <param name="P">DataTable cabecera</param>
        private void CargarEncabezado(string sCodigoObra, string sCodTipoPres, DataTable P, bool esBC)
        {
            //Declaramos variables
            string sTipoPresupuesto = string.Empty;
            string sCodigoEmpresa = string.Empty;
            string sDescripcionEmpresa = string.Empty;
            string sDireccionEmpresa = string.Empty;
            string sCodPostalEmp = string.Empty;
            string sPoblacEmp = string.Empty;
            string sProvEmp = string.Empty;
            string sPaisEmp = string.Empty;
            string sTelefonoEmp = string.Empty;
            string sCifEmp = string.Empty;
            string sCodigoCliente = string.Empty;
            string sNombreCliente = string.Empty;
            string sDNICliente = string.Empty;
            string sDireccionCliente = string.Empty;
            string sCodPostalCli = string.Empty;
            string sPoblacionCli = string.Empty;
            string sProvinciaCli = string.Empty;
            string sPaisCli = string.Empty;
            string sCodObra = string.Empty;
            string sDescripcionObra = string.Empty;
            string sComentario = string.Empty;
            string sFinPrevisto = string.Empty;
            string sCodigoMoneda = string.Empty;
            string simboloMondea = string.Empty;
            string descripcionMonea = string.Empty;
            string sobservaciones = string.Empty;
            string sCodigoFormaPago = string.Empty;
            string sDescripcionFormaPago =string.Empty;

            FormaDePago objFormaDePago;

            //Leemos la obra
            ObraBCtl objObra = this.getInstance().readObraBCtlBase(sCodigoObra);
            // When the site is not found, the header row is still added. All site, client and
            // company fields are empty, and only the budget type is filled.
            if (objObra != null)
            {
                //Leemos datos del cliente
                ClienteTercerosBCtl objCliente = getInstance().ReadClienteTercerosBCtlHeader(objObra.CodigoClientes);
                // Client fields stay empty when the site's client is not found.
                if (objCliente != null)
                {
                    if(esBC)
                    sCodigoCliente = objCliente.CltCodM;
                    else
                    sCodigoCliente = objCliente.Codigo.ToString();
                    
                    sNombreCliente = objCliente.NombreCompleto;
                    sDNICliente = objCliente.DNI;
                    sDireccionCliente = objCliente.Direccion;
                    sCodPostalCli = objCliente.CodigoPostal;
                    sPoblacionCli = objCliente.Poblacion;
                    sProvinciaCli = objCliente.Provincia;
                    sPaisCli = objCliente.Pais;
                }                
                
                // A FinPrevisto equal to DateTime's minimum value (year 1, month 1, day 1) means
                // no date was set, so the field stays empty instead of printing that date.
                if (!objObra.FinPrevisto.Equals(new DateTime(1, 1, 1)))
                    sFinPrevisto = objObra.FinPrevisto.ToShortDateString();
                else
                    sFinPrevisto = string.Empty;

                sobservaciones = string.Empty;
                //Leemos datos del C.P.
                CodigoPostal objCP = this.getInstance().readCodigoPostal((long)objObra.CodigoPostal);
                // The BC header uses the ObrCodM code. The other header uses the plain Codigo. The
                // client code follows the same rule above.
                if (esBC)
                    sCodObra = objObra.ObrCodM;
                else
                    sCodObra = objObra.Codigo;

                sDescripcionObra = objObra.Descripcion;
                sComentario = objObra.Comentario;
                sCodigoFormaPago = objObra.CodigoFormaPago;
                // The payment method description stays empty when the code is not found.
                objFormaDePago = getInstance().readFormaDePago(sCodigoFormaPago);
                if (objFormaDePago != null)
                {
                    sDescripcionFormaPago = objFormaDePago.Descripcion;
                }
                // Company and currency data are read only when the site's postal code resolves.
                // With no postal code, every company and currency field stays empty.
                if (objCP != null)
                {
                    //Leemos la empresa por el objeto
                    EmpresaBCtl objEmpresaBCtl = getInstance().readEmpresaBCtlBase(objObra.Empresa);
                    if (objEmpresaBCtl != null)
                    {
                        // This fills the company's postal code, town, province and country before
                        // they are copied below. Those reads depend on it having run first.
                        this.ReadDatosExternosEmpresa(objEmpresaBCtl);

                        sCodigoEmpresa = objEmpresaBCtl.EmpCodM;
                        sDescripcionEmpresa = objEmpresaBCtl.Denominacion;
                        sDireccionEmpresa = objEmpresaBCtl.Domicilio;
                        sTelefonoEmp = objEmpresaBCtl.Telefono;
                        sCifEmp = objEmpresaBCtl.Cif;

                        //Leemos la moneda
                        sCodigoMoneda = this.getCodigoMonedaPresupuesto(sCodigoObra, sCodTipoPres,objEmpresaBCtl);

                        //Leemos el CP de la empresa
                        sCodPostalEmp = objEmpresaBCtl.CodigoPostal;
                        sPoblacEmp = objEmpresaBCtl.NomPoblacionEmpresa;
                        sProvEmp = objEmpresaBCtl.NomProvinciaEmpresa;
                        sPaisEmp = objEmpresaBCtl.NomPaisEmpresa;
                    }
                }
            }
            //Si tenemos moneda, leemos sus datos
            if (sCodigoMoneda != null && sCodigoMoneda != string.Empty)
            {
                // Currency symbol and description are looked up only for the BC header, because
                // only that row has columns for them.
                if (esBC)
                {
                    Moneda objMoneda = getInstance().readMoneda(sCodigoMoneda);
                    if (objMoneda != null)
                    {
                        simboloMondea = objMoneda.Simbolo;
                        descripcionMonea = objMoneda.Descripcion;
                    }               
                }
            }                
            //Leemos el Tipo de Presupuesto
            TipoPresupuesto objTipoPres = getInstance().readTipoPresupuesto(sCodTipoPres);
            if (objTipoPres != null)
            {
                sTipoPresupuesto = objTipoPres.Descripcion;
            }
            // The two row layouts must match the column order of the DataTable passed in as P. The
            // BC row has 29 values. It adds the company and client codes, the comment and three
            // currency values. The other row has 23 values. A mismatch in count or order puts
            // values under the wrong merge fields.
            if (esBC)
            {
                P.Rows.Add(new object[] 
                    {
                        //Tipo pres
                        sCodTipoPres,sTipoPresupuesto,
                        //Emp
                        sCodigoEmpresa,sDescripcionEmpresa,sDireccionEmpresa,sPoblacEmp,sCodPostalEmp,sProvEmp,sPaisEmp,sTelefonoEmp,sCifEmp,
                        //cliente
                        sCodigoCliente,sNombreCliente,sDNICliente,sDireccionCliente,sCodPostalCli,sPoblacionCli,sProvinciaCli,sPaisCli,
                        //obra
                        sCodObra,sDescripcionObra,sComentario,
                        //moneda
                        sCodigoMoneda,simboloMondea,descripcionMonea,
                        //otros
                        sFinPrevisto,sobservaciones,sCodigoFormaPago,sDescripcionFormaPago
                    }
                    );
            }
            else
            {
                // This layout leaves out the company code, client code, comment and currency
                // columns. Its table must be built without them.
                P.Rows.Add(new object[] 
                    {
                        //Tipo pres
                        sCodTipoPres,sTipoPresupuesto,
                        //Emp
                        sDescripcionEmpresa,sDireccionEmpresa,sPoblacEmp,sCodPostalEmp,sProvEmp,sPaisEmp,sTelefonoEmp,sCifEmp,
                        //cliente
                        sNombreCliente,sDNICliente,sDireccionCliente,sCodPostalCli,sPoblacionCli,sProvinciaCli,sPaisCli,
                        //obra
                        sCodObra,sDescripcionObra,
                        //Otros
                        sFinPrevisto,sobservaciones,sCodigoFormaPago,sDescripcionFormaPago
                    }
                    );
            }
        }

        /// <summary>
        /// Ontiene la moneda que corresponde al dato de cabecera
        /// en funcion del tipo de presupuesto
        /// </summary>
        /// <param name="sCodigoObra">Código de la Obra</param>
        /// <param name="sCodTipoPres">CÓdigo del Tipo de Presupuesto</param>
        /// <returns>código de la moneda a mostrar en la cabecera</returns>
        private string getCodigoMonedaPresupuesto(string sCodigoObra, string sCodTipoPres,Empresa objEmpresa)
        {

            //Se obtiene el presupueso
            VelvoRia.Core.PresupuestosObra.Presupuestos.Presupuesto objPre = this.getInstance().readObraPres(sCodigoObra,sCodTipoPres);
            string s_codigoMoneda="";
            // With no budget for this site and budget type, an empty code is returned, and the
            // header shows no currency.
            if (objPre != null)
            {
                // Currency rule: a cost budget always uses the company's legal currency. A budget
                // that is only certification uses its own ObrMonPC when that is not blank, and the
                // legal currency otherwise. A budget that is neither also uses the legal currency.
                if (objPre.ObrTPreCos)
                {
                    s_codigoMoneda= objEmpresa.MonedaLegal;
                }
                else if (!objPre.ObrTPreCos & objPre.ObrTPreCer)
                {
                    // A value made only of spaces counts as blank and falls back to the legal
                    // currency.
                    if (objPre.ObrMonPC != null && objPre.ObrMonPC.Trim() != string.Empty)                    
                    {
                        s_codigoMoneda = objPre.ObrMonPC;
                    }
                    else
                    {
                        s_codigoMoneda= objEmpresa.MonedaLegal;
                    }                    
                }
                else if (!objPre.ObrTPreCos & !objPre.ObrTPreCer)
                {
                    s_codigoMoneda = objEmpresa.MonedaLegal;                    
                }
            }
            // The result can be an empty string. The caller checks for both null and empty before
            // reading the currency.
            return s_codigoMoneda;
        }

        /// <summary>
        /// Nombre: AppendDoc
        /// Descripción: Método que añade un documento word a otro existente
        /// </summary>
        /// <param name="dstDoc">Documento destino</param>
        /// <param name="srcDoc">Documento origen a insertar en el destino</param>
        /// <param name="firstPage">Booleano que indica si el documento a insertar continúa en la misma página o empieza en una nueva</param>
        private void AppendDoc(Document dstDoc, Document srcDoc, Boolean firstPage)
        {
            // The first section of the source decides whether the appended content continues on
            // the current page or starts a new one. Later sections keep their own section-start
            // settings.
            srcDoc.FirstSection.PageSetup.SectionStart =  (firstPage ? Aspose.Words.SectionStart.Continuous : Aspose.Words.SectionStart.NewPage);

            // importamos cada sección del documento origen en el de destino
            foreach (Section srcSection in srcDoc)
            {
                // la llamada a ImportSection no funciona correctamente cuando el documento origen tiene cabeceras
                // o pie de página. En su lugar menos intuitivo pero que funciona correctamente
                Node dstNode = dstDoc.ImportNode(srcSection, true, Aspose.Words.ImportFormatMode.KeepSourceFormatting);
                // Sections are appended in source order, so the destination ends with the source's
                // sections in their original sequence.
                dstDoc.AppendChild(dstNode);
            }
        }
        
        /// <summary>
        /// Nombre: setLicense
        /// Descripción: Método encargado de establecer la licencia del paquete aspose
        /// </summary>
        private void setLicense()
        {
            // The license is set once and then kept in the field, so later calls skip loading the
            // license file again.
            if (license == null)
            {
                license = new Aspose.Words.License();
                
                // A relative file name is resolved by the Aspose library, not against a path built
                // here.
                license.SetLicense("Aspose.Words.lic");
            }
        }

        /// <summary>
        /// Nombre: CadenaAleatoria.
        /// Descripcion: Método encargado de obtener una cadena aleatoria.
        /// </summary>
        /// <returns>Una cadena aleatoria</returns>
        private string ObtenerCadenaAleatoria()
        {
            string cad = "";

            using (RandomNumberGenerator objRandom = RandomNumberGenerator.Create())
            {
                byte[] aleatorio = new byte[4];
                // This builds 20 digits from four random bytes each. Taking the value modulo 9
                // gives digits from 0 to 8. For example, 4000000000 % 9 = 4.
                for (int i = 1; i <= 20; i++)
                {
                    objRandom.GetBytes(aleatorio);
                    cad = cad + (BitConverter.ToUInt32(aleatorio, 0) % 9).ToString();
                }
            }
            return cad;
        }

        /// <summary>
        /// Completa los datos de la dirección, adicionalmente al C.P., de de la empresa
        /// </summary>
        /// <param name="objBaseEmpresa">Empresa a completar</param>
        private void ReadDatosExternosEmpresa(Empresa objBaseEmpresa)
        {
            //Leemos el C.P
            CodigoPostal objCP = getInstance().readCodigoPostal((long)objBaseEmpresa.CodPostal);
            // Each level is read only when the one before it resolved: postal code, then province,
            // then country. A missing postal code leaves every address field on the company
            // unchanged.
            if (objCP != null)
            {
                objBaseEmpresa.CodigoPostal = objCP.CodPos;
                objBaseEmpresa.NomPoblacionEmpresa = objCP.Poblacion;

                //Leemos la provincia
                Provincia objProvincia = getInstance().readProvincia(objCP.Provincia);
                if (objProvincia != null)
                {
                    objBaseEmpresa.CodigoProvincia = objProvincia.REGIACOD;
                    objBaseEmpresa.NomProvinciaEmpresa= objProvincia.REGIDEN;

                    //Leemos el pais
                    Pais objPais = getInstance().readPais(objProvincia.PAISCOD);
                    if (objPais != null)
                    {
                        objBaseEmpresa.CodigoPais = objPais.Codigo;
                        objBaseEmpresa.NomPaisEmpresa = objPais.Nombre;

                    }
                }
            }
        }

        /// <summary>
        /// Nombre: ImprimirBC
        /// Descripción: Método encargado de la impresión de todos los datos de entidades externas de la BC
        /// </summary>
        /// <param name="sUsuario">Usuario que lanza la impresión</param>
        /// <param name="sOrigen">Identificador del origen del documento para la rescatar la plantilla de plantillas temporales o no temporales</param>
        /// <param name="sSerie">Número se serie de la factura de venta</param>
        /// <param name="objPlantilla">Objeto plantilla de word</param>
        /// <param name="cabecera">Datatable con la cabecera del documento</param>
        /// <param name="lineas">Dataset con las líneas del documento incluidas regiones</param>
        /// <returns>Url del documento generado</returns>
        private string ImprimirBC(string sUsuario, string sOrigen, string sSerie, PlantillaWord objPlantilla, DataTable cabecera, DataSet lineas)
        {
            try
            {
                //Establecemos la licencia
                this.setLicense();
                
                //Cargamos su documento
                Document doc = null;

                // Where the template is read from, temporary or stored, depends on sOrigen.
                objPlantilla.Documento = getDocumentoBC(sOrigen, objPlantilla.Codigo);

                if (objPlantilla.Documento != null)
                {
                    //Cargamos el documento de la plantilla en un memory stream
                    doc = new Document(new MemoryStream(objPlantilla.Documento));
                }

                //Si tenemos documento
                if (doc != null)
                {
                    //Rellenamos los campos de la plantilla de fusión
                    doc.MailMerge.Execute(cabecera);
                    doc.MailMerge.ExecuteWithRegions(lineas);

                    //Generamos la ruta de salida del documento
                    string sURL = VelvoRia.Config.Configuration.PublicIPServer;
                    // The file name is series, then template type, with a .pdf extension. Its
                    // folder is the random one above, so the same name can repeat across prints.
                    string sNombreAlt = sSerie+ "_" + objPlantilla.Tipo + ".pdf";
                    string sRuta = VelvoRia.Config.Configuration.UrlDownload;
                    // The folder name is the user plus 20 random digits, for example
                    // "/ana_04718230561827304415". Repeated prints by the same user go to separate
                    // folders.
                    string subCarpeta = @"/" + sUsuario + "_" + ObtenerCadenaAleatoria();
                    sRuta = sRuta+subCarpeta;
                    // CreateDirectory does nothing if the folder already exists and creates any
                    // missing parent folders.
                    System.IO.Directory.CreateDirectory(sRuta);
                    sRuta = sRuta +@"/" +  sNombreAlt;
                    subCarpeta = subCarpeta + "/" + sNombreAlt;

                    // The document is always saved as PDF here, whatever the template format.
                    doc.Save(sRuta, SaveFormat.Pdf);


                    // The returned link joins the public server with "/download" and the same
                    // subfolder path that was used on disk. This assumes UrlDownload is served at
                    // that address.
                    return "http://" + sURL + "/download" + subCarpeta;
                }
                // An empty string means the template had no document, so nothing was generated.
                return string.Empty;

            }
            catch (OrathorException ex)
            {
                // Only OrathorException is caught and wrapped. Other exceptions pass through
                // unchanged.
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Nombre: VerCamposDeLaPlantilla.
        /// Descripción: Método que retorna todos los campos de una plantilla.
        /// </summary>
        /// <param name="tipoPlantilla">Tipo de Plantilla</param>
        /// <returns>El dataset lleno con todos los datos de la plantilla</returns>
        public DataSet VerCamposDeLaPlantilla(string tipoPlantilla)
        {
            // The data set and its single table share the name "CamposDePlantilla". Callers may
            // look the table up by that name.
            DataSet dstCampos = new DataSet("CamposDePlantilla");

            DataTable dtCamposPlantilla = new DataTable("CamposDePlantilla");
            // Each row describes one merge field: its group (Tipo), its field name (Campo) and a
            // readable label (Descripcion).
            dtCamposPlantilla.Columns.Add("Tipo", typeof(string));
            dtCamposPlantilla.Columns.Add("Campo", typeof(string));
            dtCamposPlantilla.Columns.Add("Descripcion", typeof(string));

            dstCampos.Tables.Add(dtCamposPlantilla);

            // Template type names must match exactly. An unknown type returns the table with
            // columns but no rows.
            switch (tipoPlantilla)
            {
                #region plantillas previstas
                //PETICIONES DE PRECIO
                case "PeticionPrecioArticulos":
                    VerCamposDeLaPlantillaPeticionPrecioArticulos(dstCampos);
                    break;

                //SUMINISTROS
                case "SuministroArticulos":
                    VerCamposDeLaPlantillaSuministroArticulos(dstCampos);
                    break;

                //PEDIDOS
                case "PedidoArticulos":
                    VerCamposDeLaPlantillaPedidoArticulos(dstCampos);
                    break;

                //PEDIDOS COMPRA 
                case "PedidosManuales":
                    VerCamposDeLaPlantillaPedidoCompraConPrecio(dstCampos);
                    break;

                case "PeticionPrecioDescompuestos":
                    VerCamposDeLaPlantillaPeticionPrecioDescompuestos(dstCampos);
                    break;

                case "GeneracionSubcontratas":
                    VerCamposDeLaPlantillaGeneracionSubcontratas(dstCampos);
                    break;

                case "RetencionDeIVA":
                    VerCamposDeLaPlantillaRetencionDeIva(dstCampos);
                    break;

                //FACTURAS DE VENTA 
                case "FacturasDeVentaFacturas":
                    VerCamposDeLaPlantillaFacturasDeVentaFacturas(dstCampos);
                    break;

                case "FacturasDeVentaAlbaranes":
                    VerCamposDeLaPlantillaFacturasDeVentaAlbaranes(dstCampos);
                    break;

                //RESEVAS 
                case "DocumentoDeReserva":
                    VerCamposDeLaPlantillaDocumentoDeReserva(dstCampos);
                    break;

                case "CotizacionProducto":
                    VerCamposDeLaPlantillaCotizacionProducto(dstCampos);
                    break;

                case "Pagares":
                    VerCamposDeLaPlantillaReimpresionPagares(dstCampos);
                    break;

                case "DatosDeTrabajadores":
                    VerCamposDeLaPlantillaDatosDeTrabajadores(dstCampos);
                    break;

                //PRESUPUESTOS
                case "POBasica":
                    VerCamposDeLaPlantillaBasicaPO(dstCampos);
                    break;

                case "POConDescripcionesLargas":
                    VerCamposDeLaPlantillaConDescripcionesPO(dstCampos);
                    break;

                case "POConLineasDeMedicion":
                    VerCamposDeLaPlantillaConLineasMedicionPO(dstCampos);
                    break;

                case "POCompleta":
                    VerCamposDeLaPlantillaCompletaPO(dstCampos);
                    break;

                case "POHojaFinal":
                    VerCamposDeLaPlantillaHojaFinalPresupuestos(dstCampos);
                    break;

                case "MPBasica":
                    VerCamposDeLaPlantillaBasicaMP(dstCampos);
                    break;

                case "MPConDescripcionesLargas":
                    VerCamposDeLaPlantillaConDescripcionesMP(dstCampos);
                    break;

                case "MPConLineasDeMedicion":
                    VerCamposDeLaPlantillaConLineasMedicionMP(dstCampos);
                    break;

                case "MPCompleta":
                    VerCamposDeLaPlantillaCompletaMP(dstCampos);
                    break;

                //CERTIFICACIONES
                case "MCBasica":
                    VerCamposDeLaPlantillaBasicaMC(dstCampos);
                    break;

                case "MCConDescripcionesLargas":
                    VerCamposDeLaPlantillaConDescripcionesMC(dstCampos);
                    break;

                case "MCConLineasDeMedicion":
                    VerCamposDeLaPlantillaConLineasMedicionMC(dstCampos);
                    break;

                case "MCCompleta":
                    VerCamposDeLaPlantillaCompletaMC(dstCampos);
                    break;

                case "MCHojaFinal":
                    VerCamposDeLaPlantillaHojaFinalCertificacion(dstCampos);
                    break;

                case "Certificacion":
                    VerCamposDeLaPlantillaCertificacion(dstCampos);
                    break;

                //Manuales
                case "Manuales":
                    VerCamposDeLaPlantillaManuales(dstCampos);
                    break;

                //CentroDeCostos
                case "CentroDeCostos":
                    VerCamposDeLaPlantillaCentroDeCostos(dstCampos);
                    break;

                //Letras
                case "Letras":
                    VerCamposDeLaPlantillaLetras(dstCampos);
                    break;

                //Alquileres
                case "Alquileres":
                    VerCamposDeLaPlantillaAlquileres(dstCampos);
                    break;

                #endregion
            }

            // The data set is returned even when no rows were added.
            return dstCampos;
        }

        /// <summary>
        /// Lists the header fields, then the item fields, of the supply template.
        /// </summary>
        private static void VerCamposDeLaPlantillaSuministroArticulos(DataSet dataSetCampos)
        {

            //Encabezados
            CrearElementoEncabezado(dataSetCampos, @"\CodigoContr\", "Código de contrato");
            // PoblacionEmp is listed here and again further down, so it appears twice in the
            // result.
            CrearElementoEncabezado(dataSetCampos, @"\PoblacionEmp\", "Población Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\FechaContrato\", "Fecha Contrato");

            CrearElementoEncabezado(dataSetCampos, @"\NombreEmp\", "Nombre Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\DireccionEmp\", "Dirección Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\TelefonoEmp\", "Teléfono de la empresa");
            CrearElementoEncabezado(dataSetCampos, @"\CPEmp\", "Código Postal Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\PoblacionEmp\", "Población Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\ProvinciaEmp\", "Provincia Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\PaisEmp\", "País Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\CIFEmp\", "CIF Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\NombreApoderadoEmp\", "Apoderado Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\NIFApoderadoEmp\", "NIF Apoderado Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\CargoApoderadoEmp\", "Cargo Apoderado Empresa");
            CrearElementoEncabezado(dataSetCampos, @"\NotarioApoderadoEmp\", "Notario Apoderado Empresa");

            CrearElementoEncabezado(dataSetCampos, @"\NombreProv\", "Nombre Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\DireccionProv\", "Dirección Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\CPProv\", "Código Postal Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\PoblacionProv\", "Población Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\ProvinciaProv\", "Provincia Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\PaisProv\", "Pais del proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\NIFProv\", "NIF/CIF Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\NombreApoderadoProv\", "Nombre Apoderado Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\CargoApoderadoProv\", "Cargo Apoderado Proveedor");
            CrearElementoEncabezado(dataSetCampos, @"\NotarioApoderadoProv\", "Notario Apoderado Proveedor");

            CrearElementoEncabezado(dataSetCampos, @"\DiasEntrega\", "Días entrega");
            CrearElementoEncabezado(dataSetCampos, @"\ImporteAval\", "Aval");
            CrearElementoEncabezado(dataSetCampos, @"\ImporteAnticipo\", "Importe Anticipo");
            CrearElementoEncabezado(dataSetCampos, @"\PorcentajeAnticipo\", "Porcentaje Anticipo");
            CrearElementoEncabezado(dataSetCampos, @"\FormaPago\", "Forma Pago");

            CrearElementoEncabezado(dataSetCampos, @"\NombreObra\", "Nombre Obra");
            CrearElementoEncabezado(dataSetCampos, @"\DireccionObra\", "Dirección Obra");
            CrearElementoEncabezado(dataSetCampos, @"\CPObra\", "Código Postal Obra");
            CrearElementoEncabezado(dataSetCampos, @"\PoblacionObra\", "Población Obra");
            CrearElementoEncabezado(dataSetCampos, @"\ProvinciaObra\", "Provincia Obra");

            //Artículos

            const string TIPO = "Artículos";
            // The "A." prefix names the item region's fields. These rows are grouped under
            // "Artículos", while the header rows are listed through a separate helper.
            CrearNuevoElemento(dataSetCampos, @"\A.ArtCod\", "Código Artículo", TIPO);
            CrearNuevoElemento(dataSetCampos, @"\A.ArtDes\", "Nombre Artículo", TIPO);
            CrearNuevoElemento(dataSetCampos, @"\A.Precio\", "Precio Artículo", TIPO);
            CrearNuevoElemento(dataSetCampos, @"\A.FePetici\", "Fecha Petición", TIPO);
            CrearNuevoElemento(dataSetCampos, @"\A.FeRecepc\", "Fecha Recepción", TIPO);
            CrearNuevoElemento(dataSetCampos, @"\A.Descuent\", "Descuento", TIPO);
            CrearNuevoElemento(dataSetCampos, @"\A.Unidades\", "Unidades", TIPO);
        }
    }
}
