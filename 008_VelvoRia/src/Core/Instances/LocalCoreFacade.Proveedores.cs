#region Using-s
using System;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;

using VelvoRia.Core.Terceros;
using VelvoRia.Core.TransferenciaArchivos;
using VelvoRia.Core.WebBrickPoints;
using VelvoRia.Core.WebVentas;
#endregion


namespace VelvoRia.Core.Instances
{
    /// <summary>
    /// Class that implements <code>ICore</code>. This class acts over DataBase.
    /// </summary>
    /// <version>2.0</version>
    /// <since>OneFcame v1.0  08/01/2007</since>
    internal partial class LocalCoreFacade : System.MarshalByRefObject, ICore, System.IDisposable
    {
        #region ProveedorBCtlController methods

        /// <summary>Reads the ProveedorBCtl business component on controller.</summary>
        /// <param name="codigo">Code of ProveedorBCtl.</param>
        /// <returns>ProveedorBCtl obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorBCtl readProveedorBCtl(int codigo)
        {
            return this.getProveedorController().readProveedorBCtl(codigo);
        } //readProveedorBCtl

        /// <summary>Reads the ProveedorBCtl amb les dades por defecte de la empresa 
        /// business component on controller.</summary>
        /// <param name="codigo">Code of ProveedorBCtl.</param>
        /// <returns>ProveedorBCtl obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorBCtl ReadProveedorBCtlConImagenPorDefecto(int codigo)
        {
            return this.getProveedorController().ReadProveedorBCtlConImagenPorDefecto(codigo);
        } //ReadProveedorBCtlConImagenPorDefecto

        /// <summary>Read ProveedorBCtl by a BusinessComponents.</summary>
        /// <returns>ProveedorController of ProveedorBCtl.</returns>
        public VelvoRia.Core.Terceros.ProveedorBCtl readProveedorBCtlGeneric()
        {
            return this.getProveedorController().readProveedorBCtlGeneric();
        } //readProveedorBCtlGeneric


        /// <summary>Reads the headboard of proveedor.</summary>
        /// <param name="codigo">Codigo of the proveedor.</param>
        /// <returns>ProveedorBCtl read.</returns>
        public VelvoRia.Core.Terceros.ProveedorBCtl readCabezalProveedor(int codigo)
        {
            return this.getProveedorController().readCabezalProveedor(codigo);
        } //readCabezalProveedor

        /// <summary>Reads the ProveedorBCtl business component on controller with sDni, sEmpresa, sNombre.</summary>
        /// <param name="sDni">Dni of ProveedorBCtl.</param>
        /// <param name="sEmpresa">Empresa of ProveedorBCtl.</param>
        /// <param name="sNombre">Nombre of ProveedorBCtl.</param>
        /// <returns>ProveedorBCtl obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorBCtl readProveedorBCtlByFilter(string sDni, string sEmpresa, string sNombre)
        {
            return this.getProveedorController().readProveedorBCtlByFilter(sDni, sEmpresa, sNombre);
        } //readProveedorBCtlByFilter

        /// <summary>Reads the ProveedorBCtl business component new code on controller.</summary>
        /// <param name="newCodProveedor">NewCode of ProveedorBCtl.</param>
        /// <returns>ProveedorBCtl obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorBCtl readProveedorBCtlByNewCode(string newCodProveedor)
        {
            return this.getProveedorController().readProveedorBCtlByNewCode(newCodProveedor);
        } //readProveedorBCtlByNewCode

        /// <summary>Process to save the ProveedorBCtl business component on controller.</summary>
        /// <param name="proveedor">ProveedorBCtl to save.</param>
        /// <returns>0 if all is right, error code otherwise.</returns>
        public VelvoRia.Utils.BusinessResult processSaveProveedorBCtl(ProveedorBCtl proveedor)
        {
            // The outcome is reported through the returned BusinessResult rather than as a plain
            // value.
            return this.getProveedorController().processSaveProveedorBCtl(proveedor);
        } //processSaveProveedorBCtl

        /// <summary>Updates the ProveedorBCtl business component on controller.</summary>
        /// <param name="proveedor">ProveedorBCtl to update.</param>
        /// <returns>ProveedorBCtl updated.</returns>
        public VelvoRia.Core.Terceros.ProveedorBCtl updateProveedorBCtl(ProveedorBCtl proveedor)
        {
            return this.getProveedorController().updateProveedorBCtl(proveedor);
        } //updateProveedorBCtl

        /// <summary>Writes the ProveedorBCtl business component on controller.</summary>
        /// <param name="proveedor">ProveedorBCtl to write.</param>
        /// <returns>0 if all is right, error code otherwise.</returns>
        public VelvoRia.Utils.BusinessResult writeProveedorBCtl(ProveedorBCtl proveedor)
        {
            // The public name is write, but this routes to the controller's
            // processWriteProveedorBCtl, not a plain write. It returns that call's BusinessResult.
            return this.getProveedorController().processWriteProveedorBCtl(proveedor);
        } //writeProveedorBCtl

        /// <summary>Locks the ProveedorBCtl business component on controller.</summary>
        /// <param name="proveedor">ProveedorBCtl to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockProveedorBCtl(ProveedorBCtl proveedor, bool bUpdate)
        {
            return this.getProveedorController().lockProveedorBCtl(proveedor, bUpdate);
        } //lockProveedorBCtl

        /// <summary>Reads all codes of the ProveedorBCtl business components on controller.</summary>
        /// <param name="searchText">Filter to read ProveedorBCtl</param>
        /// <param name="rows">Number of elements.</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<ProveedorBCtl> readProveedorBCtl(string searchText, int rows)
        {
            return this.getProveedorController().readProveedorBCtl(searchText, rows);
        } //readProveedorBCtl

        /// <summary>Lee la relacion entre todos los ProveedorBCtl.</summary>
        /// <param name="searchText">Filtro para buscar proveedores.</param>
        /// <param name="rows">Numero maximo de proveedores seleccionados.</param>
        /// <returns>Container with all ProveedorBCtl found.</returns>
        public BusinessContainer<ProveedorBCtl> readAllProveedorBCtl(string searchText, int rows)
        {
            return this.getProveedorController().readAllProveedorBCtl(searchText, rows);
        } //readAllProveedorBCtl

        /// <summary>Exists of the ProveedorBCtl business component on controller.</summary>
        /// <param name="codigo">Code.</param>
        /// <param name="dni">Dni.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsProveedorBCtlByDni(int codigo, string dni)
        {
            return this.getProveedorController().existsProveedorBCtlByDni(codigo, dni);
        } //existsProveedorBCtlByDni

        #region ProveedorBCtlController pagination methods

        /// <summary>Process to read the ProveedorBCtl business component pagination on controller.</summary>
        /// <param name="begin">Begin position.</param>
        /// <param name="end">End position.</param>
        /// <param name="searchText">Filter to use read the filtered ProveedorBCtl.</param>
        /// <returns>Business read result.</returns>
        public BusinessReadResult<ProveedorBCtl> processReadProveedorBCtlPagination(string searchText, int begin, int end, string estado)
        {
            // The arguments are ordered (searchText, begin, end, estado).
            // readProveedorBCtlPagination takes (searchText, estado, begin, end). Keep each call
            // matched to its own order, because the string and int positions differ.
            return this.getProveedorController().processReadProveedorBCtlPagination(searchText, begin, end, estado);
        } //processReadProveedorBCtlPagination

        /// <summary>Reads the ProveedorBCtl business component pagination.</summary>
        /// <param name="searchText">Filter to use read the filtered ProveedorBCtl.</param>
        /// <param name="begin">Begin position.</param>
        /// <param name="end">End position.</param>
        /// <returns>Container with all ProveedorBCtl found.</returns>
        public BusinessContainer<ProveedorBCtl> readProveedorBCtlPagination(string searchText, string estado, int begin, int end)
        {
            // Here estado comes before begin and end, which is the reverse of
            // processReadProveedorBCtlPagination.
            return this.getProveedorController().readProveedorBCtlPagination(searchText, estado, begin, end);
        } //readProveedorBCtlPagination

