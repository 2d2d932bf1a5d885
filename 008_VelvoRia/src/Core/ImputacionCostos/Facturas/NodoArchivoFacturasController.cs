/*
 * Lists the invoice and delivery-note file records for one work code, limited to the companies the
 * given user belongs to, as NodoArchivoFacturas business objects. readNodoArchivoFacturas collects
 * the user's company codes from the shared instance and passes them, with the work code and image
 * flag, to ArchivoFacturasAlbaranDataBaseContainer.read. It then turns each returned row into a
 * business object through objectDataBaseToObject. objectToObjectDataBase maps the same fields in
 * the opposite direction. Any failure is rethrown as OrathorException with the original exception
 * kept as its inner exception.
 */
using System;
using System.Collections;

using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Util;

using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Persistence.ImputacionCostos.Facturas;

namespace VelvoRia.Core.ImputacionCostos.Facturas
{
    internal class NodoArchivoFacturasController: BaseController
    {
        /// <summary>
        /// Both arguments go straight to BaseController; dataBaseAccess is the connection handed to
        /// every persistence object built here.
        /// </summary>
        public NodoArchivoFacturasController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) : base(dataBaseAccess, commonAtributes) { }

        /// <summary>
        /// Only builds an empty object with its default state; nothing is read from the database.
        /// </summary>
        public NodoArchivoFacturas createNodoArchivoFacturas()
        {
            return new NodoArchivoFacturas();
        }

        /// <summary>
        /// Builds the result in the order the container yields its rows, so any sorting is decided
        /// by the persistence read.
        /// </summary>
        public BusinessContainer<NodoArchivoFacturas> readNodoArchivoFacturas(string codObra, string usuario, bool imagen)
        {
            try
            {

                // Company codes of the user, used to filter rows; a user with no companies gives
                // an empty list, and the read decides what that returns.
                ArrayList listaCodEmpresa = new ArrayList();
                foreach (EmpresaOrathor emp in this.getInstance().getEmpresasUsuarioOrathor(usuario))
                    listaCodEmpresa.Add(emp.CodEmpresa);

                ArchivoFacturasAlbaranDataBaseContainer archivoFacturasAlbaranDataBaseContainer = new ArchivoFacturasAlbaranDataBaseContainer(dataBaseAccess);
                // The imagen flag is passed through unchanged; the container decides what it
                // changes in the read.
                archivoFacturasAlbaranDataBaseContainer.read(codObra, listaCodEmpresa, imagen);
                BusinessContainer<NodoArchivoFacturas> nodoArchivoFacturasServerContainerClass = new BusinessContainer<NodoArchivoFacturas>();
                foreach (ArchivoFacturasAlbaranDataBase archivoFacturasAlbaranDataBase in archivoFacturasAlbaranDataBaseContainer)
                { nodoArchivoFacturasServerContainerClass.Add(this.objectDataBaseToObject(archivoFacturasAlbaranDataBase)); }

                return nodoArchivoFacturasServerContainerClass;

            }
            catch (PersistenceException persistenceException)
            {
                // PersistenceException is caught before the general handler but wrapped the same
                // way, keeping its message as the OrathorException message.
                throw new OrathorException(persistenceException.Message, persistenceException);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies every column of the row one to one onto the business object.
        /// </summary>
        private NodoArchivoFacturas objectDataBaseToObject(ArchivoFacturasAlbaranDataBase archivoFacturasAlbaranDataBase)
        {
            NodoArchivoFacturas nodoArchivoFacturas = new NodoArchivoFacturas();

            nodoArchivoFacturas.TipoDocumento = archivoFacturasAlbaranDataBase.getTIPODOCUMENTO();
            nodoArchivoFacturas.TipoArchivo = archivoFacturasAlbaranDataBase.getTIPOARCHIVO();
            nodoArchivoFacturas.Nombre = archivoFacturasAlbaranDataBase.getNOMBRE();
            nodoArchivoFacturas.Descripcion = archivoFacturasAlbaranDataBase.getDESCRIPCION();
            nodoArchivoFacturas.TipoOrigen = archivoFacturasAlbaranDataBase.getTIPOORIGEN();
            nodoArchivoFacturas.CodEmpresa = archivoFacturasAlbaranDataBase.getEMPRESACOD();
            nodoArchivoFacturas.NombreEmpresa = archivoFacturasAlbaranDataBase.getEMPRESANOM();
            nodoArchivoFacturas.CodProveedor = archivoFacturasAlbaranDataBase.getPROVEEDORCOD();
            nodoArchivoFacturas.NombreProveedor = archivoFacturasAlbaranDataBase.getPROVEEDORNOM();
            nodoArchivoFacturas.NumFactura = archivoFacturasAlbaranDataBase.getNUMERO();
            nodoArchivoFacturas.Fecha = archivoFacturasAlbaranDataBase.getFECHA();
            nodoArchivoFacturas.Linea = archivoFacturasAlbaranDataBase.getLINEA();
            nodoArchivoFacturas.Tipo = archivoFacturasAlbaranDataBase.getTIPO();

            // Marks the object as unchanged since it was loaded, so later edits can be told apart
            // from freshly read data.
            nodoArchivoFacturas.PersistenceState = PersistenceStateEnum.Original;

            return nodoArchivoFacturas;
        }

        /// <summary>
        /// Builds a new persistence object on the same dataBaseAccess; PersistenceState is not
        /// carried over, only the data fields.
        /// </summary>
        private ArchivoFacturasAlbaranDataBase objectToObjectDataBase(NodoArchivoFacturas nodoArchivoFacturas)
        {
            ArchivoFacturasAlbaranDataBase archivoFacturasAlbaranDataBase = new ArchivoFacturasAlbaranDataBase(dataBaseAccess);


            archivoFacturasAlbaranDataBase.setTIPODOCUMENTO(nodoArchivoFacturas.TipoDocumento);
            archivoFacturasAlbaranDataBase.setTIPOARCHIVO(nodoArchivoFacturas.TipoArchivo);
            archivoFacturasAlbaranDataBase.setNOMBRE(nodoArchivoFacturas.Nombre);
            archivoFacturasAlbaranDataBase.setDESCRIPCION(nodoArchivoFacturas.Descripcion);
            archivoFacturasAlbaranDataBase.setTIPOORIGEN(nodoArchivoFacturas.TipoOrigen);
            archivoFacturasAlbaranDataBase.setEMPRESACOD(nodoArchivoFacturas.CodEmpresa);
            archivoFacturasAlbaranDataBase.setEMPRESANOM(nodoArchivoFacturas.NombreEmpresa);
            archivoFacturasAlbaranDataBase.setPROVEEDORCOD(nodoArchivoFacturas.CodProveedor);
            archivoFacturasAlbaranDataBase.setPROVEEDORNOM(nodoArchivoFacturas.NombreProveedor);
            archivoFacturasAlbaranDataBase.setNUMERO(nodoArchivoFacturas.NumFactura);
            archivoFacturasAlbaranDataBase.setFECHA(nodoArchivoFacturas.Fecha);
            archivoFacturasAlbaranDataBase.setLINEA(nodoArchivoFacturas.Linea);
            archivoFacturasAlbaranDataBase.setTIPO(nodoArchivoFacturas.Tipo);


            return archivoFacturasAlbaranDataBase;
        }
    }


}
