/*
 * Reads workers for paged and filtered listings, imports batches of workers with their company
 * history, phones and observations, and builds per-company chart totals. Every read maps
 * TrabajadDataBase rows to TrabajadorBCtl through objectDataBaseToObjectBCtl, and some reads add
 * related data fetched through getInstance(). The import runs inside one transaction opened and
 * committed by importTrabajadorBCtl. For each worker it looks up an existing record, then either
 * writes a new one or updates the match. The worker gets its Orden before its child records are
 * saved, because each child is keyed by CodTrabajador copied from that Orden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelvoRia;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;
using VelvoRia.Persistence;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    partial class TrabajadorController : BaseController
    {
        #region Trabajador
        /// <summary>
        /// Returns one page of workers for the list screen. Each worker gets readExternalAttributes
        /// but no child rows: its child collections are replaced with empty containers. Any error
        /// is rethrown as OrathorException with the same message.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readTrabajadorBCtlPagination(string searchText, int begin, int end, string usuario)
        {
            try
            {
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                // If the lookup by usuario finds no user row, usuario is replaced by string.Empty
                // before it reaches readPagination, so an unknown name is never passed to the
                // worker query.
                userSg1DataBaseContainer.readByDesc(usuario, string.Empty, 0);
                if (userSg1DataBaseContainer.Count == 0)
                {
                    usuario = string.Empty;
                }

                // The container is filled by readPagination and then iterated, so the call must
                // come before the foreach.
                TrabajadDataBaseContainer trabajadDataBaseContainer = new TrabajadDataBaseContainer(dataBaseAccess);
                trabajadDataBaseContainer.readPagination(searchText, begin, end, usuario);
                BusinessContainer<TrabajadorBCtl> containerTrabajadorBCtl = new BusinessContainer<TrabajadorBCtl>();
                foreach (TrabajadDataBase trabajadDataBase in trabajadDataBaseContainer)
                {
                    TrabajadorBCtl trabajadorBCtl = objectDataBaseToObjectBCtl(trabajadDataBase);
                    readExternalAttributes(trabajadorBCtl);
                    // The seven child collections are set to new empty containers, not loaded.
                    // Code that reads them after this method sees zero items rather than null, and
                    // the real history, phones, observations, files and templates must be loaded
                    // separately.
                    trabajadorBCtl.Empresas = new BusinessContainer<HistorialEmpresa>();
                    trabajadorBCtl.ReconocimientosMedicos = new BusinessContainer<HistorialMedico>();
                    trabajadorBCtl.Cursos = new BusinessContainer<CursoTrabajador>();
                    trabajadorBCtl.Telefonos = new BusinessContainer<TelefonoTrabajador>();
                    trabajadorBCtl.Observaciones = new BusinessContainer<ObservacionTrabajador>();
                    trabajadorBCtl.Archivos = new BusinessContainer<ArchivoTrabajador>();
                    trabajadorBCtl.Plantillas = new BusinessContainer<PlantillaWord>();
                    containerTrabajadorBCtl.Add(trabajadorBCtl);
                }

                return containerTrabajadorBCtl;
            }
            catch (PersistenceException pe)
            {
                // A PersistenceException is wrapped with its message and inner exception but no
                // ActionOnCatch, unlike readTrabajadoresBCtlGastoPersonal.
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Counts the workers matching searchText and Estado by delegating straight to the data
        /// container. Usuario is passed through unchanged, without the user lookup that the paged
        /// read below performs first.
        /// </summary>
        public int CountTrabajadorBCtlByFiltroAndEstado(string searchText, string Estado, string Usuario)
        {
            try
            {
                TrabajadDataBaseContainer trabajadDataBaseContainer = new TrabajadDataBaseContainer(dataBaseAccess);
                return trabajadDataBaseContainer.CountTrabajadorBCtlByFiltroAndEstado(searchText, Estado, Usuario);
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Same flow as readTrabajadorBCtlPagination, with Estado added to the query. The user is
        /// checked first, and each worker gets external attributes and empty child collections.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> ReadTrabajadorBCtlPaginationByFiltroAndEstado(string searchText, int begin, int end, string usuario, string Estado)
        {
            try
            {
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                // An unknown user again becomes string.Empty before the query, matching
                // readTrabajadorBCtlPagination.
                userSg1DataBaseContainer.readByDesc(usuario, string.Empty, 0);
                if (userSg1DataBaseContainer.Count == 0)
                {
                    usuario = string.Empty;
                }
                TrabajadDataBaseContainer trabajadDataBaseContainer = new TrabajadDataBaseContainer(dataBaseAccess);
                // The paged query must run before the foreach below, because that loop iterates
                // whatever rows this call loaded into the container.
                trabajadDataBaseContainer.ReadTrabajadorBCtlPaginationByFiltroAndEstado(searchText, begin, end, usuario, Estado);
                BusinessContainer<TrabajadorBCtl> containerTrabajadorBCtl = new BusinessContainer<TrabajadorBCtl>();
                foreach (TrabajadDataBase trabajadDataBase in trabajadDataBaseContainer)
                {
                    TrabajadorBCtl trabajadorBCtl = objectDataBaseToObjectBCtl(trabajadDataBase);
                    readExternalAttributes(trabajadorBCtl);
                    trabajadorBCtl.Empresas = new BusinessContainer<HistorialEmpresa>();
                    trabajadorBCtl.ReconocimientosMedicos = new BusinessContainer<HistorialMedico>();
                    trabajadorBCtl.Cursos = new BusinessContainer<CursoTrabajador>();
                    trabajadorBCtl.Telefonos = new BusinessContainer<TelefonoTrabajador>();
                    trabajadorBCtl.Observaciones = new BusinessContainer<ObservacionTrabajador>();
                    trabajadorBCtl.Archivos = new BusinessContainer<ArchivoTrabajador>();
                    trabajadorBCtl.Plantillas = new BusinessContainer<PlantillaWord>();
                    containerTrabajadorBCtl.Add(trabajadorBCtl);
                }

                return containerTrabajadorBCtl;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Reads up to the given number of rows through readTrabajadAlta, filtered by searchText.
        /// It maps only the stored fields: no external attributes are read and the child
        /// collections are not touched.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readTrabajadoresBCtlGastoPersonal(string searchText, int rows)
        {
            try
            {
                TrabajadDataBaseContainer trabajadDataBaseContainer = new TrabajadDataBaseContainer(dataBaseAccess);
                trabajadDataBaseContainer.readTrabajadAlta(searchText, rows);

                BusinessContainer<TrabajadorBCtl> containerTrabajadorBCtl = new BusinessContainer<TrabajadorBCtl>();
                foreach (TrabajadDataBase trabajadDataBase in trabajadDataBaseContainer)
                {
                    TrabajadorBCtl trabajadorBCtl = objectDataBaseToObjectBCtl(trabajadDataBase);
                    containerTrabajadorBCtl.Add(trabajadorBCtl);
                }
                return containerTrabajadorBCtl;
            }
            catch (PersistenceException pe)
            {
                // When the persistence layer flags the error with PropagateToUI, that choice
                // travels with the OrathorException. Otherwise the action is ThrowsInLogic.
                ActionOnCatch action =
                    (pe.PropagateToUI) ? ActionOnCatch.PropagateToUI : ActionOnCatch.ThrowsInLogic;
                throw new OrathorException(pe.Message, pe, action);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns a page of workers between begin and end, with display fields filled from related
        /// tables. For each worker it reads the company history by Orden, then the category, then
        /// the postal code chain.
        /// </summary>
        public BusinessContainer<TrabajadorBCtl> readTrabajadoresBCtlGastoPersonalPagination(int begin, int end)
        {
            try
            {
                TrabajadDataBaseContainer trabajadDataBaseContainer = new TrabajadDataBaseContainer(dataBaseAccess);
                trabajadDataBaseContainer.readPagination(begin, end);
                BusinessContainer<TrabajadorBCtl> containerTrabajadorBCtl = new BusinessContainer<TrabajadorBCtl>();
                foreach (TrabajadDataBase trabajadDataBase in trabajadDataBaseContainer)
                {

                    TrabajadorBCtl trabajadorBCtl = objectDataBaseToObjectBCtl(trabajadDataBase);
                    // The company history is looked up by the worker's Orden. When none is found,
                    // CodEmpresa and Empresa keep whatever the mapping gave them.
                    HistorialEmpresa empresa = readHistorialEmpresa(trabajadorBCtl.Orden);
                    if (empresa != null)
                    {
                        trabajadorBCtl.CodEmpresa = empresa.Empresa;
                        // The company name is copied only when both the history and the company
                        // record exist. A history pointing to a missing company sets CodEmpresa
                        // but leaves Empresa unchanged.
                        EmpresaBCtl emp = getInstance().readEmpresaBCtl(empresa.Empresa);
                        if (emp != null)
                        {
                            trabajadorBCtl.Empresa = emp.Denominacion;
                        }
                    }
                    CategoriaTrabajador categoriaTrabajador = getInstance().readCategoriaTrabajador(trabajadorBCtl.CodCategoria);
                    if (categoriaTrabajador != null)
                    {
                        trabajadorBCtl.CategoriaTrabajador = categoriaTrabajador.Categoria;
                    }
                    // Postal code, province and country are read as a chain, and each step runs
                    // only if the previous one returned a record. For example, a postal code found
                    // with no matching province sets CodigoAPostal but leaves Provincia and Pais
                    // as mapped.
                    CodigoPostal codigoPostal = getInstance().readCodigoPostal(trabajadorBCtl.CodigoPostal);
                    if (codigoPostal != null)
                    {
                        trabajadorBCtl.CodigoAPostal = codigoPostal.CodPos;
                        Provincia provincia = getInstance().readProvincia(codigoPostal.Provincia);
                        if (provincia != null)
                        {
                            trabajadorBCtl.Provincia = provincia.REGIDEN;
                            Pais pais = getInstance().readPais(provincia.PAISCOD);
                            if (pais != null)
                            {
                                trabajadorBCtl.Pais = pais.Nombre;
                            }

                        }
                    }

                    containerTrabajadorBCtl.Add(trabajadorBCtl);
                }

                return containerTrabajadorBCtl;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// Builds a business object from a database row. TRAORDENM is copied here, and every other
        /// shared field is copied by readCommonAttributesFromObjectDataBase.
        /// </summary>
        private TrabajadorBCtl objectDataBaseToObjectBCtl(TrabajadDataBase trabajadDataBase)
        {
            TrabajadorBCtl trabajadorBCtl = new TrabajadorBCtl();
            trabajadorBCtl.TraOrdenM = trabajadDataBase.getTRAORDENM();
            readCommonAttributesFromObjectDataBase(trabajadorBCtl, trabajadDataBase);
            return trabajadorBCtl;
        }

        /// <summary>
        /// Reverse of objectDataBaseToObjectBCtl. It creates a new TrabajadDataBase bound to
        /// dataBaseAccess, sets TRAORDENM, and lets writeCommonAttributesToObjectDataBase copy the
        /// rest. The returned row is what write or update later persists.
        /// </summary>
        private TrabajadDataBase objectToObjectDataBase(TrabajadorBCtl trabajador)
        {
            TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);
            TrabajadorBCtl parentTrabajador = trabajador;
            trabajadDataBase.setTRAORDENM(trabajador.TraOrdenM);
            writeCommonAttributesToObjectDataBase(parentTrabajador, trabajadDataBase);
            return trabajadDataBase;
        }
        #region Importer 

        /// <summary>
        /// Imports each worker in the container, inserting new ones and updating those that already
        /// exist. An exception on one worker is caught and its message appended to errores, so the
        /// loop goes on with the next worker. All of them run between one beginTransaction and one
        /// commitTransaction.
        /// </summary>
        public void importTrabajadorBCtl(BusinessContainer<TrabajadorBCtl> containerTrabajadorBCtl)
        {
            StringBuilder errores = new StringBuilder();
            TrabajadorBCtl trab = null;
            // The transaction is opened once before the loop, so every write and update in the
            // batch runs inside it until the commit after the loop.
            getInstance().beginTransaction();
            foreach (TrabajadorBCtl trabajadorBCtl in containerTrabajadorBCtl)
            {
                //Para buscar trabajador por nif o nombre

                try
                {
                    // Builds the name used for the lookup from Nombre and the non-blank surnames,
                    // each joined with one space. For example, Nombre "Ana", blank Apellido1 and
                    // Apellido2 "Ruiz" give "Ana Ruiz". Only Nombre is used when both surnames are
                    // blank.
                    string nommytrabajador = string.Empty;

                    if (!trabajadorBCtl.Apellido1.Trim().Equals(string.Empty))
                    {
                        if (!trabajadorBCtl.Apellido2.Trim().Equals(string.Empty))
                        {
                            nommytrabajador = trabajadorBCtl.Nombre + " " + trabajadorBCtl.Apellido1 + " " + trabajadorBCtl.Apellido2;
                        }
                        else
                        {
                            nommytrabajador = trabajadorBCtl.Nombre + " " + trabajadorBCtl.Apellido1 ;                            
                        }

                    }
                    else if (!trabajadorBCtl.Apellido2.Trim().Equals(string.Empty))
                    { 
                        nommytrabajador = trabajadorBCtl.Nombre + " " + trabajadorBCtl.Apellido2;
                    }
                    else 
                    {
                        nommytrabajador = trabajadorBCtl.Nombre; 
                    }

                    // DNI takes priority: the name is used for the lookup only when the trimmed
                    // DNI is empty.
                    if (trabajadorBCtl.DNI.Trim().Length > 0)
                    {
                        trab = readTrabajadorBCtlByFilter(trabajadorBCtl.DNI,
                                                          string.Empty, string.Empty);
                    }
                    else if (nommytrabajador.Trim().Length > 0)
                    {
                        trab = readTrabajadorBCtlByFilter(string.Empty,
                                                          string.Empty, nommytrabajador);
                    }
                    // With no match found, the worker is inserted with a fresh code. Otherwise it
                    // updates the matched record.
                    if (trab == null)
                    {
                        writeTrabajadorBCtlImport(trabajadorBCtl);
                    }
                    else
                    {
                        // Orden and TraOrdenM are copied from the stored worker so that the update
                        // and the child rows target that record rather than the imported values.
                        trabajadorBCtl.Orden = trab.Orden;
                        trabajadorBCtl.TraOrdenM = trab.TraOrdenM;
                        updateTrabajadorBCtlImport(trabajadorBCtl);
                    }
                }
                catch (PersistenceException pe)
                {
                    errores.Append(pe.Message);
                }
                catch (Exception ex)
                {
                    errores.Append(ex.Message);
                }

            }
            // The commit runs after the loop whether or not some workers raised exceptions.
            getInstance().commitTransaction();

        }

        /// <summary>
        /// Inserts a new worker and then its child records. The code comes from getNextTraOrden and
        /// is stored both as Orden and, as text, as TraOrdenM. For example, 42 gives Orden 42 and
        /// TraOrdenM "42". Orden and TraOrdenM are set on the object before validation, so they
        /// stay changed even when isValidTrabajadorBCtl rejects it and nothing is written.
        /// </summary>
        public void writeTrabajadorBCtlImport(TrabajadorBCtl trabajador)
        {
            TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);
            int kod = trabajadDataBase.getNextTraOrden();

            trabajador.Orden = kod;
            trabajador.TraOrdenM = kod.ToString();
            if (isValidTrabajadorBCtl(trabajador))
            {
                trabajadDataBase = objectToObjectDataBase(trabajador);
                // The worker row is written before its children, which take its Orden as
                // CodTrabajador in writeTrabajadorBCtlImportColeccionesHijas.
                trabajadDataBase.write();

                writeTrabajadorBCtlImportColeccionesHijas(trabajador);            

                // After saving, the worker is marked Initial. Children of the three collections
                // are reset only if they were New, and any other state is kept.
                trabajador.PersistenceState = PersistenceStateEnum.Initial;
                if (trabajador.Empresas != null)
                {
                    foreach (HistorialEmpresa empresa in trabajador.Empresas)
                    {
                        if (empresa.PersistenceState == PersistenceStateEnum.New)
                        {
                            empresa.PersistenceState = PersistenceStateEnum.Initial;
                        }
                    }
                }
                if (trabajador.Telefonos != null)
                {
                    foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                    {
                        if (tel.PersistenceState == PersistenceStateEnum.New)
                        {
                            tel.PersistenceState = PersistenceStateEnum.Initial;
                        }
                    }
                }
                if (trabajador.Observaciones != null)
                {
                    foreach (ObservacionTrabajador tel in trabajador.Observaciones)
                    {
                        if (tel.PersistenceState == PersistenceStateEnum.New)
                        {
                            tel.PersistenceState = PersistenceStateEnum.Initial;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets CodTrabajador on each company history, phone and observation to the worker's Orden
        /// and writes it. Null collections are skipped. It must run after Orden has been assigned.
        /// </summary>
        private void writeTrabajadorBCtlImportColeccionesHijas(Trabajador trabajador)
        {
            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa empresa in trabajador.Empresas)
                {
                    empresa.CodTrabajador = trabajador.Orden;
                    writeHistorialEmpresaInternalImport(empresa);
                }
            }
            if (trabajador.Telefonos != null)
            {
                foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                {
                    tel.CodTrabajador = trabajador.Orden;
                    writeTelefonoTrabajadorInternalImport(tel);
                }
            }
            if (trabajador.Observaciones != null)
            {
                foreach (ObservacionTrabajador tel in trabajador.Observaciones)
                {
                    tel.CodTrabajador = trabajador.Orden;
                    writeObservacionTrabajadorInternalImport(tel);
                }
            }
        }

        /// <summary>
        /// Writes a company history row only when exists() reports no matching row, so re-importing
        /// the same history does not add a duplicate.
        /// </summary>
        private void writeHistorialEmpresaInternalImport(HistorialEmpresa empresa)
        {
            Trabaja1DataBase historialEmpresaDataBase = objectToObjectDataBase(empresa);
            if (!historialEmpresaDataBase.exists())
            {
                historialEmpresaDataBase.write();
            }
        }

        /// <summary>
        /// A phone that fails isValidTelefonoTrabajador is skipped without an error.
        /// </summary>
        private void writeTelefonoTrabajadorInternalImport(TelefonoTrabajador telefonoTrabajador)
        {
            if (isValidTelefonoTrabajador(telefonoTrabajador))
            {
                Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = objectToObjectDataBase(telefonoTrabajador);
                net07TrabajadorTelefonosDataBase.write();
            }
        }

        private void writeObservacionTrabajadorInternalImport(ObservacionTrabajador observacionTrabajador)
        {
            // The observation number is taken from getObservacionTrabajadorSec for this worker
            // before validation. CodTrabajador must already be set, or the number is drawn for the
            // wrong worker.
            observacionTrabajador.NroObservacion = getObservacionTrabajadorSec(observacionTrabajador.CodTrabajador);
            if (isValidObservacionTrabajador(observacionTrabajador))
            {
                Net07TrabajadorObservacionesDataBase net07DataBase = objectToObjectDataBase(observacionTrabajador);
                net07DataBase.write();
            }
        }

        /// <summary>
        /// Updates an existing worker and applies the pending changes to its child records. Unlike
        /// the insert path, CodTrabajador is set on every child before validation, so the children
        /// are relinked even if the worker is then rejected.
        /// </summary>
        public void updateTrabajadorBCtlImport(TrabajadorBCtl trabajador)
        {
            TrabajadDataBase trabajadDataBase = new TrabajadDataBase(dataBaseAccess);

            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa empresa in trabajador.Empresas)
                {
                    empresa.CodTrabajador = trabajador.Orden;
                }
            }
            if (trabajador.Telefonos != null)
            {
                foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                {
                    tel.CodTrabajador = trabajador.Orden;
                }
            }
            if (trabajador.Observaciones != null)
            {
                foreach (ObservacionTrabajador tel in trabajador.Observaciones)
                {
                    tel.CodTrabajador = trabajador.Orden;
                }
            }
            if (isValidTrabajadorBCtl(trabajador))
            {
                trabajadDataBase = objectToObjectDataBase(trabajador);
                // The worker row is updated first, and then each child is deleted, updated or
                // written according to its PersistenceState.
                trabajadDataBase.update();

                updateTrabajadorBCtlImportColeccionesHijas(trabajador);

                // After the update, every child of the three collections is set to Initial
                // whatever its previous state, including those that were just deleted.
                trabajador.PersistenceState = PersistenceStateEnum.Initial;
                if (trabajador.Empresas != null)
                {
                    foreach (HistorialEmpresa empresa in trabajador.Empresas)
                    {
                        empresa.PersistenceState = PersistenceStateEnum.Initial;
                    }
                }
                if (trabajador.Telefonos != null)
                {
                    foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                    {
                        tel.PersistenceState = PersistenceStateEnum.Initial;
                    }
                }
                if (trabajador.Observaciones != null)
                {
                    foreach (ObservacionTrabajador tel in trabajador.Observaciones)
                    {
                        tel.PersistenceState = PersistenceStateEnum.Initial;
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches each child record by its PersistenceState. Deleted and MarkForDelete both
        /// delete by key, Modified updates, New inserts, and any other state such as Initial is
        /// left alone. Phones and observations rely on CodTrabajador already set by
        /// updateTrabajadorBCtlImport, while company histories set it again here.
        /// </summary>
        private void updateTrabajadorBCtlImportColeccionesHijas(Trabajador trabajador)
        {
            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa empresa in trabajador.Empresas)
                {
                    empresa.CodTrabajador = trabajador.Orden;

                    switch (empresa.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            // A company history row is identified by worker code and FechaAlta, so
                            // those two values must match the stored row for the delete to hit it.
                            deleteHistorialEmpresaInternalImport(empresa.CodTrabajador, empresa.FechaAlta);
                            break;
                        case PersistenceStateEnum.MarkForDelete:
                            deleteHistorialEmpresaInternalImport(empresa.CodTrabajador, empresa.FechaAlta);
                            break;
                        case PersistenceStateEnum.Modified:
                            updateHistorialEmpresaInternalImport(empresa);
                            break;
                        case PersistenceStateEnum.New:
                            // A new company history goes through the insert helper, which skips it
                            // if a row with that key already exists.
                            writeHistorialEmpresaInternalImport(empresa);
                            break;
                    }
                }
            }
            if (trabajador.Telefonos != null)
            {
                foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                {

                    switch (tel.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            // A phone row is identified by worker code and phone Tipo.
                            deleteTelefonoTrabajadorInternalImport(tel.CodTrabajador, tel.Tipo);
                            break;
                        case PersistenceStateEnum.MarkForDelete:
                            deleteTelefonoTrabajadorInternalImport(tel.CodTrabajador, tel.Tipo);
                            break;
                        case PersistenceStateEnum.Modified:
                            updateTelefonoTrabajadorInternalImport(tel);
                            break;
                        case PersistenceStateEnum.New:
                            writeTelefonoTrabajadorInternalImport(tel);
                            break;
                    }
                }
            }

            if (trabajador.Observaciones != null)
            {
                foreach (ObservacionTrabajador obs in trabajador.Observaciones)
                {
                    switch (obs.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            // An observation row is identified by worker code and NroObservacion.
                            deleteObservacionTrabajadorInternalImport(obs.CodTrabajador, obs.NroObservacion);
                            break;

                        case PersistenceStateEnum.MarkForDelete:
                            deleteObservacionTrabajadorInternalImport(obs.CodTrabajador, obs.NroObservacion);
                            break;

                        case PersistenceStateEnum.Modified:
                            updateObservacionTrabajadorInternalImport(obs);
                            break;

                        case PersistenceStateEnum.New:
                            // A new observation gets the next sequence number for the worker
                            // inside writeObservacionTrabajadorInternalImport before it is
                            // written.
                            writeObservacionTrabajadorInternalImport(obs);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the company history to its Trabaja1DataBase row and updates it by the key that
        /// mapping sets.
        /// </summary>
        public void updateHistorialEmpresaInternalImport(HistorialEmpresa trabajador1)
        {
            Trabaja1DataBase historialEmpresaDataBase = objectToObjectDataBase(trabajador1);
            historialEmpresaDataBase.update();
        }

        /// <summary>
        /// Builds a Trabaja1DataBase row holding only the key, the worker code and FechaAlta, and
        /// deletes the matching row.
        /// </summary>
        public void deleteHistorialEmpresaInternalImport(int codTrabajdor, DateTime fechaAlta)
        {
            Trabaja1DataBase trabaja1Database = new Trabaja1DataBase(dataBaseAccess);
            trabaja1Database.setTRAORDEN(codTrabajdor);
            trabaja1Database.setTRAFEAL(fechaAlta);

            trabaja1Database.delete();
        }

        /// <summary>
        /// Maps the phone to its row and updates it. Unlike the insert, no
        /// isValidTelefonoTrabajador check is made here.
        /// </summary>
        private void updateTelefonoTrabajadorInternalImport(TelefonoTrabajador telefonoTrabajador)
        {
            Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = objectToObjectDataBase(telefonoTrabajador);
            net07TrabajadorTelefonosDataBase.update();
        }

        /// <summary>
        /// Deletes the phone row keyed by worker code and phone type, with only those two fields
        /// set on the row object.
        /// </summary>
        private void deleteTelefonoTrabajadorInternalImport(int codTrabajador, int tipo)
        {
            Net07TrabajadorTelefonosDataBase net07TrabajadorTelefonosDataBase = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);
            net07TrabajadorTelefonosDataBase.setTraOrden(codTrabajador);
            net07TrabajadorTelefonosDataBase.setTraTelTip(tipo);

            net07TrabajadorTelefonosDataBase.delete();
        }

        /// <summary>
        /// Maps the observation to its row and updates it, keeping the NroObservacion it already
        /// has.
        /// </summary>
        private void updateObservacionTrabajadorInternalImport(ObservacionTrabajador observacionTrabajador)
        {
            Net07TrabajadorObservacionesDataBase net07DataBase = objectToObjectDataBase(observacionTrabajador);
            net07DataBase.update();
        }

        /// <summary>
        /// Deletes the observation row keyed by worker code and observation number.
        /// </summary>
        private void deleteObservacionTrabajadorInternalImport(int codTrabajador, int nroObservacion)
        {
            Net07TrabajadorObservacionesDataBase net07TrabajadorObservacionesDataBase = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
            net07TrabajadorObservacionesDataBase.setTraOrden(codTrabajador);
            net07TrabajadorObservacionesDataBase.setTraObsNro(nroObservacion);

            net07TrabajadorObservacionesDataBase.delete();
        }

        #endregion

        /// <summary>
        /// Builds chart nodes with one node per TRAPUES code read by readTrabajadPorEmpresas for
        /// the user. Each node's Valor is the sum of getTRACOD over that code's rows, and its label
        /// comes from the company name when one is found.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readTrabajadoresGrafico(string usuario)
        {
            try
            {
                UserSg1DataBaseContainer userSg1DataBaseContainer = new UserSg1DataBaseContainer(dataBaseAccess);
                // As in the paged reads, an unknown user is replaced with string.Empty before the
                // query.
                userSg1DataBaseContainer.readByDesc(usuario, string.Empty, 0);
                if (userSg1DataBaseContainer.Count == 0)
                {
                    usuario = string.Empty;
                }

                TrabajadDataBaseContainer trabajadDataBaseContainer = new TrabajadDataBaseContainer(dataBaseAccess);
                trabajadDataBaseContainer.readTrabajadPorEmpresas(usuario);

                BusinessContainer<NodoDatosGrafico> containerGrafico = new BusinessContainer<NodoDatosGrafico>();

                NodoDatosGrafico nodo=null;
                // totalPorEmpresa adds up the value of getTRACOD for each TRAPUES code, while listaEmpresas
                // keeps the order in which each code first appears, because a Dictionary does not
                // promise any order. For example rows A 3, B 2, A 1 give the nodes A 4 and B 2, in
                // that order.
                Dictionary<string, decimal> totalPorEmpresa = new Dictionary<string, decimal>();
                decimal valor = 0;
                string empresa = string.Empty;
                List<string> listaEmpresas = new List<string>();

                foreach (TrabajadDataBase item in trabajadDataBaseContainer)
                { 
                    // List.Contains is a linear search, so this check costs more as the number of
                    // distinct codes grows. Its only role is to record first-appearance order.
                    if (!listaEmpresas.Contains(item.getTRAPUES()))
                    {
                        listaEmpresas.Add(item.getTRAPUES());
                    }

                    empresa = item.getTRAPUES();
                    if (totalPorEmpresa.ContainsKey(empresa))
                    {
                        totalPorEmpresa[empresa] = (totalPorEmpresa[empresa] + item.getTRACOD());
                    }
                    else
                    {
                        totalPorEmpresa.Add(empresa, item.getTRACOD());
                    }                    
                }

                EmpresaBCtl emp= null;
                string derB = string.Empty;

                // With no rows, no nodes are built and an empty container is returned.
                if (totalPorEmpresa.Count > 0)
                {
                    foreach (string item in listaEmpresas)
                    {
                        emp = getInstance().readEmpresaBCtl(item);
                       
                        if (emp != null)
                        {
                            // The label is the company name followed by the code in brackets, for
                            // example "Norte [07]". When no company is found for the code, the
                            // code alone is used.
                            derB = emp.Denominacion+" ["+item+"]";
                        }
                        else
	                    {
                            derB = item;
	                    }

                        nodo = new NodoDatosGrafico();
                        nodo.Tipo = derB;
                        // Item is left empty, so each node carries only its label in Tipo and its
                        // total in Valor.
                        nodo.Item = string.Empty;

                        // Every code in listaEmpresas was also added to totalPorEmpresa, so the lookup finds
                        // it; the zero is only a fallback.
                        if (totalPorEmpresa.TryGetValue(item, out valor))
                        {
                            nodo.Valor = valor;                            
                        }
                        else
                        {
                            nodo.Valor = 0;
                        }
                        
                        containerGrafico.Add(nodo);
                        // Resetting valor here is not needed for correctness, because TryGetValue
                        // assigns it on every lookup.
                        valor = 0;
                    
                    }                    
                }
                
                return containerGrafico;
            }
            catch (PersistenceException pe)
            {
                throw new OrathorException(pe.Message, pe);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