        /// <summary>Process to count the ProveedorBCtl business component on controller.</summary>
        /// <param name="searchText">Filter to use count the filtered ProveedorBCtl.</param>
        /// <returns>Business result.</returns>
        public BusinessReadResult<ProveedorBCtl> processCountProveedorBCtl(string searchText, string estado)
        {
            return this.getProveedorController().processCountProveedorBCtl(searchText, estado);
        } //processCountProveedorBCtl

        /// <summary>Counts the ProveedorBCtl business component on controller.</summary>
        /// <returns>Integer with the count.</returns>
        public int countProveedorBCtl(string searchText, string estado)
        {
            // This uses the same searchText and estado pair as readProveedorBCtlPagination, so the
            // count matches the paged read.
            return this.getProveedorController().countProveedorBCtl(searchText, estado);
        } //countProveedorBCtl

        /// <summary>Counts the ProveedorBCtl business component on controller.</summary>
        /// <returns>Integer with the count.</returns>
        public int countProveedorBCtlByFiltro(string codPais, string codProvincia, string codPoblacion, string codPostal, string estado)
        {
            // This takes the same filter set as readProveedorBCtlByFiltroAndPagination, so a count
            // and its page can share one filter.
            return this.getProveedorController().countProveedorBCtlByFiltro(codPais, codProvincia, codPoblacion, codPostal, estado);
        } //countProveedorBCtlByFiltro

        /// <summary>Reads the ProveedorBCtl business component pagination.</summary>
        /// <param name="codPais">Filter to use read the filtered ProveedorBCtl.</param>
        /// <param name="codProvincia">Filter to use read the filtered ProveedorBCtl.</param>
        /// <param name="codPoblacion">Filter to use read the filtered ProveedorBCtl.</param>
        /// <param name="codPostal">Filter to use read the filtered ProveedorBCtl.</param>
        /// <param name="estado">Filter to use read the filtered ProveedorBCtl.</param>
        /// <param name="begin">Begin position.</param>
        /// <param name="end">End position.</param>
        /// <returns>Container with all ProveedorBCtl found.</returns>
        public BusinessContainer<ProveedorBCtl> readProveedorBCtlByFiltroAndPagination(
                                                    string codPais,
                                                    string codProvincia,
                                                    string codPoblacion,
                                                    string codPostal,
                                                    string estado,
                                                    int begin,
                                                    int end)
        {
            // The location filters and estado are passed through unchanged in this order, followed
            // by the begin and end positions.
            return this.getProveedorController().readProveedorBCtlByFiltroAndPagination(codPais,
                                                                                        codProvincia,
                                                                                        codPoblacion,
                                                                                        codPostal,
                                                                                        estado,
                                                                                        begin, end);
        } //readProveedorBCtlByFiltroAndPagination

        #endregion ProveedorBCtlController pagination methods

        /// <summary>Reads ProveedorBCtl data and it returns an array, because it does not has context to null.</summary>
        /// <param name="searchText">Filter to read Delegacion.</param>
        /// <param name="rows">Number of ProveedorBCtl.</param>
        /// <returns>Array with the ProveedorBCtl found.</returns>
        public string[][] readProveedorBCtlDataByFilter(string searchText, int rows)
        {
            return this.getProveedorController().readProveedorBCtlDataByFilter(searchText, rows);
        } //readProveedorBCtlDataByFilter

        /// <summary>Process to delete the ProveedorBCtl business component on controller.</summary>
        /// <param name="supplierId">Code of the ProveedorBCtl to delete.</param>
        /// <returns>0 if all is right, error code otherwise.</returns>
        public VelvoRia.Utils.BusinessResult processDeleteProveedorBCtl(int supplierId)
        {
            return this.getProveedorController().processDeleteProveedorBCtl(supplierId);
        } //processDeleteProveedorBCtl

        /// <summary>Deletes the ProveedorBCtl business component on controller.</summary>
        /// <param name="proveedorBCtl">ProveedorBCtl to delete.</param>
        public void deleteProveedorBCtl(ProveedorBCtl proveedorBCtl)
        {
            this.getProveedorController().deleteProveedorBCtl(proveedorBCtl);
        } //deleteProveedorBCtl

        #region ProveedorBCtlController to IMPORT
        /// <summary>Imports BusinessContainer of ProveedorBCtl in business component on controller.</summary>
        /// <param name="importProveedorBCtl">ProveedorBCtl to import.</param>
        public void importProveedorBCtl(BusinessContainer<ProveedorBCtl> importProveedorBCtl)
        {
            this.getProveedorController().importProveedorBCtl(importProveedorBCtl);
        } //importProveedorBCtl

        #endregion ProveedorBCtlController to IMPORT

        #endregion ProveedorBCtlController methods

        #region ProveedorCuentaController methods

        /// <summary>Reads the ProveedorCuenta business component on controller.</summary>
        /// <returns>New ProveedorCuenta created.</returns>
        public VelvoRia.Core.Terceros.ProveedorCuenta createProveedorCuenta()
        {
            return this.getProveedorController().createProveedorCuenta();
        } //createProveedorCuenta

        /// <summary>Exists of the ProveedorCuenta business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="codEmpresa">CodEmpresa.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsProveedorCuenta(int codProveedor, string codEmpresa)
        {
            return this.getProveedorController().existsProveedorCuenta(codProveedor, codEmpresa);
        } //existsProveedorCuenta

        /// <summary>Reads the ProveedorCuenta business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="codEmpresa">CodEmpresa.</param>
        /// <returns>ProveedorCuenta obtained.</returns>
        public  VelvoRia.Core.Terceros.ProveedorCuenta readProveedorCuenta(int codProveedor, string codEmpresa)
        {
            return this.getProveedorController().readProveedorCuenta(codProveedor, codEmpresa);
        } //readProveedorCuenta

        /// <summary>Updates the ProveedorCuenta business component on controller.</summary>
        /// <param name="proveedorCuenta">ProveedorCuenta to update.</param>
        public void updateProveedorCuenta(ProveedorCuenta proveedorCuenta)
        {
            this.getProveedorController().updateProveedorCuenta(proveedorCuenta);
        } //updateProveedorCuenta

        /// <summary>Writes the ProveedorCuenta business component on controller.</summary>
        /// <param name="proveedorCuenta">ProveedorCuenta to write.</param>
        public void writeProveedorCuenta(ProveedorCuenta proveedorCuenta)
        {
            this.getProveedorController().writeProveedorCuenta(proveedorCuenta);
        } //writeProveedorCuenta

        /// <summary>Deletes the ProveedorCuenta business component on controller.</summary>
        /// <param name="proveedorCuenta">ProveedorCuenta to delete.</param>
        public void deleteProveedorCuenta(ProveedorCuenta proveedorCuenta)
        {
            this.getProveedorController().deleteProveedorCuenta(proveedorCuenta);
        } //deleteProveedorCuenta

        /// <summary>Locks the ProveedorCuenta business component on controller.</summary>
        /// <param name="proveedorCuenta">ProveedorCuenta to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockProveedorCuenta(ProveedorCuenta proveedorCuenta, bool bUpdate)
        {
            return this.getProveedorController().lockProveedorCuenta(proveedorCuenta, bUpdate);
        } //lockProveedorCuenta

        /// <summary>Reads all codes of the ProveedorCuenta business components on controller.</summary>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<ProveedorCuenta> readProveedorCuenta(string searchText, int rows)
        {
            return this.getProveedorController().readProveedorCuenta(searchText, rows);
        } //readProveedorCuenta

