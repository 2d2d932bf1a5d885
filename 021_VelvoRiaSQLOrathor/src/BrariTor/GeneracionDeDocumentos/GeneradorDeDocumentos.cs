using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using EkRtfReport;

using BrariTor;
using Zalvovex.BasesDatos;

using VelvoRia.SQLOrathor;
using VelvoRia.SQLOrathor.Tablas;


namespace BrariTor.GeneracionDeDocumentos
{
    /// <summary>
    /// Esta clase se encarga de generar un documento para Contabilidad a partir de un fichero de plantilla RTF con un origen de datos concreto type DataTable
    /// </summary>
    public sealed class GeneradorDeDocumentos
    {
        #region Atributos
        private string nombreArchivoGenerado;
        private string sNombreArchivoPlantilla;

        public enum eModoPresentacionDocumento { RTF, PDF };
        private eModoPresentacionDocumento eModoPresentacion;
        private bool bBorrarLuegoDeImprimir;
        private bool bImprimirAutomaticamente;
        private bool bAbrirDocumentoGenerado;

        private OrigenDatosPlantillaRTF objOrigenDatos;
        private EkRtf objEkRtf;
        private BBDD objBBDD;

        private long iCodigoPlantilla;
        #endregion Atributos

        #region Propiedades
        public string NombreArchivoGenerado
        {
            get { return nombreArchivoGenerado; }
            set { nombreArchivoGenerado = value; }
        }
        #endregion Propiedades
        #region Constructor
        /// <summary>
        /// Constructor de la clase GeneradorDeDocumentos que requiere el código de la plantilla de la que se obtendrá el RTF
        /// </summary>
        /// <param name="iCodPlantillaParam">
        /// Código de la plantilla obrigatoria para su ejecución.
        /// </param>
        /// <param name="objBBDDParam">
        /// Obligatorio se utiliza para disponer de la conexión del generador de documentos en todo momento para obtener la plantilla.
        /// </param>
        /// <param name="sNombreArchivoParam">
        /// el nombre del documento a guardar
        /// obligatorio pero si se le pasa vacio se le pone el mismo que la plantilla
        /// </param>
        public GeneradorDeDocumentos(long iCodPlantillaParam, BBDD objBBDDParam, string sNombreArchivoParam)
        {
            // An empty or all-blank name falls back to the template's stored document name; a null
            // name throws here, since Trim is called on it.
            if (sNombreArchivoParam.Trim().Equals(string.Empty)) sNombreArchivoParam = NetPlantillasWord.GetNombreDocumento(iCodPlantillaParam, objBBDDParam);
            // The ".rtf" check ignores case, so "Factura.RTF" is kept as it is, while "Factura"
            // becomes "Factura.rtf".
            if (!sNombreArchivoParam.ToLower().EndsWith(".rtf")) sNombreArchivoParam = sNombreArchivoParam + ".rtf";

            this.nombreArchivoGenerado = sNombreArchivoParam;
            this.objBBDD = objBBDDParam;
            this.iCodigoPlantilla = iCodPlantillaParam;
            // By default the output is PDF, is neither opened nor printed, and is deleted after
            // printing when printing is turned on.
            this.BorrarLuegoDeImprimir = true;
            this.AbrirDocumentoGenerado = false;
            this.ImprimirAutomaticamente = false;
            this.ModoPresentacion = eModoPresentacionDocumento.PDF;
            this.objOrigenDatos = null;
            this.objEkRtf = new EkRtf();


        }
        #endregion Constructor
        /// <summary>
        /// Devuelve o asigna el orgien de datos asociado al generador de documentos.
        /// </summary>
        public OrigenDatosPlantillaRTF OrigenDatos
        {
            get
            {
                // Created lazily, so this getter never returns null and the null check at the
                // start of GenerarDocumento can never throw.
                if (this.objOrigenDatos == null) this.objOrigenDatos = new OrigenDatosPlantillaRTF();
                return this.objOrigenDatos;
            }
        }
        /// <summary>
        /// propiedad que inica si se debe abrir el documento generado
        /// tipo bool
        /// </summary>
        public bool AbrirDocumentoGenerado
        {
            get { return bAbrirDocumentoGenerado; }
            set { bAbrirDocumentoGenerado = value; }
        }
        /// <summary>
        /// propiedad que inica si se debe imprimir el documento generado
        /// tipo bool
        /// </summary>
        public bool ImprimirAutomaticamente
        {
            get { return bImprimirAutomaticamente; }
            set { bImprimirAutomaticamente = value; }
        }
        /// <summary>
        /// propiedad que inica si se debe borrar el fichero del documento generado 
        /// tipo bool
        /// </summary>
        public bool BorrarLuegoDeImprimir
        {
            get { return bBorrarLuegoDeImprimir; }
            set { bBorrarLuegoDeImprimir = value; }
        }
        /// <summary>
        /// propiedad que inica como se va a mostrar el OUTPUT del documento generado
        /// tipo eModoPresentacionDocumento RTF PDF
        /// </summary>
        public eModoPresentacionDocumento ModoPresentacion
        {
            get { return eModoPresentacion; }
            set { eModoPresentacion = value; }
        }
        /// <summary>
        /// esta funcion devuelve la ruta completa y el nombre del archivo rtf generado en la carpeta temporal del usuario
        /// </summary>
        /// <returns></returns>
        public string RutaCompletaYNombreArchivoRTFGenerado()
        {
            string sRTF = string.Empty;

            // Appending sRTF adds nothing because it is always empty here; the result is the
            // user's temporary folder, a backslash, and the generated name.
            sRTF = DatosUserGeneral.RutaDatosUsuarioTemporal + @"\" + nombreArchivoGenerado + sRTF;

            return sRTF;
        }
        /// <summary>
        /// Este metodo carga el origen de datos, extrae la plantilla a disco
        /// y prepara los archivos de entrada y salida sin ejecutar la generación
        /// </summary>
        public void GenerarDocumentoVistaInicial()
        {
            // Prepares EkRtf with the input and output paths and then frees and disposes it
            // without running it, so this instance cannot generate again afterwards.
            if (CargarOrigenDatos())
            {
                string sNombreArchivoRTF = ExtraerPlantillaDeBDaDisco();
                if (sNombreArchivoRTF != string.Empty)
                {
                    objEkRtf.InFile = sNombreArchivoRTF;
                    objEkRtf.OutFile = RutaCompletaYNombreArchivoRTFGenerado();

                    objEkRtf.FreeTemplate();
                    objEkRtf.Dispose();
                }
            }

        }

