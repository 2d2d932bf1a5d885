/*
 * Maps worker records between the row type TrabajadDataBase and two business views,
 * TrabajadorOrathor and TrabajadorBCtl, and offers reads, existence and duplicate checks, a
 * transactional row lock, and save entry points. Each single read sets a key on a fresh
 * TrabajadDataBase and lets it fetch the row. When nothing matches, the read returns null;
 * otherwise it converts the row and may fill related data such as company history, the postal
 * chain, files and templates. Persistence failures and other failures are rethrown as
 * OrathorException. The process* methods instead turn failures into BusinessResult or
 * BusinessReadResult objects with a translated message. Database work goes through the
 * dataBaseAccess handed to the base constructor and through the shared object returned by
 * getInstance().
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Core.Instances;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Comunes;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    internal partial class TrabajadorController : BaseController
    {
        #region Constructor & Factory methods

        /// <summary>
        /// Both dependencies go straight to BaseController, and every method below builds its own
        /// TrabajadDataBase or container over that same dataBaseAccess.
        /// </summary>
        public TrabajadorController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base(dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns an empty TrabajadorOrathor with no row behind it; nothing is read or stored
        /// until it is passed to a write or update method.
        /// </summary>
        public TrabajadorOrathor createTrabajadorOrathor()
        {
            return new TrabajadorOrathor();
        }

        #endregion

        #region Orathor

        public Boolean existsTrabajadorOrathor(int orden)
        {
            // Uses the same existsTrabajador check as existsTrabajadorBCtl, so both views agree on
            // whether an Orden exists.
            return existsTrabajador(orden);
        }

        public TrabajadorOrathor readTrabajadorOrathor(int orden)
        {
            try
            {
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);
                // The row is located only by TRAORDEN; read() returns false when no row has that
                // key, and the method then answers null instead of throwing.
                trabajadDataBase.setTRAORDEN(orden);

                if (!trabajadDataBase.read())
                    return null;
                else
                {
                    // The mapping copies only the common attributes, so the object holds just the
                    // stored row at this point.
                    TrabajadorOrathor trabajador = objectDataBaseToObject(trabajadDataBase);

                    // readDatosTrabajador adds further data to the mapped object; the list
                    // searches below skip this step, so their results carry less.
                    readDatosTrabajador(trabajador);

                    return trabajador;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                // The persistence error keeps its message and becomes the inner exception, so
                // callers only need to handle OrathorException.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                // Any other failure, including an OrathorException raised inside the try, is
                // wrapped once more in a new OrathorException with the same message.
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Lee el trabajador según identificador fiscal
        /// </summary>
        /// <param name="dni">Identificador fiscal del trabajador</param>
        /// <returns></returns>
        public TrabajadorOrathor readTrabajadorOrathor(String dni)
        {
            try
            {
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);
                // Same flow as the Orden overload, but the key set is TRADNI and the lookup is
                // readByDNI; null means no row matched that fiscal identifier.
                trabajadDataBase.setTRADNI(dni);

                if (!trabajadDataBase.readByDNI())
                    return null;
                else
                {
                    TrabajadorOrathor trabajador = objectDataBaseToObject(trabajadDataBase);

                    readDatosTrabajador(trabajador);

                    return trabajador;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public TrabajadorOrathor readTrabajadorOrathorAlta(int orden)
        {
            try
            {
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);
                trabajadDataBase.setTRAORDEN(orden);

                // readByEstadoAlta works on the same TRAORDEN key, so a row that exists but does
                // not satisfy that query also yields null; a null here does not show that the
                // Orden is absent, which existsTrabajadorOrathor answers.
                if (!trabajadDataBase.readByEstadoAlta())
                    return null;
                else
                {
                    TrabajadorOrathor trabajador = objectDataBaseToObject(trabajadDataBase);

                    readDatosTrabajador(trabajador);

                    return trabajador;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public void updateTrabajadorOrathor(TrabajadorOrathor trabajador)
        {
            // No validation or exception wrapping happens here; whatever updateTrabajador does or
            // throws reaches the caller unchanged.
            updateTrabajador(trabajador);
        }

        public void writeTrabajadorOrathor(TrabajadorOrathor trabajador)
        {
            // Passes straight through to writeTrabajador, so that method alone decides how the
            // object is stored and how failures surface.
            writeTrabajador(trabajador);
        }

        public void deleteTrabajadorOrathor(int orden)
        {
            // Deletes by key only; unlike the overload below, no object is marked as deleted and
            // no field error is recorded.
            deleteTrabajador(orden);
        }

        public void deleteTrabajadorOrathor(TrabajadorOrathor trabajador)
        {
            try
            {
                deleteTrabajador(trabajador.Orden);
                // setDeleted runs only after deleteTrabajador returns normally, so a failed delete
                // leaves the object's persistence state as it was.
                trabajador.setDeleted();
            }
            catch (OrathorException oe)
            {
                // Only exceptions marked ActionOnCatch.Stop are attached to the object as an error
                // on the Orden field; with any other action that step is skipped, and in every
                // case the same exception is thrown again.
                if (oe.Action == ActionOnCatch.Stop)
                    trabajador.AddExternalError("Orden", oe.Message);

                throw oe;
            }
        }

        public LockingResult lockTrabajadorOrathor(TrabajadorOrathor trabajador, Boolean bUpdate)
        {
            // Error is only the starting value: each path below either overwrites it or throws, so
            // the caller never receives Error.
            LockingResult result = LockingResult.Error;

            try
            {
                // A transaction is opened before the lock attempt; when the lock succeeds it is
                // left open for the caller to end through getInstance().
                getInstance().beginTransaction();

                // Lock acts on a row object rebuilt from the business object's common attributes,
                // not on a freshly read row.
                TrabajadDataBase trabajadDataBase = objectToObjectDataBase(trabajador);

                // No hay que chequear que existe, lo hacemos al grabar o al actualizar

                if (!trabajadDataBase.Lock())
                {
                    // The transaction is rolled back before existsTrabajador runs; that plain
                    // existence check then tells a row that is gone (Missing) from one that is
                    // present but could not be locked (Locked).
                    getInstance().rollbackTransaction();

                    if (!existsTrabajador(trabajador.Orden))
                        result = LockingResult.Missing;
                    else
                        result = LockingResult.Locked;
                }
                else
                    result = LockingResult.Ok;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                // Every failure path rolls back first, so no transaction begun here stays open
                // when an exception leaves the method.
                getInstance().rollbackTransaction();

                throw new OrathorException(pe.Message, pe);
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();

                // An OrathorException whose message contains the Oracle code ORA-00054 (resource
                // busy) is taken as the row being held elsewhere and returns Locked; any other
                // message is rethrown wrapped.
                if (!oe.Message.Contains("ORA-00054"))
                    throw new OrathorException(oe.Message, oe);
                else
                    result = LockingResult.Locked;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();

                throw new OrathorException(ex.Message, ex);
            }

            return result;
        }

        public BusinessContainer<TrabajadorOrathor> readTrabajadorOrathor(String searchText, int rows)
        {
            try
            {
                TrabajadDataBaseContainer container = new TrabajadDataBaseContainer(dataBaseAccess);

                // The container is filled by readByDesc from searchText and rows, with both passed
                // through unchanged.
                container.readByDesc(searchText, rows);

                BusinessContainer<TrabajadorOrathor> result = new BusinessContainer<TrabajadorOrathor>();

                // Each row is only mapped, with no readDatosTrabajador and no lookups, so the list
                // holds the stored attributes alone.
                foreach (TrabajadDataBase trabajDataBase in container)
                {
                    result.Add(objectDataBaseToObject(trabajDataBase));
                }

                return result;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public BusinessContainer<TrabajadorOrathor> readTrabajadorOrathorGastoPersonal(String searchText, int rows)
        {
            try
            {
                TrabajadDataBaseContainer container = new TrabajadDataBaseContainer(dataBaseAccess);

                // Rows come from readTrabajadAlta rather than readByDesc, and each worker is then
                // given company, category and location names.
                container.readTrabajadAlta(searchText, rows);

                BusinessContainer<TrabajadorOrathor> result = new BusinessContainer<TrabajadorOrathor>();

                foreach (TrabajadDataBase trabajDataBase in container)
                {
                    TrabajadorOrathor trabajador = objectDataBaseToObject(trabajDataBase);

                    // Company data comes from readHistorialEmpresa for the worker's Orden; when it
                    // returns null, CodEmpresa and Empresa stay as mapped.
                    HistorialEmpresa historialEmpresa = readHistorialEmpresa(trabajador.Orden);

                    if (historialEmpresa != null)
                    {
                        trabajador.CodEmpresa = historialEmpresa.Empresa;

                        EmpresaOrathor empresa;

                        // The company name is looked up separately by code, so a code with no
                        // EmpresaOrathor still sets CodEmpresa but leaves Empresa as mapped.
                        empresa = getInstance().readEmpresaOrathor(historialEmpresa.Empresa);
                        if (empresa != null)
                        {
                            trabajador.Empresa = empresa.Denominacion;
                        }
                    }

                    // A category code with no matching CategoriaTrabajador leaves
                    // CategoriaTrabajador as mapped; the location lookups below still run.
                    CategoriaTrabajador datosCategoriaTrabajador = getInstance().readCategoriaTrabajador(trabajador.CodCategoria);
                    if (datosCategoriaTrabajador != null)
                    {
                        trabajador.CategoriaTrabajador = datosCategoriaTrabajador.Categoria;
                    }

                    // Location is a chain: postal code, then its province, then the province's
                    // country. A null at any link stops the chain, so a known postal code with an
                    // unknown province sets CodigoAPostal but neither Provincia nor Pais.
                    CodigoPostal codigoPostal = getInstance().readCodigoPostal(trabajador.CodigoPostal);
                    if (codigoPostal != null)
                    {
                        trabajador.CodigoAPostal = codigoPostal.CodPos;

                        Provincia provincia = getInstance().readProvincia(codigoPostal.Provincia);
                        if (provincia != null)
                        {
                            trabajador.Provincia = provincia.REGIDEN;

                            Pais pais = getInstance().readPais(provincia.PAISCOD);
                            if (pais != null)
                            {
                                trabajador.Pais = pais.Nombre;
                            }
                        }
                    }
                    // Each worker costs up to six reads besides its row: history, company,
                    // category, postal code, province and country. A result of 50 rows can
                    // therefore issue 300 lookups.
                    result.Add(trabajador);
                }

                return result;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public BusinessContainer<TrabajadorOrathor> readTrabajadorOrathorGastoPersonalPagination(int begin, int end)
        {
            try
            {
                TrabajadDataBaseContainer container = new TrabajadDataBaseContainer(dataBaseAccess);

                // begin and end go to readPagination as given; the enrichment below repeats the
                // one in readTrabajadorOrathorGastoPersonal step for step, so the two lists stay
                // alike only if both are changed together.
                container.readPagination(begin, end);

                BusinessContainer<TrabajadorOrathor> result = new BusinessContainer<TrabajadorOrathor>();

                foreach (TrabajadDataBase trabajDataBase in container)
                {
                    TrabajadorOrathor trabajador = objectDataBaseToObject(trabajDataBase);

                    // Same company lookup as in the search version: a null history leaves
                    // CodEmpresa and Empresa as mapped.
                    HistorialEmpresa historialEmpresa = readHistorialEmpresa(trabajador.Orden);

                    if (historialEmpresa != null)
                    {
                        trabajador.CodEmpresa = historialEmpresa.Empresa;

                        EmpresaOrathor empresa;

                        empresa = getInstance().readEmpresaOrathor(historialEmpresa.Empresa);
                        if (empresa != null)
                        {
                            trabajador.Empresa = empresa.Denominacion;
                        }
                    }

                    CategoriaTrabajador datosCategoriaTrabajador = getInstance().readCategoriaTrabajador(trabajador.CodCategoria);
                    if (datosCategoriaTrabajador != null)
                    {
                        trabajador.CategoriaTrabajador = datosCategoriaTrabajador.Categoria;
                    }

                    // Same postal code, province and country chain, stopping at the first null
                    // link.
                    CodigoPostal codigoPostal = getInstance().readCodigoPostal(trabajador.CodigoPostal);
                    if (codigoPostal != null)
                    {
                        trabajador.CodigoAPostal = codigoPostal.CodPos;

                        Provincia provincia = getInstance().readProvincia(codigoPostal.Provincia);
                        if (provincia != null)
                        {
                            trabajador.Provincia = provincia.REGIDEN;

                            Pais pais = getInstance().readPais(provincia.PAISCOD);
                            if (pais != null)
                            {
                                trabajador.Pais = pais.Nombre;
                            }
                        }
                    }
                    result.Add(trabajador);
                }

                return result;
            }
            catch (VelvoRia.Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a TrabajadorOrathor from a row by copying the common attributes only; callers add
        /// any related data afterwards.
        /// </summary>
        private TrabajadorOrathor objectDataBaseToObject(TrabajadDataBase trabajadDataBase)
        {
            TrabajadorOrathor trabajadorOrathor = new TrabajadorOrathor();

            readCommonAttributesFromObjectDataBase(trabajadorOrathor, trabajadDataBase);

            return trabajadorOrathor;
        }

        private TrabajadDataBase objectToObjectDataBase(Trabajador trabajador)
        {
            TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);

            // The argument is cast to TrabajadorOrathor, so a Trabajador of any other runtime type
            // throws InvalidCastException here.
            TrabajadorOrathor trabajadorOrathor = (TrabajadorOrathor)trabajador;

            // Reverse of objectDataBaseToObject: the common attributes are written into a new row
            // object bound to dataBaseAccess, which is not read or saved here.
            writeCommonAttributesToObjectDataBase(trabajadorOrathor, trabajadDataBase);

            return trabajadDataBase;
        }

        public Boolean existsTrabajadorOrathorEmpresa(String empresa, DateTime fechaAlta, int orden)
        {
            // There is no try block here, so a PersistenceException from existeTrabajadorEmpresa
            // reaches the caller as is, not as OrathorException.
            TrabajadDataBaseContainer trabajadDataBaseContainer = new TrabajadDataBaseContainer(dataBaseAccess);

            return trabajadDataBaseContainer.existeTrabajadorEmpresa(empresa, fechaAlta, orden);
        }

        #endregion

        #region BCtl

        public TrabajadorBCtl createTrabajadorBCtl()
        {
            // Returns an empty TrabajadorBCtl; the BCtl reads below return objects built by
            // objectDataBaseToObjectBCtl instead.
            return new TrabajadorBCtl();
        }

        public Boolean existsTrabajadorBCtl(int orden)
        {
            // Same existence check as existsTrabajadorOrathor; processSaveTrabajadorBCtl relies on
            // it to choose between update and write.
            return existsTrabajador(orden);
        }

        /// <summary>
        /// Comprueba si existe un trabajador con el codigo especificado
        /// </summary>
        /// <param name="newCode">Codigo</param>
        /// <param name="code">El código del trabajador que se quiere admitir, el valor del trabajador del código es 0 en altas</param>
        /// <returns></returns>
        public Boolean existsNewCodeTrabajador(String newCode, int code)
        {
            try
            {
                // Code 0, used for new workers, excludes no row; an existing worker passes its own
                // Orden so that its current code is not counted as a duplicate.
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);

                //si existe un trabajador con ese code o se le pasa el codigo que hay que admitir (por ser el trabajador que estamos tratando)
                if (trabajadDataBase.existsNewCodeTrabajador(newCode, code))
                    return true;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            // Reached only when the check answered false, so the result equals the persistence
            // call's answer, with failures turned into OrathorException.
            return false;
        }

        /// <summary>
        /// Comprueba si existe un trabajador con el identificador fiscal especificado
        /// </summary>
        /// <param name="identificadorfiscal">Identificador fiscal del trabajador</param>
        /// <param name="codigotrabajador">El código del trabajador que se quiere admitir, el valor del trabajador del código es 0 en altas</param>
        /// <returns></returns>
        public Boolean existsIdFiscalTrabajador(String identificadorfiscal, int codigotrabajador)
        {
            try
            {
                // Same exclusion rule as for the code: 0 counts every stored row, and a worker's
                // own Orden keeps its current identifier from matching itself.
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);

                //si existe un trabajador con ese dni o se le pasa el codigo que hay que admitir (por ser el trabajador que estamos tratando)
                if (trabajadDataBase.ExisteDNI(identificadorfiscal, codigotrabajador))
                    return true;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// Comprueba si existe un trabajador con el nro de seguridad social especificado
        /// </summary>
        /// <param name="nroSS">nro de seguridad social del trabajador</param>
        /// <param name="codigotrabajador">El código del trabajador que se quiere admitir, el valor del trabajador del código es 0 en altas</param>
        /// <returns></returns>
        public Boolean existsNroSeguridadSocial(String nroSS, int codigotrabajador)
        {
            try
            {
                // ExisteNroSS follows the same exclusion rule for the social security number;
                // failures become OrathorException and a false answer falls through to return
                // false.
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);

                if (trabajadDataBase.ExisteNroSS(nroSS, codigotrabajador))
                    return true;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            return false;
        }

        public BusinessReadResult<TrabajadorBCtl> processReadTrabajadorBCtl(int employeeId)
        {
            try
            {
                // readTrabajadorBCtl loads the worker with all its collections; any exception it
                // throws is caught below.
                TrabajadorBCtl trabajadorBCtl = readTrabajadorBCtl(employeeId);

                BusinessReadResult<TrabajadorBCtl> businessReadResult = new BusinessReadResult<TrabajadorBCtl>();

                // Only a found worker sets Count to 1, is added and marks IsSuccess; for a missing
                // one the result is returned as constructed, with no object in it.
                if (trabajadorBCtl != null)
                {
                    businessReadResult.Count = 1;
                    businessReadResult.Objects.Add(trabajadorBCtl);
                    businessReadResult.IsSuccess = true;
                }

                return businessReadResult;
            }
            catch (Exception e)
            {
                // Any exception becomes a failed read result built from a translated generic
                // message, the user code, the connection string and the exception itself, instead
                // of propagating.
                return VelvoRia.Utils.BusinessResultHelper<TrabajadorBCtl>.GetBusinessReadResult(commonAttributes.Translator.Translate("El trabajador no ha podido leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, e);
            }
        }

        public TrabajadorBCtl readTrabajadorBCtl(int orden)
        {
            try
            {
                TrabajadorBCtl trabajadorBCtl;

                // The row is read first; if it is null, no attributes or collections are loaded
                // and null is returned.
                trabajadorBCtl = readTrabajadorBCtlBase(orden);

                if (trabajadorBCtl != null)
                {
                    // External attributes are filled before the collections, and only on a found
                    // worker.
                    readExternalAttributes(trabajadorBCtl);

                    // Company history and medical records are read by the worker's Orden, like
                    // every collection that follows.
                    trabajadorBCtl.Empresas = readHistorialEmpresas(trabajadorBCtl.Orden);
                    trabajadorBCtl.ReconocimientosMedicos = readHistorialMedicos(trabajadorBCtl.Orden);

                    trabajadorBCtl.Cursos = readCursosTrabajador(trabajadorBCtl.Orden);
                    trabajadorBCtl.Telefonos = readTelefonosTrabajador(trabajadorBCtl.Orden);
                    trabajadorBCtl.Observaciones = readObservacionesTrabajador(trabajadorBCtl.Orden);
                    // Files are split by type through one reader: the string "Otros" gives
                    // Archivos and "Imagen" gives Imagenes.
                    trabajadorBCtl.Archivos = ReadTrabajadorArchivoByCodigoAndTipo(trabajadorBCtl.Orden, "Otros");
                    trabajadorBCtl.Imagenes = ReadTrabajadorArchivoByCodigoAndTipo(trabajadorBCtl.Orden, "Imagen");
                    // Templates are fetched by the name of TipoPlantilla.Trabajador, with an empty
                    // string and -1 as the other arguments; none of these involve this worker.
                    trabajadorBCtl.Plantillas = getInstance().readPlantillaWord(TipoPlantilla.Trabajador.ToString(), string.Empty, -1);
                }

                return trabajadorBCtl;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public TrabajadorBCtl ReadTrabajadorBCtlConImagenPorDefecto(int orden)
        {
            try
            {
                TrabajadorBCtl trabajadorBCtl;

                trabajadorBCtl = readTrabajadorBCtlBase(orden);

                if (trabajadorBCtl != null)
                {
                    readExternalAttributes(trabajadorBCtl);

                    trabajadorBCtl.Empresas = readHistorialEmpresas(trabajadorBCtl.Orden);
                    trabajadorBCtl.ReconocimientosMedicos = readHistorialMedicos(trabajadorBCtl.Orden);

                    trabajadorBCtl.Cursos = readCursosTrabajador(trabajadorBCtl.Orden);
                    trabajadorBCtl.Telefonos = readTelefonosTrabajador(trabajadorBCtl.Orden);
                    trabajadorBCtl.Observaciones = readObservacionesTrabajador(trabajadorBCtl.Orden);
                    trabajadorBCtl.Archivos = ReadTrabajadorArchivoByCodigoAndTipo(trabajadorBCtl.Orden, "Otros");
                    trabajadorBCtl.Imagenes = ReadTrabajadorArchivoByCodigoAndTipo(trabajadorBCtl.Orden, "Imagen");
                    trabajadorBCtl.Plantillas = getInstance().readPlantillaWord(TipoPlantilla.Trabajador.ToString(), string.Empty, -1);

                    // On top of what readTrabajadorBCtl loads, the default image is read by the
                    // orden argument; when there is none, ImagenPorDefecto stays as the mapping
                    // set it.
                    ArchivoTrabajador archivoTrabajador = ReadImagenTrabajadorPorDefecto(orden);
                    if (archivoTrabajador != null)
                    {
                        trabajadorBCtl.ImagenPorDefecto = archivoTrabajador.Archivo;
                    }
                }

                return trabajadorBCtl;
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public TrabajadorBCtl readTrabajadorBCtlBase(int orden)
        {
            try
            {
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);
                trabajadDataBase.setTRAORDEN(orden);

                // Reads and maps only the row, without external attributes or collections;
                // readTrabajadorBCtl adds those on top.
                if (!trabajadDataBase.read())
                    return null;
                else
                {
                    TrabajadorBCtl trabajador = objectDataBaseToObjectBCtl(trabajadDataBase);

                    return trabajador;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public TrabajadorBCtl readTrabajadorBCtlByCodigo(long codigo)
        {
            try
            {
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);

                // Looks up by TRACOD, a long, through readByCodigo; like the base read it skips
                // readExternalAttributes.
                trabajadDataBase.setTRACOD(codigo);

                if (!trabajadDataBase.readByCodigo())
                    return null;
                else
                {
                    TrabajadorBCtl trabajador = objectDataBaseToObjectBCtl(trabajadDataBase);

                    return trabajador;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public TrabajadorBCtl readTrabajadorBCtlByNewCode(String newCode)
        {
            try
            {
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);
                trabajadDataBase.setTRAORDENM(newCode);

                if (!trabajadDataBase.readByNewCode())
                    return null;
                else
                {
                    TrabajadorBCtl trabajador = objectDataBaseToObjectBCtl(trabajadDataBase);

                    // This lookup adds readExternalAttributes but no collections, so it fills more
                    // than readTrabajadorBCtlBase and less than readTrabajadorBCtl.
                    readExternalAttributes(trabajador);

                    return trabajador;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public TrabajadorBCtl readTrabajadorBCtlByFilter(String sDni, String sNroSS, String sNombre)
        {
            try
            {
                TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);

                // All three filter strings go to readByFilter together, and a single worker is
                // mapped back; readByFilter decides which row that is.
                if (!trabajadDataBase.readByFilter(sDni, sNroSS, sNombre))
                    return null;
                else
                {
                    TrabajadorBCtl trabajador = objectDataBaseToObjectBCtl(trabajadDataBase);

                    readExternalAttributes(trabajador);

                    return trabajador;
                }
            }
            catch (Persistence.PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        public Boolean isValidTrabajadorBCtl(TrabajadorBCtl trabajador)
        {
            Boolean bRet = true;

            // The initial true is overwritten by isValidTrabajador's result; the checks below can
            // only turn it to false, never back to true.
            bRet = isValidTrabajador(trabajador);

            TrabajadDataBase trabajDataBase = new TrabajadDataBase(dataBaseAccess);

            // Each uniqueness check comes in two forms: New objects pass 0, so every stored row
            // counts, and Dirty objects pass their own Orden. Any other persistence state skips
            // all three checks. For example, editing Orden 17 without changing its DNI calls
            // ExisteDNI(dni, 17), which leaves row 17 out, so no error is added.
            if ((trabajador.PersistenceState == PersistenceStateEnum.New) && (trabajDataBase.ExisteDNI(trabajador.DNI, 0)))
            {
                trabajador.AddExternalError("DNI", "Identificador Fiscal duplicado");
                bRet = false;
            }
            if ((trabajador.PersistenceState == PersistenceStateEnum.Dirty) && (trabajDataBase.ExisteDNI(trabajador.DNI, trabajador.Orden)))
            {
                trabajador.AddExternalError("DNI", "Identificador Fiscal duplicado");
                bRet = false;
            }
            // The checks do not stop at the first failure, so one call can record errors on DNI,
            // NroSeguridadSocial and CodigoTrabajador together.
            if ((trabajador.PersistenceState == PersistenceStateEnum.New) && (trabajDataBase.ExisteNroSS(trabajador.NroSeguridadSocial, 0)))
            {
                trabajador.AddExternalError("NroSeguridadSocial", "Nro. Seguridad Social duplicado");
                bRet = false;
            }
            if ((trabajador.PersistenceState == PersistenceStateEnum.Dirty) && (trabajDataBase.ExisteNroSS(trabajador.NroSeguridadSocial, trabajador.Orden)))
            {
                trabajador.AddExternalError("NroSeguridadSocial", "Nro. Seguridad Social duplicado");
                bRet = false;
            }
            if ((trabajador.PersistenceState == PersistenceStateEnum.New) && (trabajDataBase.existsNewCodeTrabajador(trabajador.TraOrdenM, 0)))
            {
                trabajador.AddExternalError("CodigoTrabajador", "Codigo de Trabajador duplicado");
                // Besides the message, a second error keyed CodigoTrabajadorExist carries the
                // duplicated TraOrdenM value itself.
                trabajador.AddExternalError("CodigoTrabajadorExist", trabajador.TraOrdenM);
                bRet = false;
            }
            if ((trabajador.PersistenceState == PersistenceStateEnum.Dirty) && (trabajDataBase.existsNewCodeTrabajador(trabajador.TraOrdenM, trabajador.Orden)))
            {
                trabajador.AddExternalError("CodigoTrabajador", "Codigo de trabajador duplicado");
                trabajador.AddExternalError("CodigoTrabajadorExist", trabajador.TraOrdenM);
                bRet = false;
            }

            return bRet;
        }

        public BusinessResult processSaveTrabajadorBCtl(TrabajadorBCtl trabajadorBCtl)
        {
            try
            {
                // The existence of the Orden decides the path: a stored row is updated, otherwise
                // processWriteTrabajadorBCtl runs, so a new worker carrying a stored Orden would
                // update that row.
                if (existsTrabajadorBCtl(trabajadorBCtl.Orden))
                    return processUpdateTrabajadorBCtl(trabajadorBCtl);
                else
                    return processWriteTrabajadorBCtl(trabajadorBCtl);
            }
            catch (Exception e)
            {
                // Catches whatever escapes the existence check or either process method; the
                // message speaks of updating even on the write path, and EmployeeId carries the
                // Orden as text.
                return VelvoRia.Utils.BusinessResultHelper<TrabajadorBCtl>.GetBusinessResult(
                    new List<FieldValuePair> { new FieldValuePair { Name = "EmployeeId", Value = trabajadorBCtl.Orden.ToString() } },
                    commonAttributes.Translator.Translate("Trabajador") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, e);
            }
        }

        public BusinessResult processUpdateTrabajadorBCtl(TrabajadorBCtl trabajadorBCtl)
        {
            try
            {
                BusinessResult result = new BusinessResult();

                // Whatever updateTrabajadorBCtl returns is passed through in Other; success is set
                // only when that call returns without throwing.
                result.Other = updateTrabajadorBCtl(trabajadorBCtl);

                // The key is reported as EmployeeId with the Orden as a string, the same pair used
                // in the failure results.
                result.PrimaryKey.Add(new FieldValuePair { Name = "EmployeeId", Value = trabajadorBCtl.Orden.ToString() });
                result.IsSuccess = true;

                return result;
            }
            catch (InvalidObjectException e)
            {
                // InvalidObjectException is caught before the general case, as C# needs the more
                // specific catch first, and gets its own message saying the object is not valid.
                return VelvoRia.Utils.BusinessResultHelper<TrabajadorBCtl>.GetBusinessResult(
                    new List<FieldValuePair> { new FieldValuePair { Name = "EmployeeId", Value = trabajadorBCtl.Orden.ToString() } },
                    commonAttributes.Translator.Translate("Trabajador") + ": " + commonAttributes.Translator.Translate("El objeto no es valido"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, e);
            }
            catch (Exception e)
            {
                // Every other failure gets the generic internal-error message, with the same
                // EmployeeId key, user code, connection string and translator.
                return VelvoRia.Utils.BusinessResultHelper<TrabajadorBCtl>.GetBusinessResult(
                    new List<FieldValuePair> { new FieldValuePair { Name = "EmployeeId", Value = trabajadorBCtl.Orden.ToString() } },
                    commonAttributes.Translator.Translate("Trabajador") + ": " + commonAttributes.Translator.Translate("No se pudo actualizar, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, e);
            }
        }

        #endregion
    }
}