        #endregion ProveedorCuentaController methods

        #region ProveedorContactoController methods

        /// <summary>Reads the ProveedorContacto business component on controller.</summary>
        /// <returns>New ProveedorContacto created.</returns>
        public VelvoRia.Core.Terceros.ProveedorContacto createProveedorContacto()
        {
            return this.getProveedorController().createProveedorContacto();
        } //createProveedorContacto

        /// <summary>Exists of the ProveedorContacto business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="linea">Linea.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsProveedorContacto(int codProveedor, int linea)
        {
            return this.getProveedorController().existsProveedorContacto(codProveedor, linea);
        } //existsProveedorContacto

        /// <summary>Reads the ProveedorContacto business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="linea">Linea.</param>
        /// <returns>ProveedorContacto obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorContacto readProveedorContacto(int codProveedor, int linea)
        {
            return this.getProveedorController().readProveedorContacto(codProveedor, linea);
        } //readProveedorContacto

        /// <summary>Updates the ProveedorContacto business component on controller.</summary>
        /// <param name="proveedorContacto">ProveedorContacto to update.</param>
        public void updateProveedorContacto(ProveedorContacto proveedorContacto)
        {
            this.getProveedorController().updateProveedorContacto(proveedorContacto);
        } //updateProveedorContacto

        /// <summary>Writes the ProveedorContacto business component on controller.</summary>
        /// <param name="proveedorContacto">ProveedorContacto to write.</param>
        public void writeProveedorContacto(ProveedorContacto proveedorContacto)
        {
            this.getProveedorController().writeProveedorContacto(proveedorContacto);
        } //writeProveedorContacto

        /// <summary>Deletes the ProveedorContacto business component on controller.</summary>
        /// <param name="proveedorContacto">ProveedorContacto to delete.</param>
        public void deleteProveedorContacto(ProveedorContacto proveedorContacto)
        {
            this.getProveedorController().deleteProveedorContacto(proveedorContacto);
        } //deleteProveedorContacto

        /// <summary>Locks the ProveedorContacto business component on controller.</summary>
        /// <param name="proveedorContacto">ProveedorContacto to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockProveedorContacto(ProveedorContacto proveedorContacto, bool bUpdate)
        {
            return this.getProveedorController().lockProveedorContacto(proveedorContacto, bUpdate);
        } //lockProveedorContacto

        /// <summary>Reads all codes of the ProveedorContacto business components on controller.</summary>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<ProveedorContacto> readProveedorContacto(string searchText, int rows)
        {
            return this.getProveedorController().readProveedorContacto(searchText, rows);
        } //readProveedorContacto

        /// <summary>Reads the secuencial of the ProveedorContacto business component on controller.</summary>
        /// <returns>Secuencial of contacto.</returns>
        public int getProveedorContactoSec(int codProveedor)
        {
            return this.getProveedorController().getProveedorContactoSec(codProveedor);
        } //getProveedorContactoSec

        /// <summary>Reads the relation between TerceroComun and Proveedor.</summary>
        /// <param name="codProveedor">Codigo of proveedor.</param>
        /// <returns>BusinessContainer with all relations.</returns>
        public BusinessContainer<ProveedorContacto> readContactosByProveedor(int codProveedor)
        {
            return this.getProveedorController().readContactosByProveedor(codProveedor);            
        } //readContactosByProveedor
        #endregion ProveedorContactoController methods

        #region ProveedorFinancieroController methods

        /// <summary>Reads the ProveedorFinanciero business component on controller.</summary>
        /// <returns>New ProveedorFinanciero created.</returns>
        public VelvoRia.Core.Terceros.ProveedorFinanciero createProveedorFinanciero()
        {
            return this.getProveedorController().createProveedorFinanciero();
        } //createProveedorFinanciero

        /// <summary>Exists of the ProveedorFinanciero business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="codEmpresa">CodEmpresa.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsProveedorFinanciero(int codProveedor, string codEmpresa)
        {
            return this.getProveedorController().existsProveedorFinanciero(codProveedor, codEmpresa);
        } //existsProveedorFinanciero

        /// <summary>Reads the ProveedorFinanciero business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="codEmpresa">CodEmpresa.</param>
        /// <returns>ProveedorFinanciero obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorFinanciero readProveedorFinanciero(int codProveedor, string codEmpresa)
        {
            return this.getProveedorController().readProveedorFinanciero(codProveedor, codEmpresa);
        } //readProveedorFinanciero

        /// <summary>Updates the ProveedorFinanciero business component on controller.</summary>
        /// <param name="proveedorFinanciero">ProveedorFinanciero to update.</param>
        public void updateProveedorFinanciero(ProveedorFinanciero proveedorFinanciero)
        {
            this.getProveedorController().updateProveedorFinanciero(proveedorFinanciero);
        } //updateProveedorFinanciero

        /// <summary>Writes the ProveedorFinanciero business component on controller.</summary>
        /// <param name="proveedorFinanciero">ProveedorFinanciero to write.</param>
        public void writeProveedorFinanciero(ProveedorFinanciero proveedorFinanciero)
        {
            this.getProveedorController().writeProveedorFinanciero(proveedorFinanciero);
        } //writeProveedorFinanciero

        /// <summary>Deletes the ProveedorFinanciero business component on controller.</summary>
        /// <param name="proveedorFinanciero">ProveedorFinanciero to delete.</param>
        public void deleteProveedorFinanciero(ProveedorFinanciero proveedorFinanciero)
        {
            this.getProveedorController().deleteProveedorFinanciero(proveedorFinanciero);
        } //deleteProveedorFinanciero

        /// <summary>Locks the ProveedorFinanciero business component on controller.</summary>
        /// <param name="proveedorFinanciero">ProveedorFinanciero to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockProveedorFinanciero(ProveedorFinanciero proveedorFinanciero, bool bUpdate)
        {
            return this.getProveedorController().lockProveedorFinanciero(proveedorFinanciero, bUpdate);
        } //lockProveedorFinanciero

        /// <summary>Reads all codes of the ProveedorFinanciero business components on controller.</summary>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<ProveedorFinanciero> readProveedorFinanciero(string searchText, int rows)
        {
            return this.getProveedorController().readProveedorFinanciero(searchText, rows);
        } //readProveedorFinanciero

        #endregion ProveedorFinancieroController methods

        #region ProveedorDireccionController methods

        /// <summary>Reads the ProveedorDireccion business component on controller.</summary>
        /// <returns>New ProveedorDireccion created.</returns>
        public VelvoRia.Core.Terceros.ProveedorDireccion createProveedorDireccion()
        {
            return this.getProveedorController().createProveedorDireccion();
        } //createProveedorDireccion

        /// <summary>Exists of the ProveedorDireccion business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="codDireccion">CodDireccion.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsProveedorDireccion(int codProveedor, string codDireccion)
        {
            return this.getProveedorController().existsProveedorDireccion(codProveedor, codDireccion);
        } //existsProveedorDireccion

        /// <summary>Reads the ProveedorDireccion business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="codDireccion">CodDireccion.</param>
        /// <returns>ProveedorDireccion obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorDireccion readProveedorDireccion(int codProveedor, string codDireccion)
        {
            return this.getProveedorController().readProveedorDireccion(codProveedor, codDireccion);
        } //readProveedorDireccion

        /// <summary>Updates the ProveedorDireccion business component on controller.</summary>
        /// <param name="proveedorDireccion">ProveedorDireccion to update.</param>
        public void updateProveedorDireccion(ProveedorDireccion proveedorDireccion)
        {
            this.getProveedorController().updateProveedorDireccion(proveedorDireccion);
        } //updateProveedorDireccion

