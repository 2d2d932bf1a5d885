/*
 * Exports one entity's data as a byte array and imports it from the first file found in a folder,
 * in both cases by handing the work to a LogicaExcel built over the shared instance and the
 * database access. Import maps a three-letter entity code to one of three import routines. It
 * reports the outcome as an EstadoImportarExcel value and then removes the upload folder. Failures
 * reach callers wrapped in OrathorException, except an ExcelException during export, which is
 * rethrown as it is.
 */
using System;
using System.IO;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImportarExportarDatos.Excel.Excepciones;
using VelvoRia.Persistence.Access;
using Core = VelvoRia.Core;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Core.ImportarExportarDatos.Excel;

namespace VelvoRia.Core.ImportarExportarDatos.Excel
{
    internal class ImportarExportarExcelController : BaseController
    {
        /// <summary>
        /// Entity codes that importarExcel compares against sEntidad with an exact, case-sensitive
        /// string match.
        /// </summary>
        private const string ENTIDAD_CLIENTE = "Cli";
        private const string ENTIDAD_PROVEEDOR = "Pro";
        private const string ENTIDAD_TRABAJADOR = "Tra";

        public ImportarExportarExcelController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes)
        {

        }

        /// <summary>
        /// Returns the bytes that LogicaExcel.grabarMemoryStream produces for the entity and file
        /// type. On any failure the instance transaction is rolled back before the exception
        /// leaves.
        /// </summary>
        public byte[] exportarExcel(string entidad, string tipoArchivo)
        {
            byte[] arrayByte = null;
            try
            {
                LogicaExcel businessLogic = new LogicaExcel(getInstance(), dataBaseAccess);
                arrayByte = businessLogic.grabarMemoryStream(entidad, tipoArchivo);
            }
            catch (ExcelException ex)
            {
                getInstance().rollbackTransaction();
                throw ex;
            }
            catch (PersistenceException pe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception e)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(e.Message, e);
            }

            return arrayByte;
        }

        /// <summary>
        /// Only the first entry returned by Directory.GetFiles is imported. Any further files in
        /// the folder are ignored and are removed along with the folder in the finally block.
        /// </summary>
        public EstadoImportarExcel importarExcel(string sEntidad, string path)
        {
            string[] listaFicheros = null;
            EstadoImportarExcel iEstado;

            try
            {
                listaFicheros = Directory.GetFiles(path);
                if (listaFicheros.Length > 0)
                {
                    string sPath = listaFicheros[0];
                    LogicaExcel businessLogic = new LogicaExcel(getInstance(), dataBaseAccess);
                    try
                    {
                        businessLogic.cargarArchivo(sPath);
                        #region switch entidad
                        // A code that matches none of the three constants runs no import routine,
                        // yet the call still ends as FINALIZADO_OK.
                        switch (sEntidad)
                        {
                            case ENTIDAD_CLIENTE:
                                businessLogic.importarClientes();
                                break;
                            case ENTIDAD_PROVEEDOR:
                                businessLogic.importarProveedores();
                                break;
                            case ENTIDAD_TRABAJADOR:
                                businessLogic.importarTrabajadores();
                                break;
                        }
                        #endregion
                        iEstado = EstadoImportarExcel.FINALIZADO_OK;
                    }
                    catch (ExcelErrorDeLectura)
                    {
                        iEstado = EstadoImportarExcel.FINALIZADO_INCOMPLETO;
                    }
                }
                else
                {
                    iEstado = EstadoImportarExcel.FINALIZADO_SIN_ARCHIVO;
                }
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            finally
            {
                // The folder is deleted recursively even when the import threw, but only if the
                // listing succeeded and found at least one file. An empty folder, or one whose
                // listing failed, is left in place.
                if (listaFicheros != null)
                {
                    if (listaFicheros.Length > 0)
                    {
                        Directory.Delete(path, true);
                    }
                }
            }

            return iEstado;
        }
    }
}
