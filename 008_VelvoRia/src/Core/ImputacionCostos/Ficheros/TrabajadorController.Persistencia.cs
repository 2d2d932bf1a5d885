/*
 * Builds chart data about workers and stores, reads, counts and deletes worker records together
 * with their child rows: company history, medical checks, courses, phones, files and notes. The
 * two chart methods resolve the user, run one or more TrabajadDataBaseContainer queries, and
 * gather the rows into a dictionary keyed by "a;b". They then turn that dictionary into a full
 * grid of NodoDatosGrafico, with zero where no row was found. The write, update and delete methods
 * run all their database calls inside one transaction from getInstance(), commit, and only after
 * that reset the in-memory PersistenceState flags. Every method that reaches the database shares
 * dataBaseAccess, and every failure is rethrown as OrathorException.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Persistence;
using VelvoRia.Persistence.Seguridad;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Persistence.ImputacionCostos.Ficheros;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Empleados.Telefonos;

namespace VelvoRia.Core.ImputacionCostos.Ficheros
{
    partial class TrabajadorController : BaseController
    {
        /// <summary>
        /// Returns one node for every company in every month of a six-month window that ends at the
        /// current month. Each node has Tipo set to the company label, Item set to "yyyy-MM" and
        /// Valor set to the getTRACOD() value for that company and month. Months with no row for a
        /// company get Valor 0.
        /// </summary>
        public  BusinessContainer<NodoDatosGrafico> readTrabajadoresMesGrafico(string usuario)
        {
            try
            {
                // If today falls in month M, this is a day in month M-5, the oldest month in the
                // window.
                DateTime fechaMinima = DateTime.Today.AddMonths(-5);
                // The query date for a month is always that month's last day, found with
                // DaysInMonth, so the first query covers the end of month M-5.
                DateTime fechaMaxima = new DateTime(fechaMinima.Year,fechaMinima.Month,DateTime.DaysInMonth( fechaMinima.Year, fechaMinima.Month));

                // If readByDesc finds no row for the given name, usuario is replaced with an empty
                // string before it is passed to the worker queries.
                UserSg1DataBaseContainer user = new UserSg1DataBaseContainer(dataBaseAccess);
                user.readByDesc(usuario, string.Empty, 0);
                if (user.Count == 0)
                    usuario = string.Empty;

                TrabajadDataBaseContainer conTrabaj = new TrabajadDataBaseContainer(dataBaseAccess);
                BusinessContainer<NodoDatosGrafico> datoTrabajadoresMes = new BusinessContainer<NodoDatosGrafico>();
                NodoDatosGrafico trabajadoresMes = null;

                Dictionary<string, decimal> trabajadoresPorMes = new Dictionary<string, decimal>();
                decimal trabajadores = 0;
                string mes = string.Empty;
                string clave = string.Empty;

                List<string> listaEmpresas = new List<string>();
                List<string> listaMeses = new List<string>();

                // Six passes, one query per month. They run on the month-ends of M-5, M-4, M-3,
                // M-2, M-1 and M, in that order, so listaMeses comes out in ascending order.
                for (int i = 0; i < 6; i++)
                {
                    conTrabaj.readTrabajadPorEmpresaMes(usuario, fechaMaxima);

                    // The key is padded to two digits ("yyyy-MM") so that, for example, month 3
                    // becomes "03".
                    mes = fechaMaxima.Year.ToString() + "-" + fechaMaxima.Month.ToString().PadLeft(2, '0');
                    listaMeses.Add(mes);

                    foreach (TrabajadDataBase datoTrabaj in conTrabaj)
                    {
                        if (!listaEmpresas.Contains(datoTrabaj.getTRAPUES()))
                            listaEmpresas.Add(datoTrabaj.getTRAPUES());

                        // The key is the getTRAPUES() code, which is the same code later passed to
                        // readEmpresaBCtl, followed by ";" and the month key.
                        clave = datoTrabaj.getTRAPUES() + ";" + mes;
                        // Dictionary.Add throws if the same company appears twice in one month's
                        // result. The generic catch below then rethrows that as OrathorException.
                        trabajadoresPorMes.Add(clave, datoTrabaj.getTRACOD());
                    }
                    if (i < 5)
                        fechaMaxima = new DateTime(fechaMaxima.AddMonths(1).Year, fechaMaxima.AddMonths(1).Month, DateTime.DaysInMonth(fechaMaxima.AddMonths(1).Year, fechaMaxima.AddMonths(1).Month));
                    else
                        fechaMaxima = DateTime.Today;

                    // Clear() runs after the month's rows have been read, so the next pass starts
                    // from an empty container.
                    conTrabaj.Clear();
                }

                EmpresaBCtl empresa = null;
                string textoEmpresa= string.Empty;
                // If no month returned any row, the method returns an empty container. Otherwise
                // the grid is dense: 2 companies × 6 months gives 12 nodes, with companies as the
                // outer loop and months as the inner loop.
                if (trabajadoresPorMes.Count > 0)
                {
                    foreach (string emp in listaEmpresas)
                    {
                        // The label is "Denominacion [code]" when the company is found, and the
                        // bare code when readEmpresaBCtl returns null.
                        empresa = getInstance().readEmpresaBCtl(emp);
                        if(empresa != null)
                            textoEmpresa = empresa.Denominacion + " [" + emp + "]";
                        else
                            textoEmpresa = emp ;

                        foreach (string m in listaMeses)
                        {
                            trabajadoresMes = new NodoDatosGrafico();
                            trabajadoresMes.Tipo = textoEmpresa;
                            trabajadoresMes.Item = m;
                            // TryGetValue decides between the stored value and 0 for a
                            // company/month pair that had no row.
                            if (trabajadoresPorMes.TryGetValue(emp + ";" + m, out trabajadores))
                                trabajadoresMes.Valor = trabajadores;
                            else
                                trabajadoresMes.Valor = 0;

                            datoTrabajadoresMes.Add(trabajadoresMes);
                        }
                        trabajadores = 0;
                    }
                }
                return datoTrabajadoresMes;
            }
            catch (PersistenceException ex)
            {
                // Persistence errors and all other errors are wrapped the same way, keeping the
                // original message and inner exception.
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a category × company grid from a single query. Rows that share a category and a
        /// company are added together. Example: rows (A, C1, 3), (A, C1, 2) and (B, C2, 4) give
        /// C1;A = 5 and C2;B = 4. The four nodes come out as C1/A 5, C1/B 0, C2/A 0 and C2/B 4.
        /// </summary>
        public BusinessContainer<NodoDatosGrafico> readTrabajadPorEmpCatGrafico(string usuario)
        {
            try
            {
                UserSg1DataBaseContainer user = new UserSg1DataBaseContainer(dataBaseAccess);
                user.readByDesc(usuario, string.Empty, 0);
                if (user.Count == 0)
                    usuario = string.Empty;

                BusinessContainer<NodoDatosGrafico> datoTrabajadoresMes = new BusinessContainer<NodoDatosGrafico>();
                NodoDatosGrafico trabajadoresMes = null;
                TrabajadDataBaseContainer conTrabaj = new TrabajadDataBaseContainer(dataBaseAccess);
                // Unlike the monthly chart, this query takes no date, only the user name (which
                // may have been blanked above).
                conTrabaj.readTrabajadPorEmpCat(usuario);

                Dictionary<string, decimal> trabajadPorEmpCat = new Dictionary<string, decimal>();
                decimal trabajador = 0;
                string celda = string.Empty;

                List<string> listaEmpresas = new List<string>();
                List<string> listaCategorias = new List<string>();

                foreach (TrabajadDataBase datoTrabaj in conTrabaj)
                {
                    if (!listaEmpresas.Contains(datoTrabaj.getTRAPUES()))
                        listaEmpresas.Add(datoTrabaj.getTRAPUES());

                    if (!listaCategorias.Contains(datoTrabaj.getPTRACOD()))
                        listaCategorias.Add(datoTrabaj.getPTRACOD());

                    // The key here puts the category first ("cat;company"), the reverse of the
                    // monthly method's key. It must match the lookup in the nested loop below.
                    celda = datoTrabaj.getPTRACOD() + ";" + datoTrabaj.getTRAPUES();
                    // Repeated keys are added up rather than passed to Add, so duplicate rows do
                    // not throw here.
                    if (trabajadPorEmpCat.ContainsKey(celda))
                        trabajadPorEmpCat[celda] += datoTrabaj.getTRACOD();
                    else
                        trabajadPorEmpCat.Add(celda, datoTrabaj.getTRACOD());
                }
                EmpresaBCtl empresa = null;
                string textoEmpresa = string.Empty;
                string textoCategoria = string.Empty;
                if (trabajadPorEmpCat.Count > 0)
                {
                    // Categories form the outer loop and become Tipo. The category label is
                    // "Categoria[code]", with no space before the bracket, or the bare code when
                    // readCategoriaTrabajador returns null.
                    foreach (string cat in listaCategorias)
                    {
                        ImputacionCostos.Ficheros.CategoriaTrabajador categoria = getInstance().readCategoriaTrabajador(cat);
                        if (categoria != null)
                            textoCategoria = categoria.Categoria + "[" + cat + "]";
                        else
                            textoCategoria = cat;

                        foreach (string i in listaEmpresas)
                        {
                            // The company lookup sits inside the category loop, so each company is
                            // read once per category.
                            empresa = getInstance().readEmpresaBCtl(i);
                            // This label puts a line break before the bracketed code, unlike the
                            // single space used in the monthly chart.
                            if (empresa != null)
                                textoEmpresa = empresa.Denominacion + "\n[" + i + "]";
                            else
                                textoEmpresa = i;
                            trabajadoresMes = new NodoDatosGrafico();
                            trabajadoresMes.Tipo = textoCategoria;
                            trabajadoresMes.Item = textoEmpresa;
                            if (trabajadPorEmpCat.TryGetValue(cat + ";" + i, out trabajador))
                                trabajadoresMes.Valor = trabajador;
                            else
                                trabajadoresMes.Valor = 0;

                            datoTrabajadoresMes.Add(trabajadoresMes);
                            trabajador = 0;
                        }
                    }
                }
                return datoTrabajadoresMes;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sets only the TRAORDEN key and asks the database row whether it exists.
        /// </summary>
        private bool existsTrabajador(int orden)
        {
            try
            {
                TrabajadDataBase trabajdb = new TrabajadDataBase(dataBaseAccess);
                trabajdb.setTRAORDEN(orden);
                return trabajdb.exists();
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Unlike the other public methods, this one does not throw. Any exception from
        /// countTrabajadores, including the OrathorException it raises, becomes a failed
        /// BusinessReadResult.
        /// </summary>
        public BusinessReadResult<TrabajadorBCtl> processCountTrabajadores(string searchText)
        {
            BusinessReadResult<TrabajadorBCtl> result;
            try
            {
                int count = countTrabajadores(searchText);
                result = new BusinessReadResult<TrabajadorBCtl>();
                result.Count = count;
                result.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // The failure result is built from a translated message, the current user code,
                // the connection string and the caught exception.
                result = BusinessResultHelper<TrabajadorBCtl>.GetBusinessReadResult(commonAttributes.Translator.Translate("Los trabajadores no pudieron leerse, ocurrió un error interno"), commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }
            return result;
        }

        /// <summary>
        /// Passes searchText unchanged to TrabajadDataBase.count and returns its result.
        /// </summary>
        public int countTrabajadores(string searchText)
        {
            try
            {
                TrabajadDataBase trabajdb = new TrabajadDataBase(dataBaseAccess);
                return trabajdb.count(searchText);
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns null when no row matches orden. Otherwise the row is mapped through
        /// objectDataBaseToObject.
        /// </summary>
        public TrabajadorOrathor readTrabajador(int orden)
        {
            try
            {
                TrabajadDataBase trabajdb = new TrabajadDataBase(dataBaseAccess);
                trabajdb.setTRAORDEN(orden);
                // A false read() means no row was found; this is returned as null rather than as
                // an exception.
                if (!trabajdb.read())
                    return null;

                TrabajadorOrathor trabajador = objectDataBaseToObject(trabajdb);
                return trabajador;
            }
            catch (PersistenceException ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Fills the worker's external attributes, then each child collection keyed by
        /// trabajador.Orden. Orden must already be set before this is called.
        /// </summary>
        private void readDatosTrabajador(Trabajador trabajador)
        {
            readExternalAttributes(trabajador);
            trabajador.Empresas = readHistorialEmpresas(trabajador.Orden);
            trabajador.ReconocimientosMedicos = readHistorialMedicos(trabajador.Orden);
            trabajador.Cursos = readCursosTrabajador(trabajador.Orden);
            trabajador.Telefonos = readTelefonosTrabajador(trabajador.Orden);
            trabajador.Observaciones = readObservacionesTrabajador(trabajador.Orden);
            trabajador.Archivos = readArchivoTrabajador(trabajador.Orden);
            // Word templates are read by the Trabajador template type, with an empty string and -1
            // as the other arguments.
            trabajador.Plantillas = getInstance().readPlantillaWord(Comunes.TipoPlantilla.Trabajador.ToString(), string.Empty, -1);
        }

        /// <summary>
        /// Returns true only when the worker and every item in each non-null child collection pass
        /// IsValid(). No loop stops early, so IsValid() runs on every item even after one has
        /// failed. Null collections are skipped.
        /// </summary>
        private bool isValidTrabajador(Trabajador trabajador)
        {
            bool isValidSubentidades = true;

            if (trabajador.Empresas != null)
            {
                foreach (HistorialEmpresa his in trabajador.Empresas)
                {
                    if (!his.IsValid())
                        isValidSubentidades = false;
                }
            }

            if (trabajador.ReconocimientosMedicos != null)
            {
                foreach (HistorialMedico his in trabajador.ReconocimientosMedicos)
                {
                    if (!his.IsValid())
                        isValidSubentidades = false;
                }
            }

            if (trabajador.Cursos != null)
            {
                foreach (CursoTrabajador curso in trabajador.Cursos)
                {
                    if (!curso.IsValid())
                        isValidSubentidades = false;
                }
            }

            if (trabajador.Telefonos != null)
            {
                foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                {
                    if (!tel.IsValid())
                        isValidSubentidades = false;
                }
            }

            if (trabajador.Archivos != null)
            {
                foreach (ArchivoTrabajador arch in trabajador.Archivos)
                {
                    if (!arch.IsValid())
                        isValidSubentidades = false;
                }
            }

            if (trabajador.Observaciones != null)
            {
                foreach (ObservacionTrabajador his in trabajador.Observaciones)
                {
                    if (!his.IsValid())
                        isValidSubentidades = false;
                }
            }

            // The worker's own IsValid() runs after all the child checks. A failure on either side
            // returns false.
            if (trabajador.IsValid())
                return isValidSubentidades;

            return false;
        }


        /// <summary>
        /// Saves changes to an existing worker in one transaction. The main row is updated first.
        /// Then each child row is deleted, updated or written according to its PersistenceState.
        /// Items in any other state, such as Standby, are skipped.
        /// </summary>
        private void updateTrabajador(Trabajador trabajador)
        {
            // Only the worker's own IsValid() guards this method; the child collections are not
            // checked here, unlike in writeTrabajador. An invalid worker returns without an error.
            if (!trabajador.IsValid())
                return;

            try
            {
                getInstance().beginTransaction();

                // The loops below do not check for null collections. A null collection throws
                // inside the try block, which rolls back the transaction and rethrows.
                TrabajadDataBase trabajadDb = objectToObjectDataBase(trabajador);
                trabajadDb.update();

                // After mapping, each child's key fields are set again from the entity. For
                // company history these are TRAORDEN plus the start date; for the other children
                // they are line numbers, phone type and number, file number or note number. The
                // delete or update then targets that exact row.
                foreach (HistorialEmpresa his in trabajador.Empresas)
                {
                    Trabaja1DataBase his1Db = objectToObjectDataBase(his);
                    his1Db.setTRAORDEN(his.CodTrabajador);
                    his1Db.setTRAFEAL(his.FechaAlta);
                    // Deleted maps to delete(), Updated to update() and Created to write(). Any
                    // other state does nothing.
                    switch (his.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            his1Db.delete();
                            break;
                        case PersistenceStateEnum.Updated:
                            his1Db.update();
                            break;
                        case PersistenceStateEnum.Created:
                            his1Db.write();
                            break;
                    }
                }

                // Medical checks are keyed by worker and TRACODL1, which takes NroLinea.
                foreach (HistorialMedico reconoc in trabajador.ReconocimientosMedicos)
                {
                    Trabaja3DataBase reconocMedic3Db = objectToObjectDataBase(reconoc);
                    reconocMedic3Db.setTRAORDEN(reconoc.CodTrabajador);
                    reconocMedic3Db.setTRACODL1(reconoc.NroLinea);
                    switch (reconoc.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            reconocMedic3Db.delete();
                            break;
                        case PersistenceStateEnum.Updated:
                            reconocMedic3Db.update();
                            break;
                        case PersistenceStateEnum.Created:
                            reconocMedic3Db.write();
                            break;
                    }
                }

                foreach (CursoTrabajador curso in trabajador.Cursos)
                {
                    Trabaja4DataBase cursoTrab4Db = objectToObjectDataBase(curso);
                    cursoTrab4Db.setTRAORDEN(curso.CodTrabajador);
                    cursoTrab4Db.setTRACODL2(curso.NroLinea);
                    switch (curso.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            cursoTrab4Db.delete();
                            break;
                        case PersistenceStateEnum.Updated:
                            cursoTrab4Db.update();
                            break;
                        case PersistenceStateEnum.Created:
                            cursoTrab4Db.write();
                            break;
                    }
                }
                // Phone rows are keyed by worker, phone type and phone number.
                foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                {
                    Net07TrabajadorTelefonosDataBase telDb = objectToObjectDataBase(tel);
                    telDb.setTraOrden(tel.CodTrabajador);
                    telDb.setTraTelTip(tel.Tipo);
                    telDb.setTraTelNro(tel.NroTelefono);
                    switch (tel.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            telDb.delete();
                            break;
                        case PersistenceStateEnum.Updated:
                            telDb.update();
                            break;
                        case PersistenceStateEnum.Created:
                            telDb.write();
                            break;
                    }
                }
                foreach (ArchivoTrabajador arch in trabajador.Archivos)
                {
                    Net07TrabajadorArchivosDataBase archTrabj = objectToObjectDataBase(arch);
                    archTrabj.setTRAARCHNRO(arch.CodArchivo);
                    archTrabj.setTRAORDEN(arch.CodTrabajador);
                    switch (arch.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            archTrabj.delete();
                            break;
                        case PersistenceStateEnum.Updated:
                            archTrabj.update();
                            break;
                        case PersistenceStateEnum.Created:
                            archTrabj.write();
                            break;
                    }
                }
                foreach (ObservacionTrabajador obs in trabajador.Observaciones)
                {
                    Net07TrabajadorObservacionesDataBase obsTrab = objectToObjectDataBase(obs);
                    obsTrab.setTraOrden(obs.CodTrabajador);
                    obsTrab.setTraObsNro(obs.NroObservacion);
                    switch (obs.PersistenceState)
                    {
                        case PersistenceStateEnum.Deleted:
                            obsTrab.delete();
                            break;
                        case PersistenceStateEnum.Updated:
                            obsTrab.update();
                            break;
                        case PersistenceStateEnum.Created:
                            obsTrab.write();
                            break;
                    }
                }

                // The commit comes before the flags are reset, so a failed commit leaves every
                // PersistenceState as it was. A retry would then replay the same operations.
                getInstance().commitTransaction();

                // Items that were just deleted stay in their collections, now marked Standby.
                foreach (HistorialEmpresa his in trabajador.Empresas)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (HistorialMedico his in trabajador.ReconocimientosMedicos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (CursoTrabajador his in trabajador.Cursos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (TelefonoTrabajador his in trabajador.Telefonos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (ArchivoTrabajador his in trabajador.Archivos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (ObservacionTrabajador his in trabajador.Observaciones)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }
                trabajador.PersistenceState = PersistenceStateEnum.Standby;
            }
            catch (PersistenceException ex)
            {
                // The rollback undoes every change made in this call. When PropagateToUI is set,
                // the message is attached to the worker under "Orden", and StopBubbling is passed
                // on with the rethrown exception.
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = ActionOnCatch.ContinueBubbling;
                if (ex.PropagateToUI)
                {
                    actionOnCatch = ActionOnCatch.StopBubbling;
                    trabajador.AddExternalError("Orden", ex.Message);
                }
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }


        /// <summary>
        /// Inserts a new worker and all of its child rows in one transaction. Every child is
        /// written regardless of its PersistenceState.
        /// </summary>
        private void writeTrabajador(Trabajador trabajador)
        {
            // Full validation, covering the worker and all its children, must pass first.
            // Otherwise nothing is written and no error is raised.
            if (!isValidTrabajador(trabajador))
                return;

            try
            {

                getInstance().beginTransaction();
                TrabajadDataBase trabajdb = new TrabajadDataBase(dataBaseAccess);
                // The main row is filled through writeCommonAttributesToObjectDataBase and written
                // before any child row within the transaction.
                writeCommonAttributesToObjectDataBase(trabajador, trabajdb);
                trabajdb.write();

                // Here the child key fields come only from objectToObjectDataBase. Nothing sets
                // them again, unlike in updateTrabajador.
                foreach (HistorialEmpresa his in trabajador.Empresas)
                {
                    Trabaja1DataBase his1Db = objectToObjectDataBase(his);
                    his1Db.write();
                }

                foreach (HistorialMedico reconoc in trabajador.ReconocimientosMedicos)
                {
                    Trabaja3DataBase reconocMedic3Db = objectToObjectDataBase(reconoc);
                    reconocMedic3Db.write();
                }

                foreach (CursoTrabajador curso in trabajador.Cursos)
                {
                    Trabaja4DataBase cursoTrab4Db = objectToObjectDataBase(curso);
                    cursoTrab4Db.write();
                }

                foreach (ArchivoTrabajador arch in trabajador.Archivos)
                {
                    Net07TrabajadorArchivosDataBase archTrabj = objectToObjectDataBase(arch);
                    archTrabj.write();
                }
                foreach (TelefonoTrabajador tel in trabajador.Telefonos)
                {
                    Net07TrabajadorTelefonosDataBase telDb = objectToObjectDataBase(tel);
                    telDb.write();
                }
                foreach (ObservacionTrabajador obs in trabajador.Observaciones)
                {
                    Net07TrabajadorObservacionesDataBase obsTrab = objectToObjectDataBase(obs);
                    obsTrab.write();
                }

                // As in updateTrabajador, the states are reset to Standby only after a successful
                // commit.
                getInstance().commitTransaction();

                trabajador.PersistenceState = PersistenceStateEnum.Standby;
                foreach (HistorialEmpresa his in trabajador.Empresas)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (HistorialMedico his in trabajador.ReconocimientosMedicos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (CursoTrabajador his in trabajador.Cursos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (ArchivoTrabajador his in trabajador.Archivos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

                foreach (TelefonoTrabajador his in trabajador.Telefonos)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }
                foreach (ObservacionTrabajador his in trabajador.Observaciones)
                {
                    his.PersistenceState = PersistenceStateEnum.Standby;
                }

            }
            catch (PersistenceException ex)
            {
                // Failure handling matches updateTrabajador: roll back, optionally attach the
                // message under "Orden", then rethrow.
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = ActionOnCatch.ContinueBubbling;
                if (ex.PropagateToUI)
                {
                    actionOnCatch = ActionOnCatch.StopBubbling;
                    trabajador.AddExternalError("Orden", ex.Message);
                }
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Removes a worker's child rows and then the worker's row, all in one transaction, so the
        /// main row is the last delete performed.
        /// </summary>
        private void deleteTrabajador(int orden)
        {
            try
            {
                getInstance().beginTransaction();

                // Each child table is given the worker's orden and a minimum or zero second key
                // (DateTime.MinValue here, 0 below) before delete() runs.
                Trabaja1DataBase his1Db = new Trabaja1DataBase(dataBaseAccess);
                his1Db.setTRAORDEN(orden);
                his1Db.setTRAFEAL(DateTime.MinValue);
                his1Db.delete();

                Trabaja3DataBase reconocMedic3Db = new Trabaja3DataBase(dataBaseAccess);
                reconocMedic3Db.setTRAORDEN(orden);
                reconocMedic3Db.setTRACODL1(0);
                reconocMedic3Db.delete();

                Trabaja4DataBase cursoTrab4Db = new Trabaja4DataBase(dataBaseAccess);
                cursoTrab4Db.setTRAORDEN(orden);
                cursoTrab4Db.setTRACODL2(0);
                cursoTrab4Db.delete();

                Net07TrabajadorObservacionesDataBase obsTrab = new Net07TrabajadorObservacionesDataBase(dataBaseAccess);
                obsTrab.setTraOrden(orden);
                obsTrab.setTraObsNro(0);
                obsTrab.delete();

                Net07TrabajadorTelefonosDataBase telDb = new Net07TrabajadorTelefonosDataBase(dataBaseAccess);
                telDb.setTraOrden(orden);
                telDb.setTraTelTip(0);
                telDb.delete();

                Net07TrabajadorArchivosDataBase archTrabj = new Net07TrabajadorArchivosDataBase(dataBaseAccess);
                archTrabj.setTRAORDEN(orden);
                archTrabj.setTRAARCHNRO(0);
                archTrabj.delete();

                // The main worker row is deleted only after all six child deletes have run.
                TrabajadDataBase trabajdb = new TrabajadDataBase(dataBaseAccess);
                trabajdb.setTRAORDEN(orden);

                trabajdb.delete();
                getInstance().commitTransaction();
            }
            catch (PersistenceException ex)
            {
                // No entity object exists here to carry the message, so a PropagateToUI error only
                // switches the rethrow to StopBubbling.
                getInstance().rollbackTransaction();
                ActionOnCatch actionOnCatch = ActionOnCatch.ContinueBubbling;
                if (ex.PropagateToUI)
                {
                    actionOnCatch = ActionOnCatch.StopBubbling;
                }
                throw new OrathorException(ex.Message, ex, actionOnCatch);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }
    }
}