        /// <summary>Writes the ProveedorDireccion business component on controller.</summary>
        /// <param name="proveedorDireccion">ProveedorDireccion to write.</param>
        public void writeProveedorDireccion(ProveedorDireccion proveedorDireccion)
        {
            this.getProveedorController().writeProveedorDireccion(proveedorDireccion);
        } //writeProveedorDireccion

        /// <summary>Deletes the ProveedorDireccion business component on controller.</summary>
        /// <param name="proveedorDireccion">ProveedorDireccion to delete.</param>
        public void deleteProveedorDireccion(ProveedorDireccion proveedorDireccion)
        {
            this.getProveedorController().deleteProveedorDireccion(proveedorDireccion);
        } //deleteProveedorDireccion

        /// <summary>Locks the ProveedorDireccion business component on controller.</summary>
        /// <param name="proveedorDireccion">ProveedorDireccion to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockProveedorDireccion(ProveedorDireccion proveedorDireccion, bool bUpdate)
        {
            return this.getProveedorController().lockProveedorDireccion(proveedorDireccion, bUpdate);
        } //lockProveedorDireccion

        /// <summary>Reads all codes of the ProveedorDireccion business components on controller.</summary>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<ProveedorDireccion> readProveedorDireccion(string searchText, int rows)
        {
            return this.getProveedorController().readProveedorDireccion(searchText, rows);
        } //readProveedorDireccion

        /// <summary>Reads all codes of the ProveedorDireccion business components on controller.</summary>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<ProveedorDireccion> readDireccionesByProveedor(int codProveedor)
        {
            // Addresses are read through the controller's readDelegacionesByProveedor. The facade
            // name differs from the controller name.
            return this.getProveedorController().readDelegacionesByProveedor(codProveedor);
        } //readDireccionesByProveedor
        #endregion ProveedorDireccionController methods

        #region ProveedorSRIController methods

        /// <summary>Reads the ProveedorSRI business component on controller.</summary>
        /// <returns>New ProveedorSRI created.</returns>
        public VelvoRia.Core.Terceros.ProveedorSRI createProveedorSRI()
        {
            return this.getProveedorController().createProveedorSRI();
        } //createProveedorSRI

        /// <summary>Exists of the ProveedorSRI business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="sriCodigo">SriCodigo.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsProveedorSRI(int codProveedor, int sriCodigo)
        {
            return this.getProveedorController().existsProveedorSRI(codProveedor, sriCodigo);
        } //existsProveedorSRI

        /// <summary>Reads the ProveedorSRI business component on controller.</summary>
        /// <param name="codProveedor">CodProveedor.</param>
        /// <param name="sriCodigo">SriCodigo.</param>
        /// <returns>ProveedorSRI obtained.</returns>
        public VelvoRia.Core.Terceros.ProveedorSRI readProveedorSRI(int codProveedor, int sriCodigo)
        {
            return this.getProveedorController().readProveedorSRI(codProveedor, sriCodigo);
        } //readProveedorSRI

        /// <summary>Updates the ProveedorSRI business component on controller.</summary>
        /// <param name="proveedorSRI">ProveedorSRI to update.</param>
        public void updateProveedorSRI(ProveedorSRI proveedorSRI)
        {
            this.getProveedorController().updateProveedorSRI(proveedorSRI);
        } //updateProveedorSRI

        /// <summary>Writes the ProveedorSRI business component on controller.</summary>
        /// <param name="proveedorSRI">ProveedorSRI to write.</param>
        public void writeProveedorSRI(ProveedorSRI proveedorSRI)
        {
            this.getProveedorController().writeProveedorSRI(proveedorSRI);
        } //writeProveedorSRI

        /// <summary>Deletes the ProveedorSRI business component on controller.</summary>
        /// <param name="proveedorSRI">ProveedorSRI to delete.</param>
        public void deleteProveedorSRI(ProveedorSRI proveedorSRI)
        {
            this.getProveedorController().deleteProveedorSRI(proveedorSRI);
        } //deleteProveedorSRI

        /// <summary>Locks the ProveedorSRI business component on controller.</summary>
        /// <param name="proveedorSRI">ProveedorSRI to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockProveedorSRI(ProveedorSRI proveedorSRI, bool bUpdate)
        {
            return this.getProveedorController().lockProveedorSRI(proveedorSRI, bUpdate);
        } //lockProveedorSRI

        /// <summary>Reads all codes of the ProveedorSRI business components on controller.</summary>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<ProveedorSRI> readProveedorSRI(string searchText, int rows)
        {
            return this.getProveedorController().readProveedorSRI(searchText, rows);
        } //readProveedorSRI

        /// <summary>Reads the secuencial of the ProveedorSRI business component on controller.</summary>
        /// <returns>Secuencial of SRI.</returns>
        public int getProveedorSRISec(int codProveedor)
        {
            return this.getProveedorController().getProveedorSRISec(codProveedor);
        } //getProveedorSRISec
        #endregion ProveedorSRIController methods

        #region TransferenciaArchivosController methods

        /// <summary>Reads the TransferenciaArchivosController by a TransferenciaArchivosController.</summary>
        /// <returns>TransferenciaArchivosController of TransferenciaArchivosController.</returns>
        public VelvoRia.Core.TransferenciaArchivos.TransferenciaArchivosController getTransferenciaArchivosController()
        {
            // Contains and Add must use the same literal key as the cast lookup. A mismatch would
            // build a fresh controller on every call, or fail the cast on a controller stored
            // under another type.
            if (controllersInstances.Contains("TransferenciaArchivosController"))
            {
                return (VelvoRia.Core.TransferenciaArchivos.TransferenciaArchivosController)controllersInstances["TransferenciaArchivosController"];
            }
            else
            {
                VelvoRia.Core.TransferenciaArchivos.TransferenciaArchivosController controller =
                    new VelvoRia.Core.TransferenciaArchivos.TransferenciaArchivosController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("TransferenciaArchivosController", controller);
                return controller;
            }
        } //getTransferenciaArchivosController

        public bool CreateServerDirectory(string directoryName)
        {
            return this.getTransferenciaArchivosController().CreateServerDirectory(directoryName);
        } //CreateServerDirectory

        /// <summary>
        /// The invoice fields travel with the directory path. The controller receives them in
        /// exactly this order.
        /// </summary>
        public bool SaveDirectoryFiles(string ruta, string codigocliente, string tipo, string entidad, string idioma, string user, string empresaFactura, DateTime fechaFactura, string numeroFactura, string proveedorFactura, string tipodocumentoFactura)
        {
            return this.getTransferenciaArchivosController().SaveDirectoryFiles(ruta, codigocliente, tipo, entidad, idioma, user, empresaFactura, fechaFactura, numeroFactura, proveedorFactura, tipodocumentoFactura);
        } //SaveDirectoryFiles

        /// <summary>
        /// All five identifiers are forwarded unchanged to the file controller, which builds the
        /// returned string.
        /// </summary>
        public string ViewFile(string usuario, string identidad, string idarchivo, string entidad, string clave2)
        {
            return this.getTransferenciaArchivosController().ViewFile(usuario, identidad, idarchivo, entidad, clave2);
        } //ViewFile


        /// <summary>
        /// Compruaba que la cuenta es valida
        /// </summary>
        /// <param name="user"></param>
        /// <param name="pass"></param>
        /// <returns>True si los datos son correctos</returns>
        public bool isValidUserGoogle(string user, string pass)
        {
            return this.getTransferenciaArchivosController().isValidUserGoogle(user, pass);
        } //isValidUserGoogle


        /// <summary>
        /// Crea un album de obras de arte
        /// </summary>
        /// <param name="name">Nombre del album</param>
        /// <param name="summary">Descripcion del album</param>
        /// <returns>El id externo del album</returns>
        public string createAlbum(string name, string summary)
        {
            // This delegates to createAlbumObra and returns the external album id that callers
            // later pass to deleteAlbum and the image methods.
            return this.getTransferenciaArchivosController().createAlbumObra(name, summary);
        } //createAlbum