        /// <summary>
        /// Este método se encarga de generar el documento. Primero extrae la plantilla del BD a disco y le carga el OrigenDatos y las Variables.
        /// Luego se genera el documento a partir del origen de datos
        /// </summary>
        public void GenerarDocumento()
        {
            // The data source must be loaded into EkRtf before the template is extracted, so a
            // failed load stops the process before anything is written to disk.
            if (OrigenDatos == null) throw new System.Exception("No se ha establecido un origen de datos para generar el documento");
            try
            {
                if (CargarOrigenDatos())
                {
                    string sNombreArchivoRTF = ExtraerPlantillaDeBDaDisco();
                    if (sNombreArchivoRTF != string.Empty)
                    {
                        objEkRtf.InFile = sNombreArchivoRTF;
                        objEkRtf.OutFile = RutaCompletaYNombreArchivoRTFGenerado();

                        if (AbrirDocumentoGenerado)
                        {
                            if (ModoPresentacion == eModoPresentacionDocumento.RTF)
                            {
                                // Only RTF mode with opening turned on calls ExecuteOpen; every
                                // other combination runs Execute and leaves the result unopened.
                                GenerarRTF(true);
                            }
                            else
                            {
                                GenerarPDF();
                                // GenerarPDF writes its result to the output path, so that file
                                // is the one opened.
                                System.Diagnostics.Process.Start(RutaCompletaYNombreArchivoRTFGenerado());
                            }
                        }
                        else
                        {
                            if (ModoPresentacion == eModoPresentacionDocumento.RTF)
                            {
                                GenerarRTF(false);
                            }
                            else
                            {
                                GenerarPDF();
                            }
                        }

                        objEkRtf.FreeTemplate();
                        // The extracted template copy is deleted after generation unless it shares
                        // the output path; the generated output is kept unless the deletion rule
                        // below applies.
                        if (!string.Equals(sNombreArchivoRTF, RutaCompletaYNombreArchivoRTFGenerado(), StringComparison.OrdinalIgnoreCase)) BorrarArchivo(sNombreArchivoRTF);

                        if (ImprimirAutomaticamente)
                        {
                            // Output files are deleted only when auto-print and delete-after-print
                            // are both on and the document was not opened, so a file the user is
                            // viewing is never removed.
                            if (BorrarLuegoDeImprimir && !AbrirDocumentoGenerado)
                            {
                                // Deletes "<name>.rtf.doc" and "<name>.rtf.pdf", which are the
                                // ".rtf" output name with a second extension appended.
                                BorrarArchivo(RutaCompletaYNombreArchivoRTFGenerado() + ".doc");
                                BorrarArchivo(RutaCompletaYNombreArchivoRTFGenerado() + ".pdf");
                            }
                        }
                    }
                    else
                    {
                        throw new System.Exception("No se ha podido obtener el documento plantilla requerido");
                    }
                }
                else
                {
                    throw new System.Exception("No se ha podido establecer el origen de datos para el objeto generador de documentos");
                }
                // Dispose is reached only on the success path; when an exception is thrown, the
                // EkRtf instance is left undisposed.
                objEkRtf.Dispose();
            }
            catch (System.Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this point.
                throw ex;
            }
        }
        /// <summary>
        /// Devuelve la conexion utilizada por el generador de documentos.
        /// </summary>
        internal BBDD GetConexion()
        {
            return objBBDD;
        }

