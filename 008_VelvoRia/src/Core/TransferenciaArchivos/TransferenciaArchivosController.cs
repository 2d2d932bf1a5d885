/*
 * Moves stored attachments between a server folder, the database, temporary download folders and
 * Picasa Web Albums. SaveDirectoryFiles reads every file in a folder, turns each into a record for
 * one kind of entity, writes it through getInstance(), and then deletes the file and the folder.
 * ViewFile goes the other way: it reads one stored record, writes its bytes into a new folder
 * under the download path, and returns a public URL for it. The Picasa methods manage albums and
 * photos for project records (obras). They share userGoogle and passGoogle, which
 * setPicasaCredentials loads when needed, and each call logs in again through getPicasaService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Utils;
using Google.GData.Photos;
using System.Drawing;
using VelvoRia.Core.ImputacionCostos.Facturas;
using Google.GData.Extensions;
using Google.GData.Client;


namespace VelvoRia.Core.TransferenciaArchivos
{
    /// <summary>
    /// Every database read and write goes through the object returned by getInstance(). The
    /// dataBaseAccess and commonAtributes passed to the constructor are handed on to BaseController
    /// unchanged.
    /// </summary>
    internal class TransferenciaArchivosController : BaseController
    {
        #region CONSTANTES

        /// <summary>
        /// Access level given to each album that createAlbumObra creates, so albums are made
        /// public.
        /// </summary>
        private const string ACCESO_PUBLICO = "public";
        /// <summary>
        /// Put in place of the user name in the feed URIs when the caller passes isDefaultUser as
        /// true.
        /// </summary>
        private const string DEFECTO = "default";
        /// <summary>
        /// Extensions that getImageName appends after checking the decoded image's raw format.
        /// IMG_JPG is also the fallback when the format is not recognised.
        /// </summary>
        private const string IMG_GIF = ".gif";
        private const string IMG_PNG = ".png";
        private const string IMG_BMP = ".bmp";
        private const string IMG_ICO = ".ico";
        private const string IMG_TIF = ".tif";
        private const string IMG_JPG = ".jpg";
        #endregion

        /// <summary>
        /// Google account name and password shared by all the Picasa methods. Both stay null until
        /// isValidUserGoogle assigns them or setPicasaCredentials loads them, and the URI builders
        /// use userGoogle as the account segment.
        /// </summary>
        private string userGoogle;
        private string passGoogle;
        /// <summary>
        /// Holds the service built by the most recent getPicasaService call. Each call replaces it
        /// with a newly logged-in instance, so nothing reuses it between calls.
        /// </summary>
        private PicasaService _service;

        public TransferenciaArchivosController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }


        /// <summary>
        /// Creates a folder named directoryName under "upload" in the web application's root and
        /// returns true. Directory.CreateDirectory also creates missing parent folders and does
        /// nothing if the folder already exists, so calling this twice is harmless.
        /// </summary>
        public Boolean CreateServerDirectory(string directoryName)
        {
            try
            {

                String temp = System.Web.HttpRuntime.AppDomainAppPath;
                // AppDomainAppPath usually ends with a separator, so the result can contain a
                // doubled slash, which Windows path handling accepts. directoryName is appended
                // exactly as given.
                temp = temp + "/upload/" + directoryName;
                System.IO.Directory.CreateDirectory(temp);
                return true;
            }
            catch (Exception e)
            {
                // Only the message is kept; the original exception type and stack trace are
                // dropped. As a result this method either returns true or throws, and it never
                // returns false.
                throw new System.Exception(e.Message);
            }
        }

        /// <summary>
        /// Imports every file directly inside the folder ruta as an attachment of the entity chosen
        /// by entidad, then removes the files and the folder. codigoentidad identifies the owner
        /// record. The invoice arguments are read only for FACTURACOMPRA, except proveedorFactura,
        /// which is also the opportunity version for CRMOPORTUNIDADES. idioma is read only for
        /// PLANTILLAWORD, and user only for the CRM and ALMARTICULO cases.
        /// </summary>
        public Boolean SaveDirectoryFiles(string ruta, string codigoentidad, string tipo, string entidad,
                                          string idioma, string user, string empresaFactura, DateTime fechaFactura, string numeroFactura,
                                           string proveedorFactura, string tipodocumentoFactura)
        {
            try
            {

                // GetFiles without a search option lists top-level files only. Files in subfolders
                // are never imported, yet the recursive Directory.Delete at the end removes them
                // too.
                String[] files = System.IO.Directory.GetFiles(ruta);
                int cont;

                // The entity name is matched without regard to case, so "cliente" and "CLIENTE"
                // pick the same branch. A name that matches no case imports nothing, but the
                // folder and its files are still deleted afterwards.
                switch (entidad.ToUpper())
                {
                    case "CLIENTE":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.Terceros.ArchivoTercero archivo = new VelvoRia.Core.Terceros.ArchivoTercero();
                            // CLIENTE, PROVEEDOR and TRABAJADOR parse codigoentidad as an int, and
                            // the CRM and ALMARTICULO cases parse it as a long. Text that is not a
                            // number throws FormatException, which stops the whole import.
                            archivo.CodTercero = int.Parse(codigoentidad);
                            archivo.IdArchivo = 0L;
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaVencimiento = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            // ConvertSizeToKB rounds to whole KB with scale zero, so its ToString
                            // is a plain integer that int.Parse accepts. For example, 1,536 bytes
                            // gives 1.5, which rounds to "2", and Size_KB becomes 2.
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeClienteArchivoBCtl(archivo);
                            // Each file is deleted only after its record has been written. If a
                            // write throws partway through, the files already imported are gone
                            // and the rest stay in the folder.
                            file.Delete();
                        }
                        break;
                    case "PROVEEDOR":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.Terceros.ArchivoTercero archivo = new VelvoRia.Core.Terceros.ArchivoTercero();
                            archivo.CodTercero = int.Parse(codigoentidad);
                            archivo.IdArchivo = 0L;
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaVencimiento = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeProveedorArchivoBCtl(archivo);
                            file.Delete();
                        }
                        break;
                    case "EMPRESA":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.Comunes.ArchivoEmpresa archivo = new VelvoRia.Core.Comunes.ArchivoEmpresa();
                            archivo.CodEmpresa = codigoentidad;
                            archivo.IdArchivo = 0L;
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaVencimiento = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeArchivoEmpresaBCtl(archivo);
                            file.Delete();
                        }
                        break;
                    case "PROYECTO":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra archivo = new VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra();
                            // EMPRESA and PROYECTO pass codigoentidad as a string, so these two
                            // branches accept codes that are not numeric.
                            archivo.CodObra = codigoentidad;
                            archivo.IdArchivo = 0L;
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaVencimiento = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;
                            // The comparison is exact and case-sensitive, so only the type
                            // "Imagen" is also uploaded to the project's Picasa album. The upload
                            // has to happen here, before file.Delete, because insertImagenObra
                            // reopens the file from disk. If the upload fails, IdExterno is set to
                            // an empty string and the record is still saved.
                            if (archivo.Tipo == "Imagen")
                            {
                                string codExterno = insertImagenObra(codigoentidad, file);
                                archivo.IdExterno = codExterno;
                            }

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeArchivoObraBCtl(archivo);
                            file.Delete();
                        }
                        break;
                    case "TRABAJADOR":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.ImputacionCostos.Ficheros.ArchivoTrabajador archivo = new VelvoRia.Core.ImputacionCostos.Ficheros.ArchivoTrabajador();
                            // This record type names its id and type fields CodArchivo and
                            // TipoArchivo, but it receives the same values as the other branches.
                            archivo.CodTrabajador = int.Parse(codigoentidad);
                            archivo.CodArchivo = 0L;
                            archivo.TipoArchivo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaVencimiento = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeArchivoTrabajadorBCtl(archivo);
                            file.Delete();
                        }
                        break;
                    case "FACTURACOMPRA":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            // Invoice attachments ignore codigoentidad. They are keyed by company,
                            // date, number, supplier and document type, and proveedorFactura must
                            // parse as a long.
                            ArchivoFacturas archivo = new ArchivoFacturas();
                            archivo.Codigo = 0L;
                            archivo.Descripcion = "";
                            archivo.Empresa = empresaFactura;
                            archivo.Fecha = fechaFactura;
                            archivo.FechaVencimiento = DateUtil.NullValueGenexus;
                            archivo.IdTipoArchivo = 0;
                            archivo.Nombre = file.Name;
                            archivo.NroFactura = numeroFactura;
                            archivo.PorDefecto = false;
                            archivo.Proveedor = long.Parse(proveedorFactura);
                            archivo.Tipo = tipo;
                            archivo.TipoDocumento = tipodocumentoFactura;
                            archivo.Archivo = bytes;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeArchivoFacturasBCtl(archivo);
                            file.Delete();
                        }

                        break;
                    case "PLANTILLAWORD":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            // Word templates take the file name as their description and get the
                            // idioma language. No size is calculated for them.
                            VelvoRia.Core.Comunes.PlantillaWord archivo = new VelvoRia.Core.Comunes.PlantillaWord();
                            archivo.Codigo = 0;
                            archivo.Tipo = tipo;
                            archivo.NombreDocumento = file.Name;
                            archivo.Descripcion = file.Name;
                            archivo.Documento = bytes;
                            archivo.Idioma = idioma;
                            this.getInstance().writePlantillaWordBCtl(archivo);
                            file.Delete();
                        }
                        break;

                    case "CRMCONTACTO":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.CRM.CrmContactosArchivos archivo = new VelvoRia.Core.CRM.CrmContactosArchivos();
                            // CRM contact, account and opportunity files get FechaAlta set to the
                            // null date value and are tagged with the uploading user.
                            archivo.IdContacto = long.Parse(codigoentidad);
                            archivo.IdArchivo = 0L;
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaAlta = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;
                            archivo.Usuario = user;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeCrmContactoArchivo(archivo);
                            file.Delete();
                        }
                        break;
                    case "CRMCUENTA":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.CRM.CrmCuentasArchivos archivo = new VelvoRia.Core.CRM.CrmCuentasArchivos();
                            archivo.IdCuenta = long.Parse(codigoentidad);
                            archivo.IdArchivo = 0L;
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaAlta = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;
                            archivo.Usuario = user;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeCrmCuentaArchivo(archivo);
                            file.Delete();
                        }
                        break;

                    case "CRMOPORTUNIDADES":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.CRM.CrmOportunidadesArchivos archivo = new VelvoRia.Core.CRM.CrmOportunidadesArchivos();
                            archivo.IdOportunidad = long.Parse(codigoentidad);
                            // For opportunities, the proveedorFactura argument carries the version
                            // id rather than a supplier.
                            archivo.IdOportunidadVersion = long.Parse(proveedorFactura);
                            archivo.IdArchivo = 0L;
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaAlta = DateUtil.NullValueGenexus;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;
                            archivo.Usuario = user;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeCrmOportunidadesArchivos(archivo);
                            file.Delete();
                        }
                        break;

                    case "CRMACTIVIDAD":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.CRM.CRMActividadArchivo archivo = new VelvoRia.Core.CRM.CRMActividadArchivo();
                            archivo.IdActividad = long.Parse(codigoentidad);
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            // CRMACTIVIDAD and ALMARTICULO stamp FechaAlta with the current server
                            // time and leave IdArchivo unset.
                            archivo.FechaAlta = DateTime.Now;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;
                            archivo.Usuario = user;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeCRMActividadArchivo(archivo);
                            file.Delete();
                        }
                        break;
                    case "ALMARTICULO":
                        for (cont = 0; cont < files.Length; cont++)
                        {
                            FileInfo file = new FileInfo(files[cont]);
                            byte[] bytes = StreamFile(files[cont]);
                            VelvoRia.Core.Almacenes.AlmArticuloArchivo archivo = new VelvoRia.Core.Almacenes.AlmArticuloArchivo();
                            archivo.IdArticulo = long.Parse(codigoentidad);
                            archivo.Tipo = tipo;
                            archivo.Nombre = file.Name;
                            archivo.Descripcion = "";
                            archivo.IdTipoArchivo = 0;
                            archivo.FechaAlta = DateTime.Now;
                            archivo.PorDefecto = false;
                            archivo.Archivo = bytes;
                            archivo.Usuario = user;

                            decimal sizeKB;
                            sizeKB = ConvertSizeToKB(file.Length);
                            archivo.Size_KB = int.Parse(sizeKB.ToString());
                            this.getInstance().writeAlmArticuloArchivo(archivo);
                            file.Delete();
                        }
                        break;
                }

                // The recursive delete removes the folder and anything still in it. It runs only
                // when every file in the loop succeeded, because any exception skips straight to
                // the catch.
                System.IO.Directory.Delete(ruta, true);
                return true;
            }
            catch (Exception e)
            {
                // Files imported before the failure stay written and deleted, and the folder is
                // kept. The caller receives only the original message text.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Returns the whole file as a byte array from one Read call. Convert.ToInt32 throws
        /// OverflowException for files larger than int.MaxValue bytes.
        /// </summary>
        private byte[] StreamFile(String filename)
        {
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            byte[] imageData = new byte[fs.Length];
            // Read image data into byte array
            fs.Read(imageData, 0, System.Convert.ToInt32(fs.Length));
            // Close runs only when Read succeeds. Nothing else in this method releases the handle.
            fs.Close();
            return imageData;
        }


        /// <summary>
        /// Writes one stored attachment to a new folder under Config.Configuration.UrlDownload and
        /// returns the public URL for it. identidad and idarchivo are the record keys, and clave2
        /// is used only for CRMOPORTUNIDADES. An empty string comes back when the public IP setting
        /// is disabled, the entity is unknown, or the file could not be written.
        /// </summary>
        public string ViewFile(string usuario, string identidad, string idarchivo, string entidad, string clave2)
        {
            string ipServidorPublico = Config.Configuration.PublicIPServer;
            // The setting is compared to the literal text "NULL", not to a null reference. That
            // value turns off downloads without any error.
            if (ipServidorPublico != "NULL")
            {
                try
                {
                    VelvoRia.Core.Terceros.ArchivoTercero archivo;
                    String ruta;
                    String rutaexterna;
                    // Only the last path segment of usuario is kept. For example, "x/y/ana"
                    // becomes "ana", so the folder name cannot climb out of the download root.
                    usuario = Path.GetFileName(usuario);
                    switch (entidad.ToUpper())
                    {
                        case "CLIENTE":
                            archivo = new VelvoRia.Core.Terceros.ArchivoTercero();
                            archivo = getInstance().readClienteArchivo(int.Parse(identidad), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            // Each request gets its own folder, named after the user plus 20
                            // random digits, so two downloads of the same file name never
                            // overwrite each other.
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            // Path.GetFileName strips any folder part of the stored name. The same
                            // cleaned name is used for both the disk path and the URL.
                            ruta = ruta + "/" + Path.GetFileName(archivo.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo.Nombre);
                            // If the write fails, control breaks out of the switch and the method
                            // returns an empty string. The created folder is left in place.
                            if (writeByteArrayToFile(archivo.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "PROVEEDOR":
                            archivo = new VelvoRia.Core.Terceros.ArchivoTercero();
                            archivo = getInstance().readProveedorArchivo(int.Parse(identidad), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo.Nombre);
                            if (writeByteArrayToFile(archivo.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "EMPRESA":
                            VelvoRia.Core.Comunes.ArchivoEmpresa archivo1 = new VelvoRia.Core.Comunes.ArchivoEmpresa();
                            archivo1 = getInstance().readArchivoEmpresa(identidad, long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo1.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo1.Nombre);
                            if (writeByteArrayToFile(archivo1.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "PROYECTO":
                            VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra archivo2 = new VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra();
                            archivo2 = getInstance().readArchivoObra(identidad, long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo2.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo2.Nombre);
                            if (writeByteArrayToFile(archivo2.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "TRABAJADOR":
                            VelvoRia.Core.ImputacionCostos.Ficheros.ArchivoTrabajador archivo3 = new VelvoRia.Core.ImputacionCostos.Ficheros.ArchivoTrabajador();
                            archivo3 = getInstance().readArchivoTrabajador(int.Parse(identidad), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo3.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo3.Nombre);
                            if (writeByteArrayToFile(archivo3.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "FACTURACOMPRA":
                            ArchivoFacturas archivo5 = new ArchivoFacturas();
                            // Invoice files are looked up by the file id alone; identidad is not
                            // used.
                            archivo5 = getInstance().readArchivoFacturas((long.Parse(idarchivo)));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo5.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo5.Nombre);
                            if (writeByteArrayToFile(archivo5.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "PLANTILLAWORD":
                            VelvoRia.Core.Comunes.PlantillaWord archivoWord = new VelvoRia.Core.Comunes.PlantillaWord();
                            archivoWord = getInstance().readPlantillaWord(int.Parse(idarchivo));
                            // The template's bytes come from a separate call and are put into
                            // Documento before writing, so the record from readPlantillaWord is
                            // not relied on for content.
                            archivoWord.Documento = getInstance().getPlantillaWordDocumento(int.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivoWord.NombreDocumento);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivoWord.NombreDocumento);
                            if (writeByteArrayToFile(archivoWord.Documento, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "CRMCONTACTO":
                            VelvoRia.Core.CRM.CrmContactosArchivos archivo6 = new VelvoRia.Core.CRM.CrmContactosArchivos();
                            archivo6 = getInstance().readCrmContactoArchivo(long.Parse(identidad), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo6.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo6.Nombre);
                            if (writeByteArrayToFile(archivo6.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "CRMCUENTA":
                            VelvoRia.Core.CRM.CrmCuentasArchivos archivo7 = new VelvoRia.Core.CRM.CrmCuentasArchivos();
                            archivo7 = getInstance().readCrmCuentaArchivo(long.Parse(identidad), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo7.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo7.Nombre);
                            if (writeByteArrayToFile(archivo7.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "CRMOPORTUNIDADES":
                            VelvoRia.Core.CRM.CrmOportunidadesArchivos archivo8 = new VelvoRia.Core.CRM.CrmOportunidadesArchivos();
                            // Opportunity files need three keys: entity id, clave2 as the version,
                            // and file id.
                            archivo8 = getInstance().readCrmOportunidadesArchivos(long.Parse(identidad), long.Parse(clave2), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo8.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo8.Nombre);
                            if (writeByteArrayToFile(archivo8.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "CRMACTIVIDAD":
                            VelvoRia.Core.CRM.CRMActividadArchivo archivo9 = new VelvoRia.Core.CRM.CRMActividadArchivo();
                            archivo9 = getInstance().readCRMActividadArchivo(long.Parse(identidad), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo9.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo9.Nombre);
                            if (writeByteArrayToFile(archivo9.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                        case "ALMARTICULO":
                            VelvoRia.Core.Almacenes.AlmArticuloArchivo archivo10 = new VelvoRia.Core.Almacenes.AlmArticuloArchivo();
                            archivo10 = getInstance().readAlmArticuloArchivo(long.Parse(identidad), long.Parse(idarchivo));
                            ruta = Config.Configuration.UrlDownload;
                            rutaexterna = "/" + usuario + "_" + ObtenerCadenaAleatoria();
                            ruta = ruta + rutaexterna;
                            System.IO.Directory.CreateDirectory(ruta);
                            ruta = ruta + "/" + Path.GetFileName(archivo10.Nombre);
                            rutaexterna = rutaexterna + "/" + Path.GetFileName(archivo10.Nombre);
                            if (writeByteArrayToFile(archivo10.Archivo, ruta))
                            {
                                string urlCompleta = "http://" + ipServidorPublico + "/download" + rutaexterna;
                                return urlCompleta;
                            }
                            break;
                    }
                }
                catch (Exception e)
                {
                    throw new System.Exception(e.Message);
                }
            }
            // This is reached when PublicIPServer is "NULL", when the entity is unknown, or when
            // writeByteArrayToFile returned false.
            return string.Empty;
        }

        /// <summary>
        /// Builds a 20-character string of decimal digits from a cryptographic generator, for use
        /// in the download folder names. Each character is between 0 and 8, so the digit 9 never
        /// appears.
        /// </summary>
        private string ObtenerCadenaAleatoria()
        {
            string cadena = "";
            byte[] buffer = new byte[1];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                for (int i = 1; i <= 20; i++)
                {
                    // Bytes 252 to 255 are thrown away and drawn again. This leaves 252 possible
                    // values, and 252 = 9 × 28, so each of the nine results of the modulo below
                    // occurs exactly 28 times and is equally likely.
                    do
                    {
                        rng.GetBytes(buffer);
                    } while (buffer[0] >= 252);
                    // For example, a byte of 100 gives 100 % 9 = 1, so the character "1" is
                    // appended.
                    cadena += (buffer[0] % 9).ToString();
                }
            }
            return cadena;
        }

        /// <summary>
        /// Writes buff to fileName and returns true on success. Any exception is caught, its
        /// message is printed to the console, and false is returned instead of throwing.
        /// </summary>
        private Boolean writeByteArrayToFile(byte[] buff, string fileName)
        {
            Boolean exit = false;
            try
            {
                // FileMode.Create truncates an existing file of the same name or creates a new
                // one. The folder must already exist, which ViewFile ensures by creating it first.
                FileStream fs =
                    new FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                BinaryWriter w = new BinaryWriter(fs);
                w.Write(buff);
                // Closing the BinaryWriter also closes the FileStream beneath it and flushes the
                // bytes to disk.
                w.Close();
                exit = true;
            }
            catch (Exception ex2)
            {
                Console.WriteLine(ex2.Message);
            }
            return exit;
        }


        ///<see cref="TransferenciaArchivosController.ConvertSizeToKB"/>
        /// <summary>
        /// Conversión de bytes a KB
        /// </summary>
        /// <param name="bytes">Tamaño en bytes</param>
        /// <returns>Tamaño del archivo convertido de bytes a KB</returns>
        public decimal ConvertSizeToKB(double bytes)
        {
            decimal conversion;
            // A value that cannot be parsed or divided gives 0 instead of an exception. Worked
            // values: 1,000 bytes is 0.977 KB and rounds to 1; 500 bytes is 0.488 KB and rounds to
            // 0; 1,536 bytes is exactly 1.5 and rounds away from zero to 2.
            try
            {
                // The double is passed through a string to reach decimal, so the parse follows the
                // current culture's number format.
                conversion = Decimal.Round(Decimal.Divide(decimal.Parse(bytes.ToString()), decimal.Parse(1024.ToString())), 0, MidpointRounding.AwayFromZero);
            }
            catch { conversion = new decimal(0); }
            return conversion;
        }

        ///<see cref="TransferenciaArchivosController.CalculateSquare"/>
        /// <summary>
        /// Calcula el cuadrado de un número
        /// </summary>
        /// <param name="number">Número que vamos a calcular su cuadrado</param>
        /// <returns>double Retorna un double</returns>
        public double CalculateSquare(int number)
        {
            // Math.Pow works in double, so results above int.MaxValue stay exact. For example,
            // 46,341 squared is 2,147,488,281.
            return Math.Pow(number, 2);
        }

        ///<see cref="TransferenciaArchivosController.CalculateCube"/>
        /// <summary>
        /// Calcula el cubo de un número
        /// </summary>
        /// <param name="number">Número que vamos a calcular su cubo</param>
        /// <returns>double Retorna un double</returns>
        public double CalculateCube(int number)
        {
            // For example, 3 gives 27.0, and -2 gives -8.0 because an odd power keeps the sign.
            return Math.Pow(number, 3);
        }


        /// <summary>
        /// Builds a new PicasaService, logs in with userGoogle and passGoogle, and stores it in
        /// _service. Every Picasa call in this class calls this method, so each one performs a
        /// fresh login. The credentials must already be set, which callers ensure by calling
        /// setPicasaCredentials first.
        /// </summary>
        private PicasaService getPicasaService()
        {
            try
            {
                // The application name sent to Google is a fixed prefix followed by the account
                // name.
                _service = new PicasaService("ZalvovexBrickControl" + userGoogle);
                _service.setUserCredentials(userGoogle, passGoogle);
                // The ClientLogin token is requested straight away, so bad credentials fail here
                // instead of on the first query. A null token is simply not set.
                string token = _service.QueryClientLoginToken();
                if (token != null)
                {
                    _service.SetAuthenticationToken(token);
                }
                return _service;
            }
            catch (Google.GData.Client.InvalidCredentialsException e)
            {
                // Only InvalidCredentialsException is caught, and it is rethrown. Other errors
                // also propagate to the caller.
                throw e;
            }

        }

        /// <summary>
        /// Checks whether user and pass can log in to Picasa. The two values are stored in the
        /// shared fields first, so later Picasa calls use them whether or not they are valid.
        /// </summary>
        public bool isValidUserGoogle(string user, string pass)
        {
            try
            {
                // Because both fields are now set, setPicasaCredentials will not reload them from
                // the database. It returns false only if both arguments were null and no
                // integration data exists.
                userGoogle = user;
                passGoogle = pass;

                // getPicasaService throws InvalidCredentialsException on a rejected login, which
                // the catch turns into false. Any other exception, including OrathorException from
                // setPicasaCredentials, reaches the caller.
                if (this.setPicasaCredentials())
                {
                    // si se obtiene el servicio, el password es valido
                    this.getPicasaService();

                    return true;
                }
                else
                    return false;
            }
            catch (Google.GData.Client.InvalidCredentialsException)
            {
                // A wrong user or password gives false instead of an exception.
                return false;
            }
        }

        /// <summary>
        /// Builds an album feed URI of the form /data/feed/api/user/{user}/albumid/{albumID}. For
        /// example, user "obras" and album "123" end in /user/obras/albumid/123, or
        /// /user/default/albumid/123 when isDefaultUser is true.
        /// </summary>
        private string getUriAlbum(string user, bool isDefaultUser, string albumID)
        {
            string user_id1 = isDefaultUser ? DEFECTO : user;
            return "http://picasaweb.google.com/data/feed/api/user/" + user_id1 + "/albumid/" + albumID;
        }

        /// <summary>
        /// Same as getUriAlbum, with /photoid/{imageID} added to point at a single photo in the
        /// album.
        /// </summary>
        private string getUriImagen(string user, bool isDefaultUser, string albumID, string imageID)
        {
            string user_id1 = isDefaultUser ? DEFECTO : user;
            return "http://picasaweb.google.com/data/feed/api/user/" + user_id1 + "/albumid/" + albumID + "/photoid/" + imageID;
        }


        /// <summary>
        /// Creates a public Picasa album with the given title and summary, and returns its id. An
        /// empty string is returned when no credentials are available or the insert fails.
        /// </summary>
        public string createAlbumObra(string name, string summary)
        {
            try
            {
                string idAlbum = string.Empty;

                AlbumEntry entry = new AlbumEntry();
                entry.Title.Text = name;
                entry.Summary.Text = summary;

                AlbumAccessor ac = new AlbumAccessor(entry);
                // The accessor writes the access level into the entry, so it must be set before
                // the entry is inserted.
                ac.Access = ACCESO_PUBLICO;

                if (this.setPicasaCredentials())
                {
                    //Create album
                    Uri albumPostUri = new Uri(PicasaQuery.CreatePicasaUri(userGoogle));
                    // setPicasaCredentials must run first, because the post URI is built from
                    // userGoogle.
                    PicasaEntry albumCreada = this.getPicasaService().Insert(albumPostUri, entry);

                    AlbumAccessor acCom = new AlbumAccessor(albumCreada);
                    // The id comes from the entry returned by the server, not from the local
                    // entry, because only the created album has an id assigned.
                    idAlbum = acCom.Id;

                }

                // This is still empty when setPicasaCredentials returned false.
                return idAlbum;
            }
            catch (System.Exception)
            {
                // no hacemmos lanzamiento, porque no queremos que el error afecte a la 
                // ejecucion principal
                return string.Empty;
            }

        }

        /// <summary>
        /// Deletes the album whose id is idExterno. It returns true only when the album was found
        /// and deleted, and false for an empty id, missing credentials, an unknown album or any
        /// error.
        /// </summary>
        public Boolean deleteAlbumObra(string idExterno)
        {
            try
            {
                // An empty idExterno skips the lookup, and so does credential loading, because of
                // short-circuit evaluation.
                if (idExterno != string.Empty && this.setPicasaCredentials())
                {
                    // readAlbumObra returns null both when the album is absent and when the query
                    // fails, and the two cases give the same false result.
                    PicasaEntry obraAlbum = this.readAlbumObra(idExterno);

                    if (obraAlbum != null)
                    {
                        // borrar
                        obraAlbum.Delete();

                        return true;
                    }


                }

                return false;
            }
            catch (System.Exception)
            {
                // no hacemmos lanzamiento, porque no queremos que el error afecte a la 
                // ejecucion principal
                return false;
            }

        }

        /// <summary>
        /// Finds an album of the current account by id through a linear scan of the user's album
        /// feed. It returns the first matching entry, or null when none matches or the query
        /// throws.
        /// </summary>
        private PicasaEntry readAlbumObra(string id)
        {
            try
            {
                PicasaEntry obraAlbum = null;

                // The kind=album parameter limits the feed to album entries, so each entry can be
                // read through AlbumAccessor.
                string picasaUri = "http://picasaweb.google.com/data/feed/api/user/" + userGoogle + "?kind=album";
                /*
                 * The custom Uri for the user's feed
                 */
                new Uri(picasaUri);
                AlbumQuery albumQuery = new AlbumQuery(picasaUri);

                // This login and query use userGoogle, so the caller must load credentials first.
                PicasaFeed userFeed = this.getPicasaService().Query(albumQuery);

                // Caso que existan albums
                if (userFeed != null)
                {
                    foreach (PicasaEntry entry in userFeed.Entries)
                    {
                        AlbumAccessor ac = new AlbumAccessor(entry);

                        // Ids are compared as exact strings; the first match stops the loop.
                        if (ac.Id == id)
                        {
                            obraAlbum = entry;
                            break;
                        }
                    }//fin FOR EACH

                }// fin IF

                // returnar el objeto
                return obraAlbum;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true when the album feed for id can be queried, and false on any exception.
        /// Reachability of the album is the only test used.
        /// </summary>
        private bool memberAlbumObra(string id)
        {
            try
            {
                string fotoUri = getUriAlbum(userGoogle, false, id);

                Uri photoUri = new Uri(fotoUri);
                FeedQuery query = new FeedQuery(fotoUri);
                // The result of the query is discarded; whether it throws is what decides the
                // return value.
                this.getPicasaService().Query(query);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uploads fileInfo to the Picasa album of project codObra and returns the new photo's id,
        /// or an empty string on failure. The project record is read first to find its album.
        /// SaveDirectoryFiles calls this while the file still exists on disk.
        /// </summary>
        private string insertImagenObra(string codObra, FileInfo fileInfo)
        {
            try
            {
                string urlAlbum = string.Empty;
                Uri photoUri = null;

                bool memberMetodo = false;

                if (this.setPicasaCredentials())
                {
                    // obtener la obra
                    VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl obra = this.getInstance().readObraBCtlBase(codObra);

                    // ver si existe el album
                    if (obra.GoogleId != string.Empty)
                    {
                        // An existing GoogleId is checked for reachability; if the album cannot be
                        // queried, nothing is uploaded.
                        memberMetodo = this.memberAlbumObra(obra.GoogleId);
                    }
                    else // sino existe lo creamos
                    {
                        // When the project has no album id, the record is saved through
                        // updateObraBCtl and the upload goes ahead. The album URI below is then
                        // built from obra.GoogleId as it stands after that call.
                        this.getInstance().updateObraBCtl(obra);
                        memberMetodo = true;
                    }

                    // This URI is built even when memberMetodo is false; it is only used inside
                    // the upload branch.
                    urlAlbum = this.getUriAlbum(userGoogle, false, obra.GoogleId);
                    photoUri = new Uri(urlAlbum);
                    if (memberMetodo)
                    {
                        // The using block releases the file handle before SaveDirectoryFiles
                        // deletes the file.
                        using (FileStream fileToUpload = fileInfo.OpenRead())
                        {
                            // Every file is sent with the MIME type image/jpeg, whatever its
                            // extension.
                            PicasaEntry photoEntry = (PicasaEntry)this.getPicasaService().Insert(photoUri, fileToUpload, "image/jpeg", fileInfo.Name);
                            PhotoAccessor photoAccessor = new PhotoAccessor(photoEntry);

                            return photoAccessor.Id;
                        }
                    }

                }




                // This is reached when credentials are missing or the album check failed.
                return string.Empty;

            }
            catch (System.Exception) { return string.Empty; }


        }

        /// <summary>
        /// Loads Picasa credentials from the database only when both userGoogle and passGoogle are
        /// null, and reports whether credentials are available. If either field is already set, it
        /// returns true without checking them. Failures are wrapped in OrathorException.
        /// </summary>
        private Boolean setPicasaCredentials()
        {
            try
            {
                bool noEsNulo = true;
                // The check needs both fields to be null, so a pair set by isValidUserGoogle is
                // never replaced by database values.
                if (userGoogle == null && passGoogle == null)
                {
                    List<string> datos = getInstance().readDatosIntegracion();
                    if (datos.Count > 0)
                    {
                        // The first element of the list is taken as the user and the second as the
                        // password, both trimmed. A list with only one element makes datos[1]
                        // throw ArgumentOutOfRangeException, which surfaces as OrathorException.
                        userGoogle = datos[0].Trim();
                        passGoogle = datos[1].Trim();
                    }
                    else
                    {
                        noEsNulo = false;
                    }
                }

                return noEsNulo;
            }
            catch (Exception e)
            {
                // Callers that catch System.Exception turn this into an empty or false result.
                // isValidUserGoogle catches only InvalidCredentialsException, so there it
                // propagates.
                throw new OrathorException(e.Message, e);
            }
        }

        /// <summary>
        /// Brings a project's photo records into line with its Picasa album codigoExterno. It
        /// collects the ids of all photos in the album and passes them to deleteArchivosObraImagen.
        /// Then it downloads and stores each album photo whose id appears in the list that call
        /// returns. It returns true when the album feed was read, and false otherwise or on any
        /// error.
        /// </summary>
        public Boolean writeImagenesNuevasObra(string codObra, string codigoExterno)
        {
            List<string> imgExistente;
            List<string> imgAlbum = new List<string>();

            try
            {
                // With no credentials or an empty album id, the album is not touched and false is
                // returned.
                if (this.setPicasaCredentials() && codigoExterno != string.Empty)
                {
                    string urlAlbum = this.getUriAlbum(userGoogle, false, codigoExterno);
                    Uri photoUri = new Uri(urlAlbum);
                    PhotoQuery query = new PhotoQuery(urlAlbum);
                    // Feed first founded
                    PicasaFeed photosFeed = this.getPicasaService().Query(query);

                    // sacar los codigos que existen en el album
                    if (photosFeed != null)
                    {
                        // The feed is walked twice. The first pass only gathers ids, because
                        // deleteArchivosObraImagen needs the complete list before any photo is
                        // written.
                        foreach (PicasaEntry entry in photosFeed.Entries)
                        {
                            PhotoAccessor photoAccessor = new PhotoAccessor(entry);
                            imgAlbum.Add(photoAccessor.Id);
                        }

                        // borrar todas las imagenes de la obra, que no coincidan con las del album
                        imgExistente = this.getInstance().deleteArchivosObraImagen(codObra, imgAlbum);

                        foreach (PicasaEntry entry in photosFeed.Entries)
                        {
                            PhotoAccessor photoAccessor = new PhotoAccessor(entry);
                            // Only photos whose id appears in the returned list are downloaded and
                            // written; the others are skipped.
                            if (imgExistente.Contains(photoAccessor.Id))
                            {
                                // If getImageInfo returns null, writeArchivoObra throws on
                                // img.Nombre. The catch then returns false, and photos later in
                                // the feed are not processed.
                                ImageInfo img = this.getImageInfo(entry);
                                this.writeArchivoObra(img, codObra);
                            }
                        }

                        // Reaching this line means the feed was read; photos written before any
                        // later failure stay written.
                        return true;
                    }
                }

                return false;
            }
            catch (System.Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Downloads one album photo and packs it as an ImageInfo: its id, a file name from
        /// getImageName, its summary, PNG bytes and its size in KB. A null entry gives null, and so
        /// does any failure during the download or decoding.
        /// </summary>
        private ImageInfo getImageInfo(PicasaEntry entry)
        {
            try
            {
                ImageInfo objRetorno = null;
                if (entry != null)
                {
                    MediaContent mcontent = entry.Media.Content as MediaContent;
                    // The full-size image address is read from the url attribute of the entry's
                    // media content.
                    String imageUri = (string)(mcontent.Attributes["url"]);

                    // The download goes through an authenticated service, so it performs its own
                    // login.
                    Stream stream = this.getPicasaService().Query(new Uri(imageUri));

                    // Creates a canvas to play out images.
                    System.Drawing.Image image = new Bitmap(stream);

                    // Creates the photo expression object
                    PhotoAccessor photoAccessor = new PhotoAccessor(entry);

                    // The decoded bitmap is re-encoded as PNG by image2Byte, so the stored bytes
                    // are PNG whatever the album held.
                    byte[] imageBytes = this. image2Byte(image);

                    // Integer division truncates: 1,536 bytes gives 1 KB here, where
                    // ConvertSizeToKB would round the same size up to 2.
                    int tamanoKB = (int)(photoAccessor.Size / 1024);

                    // The name is built from the decoded image's raw format together with the
                    // photo title.
                    objRetorno = new ImageInfo(photoAccessor.Id, this.getImageName(image, photoAccessor.PhotoTitle), photoAccessor.PhotoSummary, imageBytes, tamanoKB);
                }
                return objRetorno;
            }
            catch { return null; }
        }

        /// <summary>
        /// Sets the summary of photo codImg in album idExterno to descripcion. The photo is sent
        /// back to the server only when its current summary differs. Missing credentials or an
        /// empty id skip the work, and errors are caught.
        /// </summary>
        public bool updateImagenInfoObra(string idExterno, string codImg, string descripcion)
        {
            try
            {
                if (this.setPicasaCredentials() && codImg != string.Empty && idExterno != string.Empty)
                {
                    string urlAlbum = this.getUriAlbum(userGoogle, false, idExterno);
                    Uri photoUri = new Uri(urlAlbum);

                    PhotoQuery query = new PhotoQuery(urlAlbum);
                    PicasaFeed userFeed = this.getPicasaService().Query(query);

                    foreach (PicasaEntry photo in userFeed.Entries)
                    {
                        PhotoAccessor photoAccessor = new PhotoAccessor(photo);

                        // Every photo in the feed is checked; the loop does not stop after the
                        // first match.
                        if (codImg == photoAccessor.Id && photo.Summary.Text != descripcion)
                        {
                            photo.Summary.Text = descripcion;
                            PicasaEntry updatedPhotoEntry = (PicasaEntry)photo.Update();
                        }
                    }
                }

                return false;
            }
            catch (System.Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Deletes the first photo in album idExterno whose id equals codImg. Missing credentials,
        /// empty ids and errors are handled without throwing.
        /// </summary>
        public bool deleteImagenObra(string idExterno, string codImg)
        {
            try
            {
                if (this.setPicasaCredentials() && idExterno != string.Empty && codImg != string.Empty)
                {
                    string urlAlbum = this.getUriAlbum(userGoogle, false, idExterno);
                    Uri photoUri = new Uri(urlAlbum);

                    PhotoQuery query = new PhotoQuery(urlAlbum);
                    PicasaFeed userFeed = this.getPicasaService().Query(query);
                    // Caso que existan albums
                    if (userFeed != null)
                    {
                        foreach (PicasaEntry entry in userFeed.Entries)
                        {
                            PhotoAccessor photoAccessor = new PhotoAccessor(entry);

                            // Ids are compared as exact strings, and the break stops after one
                            // deletion.
                            if (codImg == photoAccessor.Id)
                            {
                                entry.Delete();
                                break;
                            }
                        }//fin FOR EACH
                    }
                }
                return false;
            }
            catch (System.Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Encodes img as PNG and returns the bytes. If Save throws, the exception reaches the
        /// caller, because nothing here catches it.
        /// </summary>
        public byte[] image2Byte(Image img)
        {
            byte[] a = new byte[0];
            using (MemoryStream stream = new MemoryStream())
            {
                img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // MemoryStream.ToArray still returns the written bytes after the stream is closed,
                // so closing first does not lose the data.
                stream.Close();
                a = stream.ToArray();
            }
            return a;
        }


        /// <summary>
        /// Stores an album photo as a project attachment of type "Imagen". IdExterno keeps the
        /// Picasa photo id, so later syncs can match it.
        /// </summary>
        private void writeArchivoObra(ImageInfo img, string codObra)
        {
            VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra archivoObra = new VelvoRia.Core.PresupuestosObra.Obras.ArchivoObra();
            archivoObra.CodObra = codObra;
            archivoObra.IdArchivo = 0L;
            archivoObra.Tipo = "Imagen";
            // Colons are replaced with dashes, so "a:b.jpg" is stored as "a-b.jpg".
            archivoObra.Nombre = img.Nombre.Replace(":", "-");
            archivoObra.Descripcion = img.Descripcion;
            archivoObra.IdTipoArchivo = 0;
            archivoObra.FechaVencimiento = DateUtil.NullValueGenexus;
            archivoObra.PorDefecto = false;
            archivoObra.Archivo = img.Bytes;
            archivoObra.IdExterno = img.Id;
            // The size comes from ImageInfo, the truncated KB value set in getImageInfo.
            archivoObra.Size_KB = img.Lenght;
            this.getInstance().writeArchivoObraBCtl(archivoObra);
        }

        /// <summary>
        /// Turns a photo title into a file name. A title with a dot in the fourth-last place, such
        /// as "x.jpg", is kept as it is. A longer title without one has spaces removed if it
        /// contains a colon, then gets an extension matching the image's raw format. Titles of one
        /// to four characters are returned unchanged, and an empty title gives "default.jpg".
        /// </summary>
        private string getImageName(Image image, string name)
        {
            // A null name throws on name.Length; the catch turns that, and any other error, into
            // "default.jpg".
            try
            {
                System.Drawing.Imaging.ImageFormat raw = System.Drawing.Imaging.ImageFormat.Jpeg;

                string retorno = name;
                string temp = string.Empty;
                string[] trozos = null;

                // Titles of up to four characters skip all formatting, so "abc" comes back as
                // "abc" with no extension added.
                if (name.Length > 4)
                {
                    // This checks for a three-letter extension only. "foto.jpeg" has "j" in the
                    // fourth-last place, so it still gets an extension appended.
                    if (name.Substring(name.Length - 4, 1) != ".")
                    {
                        if (name.Contains(":")) // formatear el nombre del archivo de la imagen
                        {
                            // The title is split on colons and spaces are removed from every
                            // piece. For example, "Foto: a b" becomes "Fotoab", and a JPEG then
                            // gives "Fotoab.jpg". A title without a colon keeps its spaces.
                            trozos = name.Split(new char[] { ':' });
                            foreach (string trozo in trozos)
                            {
                                temp += trozo.Replace(" ", string.Empty);
                            }

                            retorno = temp;
                        }


                        // The raw format of the decoded image decides the extension. If it matches
                        // none of the formats below, ".jpg" is used.
                        raw = image.RawFormat;

                        if (raw.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                        {
                            retorno = retorno + IMG_JPG;
                        }
                        else if (raw.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                        {
                            retorno = retorno + IMG_GIF;
                        }
                        else if (raw.Equals(System.Drawing.Imaging.ImageFormat.Png))
                        {
                            retorno = retorno + IMG_PNG;
                        }
                        else if (raw.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                        {
                            retorno = retorno + IMG_BMP;
                        }
                        else if (raw.Equals(System.Drawing.Imaging.ImageFormat.Icon))
                        {
                            retorno = retorno + IMG_ICO;
                        }
                        else if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                        {
                            retorno = retorno + IMG_TIF;
                        }
                        else // no es conocido el raw
                        {
                            retorno = retorno + IMG_JPG;
                        }

                    }

                }
                else if (name == string.Empty)
                {
                    // Only the exact empty string reaches this branch. A whitespace title such as
                    // "  " has two characters and is returned unchanged by the branch above.
                    retorno = "default.jpg";
                }

                return retorno;
            }
            catch { return "default.jpg"; }
        }
    }
}