        /// <summary>
        /// Elimina de la web arthur el album señalado
        /// </summary>
        /// <param name="idExterno">Id del album</param>
        /// <returns>True si ha ido bien</returns>
        public bool deleteAlbum(string idExterno)
        {
            return this.getTransferenciaArchivosController().deleteAlbumObra(idExterno);
        } //deleteAlbum


        /// <summary>
        /// Escribe las imagenes nuevas en el ARThur
        /// </summary>
        /// <param name="codigo">La obra de arte a chequear</param>
        /// <returns>True si ha ido bien</returns>
        public bool writeImagenesNuevasObra(string codigo, string idExterno)
        {
            return this.getTransferenciaArchivosController().writeImagenesNuevasObra(codigo, idExterno);
        } //writeImagenesNuevasObra

        /// <summary>
        /// Elimina las imagenes obsoletas
        /// </summary>
        /// <param name="idExterno">Album de la imagen</param>
        /// <param name="codImg">Codigo de la pieza</param>       
        /// <returns>Si ha ido bien</returns>
        public bool deleteImagenObra(string idExterno, string codImg)
        {
            return this.getTransferenciaArchivosController().deleteImagenObra(idExterno, codImg);
        } //deleteImagenObra

        /// <summary>
        /// Modifica el titulo y la descripcion de una imagen
        /// </summary>
        /// <param name="idExterno">Id del album</param>
        /// <param name="codImg">Codigo de la pieza</param>
        /// <param name="descripcion">Descripcion</param>
        /// <returns>True si ha ido bien</returns>
        public bool updateImagenInfoObra(string idExterno, string codImg, string descripcion)
        {
            return this.getTransferenciaArchivosController().updateImagenInfoObra(idExterno, codImg, descripcion);
        } //updateImagenInfoObra

        #endregion TransferenciaArchivosController methods

        #region WebBrickPointsController methods

        /// <summary>
        /// Lee el controlador por defecto de los brick points
        /// </summary>
        /// <returns>El controlador correspondiente</returns>
        public WebBrickPointsController getWebBrickPointsController()
        {
            // This is the same lazy per-facade cache as the other controller getters. The key
            // string must stay identical in all three places.
            if (controllersInstances.Contains("WebBrickPointsController"))
            {
                return (WebBrickPointsController)controllersInstances["WebBrickPointsController"];
            }
            else
            {
                WebBrickPointsController controller =
                    new WebBrickPointsController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("WebBrickPointsController", controller);
                return controller;
            }
        } //getWebBrickPointsController

        /// <summary>Reads the WebBPoints business component on controller.</summary>
        /// <returns>New WebBPoints created.</returns>
        public VelvoRia.Core.WebBrickPoints.WebBPoints createWebBPoints()
        {
            return this.getWebBrickPointsController().createWebBPoints();
        } //createWebBPoints

        /// <summary>Exists of the WebBPoints business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsWebBPoints(string codigo)
        {
            return this.getWebBrickPointsController().existsWebBPoints(codigo);
        } //existsWebBPoints

        /// <summary>Reads the WebBPoints business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        /// <returns>WebBPoints obtained.</returns>
        public VelvoRia.Core.WebBrickPoints.WebBPoints readWebBPoints(string codigo)
        {
            return this.getWebBrickPointsController().readWebBPoints(codigo);
        } //readWebBPoints

        /// <summary>Updates the WebBPoints business component on controller.</summary>
        /// <param name="webBPoints">WebBPoints to update.</param>
        public void updateWebBPoints(WebBPoints webBPoints)
        {
            this.getWebBrickPointsController().updateWebBPoints(webBPoints);
        } //updateWebBPoints

        /// <summary>Writes the WebBPoints business component on controller.</summary>
        /// <param name="webBPoints">WebBPoints to write.</param>
        public void writeWebBPoints(WebBPoints webBPoints)
        {
            this.getWebBrickPointsController().writeWebBPoints(webBPoints);
        } //writeWebBPoints

        /// <summary>Deletes the WebBPoints business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        public void deleteWebBPoints(string codigo)
        {
            // This overload deletes by codigo. The next one deletes by the loaded component.
            this.getWebBrickPointsController().deleteWebBPoints(codigo);
        } //deleteWebBPoints

        /// <summary>Deletes the WebBPoints business component on controller.</summary>
        /// <param name="webBPoints">WebBPoints to delete.</param>
        public void deleteWebBPoints(WebBPoints webBPoints)
        {
            this.getWebBrickPointsController().deleteWebBPoints(webBPoints);
        } //deleteWebBPoints

        /// <summary>Locks the WebBPoints business component on controller.</summary>
        /// <param name="webBPoints">WebBPoints to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockWebBPoints(WebBPoints webBPoints, bool bUpdate)
        {
            return this.getWebBrickPointsController().lockWebBPoints(webBPoints, bUpdate);
        } //lockWebBPoints

        /// <summary>Reads all codes of the WebBPoints business components on controller.</summary>
        /// <param name="searchText">Texto con el filtro</param>
        /// <param name="rows">Numero de filas que se quieren recuperar</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<WebBrickPoints.WebBPoints> readWebBPoints(string searchText, int rows)
        {
            return this.getWebBrickPointsController().readWebBPoints(searchText, rows);
        } //readWebBPoints

        /// <summary>
        /// Obtiene las claves de la entidad en base de datos
        /// </summary>
        /// <returns>Devuelve todas las claves de la entidad</returns>
        public string[][] getKeysWebBPoints()
        {
            return this.getWebBrickPointsController().getKeysWebBPoints();
        } //getKeysWebBPoints

        #region Financial operations
        /// <summary>
        /// Realiza el proceso de venta de la aplicación a través de paypal
        /// </summary>
        /// <param name="suscrId">El susId identificador de la cuenta WebBricks</param>
        /// <param name="payerId">El identificador de la cuenta en paypal</param>
        /// <param name="webBPointsPrecios">La tarifa de precios donde se localizan el regId y el partSqId</param>
        /// <param name="bppDescripcion">La descripción a incluir en webBpuntos comprados y financiero</param>
        /// <param name="bppCantidad">El número de puntos a comprar</param>
        /// <param name="idioma">Idioma para sacar los mensajes</param>
        /// <param name="usuario">El código del operario que realiza la venta</param>
        /// <returns>Un array de string con [status del pago, error: 0 --> no, !=0 --> sí, descripción del error]</returns>
        public string[] comprarTarjetaDePuntosEnPaypal(string suscrId, string payerId, WebBPointsPrecios webBPointsPrecios,
                                                       string bppDescripcion, long bppCantidad,
                                                       string idioma, string usuario)
        {
            // The result is a string array of [payment status, error flag, error description],
            // where an error flag of 0 means no error. Callers must check the flag, not only the
            // status.
            return this.getWebBrickPointsController().comprarTarjetaDePuntosEnPaypal(suscrId, payerId, webBPointsPrecios,
                                                                                     bppDescripcion, bppCantidad,
                                                                                     idioma, usuario);
        } //comprarTarjetaDePuntosEnPaypal

        #endregion Financial operations

        /// <summary>Reads the WebBPointsPrecios business component on controller.</summary>
        /// <returns>New WebBPointsPrecios created.</returns>
        public VelvoRia.Core.WebBrickPoints.WebBPointsPrecios createWebBPointsPrecios()
        {
            return this.getWebBrickPointsController().createWebBPointsPrecios();
        } //createWebBPointsPrecios

        /// <summary>Reads the WebBPointsComprados business component on controller.</summary>
        /// <returns>New WebBPointsComprados created.</returns>
        public VelvoRia.Core.WebBrickPoints.WebBPointsComprados createWebBPointsComprados()
        {
            return this.getWebBrickPointsController().createWebBPointsComprados();
        } //createWebBPointsComprados