        /// <summary>
        /// Accede a este metodo para borrar el archivo del nombre que se le indica tipo RUTA + NOMBRE.
        /// </summary>
        /// <param name="sNomArchivoEliminar"></param>
        private void BorrarArchivo(string sNomArchivoEliminar)
        {
            // A missing file is not treated as an error; any deletion failure is replaced by an
            // exception that names only the path.
            try
            {
                if (System.IO.File.Exists(sNomArchivoEliminar)) System.IO.File.Delete(sNomArchivoEliminar);
            }
            catch
            {
                throw new System.Exception("No se ha podido eliminar el fichero " + sNomArchivoEliminar);
            }
        }
        /// <summary>
        /// Este método se encarga de ejecutar la generación del documento con objEkRtf, abriéndolo si se indica.
        /// Si hay errores lanza una excepción.
        /// </summary>
        private void GenerarRTF(bool bAbrirDocumento)
        {
            string strMessage = "No se ha podido generar el documento o el resultado no ha sido correcto\n";

            try
            {
                if (bAbrirDocumento)
                {
                    objEkRtf.ExecuteOpen();
                }
                else
                {
                    objEkRtf.Execute();
                }

            }
            catch (IOException ex)
            {
                // IOExceptions are passed through without wrapping, so callers can tell
                // file-access problems apart from generation failures, which get the generic
                // message.
                throw ex;
            }
            catch (System.Exception ex)
            {
                System.Exception InnerEx = new System.Exception(strMessage, ex);
                throw InnerEx;
            }
        }

        private void GenerarPDF()
        {
            // PDF mode currently runs the same Execute as RTF without opening; no separate
            // conversion step happens here.
            GenerarRTF(false);
        }



