/*
 * Reads and writes country records. Each public method builds a PaisDataBase or
 * PaisDataBaseContainer on the shared dataBaseAccess, calls it, and maps the rows into Core.Pais
 * or Core.MapaInfo objects through the two private conversion methods. Failures inside the try
 * blocks are rethrown as OrathorException, with the message copied and the original kept as the
 * inner exception. Update, write and delete run inside a transaction from getInstance(). Each
 * commits on success and rolls back on any caught exception, except lockPais, which leaves the
 * transaction open when the lock succeeds. The map methods return per-country counts tagged with a
 * map type, and pass an empty user filter when the given user is not found.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Core.Instances;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Comunes;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Core.Util.Comunes
{
    using Core = VelvoRia.Core.Comunes;

    /// <summary>
    /// Keeps no state of its own; it uses the dataBaseAccess field and getInstance() from its base
    /// class.
    /// </summary>
    internal class PaisController : BaseController
    {
        /// <summary>
        /// Both arguments go to the base constructor unchanged.
        /// </summary>
        public PaisController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Builds an empty Pais without touching the database, so its persistence state is whatever
        /// Core.Pais defaults to, unlike objects from objectDataBaseToObject, which are marked
        /// Loaded.
        /// </summary>
        public Core.Pais createPais()
        {
            Core.Pais objPais = new Core.Pais();

            return objPais;
        }

        public bool existsPais(Core.Pais pais)
        {
            // Reads pais.Codigo outside any try block, so a null pais throws
            // NullReferenceException unwrapped rather than OrathorException.
            return existsPais(pais.Codigo);
        }

        public bool existsPais(String codPais)
        {
            // No transaction is opened for this read-only check; only the code is set before
            // exists() runs.
            try
            {
                PaisDataBase objPaisDataBase = new PaisDataBase(dataBaseAccess);

                objPaisDataBase.setPaisCod(codPais);

                return objPaisDataBase.exists();
            }
            catch (PersistenceException persistenceExc)
            {
                throw new OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        public int countPais(String searchText)
        {
            try
            {
                PaisDataBase objPaisDataBase = new PaisDataBase(dataBaseAccess);

                // searchText goes straight to PaisDataBase.count, which decides how it filters.
                return objPaisDataBase.count(searchText);
            }
            catch (PersistenceException persistenceExc)
            {
                throw new OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        public Core.Pais readPais(String codPais)
        {
            try
            {
                PaisDataBase objPaisDataBase = new PaisDataBase(dataBaseAccess);

                objPaisDataBase.setPaisCod(codPais);

                // A missing code yields null rather than an exception, so callers must test for
                // null.
                if (!objPaisDataBase.read())
                    return null;

                // The loaded row becomes a new Pais marked Loaded.
                Core.Pais objPaisOut = this.objectDataBaseToObject(objPaisDataBase);

                return objPaisOut; ;
            }
            catch (PersistenceException persistenceExc)
            {
                throw new OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        public Core.Pais getPaisByNombre(String nombrePais)
        {
            try
            {
                PaisDataBase objPaisDataBase = new PaisDataBase(dataBaseAccess);

                // The lookup goes by name instead of code; when no row is found the method returns
                // null, as readPais does.
                if (!objPaisDataBase.readByNomPais(nombrePais))
                    return null;

                Core.Pais objPaisOut = this.objectDataBaseToObject(objPaisDataBase);

                return objPaisOut; ;
            }
            catch (PersistenceException persistenceExc)
            {
                throw new OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (Exception exc)
            {
                throw new OrathorException(exc.Message, exc);
            }
        }

        public bool isValidPais(Core.Pais objPais)
        {
            // Clears external errors left by earlier calls, such as "Objeto inválido" or a delete
            // message on "Codigo", before the object validates itself.
            objPais.CleanExternalErrors();

            return objPais.IsValid();
        }

        public void updatePais(Core.Pais pais)
        {
            // Validation runs before any transaction begins, so an invalid object never opens one.
            if (this.isValidPais(pais))
            {
                try
                {
                    //Empezamos la transacción
                    this.getInstance().beginTransaction();

                    // A fresh PaisDataBase is filled from the business object; code, name and the
                    // S/N flag are all sent.
                    PaisDataBase objPaisDataBase = this.objectToObjectDataBase(pais);

                    objPaisDataBase.update();

                    this.getInstance().commitTransaction();

                    // The state becomes Loaded only after the commit, so a failed update leaves
                    // the previous state in place.
                    pais.PersistenceState = PersistenceStateEnum.Loaded;
                }
                catch (PersistenceException persistenceExc)
                {
                    // The rollback happens before wrapping, so the transaction is closed when the
                    // caller sees the exception.
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persistenceExc.Message, persistenceExc);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
            else
            {
                // The error is attached with an empty field name, unlike the "Codigo" used by
                // deletePais(Pais). The exception that follows carries no message, so the detail
                // lives only on the object.
                pais.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }

        public void writePais(Core.Pais pais)
        {
            if (this.isValidPais(pais))
            {
                try
                {
                    //Empezamos la transacción
                    this.getInstance().beginTransaction();

                    PaisDataBase objPaisDataBase = this.objectToObjectDataBase(pais);

                    // Same sequence as updatePais, but calls write() instead of update().
                    objPaisDataBase.write();

                    this.getInstance().commitTransaction();

                    pais.PersistenceState = PersistenceStateEnum.Loaded;
                }
                catch (PersistenceException persistenceExc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(persistenceExc.Message, persistenceExc);
                }
                catch (Exception exc)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(exc.Message, exc);
                }
            }
            else
            {
                pais.AddExternalError("", "Objeto inválido");
                throw new OrathorException();
            }
        }

        public void deletePais(String codPais)
        {
            try
            {
                // The transaction begins before the PaisDataBase is built, so a failure in
                // construction is also rolled back by the catches below.
                this.getInstance().beginTransaction();
                #region Borrado
                PaisDataBase objPaisDataBase = new PaisDataBase(dataBaseAccess);
                objPaisDataBase.setPaisCod(codPais);

                // What happens when the code does not exist is decided by PaisDataBase.delete.
                objPaisDataBase.delete();

                this.getInstance().commitTransaction();
                #endregion
            }
            catch (PersistenceException persistenceExc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(persistenceExc.Message, persistenceExc);
            }
            catch (Exception exc)
            {
                this.getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }
        }

        public void deletePais(Core.Pais objPais)
        {
            try
            {
                this.deletePais(objPais.Codigo);
                // setDeleted is reached only if the delete by code committed without throwing.
                objPais.setDeleted();
            }
            catch (OrathorException e)
            {
                // Only an exception whose Action is ActionFk puts its message on the "Codigo"
                // field. Every caught OrathorException is rethrown either way.
                if (e.Action == ActionOnCatch.ActionFk)
                {
                    objPais.AddExternalError("Codigo", e.Message);
                }
                throw e;
            }
        }


        /// <summary>
        /// On Success the transaction is left open so the row lock stays held; the caller must
        /// commit or roll it back. Every other outcome rolls back before returning or throwing.
        /// </summary>
        public LockingResult lockPais(Core.Pais objPaisParam, Boolean bUpdate)
        {
            LockingResult objLockResult = LockingResult.OrathorError;

            try
            {
                getInstance().beginTransaction();

                PaisDataBase objPaisDataBase = new PaisDataBase(dataBaseAccess);

                objPaisDataBase.setPaisCod(objPaisParam.Codigo);

                // A false result means no lock was obtained. The transaction is rolled back first,
                // and existence is then checked outside it. A missing row gives Deleted; a present
                // row gives ReadLocking, meaning it is held elsewhere.
                if (!objPaisDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // existsPais reports its own failures as OrathorException, which the
                    // OrathorException catch below then handles.
                    if (!this.existsPais(objPaisParam.Codigo))
                    {
                        objLockResult = LockingResult.Deleted;
                    }
                    else
                    {
                        objLockResult = LockingResult.ReadLocking;
                    }
                }
                else
                {
                    // The lock is acquired and the transaction stays open, as the summary above
                    // requires.
                    objLockResult = LockingResult.Success;
                }
            }
            catch (PersistenceException dataBaseExc)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(dataBaseExc.Message, dataBaseExc);
            }
            catch (OrathorException seleccionRecursosExc)
            {
                getInstance().rollbackTransaction();
                // ORA-00054 is Oracle's "resource busy" error. When it appears in an
                // OrathorException message, the method returns ReadLocking instead of throwing.
                // Messages from PersistenceException are not inspected.
                if (seleccionRecursosExc.Message.Contains("ORA-00054"))
                    objLockResult = LockingResult.ReadLocking;
                else
                    throw new OrathorException(seleccionRecursosExc.Message, seleccionRecursosExc);
            }
            catch (Exception exc)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(exc.Message, exc);
            }

            return objLockResult;
        }
        #region Métodos de lectura múltiple (ContainerDatabase)
        public BusinessContainer<Core.Pais> readPaises(String searchText, int rows)
        {
            try
            {
                PaisDataBaseContainer paisesDataBase = new PaisDataBaseContainer(dataBaseAccess);
                // searchText and rows go straight to readByDesc. Each row becomes a Pais in the
                // order the container yields it.
                paisesDataBase.readByDesc(searchText, rows);
                BusinessContainer<Core.Pais> paises = new BusinessContainer<Core.Pais>();

                foreach (PaisDataBase p in paisesDataBase)
                    paises.Add(this.objectDataBaseToObject(p));

                return paises;
            }
            catch (PersistenceException paiseEx)
            {
                throw new OrathorException(paiseEx.Message, paiseEx);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }

        public BusinessContainer<Core.Pais> readPaisPagination(String searchText, int begin, int end)
        {
            try
            {
                PaisDataBaseContainer paisesDataBase = new PaisDataBaseContainer(dataBaseAccess);
                // begin and end are passed unchanged; whether they are inclusive, and where
                // counting starts, is decided by readPagination.
                paisesDataBase.readPagination(searchText, begin, end);
                BusinessContainer<Core.Pais> paises = new BusinessContainer<Core.Pais>();

                foreach (PaisDataBase p in paisesDataBase)
                    paises.Add(this.objectDataBaseToObject(p));

                return paises;
            }
            catch (PersistenceException paiseEx)
            {
                throw new OrathorException(paiseEx.Message, paiseEx);
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }
        }


        #endregion

        #region Métodos de conversión de objetos

        private Core.Pais objectDataBaseToObject(PaisDataBase paisDataBase)
        {
            Core.Pais pais = new Core.Pais();
            pais.Codigo = paisDataBase.getPaisCod();
            pais.Nombre = paisDataBase.getPaisNom();
            // Only an exact "S" gives true; "N", lowercase "s", an empty string or null all give
            // false.
            pais.ContabilidadNegativa = paisDataBase.getPaisConNeg() == "S";

            pais.PersistenceState = PersistenceStateEnum.Loaded;
            return pais;
        }

        private PaisDataBase objectToObjectDataBase(Core.Pais pais)
        {
            PaisDataBase paisDataBase = new PaisDataBase(dataBaseAccess);
            paisDataBase.setPaisCod(pais.Codigo);
            paisDataBase.setPaisNom(pais.Nombre);
            // The flag is always written back as "S" or "N". A row read with any other value, for
            // example null, is saved as "N" on the next update.
            paisDataBase.setPaisConNeg(pais.ContabilidadNegativa ? "S" : "N");

            return paisDataBase;
        }

        #endregion
        #region mapa

        public BusinessContainer<Core.MapaInfo> readEmpresasPorPaisMapas(String usuario)
        {
            // Each map method builds one MapaInfo per row its container returns and tags it with a
            // fixed TipoMapa string.
            BusinessContainer<Core.MapaInfo> objContainer = new BusinessContainer<Core.MapaInfo>();

            UserSg1DataBaseContainer oDataBaseContainerUser = new UserSg1DataBaseContainer(this.dataBaseAccess);
            // If the lookup for usuario returns no rows, the filter below receives an empty
            // string. For example, an unknown user "xyz" is queried as "", and that query decides
            // what "" means.
            oDataBaseContainerUser.readByDesc(usuario, string.Empty, 0);
            if (oDataBaseContainerUser.Count == 0)
            {
                usuario = string.Empty;
            }

            PaisDataBaseContainer oDataBaseContainer = new PaisDataBaseContainer(this.dataBaseAccess);
            oDataBaseContainer.readEmpresasPorPais(usuario);

            foreach (PaisDataBase oDataBase in oDataBaseContainer)
            {
                Core.MapaInfo oBusiness = new Core.MapaInfo();
                oBusiness.CodigoPais = oDataBase.getPaisCod();
                oBusiness.TipoMapa = "Empresas";
                // Valor holds the per-country count the container reports through getCantidad.
                oBusiness.Valor = oDataBase.getCantidad();

                objContainer.Add(oBusiness);
            }

            return objContainer;
        }

        public BusinessContainer<Core.MapaInfo> readVentasPorPaisClienteMapas(String usuario)
        {
            BusinessContainer<Core.MapaInfo> objContainer = new BusinessContainer<Core.MapaInfo>();

            // The window runs from the first day of the month 365 days ago to the last day of the
            // current month. For example, on 10 May 2023, fechaIni is 1 May 2022 and fechaFin is
            // 31 May 2023. Both values carry midnight as their time.
            DateTime fechaFin = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            DateTime fechaIni = DateTime.Today.AddDays(-365);
            fechaIni = new DateTime(fechaIni.Year, fechaIni.Month, 1);

            UserSg1DataBaseContainer oDataBaseContainerUser = new UserSg1DataBaseContainer(this.dataBaseAccess);
            // The same fallback to an empty user as in readEmpresasPorPaisMapas applies before the
            // sales query.
            oDataBaseContainerUser.readByDesc(usuario, string.Empty, 0);
            if (oDataBaseContainerUser.Count == 0)
            {
                usuario = string.Empty;
            }

            PaisDataBaseContainer oDataBaseContainer = new PaisDataBaseContainer(this.dataBaseAccess);
            oDataBaseContainer.readClientesConVentaPorPais(usuario, fechaIni, fechaFin);

            foreach (PaisDataBase oDataBase in oDataBaseContainer)
            {
                Core.MapaInfo oBusiness = new Core.MapaInfo();
                oBusiness.CodigoPais = oDataBase.getPaisCod();
                oBusiness.TipoMapa = "Clientes";
                oBusiness.Valor = oDataBase.getCantidad();

                objContainer.Add(oBusiness);
            }

            return objContainer;
        }

        public BusinessContainer<Core.MapaInfo> readComprasPorPaisProveedorMapas(String usuario)
        {
            BusinessContainer<Core.MapaInfo> objContainer = new BusinessContainer<Core.MapaInfo>();

            // Same window as readVentasPorPaisClienteMapas, here applied to supplier purchases.
            DateTime fechaFin = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));
            DateTime fechaIni = DateTime.Today.AddDays(-365);
            fechaIni = new DateTime(fechaIni.Year, fechaIni.Month, 1);

            UserSg1DataBaseContainer oDataBaseContainerUser = new UserSg1DataBaseContainer(this.dataBaseAccess);
            oDataBaseContainerUser.readByDesc(usuario, string.Empty, 0);
            if (oDataBaseContainerUser.Count == 0)
            {
                usuario = string.Empty;
            }

            PaisDataBaseContainer oDataBaseContainer = new PaisDataBaseContainer(this.dataBaseAccess);
            // Each returned row gives one entry tagged "Proveedores", with its count in Valor.
            oDataBaseContainer.readProveedoresConCompraPorPais(usuario, fechaIni, fechaFin);

            foreach (PaisDataBase oDataBase in oDataBaseContainer)
            {
                Core.MapaInfo oBusiness = new Core.MapaInfo();
                oBusiness.CodigoPais = oDataBase.getPaisCod();
                oBusiness.TipoMapa = "Proveedores";
                oBusiness.Valor = oDataBase.getCantidad();

                objContainer.Add(oBusiness);
            }

            return objContainer;
        }

        /// <summary>
        /// Merges two per-country counts into one list. Countries with projects in execution get
        /// Valor. Their pending-start count goes into ValorAux on the same entry. Countries with
        /// only pending projects get a separate entry tagged "ProyectosPendInicio" that has only
        /// ValorAux set.
        /// </summary>
        public BusinessContainer<Core.MapaInfo> readProyectosEnEjecPorPaisMapas(String usuario)
        {
            BusinessContainer<Core.MapaInfo> objContainer = new BusinessContainer<Core.MapaInfo>();
            BusinessContainer<Core.MapaInfo> objContainerAux = new BusinessContainer<Core.MapaInfo>();

            UserSg1DataBaseContainer oDataBaseContainerUser = new UserSg1DataBaseContainer(this.dataBaseAccess);
            oDataBaseContainerUser.readByDesc(usuario, string.Empty, 0);
            if (oDataBaseContainerUser.Count == 0)
            {
                usuario = string.Empty;
            }

            // Records the codes from the first query so the second loop can test membership
            // without scanning objContainer for every row.
            List<string> paises = new List<string>();

            PaisDataBaseContainer oDataBaseContainer = new PaisDataBaseContainer(this.dataBaseAccess);
            oDataBaseContainer.readProyectosEnEjecPorPais(usuario);

            foreach (PaisDataBase oDataBase in oDataBaseContainer)
            {
                paises.Add(oDataBase.getPaisCod());
                    
                Core.MapaInfo oBusiness = new Core.MapaInfo();
                oBusiness.CodigoPais = oDataBase.getPaisCod();
                oBusiness.TipoMapa = "ProyectosEnEjec";
                oBusiness.Valor = oDataBase.getCantidad();

                objContainer.Add(oBusiness);
            }

            PaisDataBaseContainer objContainerAux2 = new PaisDataBaseContainer(this.dataBaseAccess);
            objContainerAux2.readProyectosPendInicioPorPais(usuario);

            foreach (PaisDataBase oDataBase in objContainerAux2)
            {
                // For example, if execution returns {ES:3} and pending returns {ES:2, FR:1}, then
                // ES becomes one entry with Valor 3 and ValorAux 2, tagged "ProyectosEnEjec". FR
                // becomes a new entry with ValorAux 1.
                if (paises.Contains(oDataBase.getPaisCod()))
                {
                    foreach (Core.MapaInfo oBusiness in objContainer)
                    {
                        if (oBusiness.CodigoPais.Equals(oDataBase.getPaisCod()))
                        {
                            oBusiness.ValorAux = oDataBase.getCantidad();
                            // If the same code appears more than once in the first list, only the
                            // first matching entry receives ValorAux.
                            break;
                        }
                    }
                }
                else
                {
                    Core.MapaInfo oBusiness = new Core.MapaInfo();
                    oBusiness.CodigoPais = oDataBase.getPaisCod();
                    oBusiness.TipoMapa = "ProyectosPendInicio";
                    oBusiness.ValorAux = oDataBase.getCantidad();

                    // Pending-only countries are collected separately rather than added inside the
                    // loop that enumerates objContainer.
                    objContainerAux.Add(oBusiness);
                }
            }

            // Appending after both loops puts every execution entry first and the pending-only
            // entries last.
            foreach (Core.MapaInfo oBusiness in objContainerAux)
            {
                objContainer.Add(oBusiness);
            }

            return objContainer;
        }
        #endregion
    }
}