        /// <summary>Exists of the WebBPointsComprados business component on controller.</summary>
        /// <param name="regId">RegId.</param>
        /// <param name="susId">SusId.</param>
        /// <param name="compraId">CompraId.</param>
        /// <param name="codigo">Codigo.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsWebBPointsComprados(long regId, long susId, long compraId, string codigo)
        {
            return this.getWebBrickPointsController().existsWebBPointsComprados(regId, susId, compraId, codigo);
        } //existsWebBPointsComprados

        /// <summary>Reads the WebBPointsComprados business component on controller.</summary>
        /// <param name="regId">RegId.</param>
        /// <param name="susId">SusId.</param>
        /// <param name="compraId">CompraId.</param>
        /// <param name="codigo">Codigo.</param>
        /// <returns>WebBPointsComprados obtained.</returns>
        public VelvoRia.Core.WebBrickPoints.WebBPointsComprados readWebBPointsComprados(long regId, long susId, long compraId, string codigo)
        {
            return this.getWebBrickPointsController().readWebBPointsComprados(regId, susId, compraId, codigo);
        } //readWebBPointsComprados

        /// <summary>Updates the WebBPointsComprados business component on controller.</summary>
        /// <param name="webBPointsComprados">WebBPointsComprados to update.</param>
        public void updateWebBPointsComprados(WebBPointsComprados webBPointsComprados)
        {
            this.getWebBrickPointsController().updateWebBPointsComprados(webBPointsComprados);
        } //updateWebBPointsComprados

        /// <summary>Writes the WebBPointsComprados business component on controller.</summary>
        /// <param name="webBPointsComprados">WebBPointsComprados to write.</param>
        public void writeWebBPointsComprados(WebBPointsComprados webBPointsComprados)
        {
            this.getWebBrickPointsController().writeWebBPointsComprados(webBPointsComprados);
        } //writeWebBPointsComprados

        /// <summary>Deletes the WebBPointsComprados business component on controller.</summary>
        /// <param name="regId">RegId.</param>
        /// <param name="susId">SusId.</param>
        /// <param name="compraId">CompraId.</param>
        /// <param name="codigo">Codigo.</param>
        public void deleteWebBPointsComprados(long regId, long susId, long compraId, string codigo)
        {
            this.getWebBrickPointsController().deleteWebBPointsComprados(regId, susId, compraId, codigo);
        } //deleteWebBPointsComprados

        /// <summary>Deletes the WebBPointsComprados business component on controller.</summary>
        /// <param name="webBPointsComprados">WebBPointsComprados to delete.</param>
        public void deleteWebBPointsComprados(WebBPointsComprados webBPointsComprados)
        {
            this.getWebBrickPointsController().deleteWebBPointsComprados(webBPointsComprados);
        } //deleteWebBPointsComprados

        /// <summary>Locks the WebBPointsComprados business component on controller.</summary>
        /// <param name="webBPointsComprados">WebBPointsComprados to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockWebBPointsComprados(WebBPointsComprados webBPointsComprados, bool bUpdate)
        {
            return this.getWebBrickPointsController().lockWebBPointsComprados(webBPointsComprados, bUpdate);
        } //lockWebBPointsComprados

        /// <summary>Reads all codes of the WebBPointsComprados business components on controller.</summary>
        /// <param name="searchText">Texto con el filtro</param>
        /// <param name="rows">Numero de filas que se quieren recuperar</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<WebBrickPoints.WebBPointsComprados> readWebBPointsComprados(string searchText, int rows)
        {
            return this.getWebBrickPointsController().readWebBPointsComprados(searchText, rows);
        } //readWebBPointsComprados
        
        /// <summary>
        /// Obtiene las claves de la entidad en base de datos
        /// </summary>
        /// <returns>Devuelve todas las claves de la entidad</returns>
        public string[][] getKeysWebBPointsComprados()
        {
            return this.getWebBrickPointsController().getKeysWebBPointsComprados();
        } //getKeysWebBPointsComprados

        /// <summary>Reads all the WebBPointsComprados business components on controller for a regId.</summary>
        /// <param name="encryptedRegId">Where argument.</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<WebBrickPoints.WebBPointsComprados> readWebBPointsCompradosByRegId(string encryptedRegId)
        {
            // The regId arrives encrypted as a string, unlike the long regId taken by the other
            // WebBPointsComprados methods.
            return this.getWebBrickPointsController().readWebBPointsCompradosByRegId(encryptedRegId);
        } //readWebBPointsCompradosByRegId

        /// <summary>Reads the WebBPointsConsumidos business component on controller.</summary>
        /// <returns>New WebBPointsConsumidos created.</returns>
        public VelvoRia.Core.WebBrickPoints.WebBPointsConsumidos createWebBPointsConsumidos()
        {
            return this.getWebBrickPointsController().createWebBPointsConsumidos();
        } //createWebBPointsConsumidos

        /// <summary>Exists of the WebBPointsConsumidos business component on controller.</summary>
        /// <param name="regId">RegId.</param>
        /// <param name="susId">SusId.</param>
        /// <param name="consumoId">ConsumoId.</param>
        /// <param name="codigo">Codigo.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsWebBPointsConsumidos(long regId, long susId, long consumoId, string codigo)
        {
            return this.getWebBrickPointsController().existsWebBPointsConsumidos(regId, susId, consumoId, codigo);
        } //existsWebBPointsConsumidos

        /// <summary>Reads the WebBPointsConsumidos business component on controller.</summary>
        /// <param name="regId">RegId.</param>
        /// <param name="susId">SusId.</param>
        /// <param name="consumoId">ConsumoId.</param>
        /// <param name="codigo">Codigo.</param>
        /// <returns>WebBPointsConsumidos obtained.</returns>
        public VelvoRia.Core.WebBrickPoints.WebBPointsConsumidos readWebBPointsConsumidos(long regId, long susId, long consumoId, string codigo)
        {
            return this.getWebBrickPointsController().readWebBPointsConsumidos(regId, susId, consumoId, codigo);
        } //readWebBPointsConsumidos

        /// <summary>Updates the WebBPointsConsumidos business component on controller.</summary>
        /// <param name="webBPointsConsumidos">WebBPointsConsumidos to update.</param>
        public void updateWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos)
        {
            this.getWebBrickPointsController().updateWebBPointsConsumidos(webBPointsConsumidos);
        } //updateWebBPointsConsumidos