        /// <summary>
        /// Este método se encarga de cargar la propiedad objEkRtf con los datos del objOrigenDatos, creando todos los origenes de datos DataSets que éste contenga y los variables que discha propiedad contenga.
        /// </summary>
        /// <returns>
        /// True si ha ido bien, false en caso contrario.
        /// </returns>
        private bool CargarOrigenDatos()
        {
            // Any failure while adding tables or variables, such as a value that cannot be
            // converted, is reduced to returning false and the exception itself is discarded.
            bool bOrigenDatosCargado = true;
            try
            {
                // Conversión del tipo que tenía en BD a tipos de datos soportados por RTF
                // Tablas trasnformadas
                foreach (KeyValuePair<string, System.Data.DataTable> tblTemp in OrigenDatos.TablasDictionary)
                {
                    // Each DataTable is registered under its dictionary key, which is the name the
                    // template uses to refer to it.
                    objEkRtf.ReportData.Add(tblTemp.Value, tblTemp.Key);
                }

                // Variables transformadas
                OrigenDatosPlantillaRTF.VariableRtf objVarTemp;
                foreach (string strKey in OrigenDatos.Variables.Keys)
                {
                    objVarTemp = (OrigenDatosPlantillaRTF.VariableRtf)OrigenDatos.Variables[strKey];

                    // A type not listed in this switch is skipped silently, so the variable never
                    // reaches the template.
                    switch (objVarTemp.TipoDatos)
                    {
                        case OrigenDatosPlantillaRTF.eTipoDatos.Boolean:
                            objEkRtf.CreateVar(strKey, Convert.ToBoolean(objVarTemp.Valor));
                            break;
                        case OrigenDatosPlantillaRTF.eTipoDatos.DateOnly:
                            // The third argument distinguishes DateOnly (true) from DateTime
                            // (false).
                            objEkRtf.CreateVar(strKey, Convert.ToDateTime(objVarTemp.Valor), true);
                            break;
                        case OrigenDatosPlantillaRTF.eTipoDatos.DateTime:
                            objEkRtf.CreateVar(strKey, Convert.ToDateTime(objVarTemp.Valor), false);
                            break;
                        case OrigenDatosPlantillaRTF.eTipoDatos.Double:
                            objEkRtf.CreateVar(strKey, Convert.ToDouble(objVarTemp.Valor));
                            break;
                        case OrigenDatosPlantillaRTF.eTipoDatos.String:
                            objEkRtf.CreateVar(strKey, Convert.ToString(objVarTemp.Valor));
                            break;
                    }
                }
            }
            catch
            {
                bOrigenDatosCargado = false;
            }
            return bOrigenDatosCargado;
        }

        private string RutaCompletaYNombreArchivoRTFPlantilla()
        {
            // The template copy is named after the stored document name, so a generated file that
            // takes its name from the template ends up with the same name plus ".rtf" only if that
            // name had no ".rtf".
            return DatosUserGeneral.RutaDatosUsuarioTemporal + @"\" + NetPlantillasWord.GetNombreDocumento(iCodigoPlantilla, objBBDD);

        }
        /// <summary>
        /// Este método se encarga de llevar la plantilla desde la base de datos a disco.
        /// </summary>
        /// <returns>
        /// Cadena vacía en caso de error, nombre de archivo en caso de que todo haya ido bien.
        /// </returns>
        private string ExtraerPlantillaDeBDaDisco()
        {
            string sNombreArchivoRTF = string.Empty;
            try
            {
                // FileMode.Create overwrites any existing copy of the template in the temporary
                // folder.
                FileStream objFileStreamFichero = new FileStream(RutaCompletaYNombreArchivoRTFPlantilla(), System.IO.FileMode.Create);

                byte[] byDatosPlantilla = NetPlantillasWord.GetFichero(iCodigoPlantilla, objBBDD);
                objFileStreamFichero.Write(byDatosPlantilla, 0, byDatosPlantilla.Length);
                objFileStreamFichero.Close();
                sNombreArchivoRTF = RutaCompletaYNombreArchivoRTFPlantilla();
            }
            catch (Exception objexception)
            {
                // Errors are logged and then reported only through the empty return value, which
                // GenerarDocumento turns into its own exception.
                Log.LogException(objexception);
            }
            return sNombreArchivoRTF;
        }

    }
}
