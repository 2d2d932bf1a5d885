using System;
using System.Collections.Generic;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Lifetime;
using VelvoRia.Core.CRM;

namespace VelvoRia.Core.Instances
{
    /// <summary>
    /// local core facade.
    /// </summary>
    internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
    {
        #region Métodos.

        #region Métodos de objetos CrmCuentasClase2.

        /// <summary>
        /// Exists a contact of class 2.
        /// </summary>
        /// <param name="codigoClase">class´s code.</param>
        /// <param name="codigo">class 2´s code.</param>
        /// <returns>boolean.</returns>
        public bool existeCrmCuentasClase2Sub(long codigoClase, long codigo)
        {
            // This facade adds no checks of its own. Arguments, including null objects or zero
            // codes, reach the cached accounts controller unchanged, and its result or exception
            // is returned as is.
            return getCRMCuentasController().existeCrmCuentasClase2Sub(codigoClase, codigo);
        }

        /// <summary>
        /// Exists a contact of class 2.
        /// </summary>
        /// <param name="codigoClase">class´s code.</param>
        /// <param name="nombre">class 2´s name.</param>
        /// <returns>boolean.</returns>
        public bool existeCrmCuentasClase2Sub(long codigoClase, string nombre)
        {
            // This overload matches by name within class codigoClase instead of by numeric code.
            return getCRMCuentasController().existeCrmCuentasClase2Sub(codigoClase, nombre);
        }

        /// <summary>
        /// Read a contact of class 2.
        /// </summary>
        /// <param name="codigoClase">class´s code.</param>
        /// <param name="codigo">code.</param>
        /// <returns>CrmCuentasClase2Sub.</returns>
        public CrmCuentasClase2Sub readCrmCuentasClase2Sub(long codigoClase, long codigo)
        {
            return getCRMCuentasController().readCrmCuentasClase2Sub(codigoClase, codigo);
        }

        /// <summary>
        /// Actualiza un CrmCuentasClase2Sub
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void updateCrmCuentasClase2Sub(CrmCuentasClase2Sub contacto)
        {
            getCRMCuentasController().updateCrmCuentasClase2Sub(contacto);
        }

        /// <summary>
        /// Writes CrmCuentasClase2Sub.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void writeCrmCuentasClase2Sub(CrmCuentasClase2Sub contacto)
        {
            getCRMCuentasController().writeCrmCuentasClase2Sub(contacto);
        }
         
        /// <summary>
        /// Deletes CrmCuentasClase2Sub.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void deleteCrmCuentasClase2Sub(CrmCuentasClase2Sub contacto)
        {
            getCRMCuentasController().deleteCrmCuentasClase2Sub(contacto);
        }

        /// <summary>
        /// Counts all CrmCuentasClase2Sub.
        /// </summary>
        /// <returns>int. Count.</returns>
        public int countCuentasClase2SubByFiltroAndEstado(string searchText, long clase2, bool activo)
        {
            // This takes the same filter arguments as readCrmCuentasClase2SubPagination, so a
            // caller can size the pages from this count with matching searchText, clase2 and
            // activo.
            return getCRMCuentasController().countCuentasClase2SubByFiltroAndEstado(searchText, clase2, activo);
        }

        /// <summary>
        /// Reads a pagination of active CrmCuentasClase2Sub.
        /// </summary>
        /// <returns>BusinessContainer<CrmCuentasClase2Sub>.</returns>
        public BusinessContainer<CrmCuentasClase2Sub> readCrmCuentasClase2SubActivos(long clase2)
        {
            return getCRMCuentasController().readCrmCuentasClase2SubActivos(clase2);
        }

        /// <summary>
        /// Reads a pagination of CrmCuentasClase2Sub.
        /// </summary>
        public BusinessContainer<CrmCuentasClase2Sub> readCrmCuentasClase2SubPagination(string searchText, long clase2, bool activo, int begin, int end)
        {
            // begin and end are passed through untouched. How the range is interpreted, and what
            // happens when end is below begin, depends on the controller.
            return getCRMCuentasController().readCrmCuentasClase2SubPagination(searchText, clase2, activo, begin, end);
        }

        #endregion

        #region Métodos de objetos CrmCuentasTipos

        /// <summary>
        /// Creates a CrmCuentasTipos.
        /// </summary>
        /// <returns>CrmCuentasTipos.</returns>
        public CrmCuentasTipos createCrmCuentasTipos()
        {
            return getCRMCuentasController().createCrmCuentasTipos();
        }

        /// <summary>
        /// Existe CrmCuentasTipos.
        /// </summary>
        /// <param name="codTipoCuenta">codTipoCuenta.</param>
        /// <returns>bool.</returns>
        public bool existeCrmCuentasTipos(long codTipoCuenta)
        {
            return getCRMCuentasController().existeCrmCuentasTipos(codTipoCuenta);
        }

        /// <summary>
        /// Counts all CrmCuentasTipos.
        /// </summary>
        /// <returns>int. Count.</returns>
        public int countCuentasTipoByFiltroAndEstado(string searchText, bool activo)
        {
            // This pairs with readCrmCuentasTipoPagination: the same searchText and activo give
            // the total that the pages are drawn from.
            return getCRMCuentasController().countCuentasTipoByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Reads CrmCuentasTipo.
        /// </summary>
        /// <param name="codTipoCuenta">code.</param>
        /// <returns>CrmCuentasTipos.</returns>
        public CrmCuentasTipos readCrmCuentasTipos(long codTipoCuenta)
        {
            return getCRMCuentasController().readCrmCuentasTipos(codTipoCuenta);
        }

        /// <summary>
        /// Reads a pagination of active CrmCuentasTipos.
        /// </summary>
        /// <returns>BusinessContainer<CrmCuentasTipos>.</returns>
        public BusinessContainer<CrmCuentasTipos> readCrmCuentasTipoActivos()
        {
            return getCRMCuentasController().readCrmCuentasTipoActivos();
        }

        /// <summary>
        /// Reads a pagination of CrmCuentasTipo.
        /// </summary>
        public BusinessContainer<CrmCuentasTipos> readCrmCuentasTipoPagination(string searchText, bool activo, int begin, int end)
        {
            // The paging bounds are passed unchanged to the controller.
            return getCRMCuentasController().readCrmCuentasTipoPagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Reads a CrmCuentasTipos by code & description.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <param name="descripcion">description.</param>
        /// <returns>CrmCuentasTipos.</returns>
        public CrmCuentasTipos readCrmCuentasTipoByCodDesc(string codigo, string descripcion)
        {
            return getCRMCuentasController().readCrmCuentasTipoByCodDesc(codigo, descripcion);
        }

        /// <summary>
        /// Actualiza una CrmCuentasTipos
        /// </summary>
        /// <param name="crmTipoCuenta">CrmCuentasTipos.</param>
        public void updateCrmCuentasTipos(CrmCuentasTipos crmTipoCuenta)
        {
            getCRMCuentasController().updateCrmCuentasTipos(crmTipoCuenta);
        }

        /// <summary>
        /// writes CrmCuentasTipos.
        /// </summary>
        /// <param name="crmTipoCuenta">CrmCuentasTipos.</param>
        public void writeCrmCuentasTipos(CrmCuentasTipos crmTipoCuenta)
        {
            getCRMCuentasController().writeCrmCuentasTipos(crmTipoCuenta);
        }

        /// <summary>
        /// Deletes CrmCuentasTipos.
        /// </summary>
        /// <param name="codTipoCuenta">codTipoCuenta.</param>
        public void deleteCrmCuentasTipos(long codTipoCuenta)
        {
            // Unlike the class 2 delete, this one takes only the code and not the whole object.
            getCRMCuentasController().deleteCrmCuentasTipos(codTipoCuenta);
        }

        #endregion

        #region Métodos de objetos CrmCuentasAsociadas.

        /// <summary>
        /// Exists a cuenta asociada.
        /// </summary>
        /// <param name="idcuenta">Id de la cuenta.</param>
        /// <param name="idcuentasAsociada">Id de la cuenta asociada.</param>
        /// <returns>boolean.</returns>
        public bool existsCuentaAsociada(long idcuenta, long idcuentasAsociada)
        {
            // The pair is ordered as account first, then linked account. Swapping the arguments
            // asks about a different link.
            return getCRMCuentasController().existsCuentaAsociada(idcuenta, idcuentasAsociada);
        }

        /// <summary>
        /// Updates a CrmCuentasAsociadas object.
        /// </summary>
        /// <param name="cuentasAsociadas">Cuentas asociadas a actualizar.</param>
        public void UpdateCuentasAsociadas(CrmCuentasAsociadas cuentasAsociadas)
        {
            getCRMCuentasController().UpdateCuentasAsociadas(cuentasAsociadas);
        }

        /// <summary>
        /// Writes CrmCuentasAsociadas.
        /// </summary>
        /// <param name="objCrmCuentasAsociadas">CrmCuentasAsociadas.</param>
        public void WriteCuentasAsociadas(CrmCuentasAsociadas objCrmCuentasAsociadas)
        {
            getCRMCuentasController().WriteCuentasAsociadas(objCrmCuentasAsociadas);
        }

        /// <summary>
        /// Deletes CrmCuentasAsociadas.
        /// </summary>
        /// <param name="idcuenta">Id de la cuenta.</param>
        /// <param name="idcuentasAsociada">Id de la cuenta asociada.</param>
        public void DeleteCuentasAsociadas(long idcuenta, long idcuentasAsociada)
        {
            // Deletion is keyed by the same two ids, in the same order as existsCuentaAsociada.
            getCRMCuentasController().DeleteCuentasAsociadas(idcuenta, idcuentasAsociada);
        }

        /// <summary>
        /// Counts CuentasAsociadas By Cuenta.
        /// </summary>
        /// <param name="IdCuenta">Codigo de la cuenta.</param>
        /// <returns>Devuelve el resultado de la lectura.</returns>
        public BusinessReadResult<CrmCuentasAsociadas> CountCuentasAsociadasByCuenta(long IdCuenta)
        {
            // Despite the Count name, this returns a BusinessReadResult from the controller, not
            // an int.
            return getCRMCuentasController().CountCuentasAsociadasByCuenta(IdCuenta);
        }

        #endregion

        #region CRM CONTACTOS

        /// <summary>
        /// Gets the declare CRMContactosController instance.
        /// </summary>
        /// <returns>Return the declare CRMContactosController instance.</returns>
        public CRMContactosController getCRMContactosController()
        {
            // The contacts controller is looked up by the literal key "CRMContactosController".
            // The cast only holds if nothing else stores a different type under that key.
            if (controllersInstances.Contains("CRMContactosController"))
            {
                return (CRMContactosController)controllersInstances["CRMContactosController"];
            }
            else
            {
                // This builds the controller once per facade and caches it before returning it.
                // Later calls hit the Contains branch and receive this same instance.
                CRMContactosController crmContactosController = new CRMContactosController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("CRMContactosController", crmContactosController);
                return crmContactosController;
            }
        }

        #region Métodos de objetos CrmContacto.

        /// <summary>
        /// Updates a CrmContacto (transaction included).
        /// </summary>
        /// <param name="contacto">contacto.</param>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processUpdateCrmContacto(CrmContacto contacto)
        {
            // The process methods return the controller's BusinessResult, which is the outcome
            // callers inspect. The Internal variants below return nothing, or an id.
            return this.getCRMContactosController().processUpdateCrmContacto(contacto);
        }

        /// <summary>
        /// Updates a CrmContacto.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        internal void updateCrmContactoInternal(CrmContacto contacto)
        {
            // This is internal, so it can only be reached from within this assembly. It is the
            // non-process counterpart of processUpdateCrmContacto.
            this.getCRMContactosController().updateCrmContactoInternal(contacto);
        }

        /// <summary>
        /// Adds a CrmContacto (transaction included).
        /// </summary>
        /// <param name="contacto">contacto.</param>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processWriteCrmContacto(CrmContacto contacto)
        {
            return this.getCRMContactosController().processWriteCrmContacto(contacto);
        }

        /// <summary>
        /// Adds a CrmContacto.
        /// </summary>
        /// <param name="crmContacto">contacto.</param>
        internal long writeCrmContactoInternal(CrmContacto crmContacto)
        {
            // This returns the long produced by the controller's write, which the process variant
            // does not expose.
            return this.getCRMContactosController().writeCrmContactoInternal(crmContacto);
        }

        /// <summary>
        /// Deletes a CrmContacto (transaction included).
        /// </summary>
        /// <param name="idContacto">Id del contacto.</param>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processDeleteCrmContacto(long idContacto)
        {
            // There are two delete overloads, one by id and one by object. Both go to the same
            // contacts controller.
            return this.getCRMContactosController().processDeleteCrmContacto(idContacto);
        }

        /// <summary>
        /// Deletes a CrmContacto (transaction included).
        /// </summary>
        /// <param name="contacto">contacto.</param>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processDeleteCrmContacto(CrmContacto contacto)
        {
            return this.getCRMContactosController().processDeleteCrmContacto(contacto);
        }

        /// <summary>
        /// Creates a CrmContacto.
        /// </summary>
        /// <returns>CrmContacto.</returns>
        public CrmContacto createCrmContacto()
        {
            return this.getCRMContactosController().createCrmContacto();
        }

        /// <summary>
        /// Exists a contact.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <returns>boolean.</returns>
        public bool existeCrmContacto(long codigo)
        {
            return this.getCRMContactosController().existeCrmContacto(codigo);
        }

        /// <summary>
        /// Reads a Contact.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <returns>CrmContacto.</returns>
        public CrmContacto readCrmContacto(long codigo)
        {
            return this.getCRMContactosController().readCrmContacto(codigo);
        }

        /// <summary>
        /// Reads a contacto with only base data.
        /// </summary>
        /// <param name="codigo">Code.</param>
        /// <returns>Contacto.</returns>
        public CrmContacto readCrmContactoBase(long codigo)
        {
            // This is one of several contact reads: full, base, simple and with default image.
            // Pick the one that matches the data the caller actually needs.
            return this.getCRMContactosController().readCrmContactoBase(codigo);
        }

        /// <summary>
        /// Reads a CrmContacto by code & description.
        /// </summary>
        /// <param name="code">code.</param>
        /// <param name="description">description.</param>
        /// <returns>CrmContacto.</returns>
        public CrmContacto readCrmContactoByCodeDesc(string code, string description)
        {
            return this.getCRMContactosController().readCrmContactoByCodeDesc(code, description);
        }

        /// <summary>
        /// Reads a CrmContacto without data imagenes,frecuencias, etc...
        /// </summary>
        /// <param name="codigo">Codigo.</param>
        /// <returns>Contacto.</returns>
        internal CrmContacto readCrmContactoSimple(long codigo)
        {
            return this.getCRMContactosController().readCrmContactoSimple(codigo);
        }

        /// <summary>
        /// Counts all CrmContacto by filter and activo in archivado..
        /// </summary>
        /// <returns>int. Count.</returns>
        public int countCrmContactoByFiltroAndEstado(string searchText, bool activo)
        {
            // This pairs with readCrmContactoPagination using the same searchText and activo.
            return this.getCRMContactosController().countCrmContactoByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Reads a pagination of CrmContacto.
        /// </summary>
        /// <returns>BusinessContainer<CrmContacto>.</returns>
        public BusinessContainer<CrmContacto> readCrmContactoPagination(string searchText, bool activo, int begin, int end)
        {
            return this.getCRMContactosController().readCrmContactoPagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Reads a Contact.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <returns>CrmContacto.</returns>
        public CrmContacto readCrmContactoConImagenPorDefecto(long codigo)
        {
            return this.getCRMContactosController().readCrmContactoConImagenPorDefecto(codigo);
        }

        /// <summary>
        /// Count of report of CRM Contactos.
        /// </summary>
        /// <param name="lista">CRM filter.</param>
        /// <param name="listaFechas">Date filter.</param>
        /// <returns>int. Count.</returns>        
        public int CountCRMInformesContactos(List<string> lista, List<DateTime> listaFechas)
        {
            // The lista and listaFechas arguments should be the same as those given to
            // ReadCRMInformesContactos, so that the count matches the pages read.
            return this.getCRMContactosController().CountCRMInformesContactos(lista, listaFechas);
        }

        /// <summary>
        /// Reads a report of CRM Contactos.
        /// </summary>
        /// <param name="lista">CRM filter.</param>
        /// <param name="listaFechas">Date filter.</param>
        /// <returns>BusinessReadResult<CrmContacto>.</returns>
        public BusinessReadResult<CrmContacto> ReadCRMInformesContactos(List<string> lista, List<DateTime> listaFechas, int begin, int end)
        {
            // begin and end page through the same report that CountCRMInformesContactos counts.
            return getCRMContactosController().ReadCRMInformesContactos(lista, listaFechas, begin, end);
        }

        #endregion

        #region Métodos de objetos CrmOrigenDatos.

        /// <summary>
        /// Creates a CrmOrigenDatos.
        /// </summary>
        /// <returns>CrmOrigenDatos.</returns>
        public CrmOrigenDatos createCrmOrigenDatos()
        {
            return this.getCRMContactosController().createCrmOrigenDatos();
        }

        /// <summary>
        /// Exists CrmOrigenDatos.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <returns>bool.</returns>
        public bool existeCrmOrigenDatos(long codigo)
        {
            return this.getCRMContactosController().existeCrmOrigenDatos(codigo);
        }

        /// <summary>
        /// Exists CrmOrigenDatos with the specified name.
        /// </summary>
        /// <param name="nombre">name.</param>
        /// <returns>boolean.</returns>
        public bool existeCrmOrigenDatos(string nombre)
        {
            // This overload checks by name rather than by numeric code.
            return this.getCRMContactosController().existeCrmOrigenDatos(nombre);
        }

        /// <summary>
        /// Reads CrmOrigenDatos.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <returns>CrmOrigenDatos.</returns>
        public CrmOrigenDatos readCrmOrigenDatos(long codigo)
        {
            return this.getCRMContactosController().readCrmOrigenDatos(codigo);
        }

        /// <summary>
        /// Actualiza un CrmOrigenDatos
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void updateCrmOrigenDatos(CrmOrigenDatos contacto)
        {
            this.getCRMContactosController().updateCrmOrigenDatos(contacto);
        }

        /// <summary>
        /// Writes CrmOrigenDatos.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void writeCrmOrigenDatos(CrmOrigenDatos contacto)
        {
            this.getCRMContactosController().writeCrmOrigenDatos(contacto);
        }

        /// <summary>
        /// Deletes CrmOrigenDatos.
        /// </summary>
        /// <param name="contacto">Contacto.</param>
        public void deleteCrmOrigenDatos(CrmOrigenDatos contacto)
        {
            this.getCRMContactosController().deleteCrmOrigenDatos(contacto);
        }

        /// <summary>
        /// Counts all CrmOrigenDatos by filter and activo.
        /// </summary>
        /// <returns>int. Count.</returns>
        public int countCrmOrigenDatosByFiltroAndEstado(string searchText, bool activo)
        {
            // This pairs with readCrmOrigenDatosPagination using the same filter and state.
            return this.getCRMContactosController().countCrmOrigenDatosByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Reads a pagination of CrmOrigenDatos.
        /// </summary>
        /// <returns>BusinessContainer<CrmOrigenDatos>.</returns>
        public BusinessContainer<CrmOrigenDatos> readCrmOrigenDatosPagination(string searchText, bool activo, int begin, int end)
        {
            return this.getCRMContactosController().readCrmOrigenDatosPagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Reads a pagination of active CrmOrigenDatos.
        /// </summary>
        /// <returns>BusinessContainer<CrmOrigenDatos>.</returns>
        public BusinessContainer<CrmOrigenDatos> readCrmOrigenDatosActivos()
        {
            return this.getCRMContactosController().readCrmOrigenDatosActivos();
        }

        /// <summary>
        /// Reads a CrmOrigenDatos by code & description.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <param name="descripcion">description.</param>
        /// <returns>CrmOrigenDatos.</returns>
        public CrmOrigenDatos readCrmOrigenDatosByCodDesc(string codigo, string descripcion)
        {
            return this.getCRMContactosController().readCrmOrigenDatosByCodDesc(codigo, descripcion);
        }

        #endregion

        #region Métodos de objetos CrmContactosClase1.

        /// <summary>
        /// Creates a CrmContactosClase1.
        /// </summary>
        /// <returns>CrmContactosClase1.</returns>
        public CrmContactosClase1 createCrmContactosClase1()
        {
            return this.getCRMContactosController().createCrmContactosClase1();
        }

        /// <summary>
        /// Exists CrmContactosClase1.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <returns>bool.</returns>
        public bool existeCrmContactosClase1(long codigo)
        {
            return this.getCRMContactosController().existeCrmContactosClase1(codigo);
        }

        /// <summary>
        /// Exists CrmContactosClase1 with the specified name.
        /// </summary>
        /// <param name="nombre">CrmContactosClase1.Nombre.</param>
        /// <returns>boolean.</returns>
        public bool existeCrmContactosClase1(string nombre)
        {
            // This overload checks by name, unlike the numeric-code overload above.
            return this.getCRMContactosController().existeCrmContactosClase1(nombre);
        }

        /// <summary>
        /// Reads CrmContactosClase1.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <returns>CrmContactosClase1.</returns>
        public CrmContactosClase1 readCrmContactosClase1(long codigo)
        {
            return this.getCRMContactosController().readCrmContactosClase1(codigo);
        }

        /// <summary>
        /// Actualiza un CrmContactosClase1
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void updateCrmContactosClase1(CrmContactosClase1 contacto)
        {
            this.getCRMContactosController().updateCrmContactosClase1(contacto);
        }

        /// <summary>
        /// writes CrmContactosClase1.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void writeCrmContactosClase1(CrmContactosClase1 contacto)
        {
            this.getCRMContactosController().writeCrmContactosClase1(contacto);
        }

        /// <summary>
        /// Deletes CrmContactosClase1.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void deleteCrmContactosClase1(CrmContactosClase1 contacto)
        {
            this.getCRMContactosController().deleteCrmContactosClase1(contacto);
        }

        /// <summary>
        /// Counts all CrmContactosClase1 by filter.
        /// </summary>
        /// <returns>int. Count.</returns>
        public int countContactosClase1ByFiltroAndEstado(string searchText, bool activo)
        {
            // This count matches readContactosClase1Pagination when both are given the same
            // searchText and activo.
            return this.getCRMContactosController().countContactosClase1ByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Reads a pagination of active CrmContactosClase1.
        /// </summary>
        /// <returns>BusinessContainer<CrmContactosClase1>.</returns>
        public BusinessContainer<CrmContactosClase1> readCrmClase1Activos()
        {
            return this.getCRMContactosController().readCrmClase1Activos();
        }

        /// <summary>
        /// Reads a pagination of CrmContactosClase1.
        /// </summary>
        public BusinessContainer<CrmContactosClase1> readContactosClase1Pagination(string searchText, bool activo, int begin, int end)
        {
            return this.getCRMContactosController().readContactosClase1Pagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Reads a CrmContactosClase1 by code & description.
        /// </summary>
        /// <param name="codigo">code.</param>
        /// <param name="descripcion">description.</param>
        /// <returns>CrmContactosClase1.</returns>
        public CrmContactosClase1 readCrmContactosClase1ByCodDesc(string codigo, string descripcion)
        {
            return this.getCRMContactosController().readCrmContactosClase1ByCodDesc(codigo, descripcion);
        }

        #endregion

        #region Métodos de objetos CrmContactosClase1Sub.

        /// <summary>
        /// Creates a CrmContactosClase1Sub.
        /// </summary>
        /// <returns>CrmContactosClase1Sub.</returns>
        public CrmContactosClase1Sub createCrmContactosClase1Sub()
        {
            return this.getCRMContactosController().createCrmContactosClase1Sub();
        }

        /// <summary>
        /// Exists a contact of class 1.
        /// </summary>
        /// <param name="codigoClase">class´s code.</param>
        /// <param name="codigo">class 1´s code.</param>
        /// <returns>boolean.</returns>
        public bool existeCrmContactosClase1Sub(long codigoClase, long codigo)
        {
            return this.getCRMContactosController().existeCrmContactosClase1Sub(codigoClase, codigo);
        }

        /// <summary>
        /// Exists a contact of class 1.
        /// </summary>
        /// <param name="codigoClase">class´s code.</param>
        /// <param name="nombre">class 1´s name.</param>
        /// <returns>boolean.</returns>
        public bool existeCrmContactosClase1Sub(long codigoClase, string nombre)
        {
            // This lookup is by name within class codigoClase.
            return this.getCRMContactosController().existeCrmContactosClase1Sub(codigoClase, nombre);
        }

        /// <summary>
        /// Read a contact of class 1.
        /// </summary>
        /// <param name="codigoClase">class´s code.</param>
        /// <param name="codigo">code.</param>
        /// <returns>CrmContactosClase1Sub.</returns>
        public CrmContactosClase1Sub readCrmContactosClase1Sub(long codigoClase, long codigo)
        {
            return this.getCRMContactosController().readCrmContactosClase1Sub(codigoClase, codigo);
        }

        /// <summary>
        /// Actualiza un CrmContactosClase1Sub
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void updateCrmContactosClase1Sub(CrmContactosClase1Sub contacto)
        {
            this.getCRMContactosController().updateCrmContactosClase1Sub(contacto);
        }

        /// <summary>
        /// Writes CrmContactosClase1Sub.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void writeCrmContactosClase1Sub(CrmContactosClase1Sub contacto)
        {
            this.getCRMContactosController().writeCrmContactosClase1Sub(contacto);
        }
         
        /// <summary>
        /// Deletes CrmContactosClase1Sub.
        /// </summary>
        /// <param name="contacto">contacto.</param>
        public void deleteCrmContactosClase1Sub(CrmContactosClase1Sub contacto)
        {
            this.getCRMContactosController().deleteCrmContactosClase1Sub(contacto);
        }

        /// <summary>
        /// Counts all CrmContactosClase1Sub.
        /// </summary>
        /// <returns>int. Count.</returns>
        public int countContactosClase1SubByFiltroAndEstado(string searchText, long clase1, bool activo)
        {
            // This pairs with readContactosClase1SubPagination, which is filtered by the same
            // clase1.
            return this.getCRMContactosController().countContactosClase1SubByFiltroAndEstado(searchText, clase1, activo);
        }

        /// <summary>
        /// Reads a pagination of active CrmContactosClase1Sub.
        /// </summary>
        /// <returns>BusinessContainer<CrmContactosClase1Sub>.</returns>
        public BusinessContainer<CrmContactosClase1Sub> readCrmClase1SubActivos(long clase1)
        {
            return this.getCRMContactosController().readCrmClase1SubActivos(clase1);
        }

        /// <summary>
        /// Reads a pagination of CrmContactosClase1Sub.
        /// </summary>
        public BusinessContainer<CrmContactosClase1Sub> readContactosClase1SubPagination(string searchText, long clase1, bool activo, int begin, int end)
        {
            return this.getCRMContactosController().readContactosClase1SubPagination(searchText, clase1, activo, begin, end);
        }

        #endregion

        #region Métodos de objetos CrmProducto.

        /// <summary>
        /// Creates a CrmProducto.
        /// </summary>
        /// <returns>CrmProducto.</returns>
        public CrmProducto createCrmProducto()
        {
            return this.getCRMContactosController().createCrmProducto();
        }

        /// <summary>
        /// Creates a CrmProductoContainer.
        /// </summary>
        /// <returns>CrmProductoContainer.</returns>
        public CrmProductoContainer createCrmProductoContainer()
        {
            return this.getCRMContactosController().createCrmProductoContainer();
        }

        /// <summary>
        /// Indicates if exist a CrmProducto with a concrete code.
        /// </summary>
        /// <param name="sCodProducto">Cod producto.</param>
        /// <returns>Exist or not a CrmProducto with this code.</returns>
        public bool existsCrmProducto(string sCodProducto)
        {
            // Products are keyed by a string code, not a long like most other entities here.
            return this.getCRMContactosController().existsCrmProducto(sCodProducto);
        }

        /// <summary>
        /// Reads a CrmProducto.
        /// </summary>
        /// <param name="sCodProducto">Cod producto</param>
        /// <returns>CrmProducto</returns>
        public CrmProducto readCrmProducto(string sCodProducto)
        {
            return this.getCRMContactosController().readCrmProducto(sCodProducto);
        }

        /// <summary>
        /// Updates a CrmProducto.
        /// </summary>
        /// <param name="crmProducto">CrmProducto to update.</param>
        public void updateCrmProducto(CrmProducto crmProducto)
        {
            this.getCRMContactosController().updateCrmProducto(crmProducto);
        }

        /// <summary>
        /// Writes a CrmProducto.
        /// </summary>
        /// <param name="crmProducto">CrmProducto to save.</param>
        public void writeCrmProducto(CrmProducto crmProducto)
        {
            this.getCRMContactosController().writeCrmProducto(crmProducto);
        }

        /// <summary>
        /// Deletes a CrmProducto.
        /// </summary>
        /// <param name="sCodProducto">Cod producto</param>
        public void deleteCrmProducto(string sCodProducto)
        {
            this.getCRMContactosController().deleteCrmProducto(sCodProducto);
        }

        /// <summary>
        /// Gets the CrmProductos by description.
        /// </summary>
        /// <param name="sSearch">The text search.</param>
        /// <param name="rows">The rows.</param>
        public string[][] getCrmProductosByDesc(string sSearch, int rows)
        {
            // This returns a jagged string array, with rows capping the result size as the
            // controller applies it. readCrmProductosByDesc returns typed objects for the same
            // search.
            return this.getCRMContactosController().getCrmProductosByDesc(sSearch, rows);
        }

        /// <summary>
        /// Reads a CrmProductos by description.
        /// </summary>
        /// <param name="sSearch">The text search.</param>
        /// <param name="rows">The rows.</param>
        public CrmProductoContainer readCrmProductosByDesc(string sSearch, int rows)
        {
            return this.getCRMContactosController().readCrmProductosByDesc(sSearch, rows);
        }

        #endregion

        #region Métodos de objetos CrmTipoContacto.

        /// <summary>
        /// Creates a CrmTipoContacto.
        /// </summary>
        /// <returns>CrmTipoContacto.</returns>
        public CrmTipoContacto createCrmTipoContacto()
        {
            return this.getCRMContactosController().createCrmTipoContacto();
        }

        /// <summary>
        /// Creates a CrmTipoContactoContainer.
        /// </summary>
        /// <returns>CrmTipoContactoContainer.</returns>
        public CrmTipoContactoContainer createCrmTipoContactoContainer()
        {
            return this.getCRMContactosController().createCrmTipoContactoContainer();
        }

        /// <summary>
        /// Exists a CrmTipoContacto.
        /// </summary>
        /// <returns>Exists.</returns>
        public bool existsCrmTipoContacto(string codTipoContacto)
        {
            return this.getCRMContactosController().existsCrmTipoContacto(codTipoContacto);
        }

        /// <summary>
        /// Reads a CrmTipoContacto.
        /// </summary>
        /// <returns>TipoContacto.</returns>
        public CrmTipoContacto readCrmTipoContacto(string codTipoContacto)
        {
            return this.getCRMContactosController().readCrmTipoContacto(codTipoContacto);
        }

        /// <summary>
        /// Gets the CrmTipoContacto by description.
        /// </summary>
        /// <param name="searchText">The text search.</param>
        /// <param name="rows">The rows.</param>
        public string[][] getCrmTipoContactoByDesc(string searchText, int rows)
        {
            // This is the string-array form of readCrmTiposContactoByDesc.
            return this.getCRMContactosController().getCrmTipoContactoByDesc(searchText, rows);
        }

        /// <summary>
        /// Reads a CrmTiposContacto by description.
        /// </summary>
        /// <param name="searchText">The text search.</param>
        /// <param name="rows">The rows.</param>
        public CrmTipoContactoContainer readCrmTiposContactoByDesc(string searchText, int rows)
        {
            return this.getCRMContactosController().readCrmTiposContactoByDesc(searchText, rows);
        }

        /// <summary>
        /// Updates a TipoContacto.
        /// </summary>
        /// <param name="crmTipoContacto">CrmTipoContacto to update.</param>
        public void updateCrmTipoContacto(CrmTipoContacto crmTipoContacto)
        {
            this.getCRMContactosController().updateCrmTipoContacto(crmTipoContacto);
        }

        /// <summary>
        /// Writes a TipoContacto.
        /// </summary>
        /// <param name="crmTipoContacto">CrmTipoContacto to save.</param>
        public void writeCrmTipoContacto(CrmTipoContacto crmTipoContacto)
        {
            this.getCRMContactosController().writeCrmTipoContacto(crmTipoContacto);
        }

        /// <summary>
        /// Deletes a TipoContacto.
        /// </summary>
        public void deleteCrmTipoContacto(string codTipoContacto)
        {
            this.getCRMContactosController().deleteCrmTipoContacto(codTipoContacto);
        }

        #endregion

        #region Métodos de objetos CrmCampana.

        /// <summary>
        /// Creates a CrmCampana.
        /// </summary>
        /// <returns>CrmCampana.</returns>
        public CrmCampana createCrmCampana()
        {
            return this.getCRMContactosController().createCrmCampana();
        }

        /// <summary>
        /// Creates a CrmCampanaContainer.
        /// </summary>
        /// <returns>CrmCampanaContainer.</returns>
        public CrmCampanaContainer createCrmCampanyaContainer()
        {
            // The facade method is spelled Campanya but calls the controller's
            // createCrmCampanaContainer.
            return this.getCRMContactosController().createCrmCampanaContainer();
        }

        /// <summary>
        /// Exists a CrmCampana.
        /// </summary>
        /// <returns>Exists.</returns>
        public bool existsCrmCampana(decimal codCampana)
        {
            // Campaign codes are decimal, unlike the long or string keys used elsewhere in this
            // class.
            return this.getCRMContactosController().existsCrmCampana(codCampana);
        }

        /// <summary>
        /// Reads a CrmCampana.
        /// </summary>
        /// <returns>Campana.</returns>
        public CrmCampana readCrmCampana(decimal codCampana)
        {
            return this.getCRMContactosController().readCrmCampana(codCampana);
        }

        /// <summary>
        /// Updates a CrmCampana.
        /// </summary>
        /// <param name="crmCampana">CrmCampana to update.</param>
        public void updateCrmCampana(CrmCampana crmCampana)
        {
            this.getCRMContactosController().updateCrmCampana(crmCampana);
        }

        /// <summary>
        /// Writes a CrmCampana.
        /// </summary>
        /// <param name="crmCampana">CrmCampana to save.</param>
        public void writeCrmCampana(CrmCampana crmCampana)
        {
            this.getCRMContactosController().writeCrmCampana(crmCampana);
        }

        /// <summary>
        /// Deletes a Campana.
        /// </summary>
        public void deleteCrmCampana(decimal codCampana)
        {
            this.getCRMContactosController().deleteCrmCampana(codCampana);
        }

        #endregion

        #endregion

        #region CRM OPORTUNIDADES ARCHIVOS

        /// <summary>
        /// Gets the declare CrmOportunidadesArchivosController instance.
        /// </summary>
        /// <returns>Return the declare CrmOportunidadesArchivosController instance.</returns>
        public CrmOportunidadesArchivosController getCrmOportunidadesArchivosController()
        {
            // The same lazy caching is used for the opportunity-file controller. Its key string
            // must match the one passed to Add below, or a new controller would be built on every
            // call.
            if (controllersInstances.Contains("CrmOportunidadesArchivosController"))
            {
                return (CrmOportunidadesArchivosController)controllersInstances["CrmOportunidadesArchivosController"];
            }
            else
            {
                // The controller gets this facade's own database access and common attributes, so
                // its work runs against the same connection context as the other cached
                // controllers.
                CrmOportunidadesArchivosController crmOportunidadesArchivosController = new CrmOportunidadesArchivosController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("CrmOportunidadesArchivosController", crmOportunidadesArchivosController);
                return crmOportunidadesArchivosController;
            }
        }

        #region Métodos de objetos CrmOportunidadesArchivos.

        /// <summary>
        /// Creates a CrmOportunidadesArchivos.
        /// </summary>
        /// <returns>CrmOportunidadesArchivos.</returns>
        public CrmOportunidadesArchivos createCrmOportunidadesArchivos()
        {
            return this.getCrmOportunidadesArchivosController().createCrmOportunidadesArchivos();
        }

        /// <summary>
        /// Exists a CrmOportunidadesArchivos.
        /// </summary>
        /// <returns>Exists.</returns>
        public bool existsCrmOportunidadesArchivos(long idOportunidad, long idOportunidadVersion, long idArchivo)
        {
            // A file is identified by opportunity id, version id and file id together.
            return this.getCrmOportunidadesArchivosController().existsCrmOportunidadesArchivos(idOportunidad, idOportunidadVersion, idArchivo);
        }

        /// <summary>
        /// Reads a CrmOportunidadesArchivos.
        /// </summary>
        /// <returns>CrmOportunidadesArchivos.</returns>
        public CrmOportunidadesArchivos readCrmOportunidadesArchivos(long idOportunidad, long idOportunidadVersion, long idArchivo)
        {
            return this.getCrmOportunidadesArchivosController().readCrmOportunidadesArchivos(idOportunidad, idOportunidadVersion, idArchivo);
        }

        /// <summary>
        /// Updates a CrmOportunidadesArchivos.
        /// </summary>
        /// <param name="crmOportunidadesArchivos">CrmOportunidadesArchivos to update.</param>
        public void updateCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            this.getCrmOportunidadesArchivosController().updateCrmOportunidadesArchivos(crmOportunidadesArchivos);
        }

        public void updateCrmOportunidadesArchivosInternal(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            // This is the non-public counterpart of updateCrmOportunidadesArchivos, delegated to
            // the matching Internal method on the controller.
            this.getCrmOportunidadesArchivosController().updateCrmOportunidadesArchivosInternal(crmOportunidadesArchivos);
        }

        /// <summary>
        /// Writes a CrmOportunidadesArchivos.
        /// </summary>
        /// <param name="crmOportunidadesArchivos">CrmOportunidadesArchivos to save.</param>
        public void writeCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            this.getCrmOportunidadesArchivosController().writeCrmOportunidadesArchivos(crmOportunidadesArchivos);
        }

        public void writeCrmOportunidadesArchivosInternal(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            this.getCrmOportunidadesArchivosController().writeCrmOportunidadesArchivosInternal(crmOportunidadesArchivos);
        }

        public void deleteCrmOportunidadesArchivos(long idOportunidad, long idOportunidadVersion, long idArchivo)
        {
            this.getCrmOportunidadesArchivosController().deleteCrmOportunidadesArchivos(idOportunidad, idOportunidadVersion, idArchivo);
        }

        public void deleteCrmOportunidadesArchivosInternal(long idOportunidad, long idOportunidadVersion, long idArchivo)
        {
            this.getCrmOportunidadesArchivosController().deleteCrmOportunidadesArchivosInternal(idOportunidad, idOportunidadVersion, idArchivo);
        }

        /// <summary>
        /// With no file id, this overload deletes by opportunity and version only, and so can cover
        /// every file of that version.
        /// </summary>
        public void deleteCrmOportunidadesArchivosInternal(long idOportunidad, long idOportunidadVersion)
        {
            this.getCrmOportunidadesArchivosController().deleteCrmOportunidadesArchivosInternal(idOportunidad, idOportunidadVersion);
        }

        /// <summary>
        /// Deletes a CrmOportunidadesArchivos.
        /// </summary>
        /// <param name="crmOportunidadesArchivos">CrmOportunidadesArchivos to delete.</param>
        public void deleteCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos)
        {
            this.getCrmOportunidadesArchivosController().deleteCrmOportunidadesArchivos(crmOportunidadesArchivos);
        }


        /// <summary>
        /// bUpdate is passed straight to the controller's locking call. The LockingResult it
        /// returns reports the lock outcome.
        /// </summary>
        public LockingResult lockCrmOportunidadesArchivos(CrmOportunidadesArchivos crmOportunidadesArchivos, bool bUpdate)
        {
            return this.getCrmOportunidadesArchivosController().lockCrmOportunidadesArchivos(crmOportunidadesArchivos, bUpdate);
        }
        #endregion

        /// <summary>
        /// Reads CrmOportunidadesArchivos by a text filter.
        /// </summary>
        /// <param name="searchText">The text to filter by.</param>
        /// <param name="rows">The rows.</param>
        /// <returns>A BusinessContainer container with the CrmOportunidadesArchivos.</returns>
        public BusinessContainer<CrmOportunidadesArchivos> readCrmOportunidadesArchivos(string searchText, int rows)
        {
            return this.getCrmOportunidadesArchivosController().readCrmOportunidadesArchivos(searchText, rows);
        }

        public BusinessContainer<CrmOportunidadesArchivos> readCrmOportunidadesArchivosByOportunidad(long idOportunidad, long idOportunidadVersion)
        {
            return this.getCrmOportunidadesArchivosController().readCrmOportunidadesArchivosByOportunidad(idOportunidad, idOportunidadVersion);
        }

        public CrmOportunidadesArchivos readImagenOportunidadPorDefecto(long idOportunidad, long idOportunidadVersion)
        {
            return this.getCrmOportunidadesArchivosController().readImagenOportunidadPorDefecto(idOportunidad, idOportunidadVersion);
        }

        /// <summary>
        /// Reads CrmOportunidadesArchivos by codigo y tipo.
        /// </summary>
        /// <param name="tipo">IMAGEN O ARCHIVO</param>
        /// <returns>CrmOportunidadesArchivos.</returns>
        public BusinessContainer<CrmOportunidadesArchivos> readCrmOportunidadesArchivoByCodigoAndTipo(long idOportunidad, long idOportunidadVersion, string tipo)
        {
            // tipo is matched as a string by the controller. The existing comment names its
            // expected values.
            return this.getCrmOportunidadesArchivosController().readCrmOportunidadesArchivoByCodigoAndTipo(idOportunidad, idOportunidadVersion, tipo);
        }

        public void SaveCrmOportunidadesArchivos(BusinessContainer<CrmOportunidadesArchivos> crmOportunidadesArchivos)
        {
            // The facade name is plural but the controller method is SaveCrmOportunidadesArchivo,
            // and the whole container is saved in one call.
            this.getCrmOportunidadesArchivosController().SaveCrmOportunidadesArchivo(crmOportunidadesArchivos);

        }

        public bool existsTipoArchivoCrmOportunidades(int idTipoArchivo)
        {
            return this.getCrmOportunidadesArchivosController().existsTipoArchivoCrmOportunidades(idTipoArchivo);
        }

        #endregion

        #region CRM OPORTUNIDADES

        /// <summary>
        /// Gets the declare CrmOportunidadesController instance.
        /// </summary>
        /// <returns>Return the declare CrmOportunidadesController instance.</returns>
        public CrmOportunidadesController getCrmOportunidadesController()
        {
            // The opportunities controller is created on first use and then reused from
            // controllersInstances under its class name, so every opportunity call on this facade
            // shares one instance built with this facade's dataBaseAccess and commonAttributes.
            if (controllersInstances.Contains("CrmOportunidadesController"))
            {
                return (CrmOportunidadesController)controllersInstances["CrmOportunidadesController"];
            }
            else
            {
                // This runs only when the key is absent. Adding the same key a second time is
                // never attempted along this path because the Contains check above comes first.
                CrmOportunidadesController crmOportunidadesController = new CrmOportunidadesController(this.dataBaseAccess, this.commonAttributes);
                controllersInstances.Add("CrmOportunidadesController", crmOportunidadesController);
                return crmOportunidadesController;
            }
        }

        #region Métodos de objetos CrmOportunidades.

        /// <summary>
        /// Adds a CrmOportunidades (transaction included).
        /// </summary>
        /// <param name="crmOportunidades">CrmOportunidades.</param>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processWriteCrmOportunidades(CrmOportunidades crmOportunidades)
        {
            return this.getCrmOportunidadesController().processWriteCrmOportunidades(crmOportunidades);
        }

        /// <summary>
        /// Updates a CrmOportunidades (transaction included).
        /// </summary>
        /// <param name="crmOportunidades">CrmOportunidades.</param>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processUpdateCrmOportunidades(CrmOportunidades crmOportunidades)
        {
            return this.getCrmOportunidadesController().processUpdateCrmOportunidades(crmOportunidades);
        }

        /// <summary>
        /// Deletes a CrmOportunidades (transaction included).
        /// </summary>
        /// <param name="crmOportunidades">CrmOportunidades.</param>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processDeleteCrmOportunidades(CrmOportunidades crmOportunidades)
        {
            return this.getCrmOportunidadesController().processDeleteCrmOportunidades(crmOportunidades);
        }

        /// <summary>
        /// Deletes a CrmOportunidades (transaction included).
        /// </summary>
        /// <returns>BusinessResult.</returns>
        public BusinessResult processDeleteCrmOportunidades(long idOportunidad, long idOportunidadVersion)
        {
            // An opportunity is identified by its id plus a version id, so this deletes one
            // version, not the whole opportunity.
            return this.getCrmOportunidadesController().processDeleteCrmOportunidades(idOportunidad, idOportunidadVersion);
        }

        /// <summary>
        /// Creates a CrmOportunidades.
        /// </summary>
        /// <returns>CrmOportunidades.</returns>
        public CrmOportunidades createCrmOportunidades()
        {
            return this.getCrmOportunidadesController().createCrmOportunidades();
        }

        /// <summary>
        /// Exists CrmOportunidades.
        /// </summary>
        /// <returns>bool.</returns>
        public bool existsCrmOportunidades(long idOportunidad, long idOportunidadVersion)
        {
            return this.getCrmOportunidadesController().existsCrmOportunidades(idOportunidad, idOportunidadVersion);
        }

        /// <summary>
        /// Exists CrmOportunidades asociadas.
        /// </summary>
        /// <returns>bool.</returns>
        public bool existsCrmOportunidadesAsociadas(long idOportunidad, long idOportunidadAsociada)
        {
            return this.getCrmOportunidadesController().existsCrmOportunidadesAsociadas(idOportunidad, idOportunidadAsociada);
        }

        /// <summary>
        /// Indica si exist la Oportunidad activa base.
        /// </summary>
        public bool existsCrmOportunidadesVersionActivaBase(long idOportunidad)
        {
            // This and readCrmOportunidadesVersionActivaBase take only the opportunity id, because
            // the active version is resolved by the controller.
            return this.getCrmOportunidadesController().existsCrmOportunidadesVersionActivaBase(idOportunidad);
        }

        /// <summary>
        /// Reads CrmOportunidades.
        /// </summary>
        /// <returns>CrmOportunidades.</returns>
        public CrmOportunidades readCrmOportunidades(long idOportunidad, long idOportunidadVersion)
        {
            return this.getCrmOportunidadesController().readCrmOportunidades(idOportunidad, idOportunidadVersion);
        }

        /// <summary>
        /// Reads CrmOportunidades version activa de la Oportunidad.
        /// </summary>
        /// <returns>CrmOportunidades.</returns>
        public CrmOportunidades readCrmOportunidadesVersionActivaBase(long idOportunidad)
        {
            return this.getCrmOportunidadesController().readCrmOportunidadesVersionActivaBase(idOportunidad);
        }

        /// <summary>
        /// Reads CrmOportunidades version activad de la Oportunidad.
        /// </summary>
        /// <returns>CrmOportunidades.</returns>
        public CrmOportunidades readCrmOportunidadesVersionActiva(long idOportunidad)
        {
            return this.getCrmOportunidadesController().readCrmOportunidadesVersionActiva(idOportunidad);
        }

        /// <summary>
        ///  Lee la version activa por codigo y descripcion
        /// </summary>
        public CrmOportunidades readCrmOportunidadesVersionActivaByCodeDesc(string code, string description)
        {
            return this.getCrmOportunidadesController().readCrmOportunidadesVersionActivaByCodeDesc(code, description);
        }

        /// <summary>
        /// Cuenta las oportunidades versiones de una oportunidad
        /// </summary>
        public int countCrmOportunidadesVersiones(string searchtext, long idOportunidad)
        {
            return this.getCrmOportunidadesController().countCrmOportunidadesVersiones(searchtext, idOportunidad);
        }

        /// <summary>
        ///  Lee las versiones de una Oportunidad. 
        /// </summary>
        public BusinessContainer<CrmOportunidades> readCrmOportunidadesVersiones(string searchtext, long idOportunidad, int begin, int end)
        {
            return this.getCrmOportunidadesController().readCrmOportunidadesVersiones(searchtext, idOportunidad, begin, end);
        }

        
        /// <summary>
        /// Reads a CrmOportunidades by Contacto.
        /// </summary>
        /// <returns>CrmOportunidades.</returns>
        public BusinessContainer<CrmOportunidades> readCrmOportunidadesByContacto(long idContacto)
        {
            return this.getCrmOportunidadesController().readCrmOportunidadesByContacto(idContacto);
        }

        /// <summary>
        /// Reads a CrmOportunidades by Cuenta.
        /// </summary>
        /// <returns>CrmOportunidades.</returns>
        public BusinessContainer<CrmOportunidades> readCrmOportunidadesByCuenta(long idCuenta)
        {
            return this.getCrmOportunidadesController().readCrmOportunidadesByCuenta(idCuenta);
        }

        /// <summary>
        /// Counts all CrmOportunidades by filter.
        /// </summary>
        /// <returns>int. Total number of rows of CrmOportunidades that are in the database.</returns>
        public int countCrmOportunidadesByFiltroAndEstado(string searchText, bool activo)
        {
            return this.getCrmOportunidadesController().countCrmOportunidadesByFiltroAndEstado(searchText, activo);
        }

        /// <summary>
        /// Counts all CrmOportunidades by filter.
        /// </summary>
        /// <returns>int. Total number of rows of CrmOportunidades that are in the database.</returns>
        public int CountCrmOportunidadesByFiltroActivoClasificacionEstado(string searchText, bool activo, string clasificacion, string estado, int probabilidadini, int probabilidadfin, DateTime fechaini, DateTime fechafin)
        {
            // The probability and date ranges here must match those given to
            // ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination, or the count and
            // the pages disagree.
            return this.getCrmOportunidadesController().CountCrmOportunidadesByFiltroActivoClasificacionEstado(searchText, activo, clasificacion, estado, probabilidadini, probabilidadfin, fechaini, fechafin);
        }

        /// <summary>
        /// Reads CrmOportunidades by filter and paginated.
        /// </summary>
        /// <param name="searchText">The text to filter by.</param>
        /// <param name="begin">Initial pointer.</param>
        /// <param name="end">End pointer.</param>
        /// <returns>A business container with the CrmOportunidades.</returns>
        public BusinessContainer<CrmOportunidades> ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination(string searchText, bool activo, string clasificacion, string estado, int probabilidadini, int probabilidadfin, DateTime fechaini, DateTime fechafin, int begin, int end)
        {
            return this.getCrmOportunidadesController().ReadCrmOportunidadesByFiltroActivoClasificacionEstadoPagination(searchText, activo, clasificacion, estado, probabilidadini, probabilidadfin, fechaini, fechafin, begin, end);
        }

        /// <summary>
        /// Reads CrmOportunidades by filter and paginated.
        /// </summary>
        /// <param name="searchText">The text to filter by.</param>
        /// <param name="begin">Initial pointer.</param>
        /// <param name="end">End pointer.</param>
        /// <returns>A business container with the CrmOportunidades.</returns>
        public BusinessContainer<CrmOportunidades> readCrmOportunidadesByFilterPagination(string searchText, bool activo, int begin, int end)
        {
            return this.getCrmOportunidadesController().readCrmOportunidadesByFilterPagination(searchText, activo, begin, end);
        }

        /// <summary>
        /// Obtiene el identificador de la nueva versión.
        /// </summary>
        /// <param name="idOportunidad">Identificador de la oportunidad base.</param>
        /// <returns>Identificador de la nueva version.</returns>
        public int ObtenerIdentificadorVersion(long idOportunidad)
        {
            // This returns an int version id, while the version parameters elsewhere are long.
            return this.getCrmOportunidadesController().ObtenerIdentificadorVersion(idOportunidad);
        }

        /// <summary>
        /// Crear la versión a partir de una version base.
        /// </summary>
        /// <param name="crmOportunidades">Oportunidad base.</param>
        /// <returns>Oportunidad creada la versión.</returns>
        public CrmOportunidades CrearVersion(CrmOportunidades crmOportunidades)
        {
            // The returned object is the new version produced by the controller, not the argument
            // passed in.
            return this.getCrmOportunidadesController().CrearVersion(crmOportunidades);
        }

        /// <summary>
        /// Elimina todas las versiones de una oportunidad versión.
        /// </summary>
        /// <param name="idOportunidad">Código de la oportunidad versión.</param>
        public void DeleteCrmOportunidadVersiones(long idOportunidad)
        {
            // This removes every version of idOportunidad in one call, and it returns no
            // BusinessResult.
            this.getCrmOportunidadesController().DeleteCrmOportunidadVersiones(idOportunidad);
        }

        #endregion

        #endregion

        #endregion
    }
}