        /// <summary>Writes the WebBPointsConsumidos business component on controller.</summary>
        /// <param name="webBPointsConsumidos">WebBPointsConsumidos to write.</param>
        public void writeWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos)
        {
            this.getWebBrickPointsController().writeWebBPointsConsumidos(webBPointsConsumidos);
        } //writeWebBPointsConsumidos

        /// <summary>Deletes the WebBPointsConsumidos business component on controller.</summary>
        /// <param name="regId">RegId.</param>
        /// <param name="susId">SusId.</param>
        /// <param name="consumoId">ConsumoId.</param>
        /// <param name="codigo">Codigo.</param>
        public void deleteWebBPointsConsumidos(long regId, long susId, long consumoId, string codigo)
        {
            this.getWebBrickPointsController().deleteWebBPointsConsumidos(regId, susId, consumoId, codigo);
        } //deleteWebBPointsConsumidos

        /// <summary>Deletes the WebBPointsConsumidos business component on controller.</summary>
        /// <param name="webBPointsConsumidos">WebBPointsConsumidos to delete.</param>
        public void deleteWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos)
        {
            this.getWebBrickPointsController().deleteWebBPointsConsumidos(webBPointsConsumidos);
        } //deleteWebBPointsConsumidos

        /// <summary>Locks the WebBPointsConsumidos business component on controller.</summary>
        /// <param name="webBPointsConsumidos">WebBPointsConsumidos to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockWebBPointsConsumidos(WebBPointsConsumidos webBPointsConsumidos, bool bUpdate)
        {
            return this.getWebBrickPointsController().lockWebBPointsConsumidos(webBPointsConsumidos, bUpdate);
        } //lockWebBPointsConsumidos

        /// <summary>Reads all codes of the WebBPointsConsumidos business components on controller.</summary>
        /// <param name="searchText">Texto con el filtro</param>
        /// <param name="rows">Numero de filas que se quieren recuperar</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<WebBrickPoints.WebBPointsConsumidos> readWebBPointsConsumidos(string searchText, int rows)
        {
            return this.getWebBrickPointsController().readWebBPointsConsumidos(searchText, rows);
        } //readWebBPointsConsumidos

        /// <summary>
        /// Obtiene las claves de la entidad en base de datos
        /// </summary>
        /// <returns>Devuelve todas las claves de la entidad</returns>
        public string[][] getKeysWebBPointsConsumidos()
        {
            return this.getWebBrickPointsController().getKeysWebBPointsConsumidos();
        } //getKeysWebBPointsConsumidos

        /// <summary>Reads the WebServicios business component on controller.</summary>
        /// <returns>New WebServicios created.</returns>
        public VelvoRia.Core.WebBrickPoints.WebServicios createWebServicios()
        {
            return this.getWebBrickPointsController().createWebServicios();
        } //createWebServicios

        /// <summary>Exists of the WebServicios business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsWebServicios(string codigo)
        {
            return this.getWebBrickPointsController().existsWebServicios(codigo);
        } //existsWebServicios

        /// <summary>Reads the WebServicios business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        /// <returns>WebServicios obtained.</returns>
        public VelvoRia.Core.WebBrickPoints.WebServicios readWebServicios(string codigo)
        {
            return this.getWebBrickPointsController().readWebServicios(codigo);
        } //readWebServicios

        /// <summary>Updates the WebServicios business component on controller.</summary>
        /// <param name="webServicios">WebServicios to update.</param>
        public void updateWebServicios(WebServicios webServicios)
        {
            this.getWebBrickPointsController().updateWebServicios(webServicios);
        } //updateWebServicios

        /// <summary>Writes the WebServicios business component on controller.</summary>
        /// <param name="webServicios">WebServicios to write.</param>
        public void writeWebServicios(WebServicios webServicios)
        {
            this.getWebBrickPointsController().writeWebServicios(webServicios);
        } //writeWebServicios

        /// <summary>Deletes the WebServicios business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        public void deleteWebServicios(string codigo)
        {
            this.getWebBrickPointsController().deleteWebServicios(codigo);
        } //deleteWebServicios

        /// <summary>Deletes the WebServicios business component on controller.</summary>
        /// <param name="webServicios">WebServicios to delete.</param>
        public void deleteWebServicios(WebServicios webServicios)
        {
            this.getWebBrickPointsController().deleteWebServicios(webServicios);
        } //deleteWebServicios

        /// <summary>Locks the WebServicios business component on controller.</summary>
        /// <param name="webServicios">WebServicios to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockWebServicios(WebServicios webServicios, bool bUpdate)
        {
            return this.getWebBrickPointsController().lockWebServicios(webServicios, bUpdate);
        } //lockWebServicios

        /// <summary>Reads all codes of the WebServicios business components on controller.</summary>
        /// <param name="searchText">Texto con el filtro</param>
        /// <param name="rows">Numero de filas que se quieren recuperar</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<WebBrickPoints.WebServicios> readWebServicios(string searchText, int rows)
        {
            return this.getWebBrickPointsController().readWebServicios(searchText, rows);
        } //readWebServicios
        
        /// <summary>
        /// Obtiene las claves de la entidad en base de datos
        /// </summary>
        /// <returns>Devuelve todas las claves de la entidad</returns>
        public string[][] getKeysWebServicios()
        {
            return this.getWebBrickPointsController().getKeysWebServicios();
        } //getKeysWebServicios

        /// <summary>Reads the WebServiciosPrecios business component on controller.</summary>
        /// <returns>New WebServiciosPrecios created.</returns>
        public VelvoRia.Core.WebBrickPoints.WebServiciosPrecios createWebServiciosPrecios()
        {
            return this.getWebBrickPointsController().createWebServiciosPrecios();
        } //createWebServiciosPrecios

        /// <summary>Exists of the WebServiciosPrecios business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        /// <param name="fechaDesde">FechaDesde.</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsWebServiciosPrecios(string codigo, DateTime fechaDesde)
        {
            return this.getWebBrickPointsController().existsWebServiciosPrecios(codigo, fechaDesde);
        } //existsWebServiciosPrecios

        /// <summary>Reads the WebServiciosPrecios business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        /// <param name="fechaDesde">FechaDesde.</param>
        /// <returns>WebServiciosPrecios obtained.</returns>
        public VelvoRia.Core.WebBrickPoints.WebServiciosPrecios readWebServiciosPrecios(string codigo, DateTime fechaDesde)
        {
            return this.getWebBrickPointsController().readWebServiciosPrecios(codigo, fechaDesde);
        } //readWebServiciosPrecios

        /// <summary>Updates the WebServiciosPrecios business component on controller.</summary>
        /// <param name="webServiciosPrecios">WebServiciosPrecios to update.</param>
        public void updateWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios)
        {
            this.getWebBrickPointsController().updateWebServiciosPrecios(webServiciosPrecios);
        } //updateWebServiciosPrecios

        /// <summary>Writes the WebServiciosPrecios business component on controller.</summary>
        /// <param name="webServiciosPrecios">WebServiciosPrecios to write.</param>
        public void writeWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios)
        {
            this.getWebBrickPointsController().writeWebServiciosPrecios(webServiciosPrecios);
        } //writeWebServiciosPrecios

        /// <summary>Deletes the WebServiciosPrecios business component on controller.</summary>
        /// <param name="codigo">Codigo.</param>
        /// <param name="fechaDesde">FechaDesde.</param>
        public void deleteWebServiciosPrecios(string codigo, DateTime fechaDesde)
        {
            this.getWebBrickPointsController().deleteWebServiciosPrecios(codigo, fechaDesde);
        } //deleteWebServiciosPrecios

        /// <summary>Deletes the WebServiciosPrecios business component on controller.</summary>
        /// <param name="webServiciosPrecios">WebServiciosPrecios to delete.</param>
        public void deleteWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios)
        {
            this.getWebBrickPointsController().deleteWebServiciosPrecios(webServiciosPrecios);
        } //deleteWebServiciosPrecios

        /// <summary>Locks the WebServiciosPrecios business component on controller.</summary>
        /// <param name="webServiciosPrecios">WebServiciosPrecios to lock.</param>
        /// <param name="bUpdate">Flag that indicates if the quotation updates.</param>
        /// <returns>Result of the lock.</returns>
        public LockingResult lockWebServiciosPrecios(WebServiciosPrecios webServiciosPrecios, bool bUpdate)
        {
            return this.getWebBrickPointsController().lockWebServiciosPrecios(webServiciosPrecios, bUpdate);
        } //lockWebServiciosPrecios

        /// <summary>Reads all codes of the WebServiciosPrecios business components on controller (paginable).</summary>
        /// <param name="searchText">Texto con el filtro</param>
        /// <param name="rows">Numero de filas que se quieren recuperar</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<WebBrickPoints.WebServiciosPrecios> readWebServiciosPrecios(string searchText, int rows)
        {
            return this.getWebBrickPointsController().readWebServiciosPrecios(searchText, rows);
        } //readWebServiciosPrecios
        
        /// <summary>
        /// Obtiene las claves de la entidad en base de datos
        /// </summary>
        /// <returns>Devuelve todas las claves de la entidad</returns>
        public string[][] getKeysWebServiciosPrecios()
        {
            return this.getWebBrickPointsController().getKeysWebServiciosPrecios();
        } //getKeysWebServiciosPrecios
        #endregion WebBrickPointsController methods

        #region SusDistribuidorController methods

        /// <summary>
        /// Lee el controlador por SusDistribuidor
        /// </summary>
        /// <returns>El controlador correspondiente</returns>
        public SusDistribuidorController getSusDistribuidorController()
        {
            // Each controller is built lazily, once per facade, and cached in controllersInstances
            // under its class name. Later calls on this facade reuse that instance, sharing this
            // facade's dataBaseAccess and commonAttributes.
            if (controllersInstances.Contains("SusDistribuidorController"))
            {
                return (SusDistribuidorController)controllersInstances["SusDistribuidorController"];
            }
            else
            {
                SusDistribuidorController controller =
                    new SusDistribuidorController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("SusDistribuidorController", controller);
                return controller;
            }
        } //getSusDistribuidorController

        /// <summary>Exists of the SusDistribuidor business component on controller.</summary>
        /// <param name="codigo">Codigo (codDistribuidor).</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsSusDistribuidor(string codigo)
        {
            return this.getSusDistribuidorController().existsSusDistribuidor(codigo);
        } //existsSusDistribuidor


        /// <summary>
        /// Comprueba la existencia de una distribuidor activo
        /// </summary>
        /// <param name="codigo">El código del distribuidor</param>
        /// <returns>True si existe y está activo</returns>
        public bool existsSusDistribuidorActivo(string codigo)
        {
            // This differs from existsSusDistribuidor in that the distributor must also be active.
            return this.getSusDistribuidorController().existsSusDistribuidorActivo(codigo);
        } //existsSusDistribuidorActivo


        /// <summary>Reads the SusDistribuidor business component on controller.</summary>
        /// <param name="codigo">Codigo (codDistribuidor).</param>
        /// <returns>SusDistribuidor obtained.</returns>
        public VelvoRia.Core.WebVentas.SusDistribuidor readSusDistribuidor(string codigo)
        {
            return this.getSusDistribuidorController().readSusDistribuidor(codigo);
        } //readSusDistribuidor

        /// <summary>Counts the SusDistribuidor business component on controller that have the filter.</summary>
        /// <param name="searchText">Filtro para usar en count</param>
        /// <returns>Integer with the count.</returns>
        public int countSusDistribuidorByFilter(string searchText)
        {
            return this.getSusDistribuidorController().countSusDistribuidorByFilter(searchText);
        } //countSusDistribuidorByFilter

        /// <summary>Lee los SusDistribuidor con filtro y paginados</summary>
        /// <param name="searchText">Filtro de los códigos de los distribuidores</param>
        /// <param name="begin">Principio de los paginados</param>
        /// <param name="end">Fin de los paginados</param>
        /// <returns>BusinessContainer</returns>
        public BusinessContainer<SusDistribuidor> readSusDistribuidorByFilterPagination(string searchText, int begin,
                                                                                        int end)
        {
            return this.getSusDistribuidorController().readSusDistribuidorByFilterPagination(searchText, begin, end);
        } //readSusDistribuidorByFilterPagination

        /// <summary>Updates the SusDistribuidor business component on controller.</summary>
        /// <param name="susDistribuidor">SusDistribuidor to update.</param>
        public void updateSusDistribuidor(SusDistribuidor susDistribuidor)
        {
            this.getSusDistribuidorController().updateSusDistribuidor(susDistribuidor);
        } //updateSusDistribuidor

        /// <summary>Writes the SusDistribuidor business component on controller.</summary>
        /// <param name="susDistribuidor">SusDistribuidor to write.</param>
        public void writeSusDistribuidor(SusDistribuidor susDistribuidor)
        {
            this.getSusDistribuidorController().writeSusDistribuidor(susDistribuidor);
        } //writeSusDistribuidor

        /// <summary>Deletes the SusDistribuidor business component on controller.</summary>
        /// <param name="codigo">Codigo (codDistribuidor).</param>
        public void deleteSusDistribuidor(string codigo)
        {
            this.getSusDistribuidorController().deleteSusDistribuidor(codigo);
        } //deleteSusDistribuidor

        /// <summary>Deletes the SusDistribuidor business component on controller.</summary>
        /// <param name="susDistribuidor">SusDistribuidor to delete.</param>
        public void deleteSusDistribuidor(SusDistribuidor susDistribuidor)
        {
            this.getSusDistribuidorController().deleteSusDistribuidor(susDistribuidor);
        } //deleteSusDistribuidor

        /// <summary>Reads all codes of the SusDistribuidor business components on controller.</summary>
        /// <param name="searchText">Texto para filtrar.</param>
        /// <param name="rows">Numero de filas.</param>
        /// <returns>Container with the result.</returns>
        public BusinessContainer<WebVentas.SusDistribuidor> readSusDistribuidor(string searchText, int rows)
        {
            return this.getSusDistribuidorController().readSusDistribuidor(searchText, rows);
        } //readSusDistribuidor

        #endregion SusDistribuidorController methods

        #region SusPromocionesController methods

        /// <summary>
        /// Lee el controlador por SusPromociones
        /// </summary>
        /// <returns>El controlador correspondiente</returns>
        public SusPromocionesController getSusPromocionesController()
        {
            // This is the same lazy cache as the other controller getters. It is keyed by
            // "SusPromocionesController", and the instance is built from this facade's data access
            // and common attributes.
            if (controllersInstances.Contains("SusPromocionesController"))
            {
                return (SusPromocionesController)controllersInstances["SusPromocionesController"];
            }
            else
            {
                SusPromocionesController controller =
                    new SusPromocionesController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("SusPromocionesController", controller);
                return controller;
            }
        } //getSusPromocionesController

        /// <summary>Exists of the SusPromocion business component on controller.</summary>
        /// <param name="codigo">Codigo (codPromocion).</param>
        /// <returns>True if exist, false otherwise.</returns>
        public bool existsSusPromocion(string codigo)
        {
            return this.getSusPromocionesController().existsSusPromocion(codigo);
        } //existsSusPromocion

        /// <summary>Reads the SusPromocion business component on controller.</summary>
        /// <param name="codigo">Codigo (codPromocion).</param>
        /// <returns>SusPromocion obtained.</returns>
        public VelvoRia.Core.WebVentas.SusPromocion readSusPromocion(string codigo)
        {
            return this.getSusPromocionesController().readSusPromocion(codigo);
        } //readSusPromocion

        /// <summary>Counts the SusPromocion business component on controller that have the filter.</summary>
        /// <param name="searchText">Filtro para usar en count</param>
        /// <returns>Integer with the count.</returns>
        public int countSusPromocionByFilter(string searchText)
        {
            return this.getSusPromocionesController().countSusPromocionByFilter(searchText);
        } //countSusPromocionByFilter

        /// <summary>Lee los SusPromocion con filtro y paginados</summary>
        /// <param name="searchText">Filtro de los códigos de las promociones</param>
        /// <param name="begin">Principio de los paginados</param>
        /// <param name="end">Fin de los paginados</param>
        /// <returns>BusinessContainer</returns>
        public BusinessContainer<SusPromocion> readSusPromocionByFilterPagination(string searchText, int begin, int end)
        {
            return this.getSusPromocionesController().readSusPromocionByFilterPagination(searchText, begin, end);
        } //readSusPromocionByFilterPagination

        /// <summary>Updates the SusPromocion business component on controller.</summary>
        /// <param name="susPromocion">SusPromocion to update.</param>
        public void updateSusPromocion(SusPromocion susPromocion)
        {
            this.getSusPromocionesController().updateSusPromocion(susPromocion);
        } //updateSusPromocion

        #endregion SusPromocionesController methods
    }    
}
