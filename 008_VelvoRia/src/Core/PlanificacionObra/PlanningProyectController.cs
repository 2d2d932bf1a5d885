/*
 * Maps construction-schedule planning data between business objects and persistence rows:
 * calendars, calendar exceptions, tasks, task divisions, task predecessors and plan versions, each
 * with exists, read, write, update and, for most, delete methods. Most of these methods wrap
 * failures in OrathorException, passing along the original message and exception. Writes run
 * between beginTransaction, commitTransaction and rollbackTransaction on the object returned by
 * getInstance(), and an object's PersistenceState is set to unchanged only after the commit
 * succeeds. The version methods tie the pieces together. Reading a full version also loads its
 * task tree, flat task list, predecessors and divisions. Writing or copying a version gives it a
 * new id and stamps that id onto every child, and synchronizing rebuilds the version's tasks from
 * the current budget and re-links the predecessors.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.PlanificacionObra.Gantt;
using VelvoRia.Persistence.PlanificacionObra.Gantt;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using System.Linq;
using VelvoRia.Persistence.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.PresupuestosObra.Mediciones;


namespace VelvoRia.Core.PlanificacionObra
{
    /// <summary>
    /// Controller shared by all planning entities; it relies on the dataBaseAccess,
    /// commonAttributes and getInstance() members inherited from BaseController, so every
    /// persistence object it builds shares the same database access and the same transaction calls.
    /// </summary>
    class PlanningProyectController : BaseController
    {
        /// <summary>
        /// Private enum whose members take the default values 0 and 1.
        /// </summary>
        private enum enum_Capitulo
        {
            codigo,
            descripcion
        }

        /// <summary>
        /// Column positions inside each string[] row returned by getDescompuestosCapitulo; a member
        /// is cast to int to index the row, so codDescomp reads element 4, codContrato element 3
        /// and unidades element 6, and reordering members would silently read the wrong column.
        /// </summary>
        private enum enum_Descomp
        {
            codObra,
            codPresup,
            codCapitulo,
            codContrato,
            codDescomp,
            descDescomp,
            unidades,
            medida,
            duracionEstimada
        }

        /// <summary>
        /// Column positions inside each string[] row returned by getRecursosDeObra: element 0 holds
        /// the resource code and element 1 its units, which are parsed with decimal.Parse.
        /// </summary>
        private enum enum_Recursos
        {
            codRecurso,
            unidades
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dataBaseAccess">dataBaseAccess</param>
        /// <param name="commonAtributes">commonAtributes</param>
        public PlanningProyectController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes) :
            base(dataBaseAccess, commonAtributes) { }

        #region Calendarios

        /// <summary>
        /// Returns a fresh, unsaved calendar object; nothing is read from or written to the
        /// database.
        /// </summary>
        public PlanningCalendarios createPlanningCalendarios()
        {
            return new PlanningCalendarios();
        }

        /// <summary>
        /// Builds a persistence object carrying only the calendar id and asks it whether a matching
        /// row exists; any failure comes back as OrathorException.
        /// </summary>
        public bool existsPlanningCalendarios(long idCalendario)
        {
            // The two catch blocks below give the same result, so callers only ever see
            // OrathorException whether the persistence layer or something else failed.
            try
            {
                PlanningCalendariosDataBase planningCalendariosDataBase =
                    new PlanningCalendariosDataBase(dataBaseAccess);

                planningCalendariosDataBase.setIDCALENDARIO(idCalendario);
                return planningCalendariosDataBase.exists();
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one calendar by id and returns null, not an exception, when read() finds no row,
        /// so callers must check for null before using the result.
        /// </summary>
        public PlanningCalendarios readPlanningCalendarios(Int64 idCalendario)
        {
            try
            {
                PlanningCalendariosDataBase planningCalendariosDataBase =
                    new PlanningCalendariosDataBase(dataBaseAccess);

                planningCalendariosDataBase.setIDCALENDARIO(idCalendario);

                if (!planningCalendariosDataBase.read())
                    return null;

                // Only after a successful read() do the persistence getters hold row values, which
                // is why the conversion comes after the not-found check.
                PlanningCalendarios planningCalendarios = objectDataBaseToObject(planningCalendariosDataBase);
                return planningCalendarios;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the number of calendars matching searchText as counted by the persistence
        /// container; the matching rule lives there.
        /// </summary>
        public int countPlanningCalendariosByFilter(string searchText)
        {
            try
            {
                PlanningCalendariosDataBaseContainer planningCalendariosDataBaseContainer =
                    new PlanningCalendariosDataBaseContainer(dataBaseAccess);

                return planningCalendariosDataBaseContainer.countByFilter(searchText);
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads one page of calendars matching searchText; begin and end are passed through
        /// unchanged to readByFilterAndPagination, and each row is converted into a business object
        /// in the order the container yields them.
        /// </summary>
        public BusinessContainer<PlanningCalendarios> readPlanningCalendariosByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                PlanningCalendariosDataBaseContainer planningCalendariosDataBaseContainer =
                    new PlanningCalendariosDataBaseContainer(dataBaseAccess);

                planningCalendariosDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<PlanningCalendarios> planningCalendariosBusinessContainer = new BusinessContainer<PlanningCalendarios>();

                // An empty page leaves the container empty, so callers get an empty
                // BusinessContainer rather than null.
                foreach (PlanningCalendariosDataBase dataBaseCalendario in planningCalendariosDataBaseContainer)
                {
                    planningCalendariosBusinessContainer.Add(objectDataBaseToObject(dataBaseCalendario));
                }
                return planningCalendariosBusinessContainer;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Saves changes to an existing calendar; when IsValid() is false the method returns
        /// without touching the database or raising an error.
        /// </summary>
        public void updatePlanningCalendarios(PlanningCalendarios planningCalendarios)
        {
            if (isValidPlanningCalendarios(planningCalendarios))
            {
                try
                {
                    // The transaction brackets the single update so a failure can be undone
                    // through rollbackTransaction in the catch blocks.
                    getInstance().beginTransaction();

                    Persistence.PlanificacionObra.Gantt.PlanningCalendariosDataBase planningCalendariosDataBase = objectToObjectDataBase(planningCalendarios);
                    planningCalendariosDataBase.update();

                    getInstance().commitTransaction();
                    // Marking the object unchanged after commit, not before, keeps it flagged as
                    // modified if the update or the commit throws.
                    planningCalendarios.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    // Rolling back before rethrowing leaves no half-applied update behind; the
                    // caller then receives OrathorException and the object keeps its previous
                    // PersistenceState.
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a new calendar row using write() instead of update(), with the same validity
        /// gate, transaction and state handling as updatePlanningCalendarios.
        /// </summary>
        public void writePlanningCalendarios(PlanningCalendarios planningCalendarios)
        {
            if (isValidPlanningCalendarios(planningCalendarios))
            {
                try
                {
                    getInstance().beginTransaction();

                    Persistence.PlanificacionObra.Gantt.PlanningCalendariosDataBase planningCalendariosDataBase = objectToObjectDataBase(planningCalendarios);
                    planningCalendariosDataBase.write();

                    getInstance().commitTransaction();
                    planningCalendarios.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Delegates entirely to the object's own IsValid(); the update and write methods use it as
        /// a silent gate.
        /// </summary>
        public bool isValidPlanningCalendarios(PlanningCalendarios planningCalendarios)
        {
            return planningCalendarios.IsValid();
        }

        /// <summary>
        /// Deletes the calendar row identified only by idCalendario inside its own transaction,
        /// rolling back and wrapping the error if the delete fails.
        /// </summary>
        public void deletePlanningCalendarios(Int64 idCalendario)
        {
            try
            {
                getInstance().beginTransaction();

                PlanningCalendariosDataBase planningCalendariosDataBase =
                    new PlanningCalendariosDataBase(dataBaseAccess);

                planningCalendariosDataBase.setIDCALENDARIO(idCalendario);
                planningCalendariosDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by the object's IdCalendario and then calls setDeleted(); if the delete throws,
        /// setDeleted() is never reached, so the object state still reflects the database.
        /// </summary>
        public void deletePlanningCalendarios(PlanningCalendarios planningCalendarios)
        {
            deletePlanningCalendarios(planningCalendarios.IdCalendario);
            planningCalendarios.setDeleted();
        }

        /// <summary>
        /// Service-style wrapper around readPlanningCalendarios that never throws: success fills
        /// Count and Objects and sets IsSuccess, while any exception becomes a failure result built
        /// by BusinessResultHelper.
        /// </summary>
        public BusinessReadResult<PlanningCalendarios> processReadPlanningCalendarios(string searchText, int rows)
        {
            BusinessReadResult<PlanningCalendarios> businessReadResult;
            try
            {
                BusinessContainer<PlanningCalendarios> planningCalendariosBusinessContainer = readPlanningCalendarios(searchText, rows);
                businessReadResult = new BusinessReadResult<PlanningCalendarios>();
                // Count equals the number of calendars returned by readByDesc, which is bounded by
                // rows; it is not a total over the whole table.
                businessReadResult.Count = planningCalendariosBusinessContainer.Count;

                foreach (PlanningCalendarios planningCalendarios in planningCalendariosBusinessContainer)
                {
                    businessReadResult.Objects.Add(planningCalendarios);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                // The failure result carries a translated message, the current user code, the
                // connection string and the caught exception, all handed to BusinessResultHelper.
                businessReadResult = BusinessResultHelper<PlanningCalendarios>
                    .GetBusinessReadResult(commonAttributes.Translator.Translate("Los calendarios no pudieron leerse, ocurrió un error interno"),
                                                commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Reads calendars whose description matches searchText, limited by rows as interpreted by
        /// the container's readByDesc, and converts each row into a business calendar.
        /// </summary>
        public BusinessContainer<PlanningCalendarios> readPlanningCalendarios(string searchText, int rows)
        {
            try
            {
                PlanningCalendariosDataBaseContainer planningCalendariosDataBaseContainer =
                    new PlanningCalendariosDataBaseContainer(dataBaseAccess);

                planningCalendariosDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<PlanningCalendarios> planningCalendariosBusinessContainer = new BusinessContainer<PlanningCalendarios>();

                foreach (PlanningCalendariosDataBase dataBaseCalendario in planningCalendariosDataBaseContainer)
                {
                    planningCalendariosBusinessContainer.Add(objectDataBaseToObject(dataBaseCalendario));
                }
                return planningCalendariosBusinessContainer;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region Conversiones Objeto-BD

        /// <summary>
        /// Copies every calendar column into a new business object; the seven weekday flags and
        /// Principal are stored as text and become true only for the exact value "S".
        /// </summary>
        private PlanningCalendarios objectDataBaseToObject(PlanningCalendariosDataBase planningCalendariosDataBase)
        {
            PlanningCalendarios planningCalendarios = new PlanningCalendarios();
            planningCalendarios.IdCalendario = planningCalendariosDataBase.getIDCALENDARIO();
            planningCalendarios.Nombre = planningCalendariosDataBase.getNOMBRE();
            planningCalendarios.Descripcion = planningCalendariosDataBase.getDESCRIPCIÓN();
            // Equals("S") is case-sensitive: "s", "N" or any other text reads as false.
            planningCalendarios.Principal = planningCalendariosDataBase.getPRINCIPAL().Equals("S");
            planningCalendarios.Lunes = planningCalendariosDataBase.getLUNES().Equals("S");
            // The four time values of each weekday (from and to for T1 and T2) are copied without
            // any conversion or validation.
            planningCalendarios.LunesDesdeT1 = planningCalendariosDataBase.getLUNESDESDET1();
            planningCalendarios.LunesHastaT1 = planningCalendariosDataBase.getLUNESHASTAT1();
            planningCalendarios.LunesDesdeT2 = planningCalendariosDataBase.getLUNESDESDET2();
            planningCalendarios.LunesHastaT2 = planningCalendariosDataBase.getLUNESHASTAT2();
            planningCalendarios.Martes = planningCalendariosDataBase.getMARTES().Equals("S");
            planningCalendarios.MartesDesdeT1 = planningCalendariosDataBase.getMARTESDESDET1();
            planningCalendarios.MartesHastaT1 = planningCalendariosDataBase.getMARTESHASTAT1();
            planningCalendarios.MartesDesdeT2 = planningCalendariosDataBase.getMARTESDESDET2();
            planningCalendarios.MartesHastaT2 = planningCalendariosDataBase.getMARTESHASTAT2();
            planningCalendarios.Miercoles = planningCalendariosDataBase.getMIERCOLES().Equals("S");
            planningCalendarios.MiercolesDesdeT1 = planningCalendariosDataBase.getMIERCOLESDESDET1();
            planningCalendarios.MiercolesHastaT1 = planningCalendariosDataBase.getMIERCOLESHASTAT1();
            planningCalendarios.MiercolesDesdeT2 = planningCalendariosDataBase.getMIERCOLESDESDET2();
            planningCalendarios.MiercolesHastaT2 = planningCalendariosDataBase.getMIERCOLESHASTAT2();
            planningCalendarios.Jueves = planningCalendariosDataBase.getJUEVES().Equals("S");
            planningCalendarios.JuevesDesdeT1 = planningCalendariosDataBase.getJUEVESDESDET1();
            planningCalendarios.JuevesHastaT1 = planningCalendariosDataBase.getJUEVESHASTAT1();
            planningCalendarios.JuevesDesdeT2 = planningCalendariosDataBase.getJUEVESDESDET2();
            planningCalendarios.JuevesHastaT2 = planningCalendariosDataBase.getJUEVESHASTAT2();
            planningCalendarios.Viernes = planningCalendariosDataBase.getVIERNES().Equals("S");
            planningCalendarios.ViernesDesdeT1 = planningCalendariosDataBase.getVIERNESDESDET1();
            planningCalendarios.ViernesHastaT1 = planningCalendariosDataBase.getVIERNESHASTAT1();
            planningCalendarios.ViernesDesdeT2 = planningCalendariosDataBase.getVIERNESDESDET2();
            planningCalendarios.ViernesHastaT2 = planningCalendariosDataBase.getVIERNESHASTAT2();
            planningCalendarios.Sabado = planningCalendariosDataBase.getSABADO().Equals("S");
            planningCalendarios.SabadoDesdeT1 = planningCalendariosDataBase.getSABADODESDET1();
            planningCalendarios.SabadoHastaT1 = planningCalendariosDataBase.getSABADOHASTAT1();
            planningCalendarios.SabadoDesdeT2 = planningCalendariosDataBase.getSABADODESDET2();
            planningCalendarios.SabadoHastaT2 = planningCalendariosDataBase.getSABADOHASTAT2();
            planningCalendarios.Domingo = planningCalendariosDataBase.getDOMINGO().Equals("S");
            planningCalendarios.DomingoDesdeT1 = planningCalendariosDataBase.getDOMINGODESDET1();
            planningCalendarios.DomingoHastaT1 = planningCalendariosDataBase.getDOMINGOHASTAT1();
            planningCalendarios.DomingoDesdeT2 = planningCalendariosDataBase.getDOMINGODESDET2();
            planningCalendarios.DomingoHastaT2 = planningCalendariosDataBase.getDOMINGOHASTAT2();

            // The object was just assigned from the database, so it is marked unchanged to keep
            // the assignments from counting as user edits.
            planningCalendarios.PersistenceState = PersistenceStateEnum.unchanged;
            return planningCalendarios;
        }

        /// <summary>
        /// Reverse of objectDataBaseToObject for calendars: builds a persistence object bound to
        /// dataBaseAccess and fills every column, turning each boolean back into "S" or "N".
        /// </summary>
        private PlanningCalendariosDataBase objectToObjectDataBase(PlanningCalendarios planningCalendarios)
        {
            Persistence.PlanificacionObra.Gantt.PlanningCalendariosDataBase planningCalendariosDataBase =
                new Persistence.PlanificacionObra.Gantt.PlanningCalendariosDataBase(dataBaseAccess);

            planningCalendariosDataBase.setIDCALENDARIO(planningCalendarios.IdCalendario);
            planningCalendariosDataBase.setNOMBRE(planningCalendarios.Nombre);
            planningCalendariosDataBase.setDESCRIPCIÓN(planningCalendarios.Descripcion);
            // True is written as "S" and false as "N", which round-trips with the Equals("S") test
            // used when reading.
            planningCalendariosDataBase.setPRINCIPAL(planningCalendarios.Principal ? "S" : "N");
            planningCalendariosDataBase.setLUNES(planningCalendarios.Lunes ? "S" : "N");
            planningCalendariosDataBase.setLUNESDESDET1(planningCalendarios.LunesDesdeT1);
            planningCalendariosDataBase.setLUNESHASTAT1(planningCalendarios.LunesHastaT1);
            planningCalendariosDataBase.setLUNESDESDET2(planningCalendarios.LunesDesdeT2);
            planningCalendariosDataBase.setLUNESHASTAT2(planningCalendarios.LunesHastaT2);
            planningCalendariosDataBase.setMARTES(planningCalendarios.Martes ? "S" : "N");
            planningCalendariosDataBase.setMARTESDESDET1(planningCalendarios.MartesDesdeT1);
            planningCalendariosDataBase.setMARTESHASTAT1(planningCalendarios.MartesHastaT1);
            planningCalendariosDataBase.setMARTESDESDET2(planningCalendarios.MartesDesdeT2);
            planningCalendariosDataBase.setMARTESHASTAT2(planningCalendarios.MartesHastaT2);
            planningCalendariosDataBase.setMIERCOLES(planningCalendarios.Miercoles ? "S" : "N");
            planningCalendariosDataBase.setMIERCOLESDESDET1(planningCalendarios.MiercolesDesdeT1);
            planningCalendariosDataBase.setMIERCOLESHASTAT1(planningCalendarios.MiercolesHastaT1);
            planningCalendariosDataBase.setMIERCOLESDESDET2(planningCalendarios.MiercolesDesdeT2);
            planningCalendariosDataBase.setMIERCOLESHASTAT2(planningCalendarios.MiercolesHastaT2);
            planningCalendariosDataBase.setJUEVES(planningCalendarios.Jueves ? "S" : "N");
            planningCalendariosDataBase.setJUEVESDESDET1(planningCalendarios.JuevesDesdeT1);
            planningCalendariosDataBase.setJUEVESHASTAT1(planningCalendarios.JuevesHastaT1);
            planningCalendariosDataBase.setJUEVESDESDET2(planningCalendarios.JuevesDesdeT2);
            planningCalendariosDataBase.setJUEVESHASTAT2(planningCalendarios.JuevesHastaT2);
            planningCalendariosDataBase.setVIERNES(planningCalendarios.Viernes ? "S" : "N");
            planningCalendariosDataBase.setVIERNESDESDET1(planningCalendarios.ViernesDesdeT1);
            planningCalendariosDataBase.setVIERNESHASTAT1(planningCalendarios.ViernesHastaT1);
            planningCalendariosDataBase.setVIERNESDESDET2(planningCalendarios.ViernesDesdeT2);
            planningCalendariosDataBase.setVIERNESHASTAT2(planningCalendarios.ViernesHastaT2);
            planningCalendariosDataBase.setSABADO(planningCalendarios.Sabado ? "S" : "N");
            planningCalendariosDataBase.setSABADODESDET1(planningCalendarios.SabadoDesdeT1);
            planningCalendariosDataBase.setSABADOHASTAT1(planningCalendarios.SabadoHastaT1);
            planningCalendariosDataBase.setSABADODESDET2(planningCalendarios.SabadoDesdeT2);
            planningCalendariosDataBase.setSABADOHASTAT2(planningCalendarios.SabadoHastaT2);
            planningCalendariosDataBase.setDOMINGO(planningCalendarios.Domingo ? "S" : "N");
            planningCalendariosDataBase.setDOMINGODESDET1(planningCalendarios.DomingoDesdeT1);
            planningCalendariosDataBase.setDOMINGOHASTAT1(planningCalendarios.DomingoHastaT1);
            planningCalendariosDataBase.setDOMINGODESDET2(planningCalendarios.DomingoDesdeT2);
            planningCalendariosDataBase.setDOMINGOHASTAT2(planningCalendarios.DomingoHastaT2);

            return planningCalendariosDataBase;
        }

        #endregion

        #endregion

        #region PlanningCalendariosExcepciones

        /// <summary>
        /// Returns a new, unsaved calendar exception object without any database access.
        /// </summary>
        public PlanningCalendariosExcepciones createPlanningCalendariosExcepciones()
        {
            return new PlanningCalendariosExcepciones();
        }

        /// <summary>
        /// Checks for an exception row using only IDCALENDARIO, typed decimal here; the exception
        /// date plays no part in the lookup at this level.
        /// </summary>
        public bool existsPlanningCalendariosExcepciones(decimal idCalendario)
        {
            try
            {
                PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase =
                    new PlanningCalendariosExcepcionesDataBase(dataBaseAccess);

                planningCalendariosExcepcionesDataBase.setIDCALENDARIO(idCalendario);
                return planningCalendariosExcepcionesDataBase.exists();
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads an exception by calendar id alone and returns null when read() reports no row;
        /// which row is loaded when a calendar has several dates depends on the persistence object.
        /// </summary>
        public PlanningCalendariosExcepciones readPlanningCalendariosExcepciones(decimal idCalendario)
        {
            try
            {
                PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase =
                    new PlanningCalendariosExcepcionesDataBase(dataBaseAccess);

                planningCalendariosExcepcionesDataBase.setIDCALENDARIO(idCalendario);

                if (!planningCalendariosExcepcionesDataBase.read())
                    return null;

                PlanningCalendariosExcepciones planningCalendariosExcepciones = objectDataBaseToObject(planningCalendariosExcepcionesDataBase);
                return planningCalendariosExcepciones;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counts calendar exceptions matching searchText through the persistence container.
        /// </summary>
        public int countPlanningCalendariosExcepcionesByFilter(string searchText)
        {
            try
            {
                PlanningCalendariosExcepcionesDataBaseContainer planningCalendariosExcepcionesDataBaseContainer =
                    new PlanningCalendariosExcepcionesDataBaseContainer(dataBaseAccess);

                return planningCalendariosExcepcionesDataBaseContainer.countByFilter(searchText);
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads one page of calendar exceptions; begin and end go unchanged to
        /// readByFilterAndPagination and every row is converted in the order yielded.
        /// </summary>
        public BusinessContainer<PlanningCalendariosExcepciones> readPlanningCalendariosExcepcionesByFilterPagination(string searchText, int begin, int end)
        {
            try
            {
                PlanningCalendariosExcepcionesDataBaseContainer planningCalendariosExcepcionesDataBaseContainer =
                    new PlanningCalendariosExcepcionesDataBaseContainer(dataBaseAccess);

                planningCalendariosExcepcionesDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
                BusinessContainer<PlanningCalendariosExcepciones> planningCalendariosExcepcionesBusinessContainer = new BusinessContainer<PlanningCalendariosExcepciones>();

                foreach (PlanningCalendariosExcepcionesDataBase dataBaseCalendarioExcepcion in planningCalendariosExcepcionesDataBaseContainer)
                {
                    planningCalendariosExcepcionesBusinessContainer.Add(objectDataBaseToObject(dataBaseCalendarioExcepcion));
                }
                return planningCalendariosExcepcionesBusinessContainer;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Updates a calendar exception when IsValid() passes, inside a transaction; on failure the
        /// transaction is rolled back and OrathorException is thrown, and the state is set
        /// unchanged only after commit.
        /// </summary>
        public void updatePlanningCalendariosExcepciones(PlanningCalendariosExcepciones planningCalendariosExcepciones)
        {
            if (isValidPlanningCalendariosExcepciones(planningCalendariosExcepciones))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase = objectToObjectDataBase(planningCalendariosExcepciones);
                    planningCalendariosExcepcionesDataBase.update();

                    getInstance().commitTransaction();
                    planningCalendariosExcepciones.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a calendar exception with write(); same validity gate, transaction and state
        /// rules as the update method above.
        /// </summary>
        public void writePlanningCalendariosExcepciones(PlanningCalendariosExcepciones planningCalendariosExcepciones)
        {
            if (isValidPlanningCalendariosExcepciones(planningCalendariosExcepciones))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase = objectToObjectDataBase(planningCalendariosExcepciones);
                    planningCalendariosExcepcionesDataBase.write();

                    getInstance().commitTransaction();
                    planningCalendariosExcepciones.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Delegates to the exception object's own IsValid().
        /// </summary>
        public bool isValidPlanningCalendariosExcepciones(PlanningCalendariosExcepciones planningCalendariosExcepciones)
        {
            return planningCalendariosExcepciones.IsValid();
        }

        /// <summary>
        /// Deletes by calendar id only, in its own transaction; only IDCALENDARIO is set before
        /// delete(), so any date filter is left to the persistence object.
        /// </summary>
        public void deletePlanningCalendariosExcepciones(decimal idCalendario)
        {
            try
            {
                getInstance().beginTransaction();

                PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase =
                    new PlanningCalendariosExcepcionesDataBase(dataBaseAccess);

                planningCalendariosExcepcionesDataBase.setIDCALENDARIO(idCalendario);
                planningCalendariosExcepcionesDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes using the object's IdCalendario and then marks the object deleted; a failed
        /// delete leaves the object state untouched.
        /// </summary>
        public void deletePlanningCalendariosExcepciones(PlanningCalendariosExcepciones planningCalendariosExcepciones)
        {
            deletePlanningCalendariosExcepciones(planningCalendariosExcepciones.IdCalendario);
            planningCalendariosExcepciones.setDeleted();
        }

        /// <summary>
        /// Tries to lock the row behind a calendar exception and reports the outcome as a
        /// LockingResult instead of throwing for the ordinary failure cases.
        /// </summary>
        public LockingResult lockPlanningCalendariosExcepciones(PlanningCalendariosExcepciones planningCalendariosExcepciones, bool bUpdate)
        {
            // Starts as unknow so that every path below overwrites it with a definite result or
            // throws.
            LockingResult piResult = LockingResult.unknow;
            try
            {
                // A transaction is opened before locking; on success it is not committed here, so
                // the lock stays held until the caller ends the transaction.
                getInstance().beginTransaction();
                PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase = objectToObjectDataBase(planningCalendariosExcepciones);
                // Lock() returning false means the lock was not obtained; the transaction is
                // rolled back at once and the cause is then narrowed down.
                if (!planningCalendariosExcepcionesDataBase.Lock())
                {
                    getInstance().rollbackTransaction();
                    // The existence check separates a row that has vanished (notExists) from one
                    // that exists but could not be locked (fail).
                    if (!existsPlanningCalendariosExcepciones(planningCalendariosExcepciones.IdCalendario))
                    {
                        piResult = LockingResult.notExists;
                    }
                    else
                    {
                        piResult = LockingResult.fail;
                    }
                }
                else
                {
                    // Success leaves the transaction begun above still open.
                    piResult = LockingResult.success;
                }
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (OrathorException oex)
            {
                getInstance().rollbackTransaction();
                // An OrathorException whose message contains "ORA-00054" becomes
                // LockingResult.fail after rollback; any other OrathorException is wrapped again
                // and rethrown.
                if (!oex.Message.Contains("ORA-00054"))
                    throw new OrathorException(oex.Message, oex);
                else
                    piResult = LockingResult.fail;
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
            return piResult;
        }

        /// <summary>
        /// Reads calendar exceptions whose description matches searchText, limited by rows, and
        /// converts each into a business object.
        /// </summary>
        public BusinessContainer<PlanningCalendariosExcepciones> readPlanningCalendariosExcepciones(string searchText, int rows)
        {
            try
            {
                PlanningCalendariosExcepcionesDataBaseContainer planningCalendariosExcepcionesDataBaseContainer =
                    new PlanningCalendariosExcepcionesDataBaseContainer(dataBaseAccess);

                planningCalendariosExcepcionesDataBaseContainer.readByDesc(searchText, rows);
                BusinessContainer<PlanningCalendariosExcepciones> planningCalendariosExcepcionesBusinessContainer = new BusinessContainer<PlanningCalendariosExcepciones>();

                foreach (PlanningCalendariosExcepcionesDataBase dataBaseCalendarioExcepcion in planningCalendariosExcepcionesDataBaseContainer)
                {
                    planningCalendariosExcepcionesBusinessContainer.Add(objectDataBaseToObject(dataBaseCalendarioExcepcion));
                }
                return planningCalendariosExcepcionesBusinessContainer;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

        }

        /// <summary>
        /// Returns matching calendar exceptions as a jagged string array, one row per exception
        /// with three columns: calendar id, exception date and reason.
        /// </summary>
        public string[][] getPlanningCalendariosExcepcionesByDesc(string searchText, int rows)
        {
            string[][] asalida;
            try
            {
                PlanningCalendariosExcepcionesDataBaseContainer planningCalendariosExcepcionesDataBaseContainer =
                    new PlanningCalendariosExcepcionesDataBaseContainer(dataBaseAccess);

                planningCalendariosExcepcionesDataBaseContainer.readByDesc(searchText, rows);

                // The outer array is sized from the container's Count before enumeration, so each
                // enumerated row fills the next slot and an empty result gives a zero-length array
                // rather than null.
                asalida = new string[planningCalendariosExcepcionesDataBaseContainer.Count][];

                int conta = 0;
                System.Collections.IEnumerator planningCalendariosExcepcionesEnumerator = planningCalendariosExcepcionesDataBaseContainer.GetEnumerator();
                while (planningCalendariosExcepcionesEnumerator.MoveNext())
                {
                    PlanningCalendariosExcepcionesDataBase dataBaseCalendarioExcepcion = (PlanningCalendariosExcepcionesDataBase)(planningCalendariosExcepcionesEnumerator.Current);

                    // Column order in each row is 0 = calendar id, 1 = exception date, 2 = reason,
                    // which consumers must index by position.
                    string[] tresCampos = new string[3];

                    tresCampos[0] = dataBaseCalendarioExcepcion.getIDCALENDARIO().ToString();
                    // The date is turned into text with ToString() and the current culture, so its
                    // format follows the machine's regional settings.
                    tresCampos[1] = dataBaseCalendarioExcepcion.getFECHAEXCEPCION().ToString();
                    tresCampos[2] = dataBaseCalendarioExcepcion.getMOTIVO();
                    asalida[conta] = tresCampos;
                    conta = conta + 1;
                }
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            return (asalida);
        }

        /// <summary>
        /// Returns every key the container yields as a one-column string array, holding only the
        /// calendar id of each exception.
        /// </summary>
        public string[][] getKeysPlanningCalendariosExcepciones()
        {
            string[][] asalida;
            try
            {
                PlanningCalendariosExcepcionesDataBaseContainer planningCalendariosExcepcionesDataBaseContainer =
                    new PlanningCalendariosExcepcionesDataBaseContainer(dataBaseAccess);

                // Uses readByDesc with empty search text and a row count of 0; the resulting set
                // depends on how the container treats those two values.
                planningCalendariosExcepcionesDataBaseContainer.readByDesc(string.Empty, 0);

                asalida = new string[planningCalendariosExcepcionesDataBaseContainer.Count][];

                int conta = 0;
                System.Collections.IEnumerator planningCalendariosExcepcionesEnumerator = planningCalendariosExcepcionesDataBaseContainer.GetEnumerator();
                while (planningCalendariosExcepcionesEnumerator.MoveNext())
                {
                    PlanningCalendariosExcepcionesDataBase dataBaseCalendarioExcepcion = (PlanningCalendariosExcepcionesDataBase)(planningCalendariosExcepcionesEnumerator.Current);

                    string[] unCampo = new string[1];

                    unCampo[0] = dataBaseCalendarioExcepcion.getIDCALENDARIO().ToString();
                    asalida[conta] = unCampo;
                    conta = conta + 1;
                }
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }

            return (asalida);
        }

        #region Conversiones Objeto-BD

        /// <summary>
        /// Copies id, exception date and reason from the row into a new business object and marks
        /// it unchanged.
        /// </summary>
        private PlanningCalendariosExcepciones objectDataBaseToObject(PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase)
        {
            PlanningCalendariosExcepciones planningCalendariosExcepciones = new PlanningCalendariosExcepciones();
            planningCalendariosExcepciones.IdCalendario = planningCalendariosExcepcionesDataBase.getIDCALENDARIO();
            planningCalendariosExcepciones.FechaExcepcion = planningCalendariosExcepcionesDataBase.getFECHAEXCEPCION();
            planningCalendariosExcepciones.Motivo = planningCalendariosExcepcionesDataBase.getMOTIVO();

            planningCalendariosExcepciones.PersistenceState = PersistenceStateEnum.unchanged;
            return planningCalendariosExcepciones;
        }

        /// <summary>
        /// Builds a persistence object for a calendar exception from the business object's id, date
        /// and reason.
        /// </summary>
        private PlanningCalendariosExcepcionesDataBase objectToObjectDataBase(PlanningCalendariosExcepciones planningCalendariosExcepciones)
        {
            PlanningCalendariosExcepcionesDataBase planningCalendariosExcepcionesDataBase =
                new PlanningCalendariosExcepcionesDataBase(dataBaseAccess);

            planningCalendariosExcepcionesDataBase.setIDCALENDARIO(planningCalendariosExcepciones.IdCalendario);
            planningCalendariosExcepcionesDataBase.setFECHAEXCEPCION(planningCalendariosExcepciones.FechaExcepcion);
            planningCalendariosExcepcionesDataBase.setMOTIVO(planningCalendariosExcepciones.Motivo);

            return planningCalendariosExcepcionesDataBase;
        }

        #endregion

        #endregion

        #region PlanningTareas

        /// <summary>
        /// Returns a new, unsaved task object.
        /// </summary>
        public PlanningTareas createPlanningTareas()
        {
            return new PlanningTareas();
        }

        /// <summary>
        /// Checks whether a task exists using the four-part key of work, budget, version and task
        /// id.
        /// </summary>
        public bool existsPlanningTareas(string obrCod, string tPreCod, long idVersion, long idTarea)
        {
            try
            {
                PlanningTareasDataBase planningTareasDataBase = new PlanningTareasDataBase(dataBaseAccess);
                planningTareasDataBase.setOBRCOD(obrCod);
                planningTareasDataBase.setTPRECOD(tPreCod);
                planningTareasDataBase.setIDVERSION(idVersion);
                planningTareasDataBase.setIDTAREA(idTarea);

                return planningTareasDataBase.exists();
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads a task by its four-part key and returns null when no row exists.
        /// </summary>
        public PlanningTareas readPlanningTareas(string obrCod, string tPreCod, long idVersion, long idTarea)
        {
            try
            {
                PlanningTareasDataBase planningTareasDataBase = new PlanningTareasDataBase(dataBaseAccess);
                planningTareasDataBase.setOBRCOD(obrCod);
                planningTareasDataBase.setTPRECOD(tPreCod);
                planningTareasDataBase.setIDVERSION(idVersion);
                planningTareasDataBase.setIDTAREA(idTarea);

                if (!planningTareasDataBase.read())
                    return null;

                PlanningTareas planningTareas = objectDataBaseToObject(planningTareasDataBase);
                return planningTareas;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks a task up by chapter code instead of task id, through readByCapitulo;
        /// sincronizarPlanningBase uses it to find the chapter task already stored in a version.
        /// </summary>
        public PlanningTareas readPlanningTareasCapitulo(string obrCod, string tPreCod, long idVersion, string capCod)
        {
            try
            {
                PlanningTareasDataBase planningTareasDataBase = new PlanningTareasDataBase(dataBaseAccess);
                planningTareasDataBase.setOBRCOD(obrCod);
                planningTareasDataBase.setTPRECOD(tPreCod);
                planningTareasDataBase.setIDVERSION(idVersion);
                planningTareasDataBase.setCAPCOD(capCod);

                if (!planningTareasDataBase.readByCapitulo())
                    return null;

                PlanningTareas planningTareas = objectDataBaseToObject(planningTareasDataBase);
                return planningTareas;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks a task up by chapter, work-unit code and contract number through
        /// readByDescompuesto, returning null when the work unit has no task yet in that version.
        /// </summary>
        public PlanningTareas readPlanningTareasDescompuesto(string obrCod, string tPreCod, long idVersion, string capCod, string parDesCod, long parDesCon)
        {
            try
            {
                PlanningTareasDataBase planningTareasDataBase = new PlanningTareasDataBase(dataBaseAccess);
                planningTareasDataBase.setOBRCOD(obrCod);
                planningTareasDataBase.setTPRECOD(tPreCod);
                planningTareasDataBase.setIDVERSION(idVersion);
                planningTareasDataBase.setCAPCOD(capCod);
                planningTareasDataBase.setPARDESCOD(parDesCod);
                planningTareasDataBase.setPARDESCON(parDesCon);

                if (!planningTareasDataBase.readByDescompuesto())
                    return null;

                PlanningTareas planningTareas = objectDataBaseToObject(planningTareasDataBase);
                return planningTareas;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Updates one task when IsValid() passes, inside a transaction, rolling back and wrapping
        /// on failure and marking the object unchanged only after commit.
        /// </summary>
        public void updatePlanningTareas(PlanningTareas planningTareas)
        {
            if (isValidPlanningTareas(planningTareas))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningTareasDataBase planningTareasDataBase = objectToObjectDataBase(planningTareas);
                    planningTareasDataBase.update();

                    getInstance().commitTransaction();
                    planningTareas.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts one task with write(), following the same validity gate and transaction pattern
        /// as updatePlanningTareas.
        /// </summary>
        public void writePlanningTareas(PlanningTareas planningTareas)
        {
            if (isValidPlanningTareas(planningTareas))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningTareasDataBase planningTareasDataBase = objectToObjectDataBase(planningTareas);
                    planningTareasDataBase.write();

                    getInstance().commitTransaction();
                    planningTareas.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Delegates to the task object's own IsValid().
        /// </summary>
        public bool isValidPlanningTareas(PlanningTareas planningTareas)
        {
            return planningTareas.IsValid();
        }

        #region Recursos

        #region Presupuesto

        /// <summary>
        /// Builds a two-level GanttTree straight from the budget rather than from any saved plan:
        /// one node per chapter in chapter-code order, each holding a node per work unit with its
        /// units, measure, estimated duration, progress and resources.
        /// </summary>
        public List<GanttTree> getArbolPlanning(string idObra, string idPresupuesto)
        {
            // Decimals are fetched once per budget and set on chapter nodes only; work-unit nodes
            // keep their default.
            int decimales = 0;
            List<GanttTree> lArbol = new List<GanttTree>();
            List<GanttTree> lHijos = new List<GanttTree>();

            decimales = getInstance().getDecimalesCantidadPresupuesto(idObra, idPresupuesto);

            CapituloDataBaseContainer dataBaseCapitulos = new CapituloDataBaseContainer(dataBaseAccess);
            // Chapters come back ordered by chapter code, which fixes the order of the top level
            // of the tree.
            dataBaseCapitulos.readOrderByCapCod(idObra, idPresupuesto);

            foreach (CapituloDataBase dataBaseCapitulo in dataBaseCapitulos)
            {
                GanttTree capitulo = new GanttTree();
                capitulo.Decimales = decimales;

                capitulo.Codigo = dataBaseCapitulo.getCapCod();
                capitulo.Descripcion = dataBaseCapitulo.getCapDes();

                lHijos = new List<GanttTree>();
                // Each returned row is a string[] whose columns are read through enum_Descomp; a
                // row without the expected number of columns would raise IndexOutOfRangeException.
                string[][] descompuestos = getInstance().getDescompuestosCapitulo(idObra, idPresupuesto, capitulo.Codigo);
                foreach (string[] lineaDescomp in descompuestos)
                {
                    GanttTree dHijo = new GanttTree();
                    dHijo.Codigo = lineaDescomp[(int)enum_Descomp.codDescomp];
                    dHijo.Descripcion = lineaDescomp[(int)enum_Descomp.descDescomp];
                    // Contrato and Unidades are parsed from text with int.Parse and decimal.Parse,
                    // so a non-numeric value throws FormatException, and since this method has no
                    // catch block the exception reaches the caller unwrapped.
                    dHijo.Contrato = int.Parse(lineaDescomp[(int)enum_Descomp.codContrato]);
                    dHijo.Unidades = decimal.Parse(lineaDescomp[(int)enum_Descomp.unidades]);
                    dHijo.Medida = lineaDescomp[(int)enum_Descomp.medida];

                    // The duration estimate is looked up per work unit from the work, chapter,
                    // work-unit code and contract number.
                    long duracionEstimada = getInstance().getDuracionTareaUnidadDeObra(idObra, capitulo.Codigo, dHijo.Codigo, int.Parse(lineaDescomp[(int)enum_Descomp.codContrato]));

                    // A zero estimate means no duration is known, so the node falls back to 8; for
                    // example an estimate of 0 gives Duracion 8 while an estimate of 24 gives 24.
                    if (duracionEstimada != 0)
                        dHijo.Duracion = duracionEstimada;
                    else
                        dHijo.Duracion = 8;

                    // Completado is copied from the measurement's MedidasPorcentaje only when a
                    // production measurement exists; otherwise the node keeps its default.
                    MedicionProduccion medicionProd = getInstance().readByDescompuestoAvanceTarea(idObra, idPresupuesto, capitulo.Codigo, dHijo.Codigo, int.Parse(lineaDescomp[(int)enum_Descomp.codContrato]));
                    if (medicionProd != null)
                    {
                        dHijo.Completado = medicionProd.MedidasPorcentaje;
                    }

                    //obtengo los recursos que componen ese descompuesto
                    string[][] recursos = getInstance().getRecursosDeObra(idObra, capitulo.Codigo, dHijo.Codigo, int.Parse(lineaDescomp[(int)enum_Descomp.codContrato]));

                    // Each resource row becomes a child GanttTree in the work unit's Recursos
                    // list, holding only a code and parsed units.
                    foreach (string[] recurso in recursos)
                    {
                        GanttTree dHijoRecurso = new GanttTree();
                        dHijoRecurso.Codigo = recurso[(int)enum_Recursos.codRecurso];
                        dHijoRecurso.Unidades = decimal.Parse(recurso[(int)enum_Recursos.unidades]);

                        dHijo.Recursos.Add(dHijoRecurso);
                    }


                    lHijos.Add(dHijo);
                }

                // A new child list is created for each chapter before its loop, so chapters never
                // share a list.
                capitulo.Hijos = lHijos;
                lArbol.Add(capitulo);
            }

            return lArbol;
        }

        /// <summary>
        /// Builds the task tree of a saved version, chapters and their work units, refreshing
        /// stored units from the budget and, when the version is active, adding progress and
        /// adjusted start dates taken from production measurements.
        /// </summary>
        public List<PlanningTareas> getArbolPlanningByVersion(string idObra, string idPresupuesto, long idVersion)
        {
            List<PlanningTareas> lArbol = new List<PlanningTareas>();
            List<PlanningTareas> lHijos = new List<PlanningTareas>();
            // The transaction is opened before the try block and covers the whole read, so the
            // unit updates made below are committed or rolled back together.
            getInstance().beginTransaction();
            try
            {
            // The base read loads only the version row, not its tasks; its Activa,
            // ActualizarAvance and ActualizarFechaInicio flags decide which adjustments run below.
            PlanningVersiones planning = readPlanningVersionesBase(idObra, idPresupuesto, idVersion);

            int diasAntes = 0;
            int cantidadMedidas = 0;

            // diasAntes is the number of days an adjusted start is placed before a unit's first
            // measurement, and it stays 0 unless the version is active and start-date updating is
            // on.
            if (planning.Activa && planning.ActualizarFechaInicio)
            {
                cantidadMedidas = getInstance().countMedicionesProduccionCabByObraPresupuesto(idObra, idPresupuesto);
                // With exactly one measurement there is no interval to average, so a fixed 15 days
                // is used; with zero measurements diasAntes stays 0 and no start date is adjusted.
                if (cantidadMedidas == 1)
                    diasAntes = 15;
                else if (cantidadMedidas > 1)
                {
                    MedicionProduccion medicionPrimera = getInstance().getPrimeraMedicionProduccion(idObra, idPresupuesto);
                    MedicionProduccion medicionUltima = getInstance().getUltimaMedicionProduccion(idObra, idPresupuesto);

                    // The day span is divided by the measurement count and then by 2 in integer
                    // arithmetic before rounding; for example a first measurement on day 1 and a
                    // last on day 31 with 4 measurements gives 30 / 4 = 7, then 7 / 2 = 3, so
                    // diasAntes is 3.
                    double cantDias = (medicionUltima.Fecha.Subtract(medicionPrimera.Fecha).Days / cantidadMedidas) / 2;
                    diasAntes = (int)Math.Round(cantDias);
                }
            }

            PlanningTareasDataBaseContainer dataBaseTareas = new PlanningTareasDataBaseContainer(dataBaseAccess);
            // Only chapter-type task rows of this version are read here; their work units are read
            // separately for each chapter below.
            dataBaseTareas.readCapitulosByVersion(idObra, idPresupuesto, idVersion);

            foreach (PlanningTareasDataBase dataBaseTarea in dataBaseTareas)
            {
                PlanningTareas planningCapitulo = objectDataBaseToObject(dataBaseTarea);

                // The displayed name is the budget chapter's description followed by its code in
                // brackets, for example "Cimentación [01]"; when the chapter no longer exists in
                // the budget the stored name is kept.
                Capitulo capitulo = getInstance().readCapitulo(idObra, idPresupuesto, planningCapitulo.CapCod);
                if (capitulo != null)
                    planningCapitulo.NombreTarea = capitulo.Descripcion + " [" + planningCapitulo.CapCod + "]";

                lHijos = new List<PlanningTareas>();
                PlanningTareasDataBaseContainer dataBaseDescompuestos = new PlanningTareasDataBaseContainer(dataBaseAccess);
                // Work-unit task rows are read per chapter and version, so each chapter's Hijos
                // holds only its own units.
                dataBaseDescompuestos.readDescompuestosByVersion(idObra, idPresupuesto, planningCapitulo.CapCod, idVersion);
                foreach (PlanningTareasDataBase dataBaseDescompuesto in dataBaseDescompuestos)
                {
                    // ParDesCon is narrowed from long to int for the budget lookup; a null result
                    // means the work unit is no longer in the budget.
                    Descompuesto desc = getInstance().readDescompuesto(idObra, idPresupuesto, planningCapitulo.CapCod, (int)dataBaseDescompuesto.getPARDESCON(), dataBaseDescompuesto.getPARDESCOD());
                    // Reading the tree also writes. Each work-unit task row still in the budget
                    // gets the budget's current units stored through updateUnidades, inside the
                    // transaction opened above, so the saved plan picks up unit changes every
                    // time it is read.
                    if (desc != null)
                    {
                        dataBaseDescompuesto.setUNIDADES(desc.Unidades);
                        dataBaseDescompuesto.updateUnidades();
                    }

                    // Conversion happens after setUNIDADES, so the business task already carries
                    // the refreshed budget units that are later used in its display name.
                    PlanningTareas planningDescomp = objectDataBaseToObject(dataBaseDescompuesto);

                    // Progress goes into CompletadoAux rather than Completado, leaving the stored
                    // percentage unchanged while exposing the measured one.
                    if (planning.Activa && planning.ActualizarAvance)
                    {
                        MedicionProduccion medicionProd = getInstance().readByDescompuestoAvanceTarea(idObra, idPresupuesto, planningCapitulo.CapCod, planningDescomp.ParDesCod, (int)planningDescomp.ParDesCon);
                        if (medicionProd != null)
                        {
                            planningDescomp.CompletadoAux = medicionProd.MedidasPorcentaje;
                        }
                    }

                    // Start-date adjustment needs both the version flags and a positive diasAntes,
                    // and it only writes FechaInicioAux, never FechaInicio.
                    if (planning.Activa && planning.ActualizarFechaInicio && diasAntes > 0)
                    {
                        MedicionProduccion medicionProd = getInstance().getPrimeraMedicionProduccionByUnidadDeObra(idObra, idPresupuesto, planningCapitulo.CapCod, planningDescomp.ParDesCod, (int)planningDescomp.ParDesCon);

                        if (medicionProd != null)
                        {
                            // With diasAntes 3 and a first measurement on 20 March the threshold
                            // is 17 March: a start on 10 March moves to 17 March, a start on 18
                            // March is left as is, and a start on or after 20 March is pulled back
                            // to 17 March.
                            if (planningDescomp.FechaInicio < medicionProd.Fecha)
                            {
                                if (planningDescomp.FechaInicio < (medicionProd.Fecha.AddDays(diasAntes * -1)))
                                {
                                    planningDescomp.FechaInicioAux = medicionProd.Fecha.AddDays(diasAntes * -1);
                                }
                            }
                            else
                            {
                                planningDescomp.FechaInicioAux = medicionProd.Fecha.AddDays(diasAntes * -1);
                            }
                        }
                    }

                    // The name joins units, work-unit type, description and the code and contract
                    // in brackets, for example "12 T | Tabique [U01|3]"; units come from the
                    // refreshed value and use ToString() formatting.
                    if (desc != null)
                        planningDescomp.NombreTarea = planningDescomp.Unidades.ToString() + " " + desc.TipoDescompuesto + " | " + desc.Descripcion + " [" + planningDescomp.ParDesCod + "|" + planningDescomp.ParDesCon.ToString() + "]";

                    //obtengo los recursos que componen ese descompuesto
                    string[][] recursos = getInstance().getRecursosDeObra(idObra, planningCapitulo.CapCod, planningDescomp.ParDesCod, (int)planningDescomp.ParDesCon);

                    // Resources are attached to the work-unit task in the same way as in
                    // getArbolPlanning, as GanttTree entries with code and units.
                    foreach (string[] recurso in recursos)
                    {
                        GanttTree dHijoRecurso = new GanttTree();
                        dHijoRecurso.Codigo = recurso[(int)enum_Recursos.codRecurso];
                        dHijoRecurso.Unidades = decimal.Parse(recurso[(int)enum_Recursos.unidades]);

                        planningDescomp.Recursos.Add(dHijoRecurso);
                    }

                    lHijos.Add(planningDescomp);
                }
                planningCapitulo.Hijos = lHijos;
                lArbol.Add(planningCapitulo);
            }
            // Commits the unit updates made during the read; this is reached only if every chapter
            // and work unit was processed without an exception.
            getInstance().commitTransaction();
            }
            catch (Exception)
            {
                // On any exception the transaction is rolled back and the original exception is
                // rethrown unchanged with throw, not wrapped in OrathorException as elsewhere in
                // this class.
                getInstance().rollbackTransaction();
                throw;
            }

            return lArbol;
        }

        #endregion

        #endregion

        #region Conversiones Objeto-BD

        /// <summary>
        /// Copies every task column into a business task; ModoManual, Estimada, Activa and Hito are
        /// stored as text and are true only for the value "S".
        /// </summary>
        private PlanningTareas objectDataBaseToObject(PlanningTareasDataBase planningTareasDataBase)
        {
            PlanningTareas planningTareas = new PlanningTareas();
            planningTareas.ObrCod = planningTareasDataBase.getOBRCOD();
            planningTareas.TPreCod = planningTareasDataBase.getTPRECOD();
            planningTareas.IdVersion = planningTareasDataBase.getIDVERSION();
            planningTareas.IdTarea = planningTareasDataBase.getIDTAREA();
            planningTareas.ModoManual = planningTareasDataBase.getMODOMANUAL().Equals("S");
            planningTareas.TipoTarea = planningTareasDataBase.getTIPOTAREA();
            planningTareas.CapCod = planningTareasDataBase.getCAPCOD();
            planningTareas.ParDesCon = planningTareasDataBase.getPARDESCON();
            planningTareas.ParDesCod = planningTareasDataBase.getPARDESCOD();
            planningTareas.ParDesCodH = planningTareasDataBase.getPARDESCODH();
            planningTareas.IdCalendario = planningTareasDataBase.getIDCALENDARIO();
            planningTareas.CodigoEdt = planningTareasDataBase.getCODIGOEDT();
            planningTareas.Unidades = planningTareasDataBase.getUNIDADES();
            planningTareas.FechaInicio = planningTareasDataBase.getFECHAINICIO();
            planningTareas.FechaFin = planningTareasDataBase.getFECHAFIN();
            planningTareas.FechaLimite = planningTareasDataBase.getFECHALIMITE();
            planningTareas.Duracion = planningTareasDataBase.getDURACION();
            planningTareas.DuracionTipo = planningTareasDataBase.getDURACIONTIPO();
            planningTareas.Estimada = planningTareasDataBase.getESTIMADA().Equals("S");
            planningTareas.Prioridad = planningTareasDataBase.getPRIORIDAD();
            planningTareas.Activa = planningTareasDataBase.getACTIVA().Equals("S");
            planningTareas.Hito = planningTareasDataBase.getHITO().Equals("S");
            // Completado is taken as stored; progress from measurements goes into CompletadoAux
            // elsewhere and does not change it.
            planningTareas.Completado = planningTareasDataBase.getCOMPLETADO();

            // Marking the task unchanged keeps the assignments above from registering as edits.
            planningTareas.PersistenceState = PersistenceStateEnum.unchanged;
            return planningTareas;
        }

        /// <summary>
        /// Builds a persistence task from a business task, writing each boolean as "S" or "N" and
        /// copying the remaining values directly.
        /// </summary>
        private PlanningTareasDataBase objectToObjectDataBase(PlanningTareas planningTareas)
        {
            PlanningTareasDataBase planningTareasDataBase = new PlanningTareasDataBase(dataBaseAccess);
            planningTareasDataBase.setOBRCOD(planningTareas.ObrCod);
            planningTareasDataBase.setTPRECOD(planningTareas.TPreCod);
            planningTareasDataBase.setIDVERSION(planningTareas.IdVersion);
            planningTareasDataBase.setIDTAREA(planningTareas.IdTarea);
            planningTareasDataBase.setMODOMANUAL(planningTareas.ModoManual ? "S" : "N");
            planningTareasDataBase.setTIPOTAREA(planningTareas.TipoTarea);
            planningTareasDataBase.setCAPCOD(planningTareas.CapCod);
            planningTareasDataBase.setPARDESCON(planningTareas.ParDesCon);
            planningTareasDataBase.setPARDESCOD(planningTareas.ParDesCod);
            planningTareasDataBase.setPARDESCODH(planningTareas.ParDesCodH);
            planningTareasDataBase.setIDCALENDARIO(planningTareas.IdCalendario);
            planningTareasDataBase.setCODIGOEDT(planningTareas.CodigoEdt);
            planningTareasDataBase.setUNIDADES(planningTareas.Unidades);
            planningTareasDataBase.setFECHAINICIO(planningTareas.FechaInicio);
            planningTareasDataBase.setFECHAFIN(planningTareas.FechaFin);
            planningTareasDataBase.setFECHALIMITE(planningTareas.FechaLimite);
            planningTareasDataBase.setDURACION(planningTareas.Duracion);
            planningTareasDataBase.setDURACIONTIPO(planningTareas.DuracionTipo);
            planningTareasDataBase.setESTIMADA(planningTareas.Estimada ? "S" : "N");
            planningTareasDataBase.setPRIORIDAD(planningTareas.Prioridad);
            planningTareasDataBase.setACTIVA(planningTareas.Activa ? "S" : "N");
            planningTareasDataBase.setHITO(planningTareas.Hito ? "S" : "N");
            planningTareasDataBase.setCOMPLETADO(planningTareas.Completado);
            return planningTareasDataBase;
        }

        #endregion

        #endregion

        #region PlanningTareasDivision

        /// <summary>
        /// Returns a new, unsaved task division object.
        /// </summary>
        public PlanningTareasDivision createPlanningTareasDivision()
        {
            return new PlanningTareasDivision();
        }

        /// <summary>
        /// Checks for a task division using the five-part key of work, budget, version, task and
        /// division id.
        /// </summary>
        public bool existsPlanningTareasDivision(string obrCod, string tPreCod, long idVersion, long idTarea, long idTareaDiVision)
        {
            try
            {
                PlanningTareasDivisionDataBase planningTareasDivisionDataBase = new PlanningTareasDivisionDataBase(dataBaseAccess);
                planningTareasDivisionDataBase.setOBRCOD(obrCod);
                planningTareasDivisionDataBase.setTPRECOD(tPreCod);
                planningTareasDivisionDataBase.setIDVERSION(idVersion);
                planningTareasDivisionDataBase.setIDTAREA(idTarea);
                planningTareasDivisionDataBase.setIDTAREADIVISION(idTareaDiVision);

                return planningTareasDivisionDataBase.exists();
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads a task division by its five-part key, returning null when no row exists.
        /// </summary>
        public PlanningTareasDivision readPlanningTareasDivision(string obrCod, string tPreCod, long idVersion, long idTarea, long idTareaDiVision)
        {
            try
            {
                PlanningTareasDivisionDataBase planningTareasDivisionDataBase = new PlanningTareasDivisionDataBase(dataBaseAccess);
                planningTareasDivisionDataBase.setOBRCOD(obrCod);
                planningTareasDivisionDataBase.setTPRECOD(tPreCod);
                planningTareasDivisionDataBase.setIDVERSION(idVersion);
                planningTareasDivisionDataBase.setIDTAREA(idTarea);
                planningTareasDivisionDataBase.setIDTAREADIVISION(idTareaDiVision);

                if (!planningTareasDivisionDataBase.read())
                    return null;

                PlanningTareasDivision planningTareasDivision = objectDataBaseToObject(planningTareasDivisionDataBase);
                return planningTareasDivision;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Updates a task division when IsValid() passes, inside its own transaction, with rollback
        /// and wrapping on failure.
        /// </summary>
        public void updatePlanningTareasDivision(PlanningTareasDivision planningTareasDivision)
        {
            if (isValidPlanningTareasDivision(planningTareasDivision))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningTareasDivisionDataBase planningTareasDivisionDataBase = objectToObjectDataBase(planningTareasDivision);
                    planningTareasDivisionDataBase.update();

                    getInstance().commitTransaction();
                    planningTareasDivision.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a task division with write(), using the same validity gate and transaction
        /// pattern as the update.
        /// </summary>
        public void writePlanningTareasDivision(PlanningTareasDivision planningTareasDivision)
        {
            if (isValidPlanningTareasDivision(planningTareasDivision))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningTareasDivisionDataBase planningTareasDivisionDataBase = objectToObjectDataBase(planningTareasDivision);
                    planningTareasDivisionDataBase.write();

                    getInstance().commitTransaction();
                    planningTareasDivision.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Delegates to the division object's own IsValid().
        /// </summary>
        public bool isValidPlanningTareasDivision(PlanningTareasDivision planningTareasDivision)
        {
            return planningTareasDivision.IsValid();
        }

        /// <summary>
        /// Reads every division of a version and converts each row; readObjetosAsociados uses this
        /// to fill TareasDivision.
        /// </summary>
        public BusinessContainer<PlanningTareasDivision> readPlanningTareasDivisionByVersion(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                PlanningTareasDivisionDataBaseContainer planningTareasDivisionDataBaseContainer =
                    new PlanningTareasDivisionDataBaseContainer(dataBaseAccess);

                planningTareasDivisionDataBaseContainer.readByVersion(obrCod, tPreCod, idVersion);
                BusinessContainer<PlanningTareasDivision> businessContainerDivisiones = new BusinessContainer<PlanningTareasDivision>();

                foreach (PlanningTareasDivisionDataBase dataBaseDivision in planningTareasDivisionDataBaseContainer)
                {
                    businessContainerDivisiones.Add(objectDataBaseToObject(dataBaseDivision));
                }
                return businessContainerDivisiones;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads every task of a version as a flat list; readObjetosAsociados uses it to fill
        /// Tareas.
        /// </summary>
        public BusinessContainer<PlanningTareas> readPlanningTareasByVersion(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                PlanningTareasDataBaseContainer planningTareasDataBaseContainer =
                    new PlanningTareasDataBaseContainer(dataBaseAccess);

                planningTareasDataBaseContainer.readByVersion(obrCod, tPreCod, idVersion);
                BusinessContainer<PlanningTareas> businessContainerTareas = new BusinessContainer<PlanningTareas>();

                foreach (PlanningTareasDataBase dataBaseTarea in planningTareasDataBaseContainer)
                {
                    businessContainerTareas.Add(objectDataBaseToObject(dataBaseTarea));
                }
                return businessContainerTareas;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads tasks of one type within a version; isSincronizarPlanning calls it with "CAP" for
        /// chapter tasks and "UOB" for work-unit tasks.
        /// </summary>
        public BusinessContainer<PlanningTareas> readPlanningTareasByTipo(string obrCod, string tPreCod, long idVersion, string tipo)
        {
            try
            {
                PlanningTareasDataBaseContainer planningTareasDataBaseContainer =
                    new PlanningTareasDataBaseContainer(dataBaseAccess);

                planningTareasDataBaseContainer.readByTipo(obrCod, tPreCod, idVersion, tipo);
                BusinessContainer<PlanningTareas> businessContainerTareas = new BusinessContainer<PlanningTareas>();

                foreach (PlanningTareasDataBase dataBaseTarea in planningTareasDataBaseContainer)
                {
                    businessContainerTareas.Add(objectDataBaseToObject(dataBaseTarea));
                }
                return businessContainerTareas;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region Conversiones Objeto-BD

        /// <summary>
        /// Copies a division row into a business object and marks it unchanged.
        /// </summary>
        private PlanningTareasDivision objectDataBaseToObject(PlanningTareasDivisionDataBase planningTareasDivisionDataBase)
        {
            PlanningTareasDivision planningTareasDivision = new PlanningTareasDivision();
            planningTareasDivision.ObrCod = planningTareasDivisionDataBase.getOBRCOD();
            planningTareasDivision.TPreCod = planningTareasDivisionDataBase.getTPRECOD();
            planningTareasDivision.IdVersion = planningTareasDivisionDataBase.getIDVERSION();
            planningTareasDivision.IdTarea = planningTareasDivisionDataBase.getIDTAREA();
            planningTareasDivision.IdTareaDiVision = planningTareasDivisionDataBase.getIDTAREADIVISION();
            planningTareasDivision.FechaInicio = planningTareasDivisionDataBase.getFECHAINICIO();
            planningTareasDivision.FechaFin = planningTareasDivisionDataBase.getFECHAFIN();
            planningTareasDivision.Duracion = planningTareasDivisionDataBase.getDURACION();
            planningTareasDivision.DuracionTipo = planningTareasDivisionDataBase.getDURACIONTIPO();
            // Estimada is copied as-is here, with no "S" test, unlike the task conversion.
            planningTareasDivision.Estimada = planningTareasDivisionDataBase.getESTIMADA();

            planningTareasDivision.PersistenceState = PersistenceStateEnum.unchanged;
            return planningTareasDivision;
        }

        /// <summary>
        /// Builds a persistence division from a business division, copying every field directly.
        /// </summary>
        private PlanningTareasDivisionDataBase objectToObjectDataBase(PlanningTareasDivision planningTareasDivision)
        {
            PlanningTareasDivisionDataBase planningTareasDivisionDataBase = new PlanningTareasDivisionDataBase(dataBaseAccess);
            planningTareasDivisionDataBase.setOBRCOD(planningTareasDivision.ObrCod);
            planningTareasDivisionDataBase.setTPRECOD(planningTareasDivision.TPreCod);
            planningTareasDivisionDataBase.setIDVERSION(planningTareasDivision.IdVersion);
            planningTareasDivisionDataBase.setIDTAREA(planningTareasDivision.IdTarea);
            planningTareasDivisionDataBase.setIDTAREADIVISION(planningTareasDivision.IdTareaDiVision);
            planningTareasDivisionDataBase.setFECHAINICIO(planningTareasDivision.FechaInicio);
            planningTareasDivisionDataBase.setFECHAFIN(planningTareasDivision.FechaFin);
            planningTareasDivisionDataBase.setDURACION(planningTareasDivision.Duracion);
            planningTareasDivisionDataBase.setDURACIONTIPO(planningTareasDivision.DuracionTipo);
            planningTareasDivisionDataBase.setESTIMADA(planningTareasDivision.Estimada);

            return planningTareasDivisionDataBase;
        }

        #endregion

        #endregion

        #region PlanningTareasPredecesoras

        /// <summary>
        /// Returns a new, unsaved predecessor link.
        /// </summary>
        public PlanningTareasPredecesoras createPlanningTareasPredecesoras()
        {
            return new PlanningTareasPredecesoras();
        }

        /// <summary>
        /// Checks for a predecessor link using work, budget, version, task id and predecessor task
        /// id.
        /// </summary>
        public bool existsPlanningTareasPredecesoras(string obrCod, string tPreCod, long idVersion, long idTarea, long idTareaPredecesora)
        {
            try
            {
                PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = new PlanningTareasPredecesorasDataBase(dataBaseAccess);
                planningTareasPredecesorasDataBase.setOBRCOD(obrCod);
                planningTareasPredecesorasDataBase.setTPRECOD(tPreCod);
                planningTareasPredecesorasDataBase.setIDVERSION(idVersion);
                planningTareasPredecesorasDataBase.setIDTAREA(idTarea);
                planningTareasPredecesorasDataBase.setIDTAREAPREDECESORA(idTareaPredecesora);

                return planningTareasPredecesorasDataBase.exists();
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads one predecessor link by its five-part key, returning null when absent.
        /// </summary>
        public PlanningTareasPredecesoras readPlanningTareasPredecesoras(string obrCod, string tPreCod, long idVersion, long idTarea, long idTareaPredecesora)
        {
            try
            {
                PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = new PlanningTareasPredecesorasDataBase(dataBaseAccess);
                planningTareasPredecesorasDataBase.setOBRCOD(obrCod);
                planningTareasPredecesorasDataBase.setTPRECOD(tPreCod);
                planningTareasPredecesorasDataBase.setIDVERSION(idVersion);
                planningTareasPredecesorasDataBase.setIDTAREA(idTarea);
                planningTareasPredecesorasDataBase.setIDTAREAPREDECESORA(idTareaPredecesora);

                if (!planningTareasPredecesorasDataBase.read())
                    return null;

                PlanningTareasPredecesoras planningTareasPredecesoras = objectDataBaseToObject(planningTareasPredecesorasDataBase);
                return planningTareasPredecesoras;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Updates a predecessor link when IsValid() passes, inside a transaction, with rollback
        /// and wrapping on failure.
        /// </summary>
        public void updatePlanningTareasPredecesoras(PlanningTareasPredecesoras planningTareasPredecesoras)
        {
            if (isValidPlanningTareasPredecesoras(planningTareasPredecesoras))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = objectToObjectDataBase(planningTareasPredecesoras);
                    planningTareasPredecesorasDataBase.update();

                    getInstance().commitTransaction();
                    planningTareasPredecesoras.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a predecessor link with write(), following the same pattern as the update.
        /// </summary>
        public void writePlanningTareasPredecesoras(PlanningTareasPredecesoras planningTareasPredecesoras)
        {
            if (isValidPlanningTareasPredecesoras(planningTareasPredecesoras))
            {
                try
                {
                    getInstance().beginTransaction();

                    PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = objectToObjectDataBase(planningTareasPredecesoras);
                    planningTareasPredecesorasDataBase.write();

                    getInstance().commitTransaction();
                    planningTareasPredecesoras.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Delegates to the link object's own IsValid().
        /// </summary>
        public bool isValidPlanningTareasPredecesoras(PlanningTareasPredecesoras planningTareasPredecesoras)
        {
            return planningTareasPredecesoras.IsValid();
        }

        /// <summary>
        /// Deletes one predecessor link by its five-part key inside its own transaction.
        /// </summary>
        public void deletePlanningTareasPredecesoras(string obrCod, string tPreCod, long idVersion, long idTarea, long idTareaPredecesora)
        {
            try
            {
                getInstance().beginTransaction();
                PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = new PlanningTareasPredecesorasDataBase(dataBaseAccess);
                planningTareasPredecesorasDataBase.setOBRCOD(obrCod);
                planningTareasPredecesorasDataBase.setTPRECOD(tPreCod);
                planningTareasPredecesorasDataBase.setIDVERSION(idVersion);
                planningTareasPredecesorasDataBase.setIDTAREA(idTarea);
                planningTareasPredecesorasDataBase.setIDTAREAPREDECESORA(idTareaPredecesora);
                planningTareasPredecesorasDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes the link named by the object's key fields and only then marks the object
        /// deleted.
        /// </summary>
        public void deletePlanningTareasPredecesoras(PlanningTareasPredecesoras planningTareasPredecesoras)
        {
            deletePlanningTareasPredecesoras(planningTareasPredecesoras.ObrCod, planningTareasPredecesoras.TPreCod,
                planningTareasPredecesoras.IdVersion, planningTareasPredecesoras.IdTarea, planningTareasPredecesoras.IdTareaPredecesora);
            planningTareasPredecesoras.setDeleted();
        }


        /// <summary>
        /// Reads every predecessor link of a version; sincronizarPlanningBase uses it to carry
        /// links across the task renumbering.
        /// </summary>
        public BusinessContainer<PlanningTareasPredecesoras> readPlanningTareasPredecesorasByVersion(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                PlanningTareasPredecesorasDataBaseContainer planningTareasPredecesorasDataBaseContainer =
                    new PlanningTareasPredecesorasDataBaseContainer(dataBaseAccess);
                planningTareasPredecesorasDataBaseContainer.readByVersion(obrCod, tPreCod, idVersion);

                BusinessContainer<PlanningTareasPredecesoras> businessContainerPredecesoras = new BusinessContainer<PlanningTareasPredecesoras>();

                foreach (PlanningTareasPredecesorasDataBase dataBasePredecesora in planningTareasPredecesorasDataBaseContainer)
                {
                    businessContainerPredecesoras.Add(objectDataBaseToObject(dataBasePredecesora));
                }
                return businessContainerPredecesoras;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region Conversiones Objeto-BD

        /// <summary>
        /// Copies the link's key, Tipo, Postergar and PostergarTipo into a business object marked
        /// unchanged.
        /// </summary>
        private PlanningTareasPredecesoras objectDataBaseToObject(PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase)
        {
            PlanningTareasPredecesoras planningTareasPredecesoras = new PlanningTareasPredecesoras();
            planningTareasPredecesoras.ObrCod = planningTareasPredecesorasDataBase.getOBRCOD();
            planningTareasPredecesoras.TPreCod = planningTareasPredecesorasDataBase.getTPRECOD();
            planningTareasPredecesoras.IdVersion = planningTareasPredecesorasDataBase.getIDVERSION();
            planningTareasPredecesoras.IdTarea = planningTareasPredecesorasDataBase.getIDTAREA();
            planningTareasPredecesoras.IdTareaPredecesora = planningTareasPredecesorasDataBase.getIDTAREAPREDECESORA();
            planningTareasPredecesoras.Tipo = planningTareasPredecesorasDataBase.getTIPO();
            planningTareasPredecesoras.Postergar = planningTareasPredecesorasDataBase.getPOSTERGAR();
            planningTareasPredecesoras.PostergarTipo = planningTareasPredecesorasDataBase.getPOSTERGARTIPO();

            planningTareasPredecesoras.PersistenceState = PersistenceStateEnum.unchanged;
            return planningTareasPredecesoras;
        }

        /// <summary>
        /// Builds a persistence link from a business link, copying every field directly.
        /// </summary>
        private PlanningTareasPredecesorasDataBase objectToObjectDataBase(PlanningTareasPredecesoras planningTareasPredecesoras)
        {
            PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = new PlanningTareasPredecesorasDataBase(dataBaseAccess);
            planningTareasPredecesorasDataBase.setOBRCOD(planningTareasPredecesoras.ObrCod);
            planningTareasPredecesorasDataBase.setTPRECOD(planningTareasPredecesoras.TPreCod);
            planningTareasPredecesorasDataBase.setIDVERSION(planningTareasPredecesoras.IdVersion);
            planningTareasPredecesorasDataBase.setIDTAREA(planningTareasPredecesoras.IdTarea);
            planningTareasPredecesorasDataBase.setIDTAREAPREDECESORA(planningTareasPredecesoras.IdTareaPredecesora);
            planningTareasPredecesorasDataBase.setTIPO(planningTareasPredecesoras.Tipo);
            planningTareasPredecesorasDataBase.setPOSTERGAR(planningTareasPredecesoras.Postergar);
            planningTareasPredecesorasDataBase.setPOSTERGARTIPO(planningTareasPredecesoras.PostergarTipo);

            return planningTareasPredecesorasDataBase;
        }

        #endregion

        #endregion

        #region PlanningVersiones

        /// <summary>
        /// Returns a new, unsaved plan version.
        /// </summary>
        public PlanningVersiones createPlanningVersiones()
        {
            return new PlanningVersiones();
        }

        /// <summary>
        /// Checks whether a version exists using work code, budget code and version id.
        /// </summary>
        public bool existsPlanningVersiones(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                PlanningVersionesDataBase planningVersionesDataBase = new PlanningVersionesDataBase(dataBaseAccess);
                planningVersionesDataBase.setOBRCOD(obrCod);
                planningVersionesDataBase.setTPRECOD(tPreCod);
                planningVersionesDataBase.setIDVERSION(idVersion);

                return planningVersionesDataBase.exists();
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Service wrapper around readPlanningVersiones that returns a result object instead of
        /// throwing.
        /// </summary>
        public BusinessReadResult<PlanningVersiones> processReadPlanningVersiones(string obrCod, string tPreCod, long idVersion)
        {
            BusinessReadResult<PlanningVersiones> businessReadResult;
            try
            {
                PlanningVersiones planningVersiones = readPlanningVersiones(obrCod, tPreCod, idVersion);
                businessReadResult = new BusinessReadResult<PlanningVersiones>();

                // When no version matches, the result holds no object and neither Count nor
                // IsSuccess is set, so both keep the values the new result object starts with.
                if (planningVersiones != null)
                {
                    businessReadResult.Count = 1;
                    businessReadResult.Objects.Add(planningVersiones);
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<PlanningVersiones>
                    .GetBusinessReadResult(commonAttributes.Translator.Translate("la versión no se pudo leer, ocurrió un error interno"),
                                                commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Full read of a version: the row itself, the user name and decimals from
        /// readDescripcionAsociados, and all child collections from readObjetosAsociados; returns
        /// null when the row is missing.
        /// </summary>
        public PlanningVersiones readPlanningVersiones(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                PlanningVersionesDataBase planningVersionesDataBase = new PlanningVersionesDataBase(dataBaseAccess);
                planningVersionesDataBase.setOBRCOD(obrCod);
                planningVersionesDataBase.setTPRECOD(tPreCod);
                planningVersionesDataBase.setIDVERSION(idVersion);

                if (!planningVersionesDataBase.read())
                    return null;

                PlanningVersiones planningVersiones = objectDataBaseToObject(planningVersionesDataBase);
                // Descriptions are filled before associated objects; both are skipped on the null
                // path because the method returns earlier.
                readDescripcionAsociados(planningVersiones);
                // This call goes through getArbolPlanningByVersion, so reading a full version also
                // opens a transaction and stores refreshed units on the version's work-unit tasks.
                readObjetosAsociados(planningVersiones);

                return planningVersiones;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads just the version row without the associated objects, avoiding the tree build and
        /// its unit updates; used by the tree builder and the synchronization code.
        /// </summary>
        public PlanningVersiones readPlanningVersionesBase(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                PlanningVersionesDataBase planningVersionesDataBase = new PlanningVersionesDataBase(dataBaseAccess);

                planningVersionesDataBase.setOBRCOD(obrCod);
                planningVersionesDataBase.setTPRECOD(tPreCod);
                planningVersionesDataBase.setIDVERSION(idVersion);

                if (!planningVersionesDataBase.read())
                    return null;

                PlanningVersiones planningVersiones = objectDataBaseToObject(planningVersionesDataBase);

                return planningVersiones;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }



        /// <summary>
        /// Service wrapper that reads the active version of a work and budget and reports it as a
        /// result object; when no version is active the result holds no object.
        /// </summary>
        public BusinessReadResult<PlanningVersiones> processReadPlanningVersionesActiva(string obrCod, string tPreCod)
        {
            BusinessReadResult<PlanningVersiones> businessReadResult;
            try
            {
                PlanningVersiones planningVersiones = readPlanningVersionesActiva(obrCod, tPreCod);
                businessReadResult = new BusinessReadResult<PlanningVersiones>();

                if (planningVersiones != null)
                {
                    businessReadResult.Count = 1;
                    businessReadResult.Objects.Add(planningVersiones);
                    businessReadResult.IsSuccess = true;
                }
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<PlanningVersiones>
                    .GetBusinessReadResult(commonAttributes.Translator.Translate("la versión no se pudo leer, ocurrió un error interno"),
                                                commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Reads the active version and fills its descriptions and associated objects only when one
        /// was found, returning null otherwise.
        /// </summary>
        public PlanningVersiones readPlanningVersionesActiva(string obrCod, string tPreCod)
        {
            try
            {
                PlanningVersiones planningVersiones = readPlanningVersionesBaseActiva(obrCod, tPreCod);

                if (planningVersiones != null)
                {
                    readDescripcionAsociados(planningVersiones);
                    readObjetosAsociados(planningVersiones);
                }

                return planningVersiones;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the active version's row only; just OBRCOD and TPRECOD are set, and
        /// readVersionActiva picks the row.
        /// </summary>
        public PlanningVersiones readPlanningVersionesBaseActiva(string obrCod, string tPreCod)
        {
            try
            {
                PlanningVersionesDataBase planningVersionesDataBase = new PlanningVersionesDataBase(dataBaseAccess);
                planningVersionesDataBase.setOBRCOD(obrCod);
                planningVersionesDataBase.setTPRECOD(tPreCod);

                // A false return means no active version exists, which the caller sees as null.
                if (!planningVersionesDataBase.readVersionActiva())
                    return null;

                PlanningVersiones planningVersiones = objectDataBaseToObject(planningVersionesDataBase);

                return planningVersiones;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads the version that readUltimaVersion picks for the given work, budget and version
        /// id; updatePlanningVersiones uses it to choose a version to activate.
        /// </summary>
        public PlanningVersiones readPlanningVersionesUltima(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                PlanningVersionesDataBase planningVersionesDataBase = new PlanningVersionesDataBase(dataBaseAccess);
                planningVersionesDataBase.setOBRCOD(obrCod);
                planningVersionesDataBase.setTPRECOD(tPreCod);
                planningVersionesDataBase.setIDVERSION(idVersion);

                if (!planningVersionesDataBase.readUltimaVersion())
                    return null;

                PlanningVersiones planningVersiones = objectDataBaseToObject(planningVersionesDataBase);

                return planningVersiones;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Counts versions matching searchText through the persistence container.
        /// </summary>
        public int countPlanningVersionesByFilter(string searchText)
        {
            try
            {
                PlanningVersionesDataBaseContainer planningVersionesDataBaseContainer =
                    new PlanningVersionesDataBaseContainer(dataBaseAccess);

                return planningVersionesDataBaseContainer.countByFilter(searchText);
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Service wrapper that returns the number of versions for a work and budget in Count, with
        /// no objects in the result.
        /// </summary>
        public BusinessReadResult<PlanningVersiones> processCountPlanningVersionesByObra(string obrCod, string tPreCod)
        {
            BusinessReadResult<PlanningVersiones> businessReadResult;
            try
            {
                int iVersiones = countPlanningVersionesByObra(obrCod, tPreCod);
                businessReadResult = new BusinessReadResult<PlanningVersiones>();

                businessReadResult.Count = iVersiones;
                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<PlanningVersiones>
                    .GetBusinessReadResult(commonAttributes.Translator.Translate("La versión no pudieron leerse, ocurrió un error interno"),
                                                commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }

        /// <summary>
        /// Gets the number of versions for a work and budget from getCantidadVersiones with only
        /// the two codes set.
        /// </summary>
        public int countPlanningVersionesByObra(string obrCod, string tPreCod)
        {
            try
            {
                PlanningVersionesDataBase planningVersionesDataBase = new PlanningVersionesDataBase(dataBaseAccess);
                planningVersionesDataBase.setOBRCOD(obrCod);
                planningVersionesDataBase.setTPRECOD(tPreCod);

                return planningVersionesDataBase.getCantidadVersiones();
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Service wrapper around updatePlanningVersiones that reports success with the version id
        /// as primary key, or a failure result carrying the same key and a translated message.
        /// </summary>
        public BusinessResult processUpdatePlanningVersiones(PlanningVersiones planning)
        {
            BusinessResult businessResult;
            try
            {
                updatePlanningVersiones(planning);
                businessResult = new BusinessResult();
                // The primary key is reported under the name "VersionId" with the id turned into
                // text.
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ioex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() } },
                   commonAttributes.Translator.Translate("Planificación es inválido"), commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString, commonAttributes.Translator, ioex);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() } },
                   commonAttributes.Translator.Translate("La planificación no se pudo actualizar, ocurrió un error interno"),
                   commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Saves an existing version together with its activation, baseline flag, tasks and
        /// predecessor links in one transaction; when IsValid() is false nothing is written.
        /// </summary>
        public void updatePlanningVersiones(PlanningVersiones planning)
        {
            if (isValidPlanningVersiones(planning))
            {
                try
                {
                    getInstance().beginTransaction();

                    // When this version is marked active, updateVersionActivada with only the work
                    // and budget codes runs before this version's row is written.
                    if (planning.Activa)
                    {
                        //inactivar las demas
                        PlanningVersionesDataBaseContainer dataBasePlanningVersiones = new PlanningVersionesDataBaseContainer(dataBaseAccess);
                        dataBasePlanningVersiones.updateVersionActivada(planning.ObrCod, planning.TPreCod);
                    }

                    PlanningVersionesDataBase planningVersionesDataBase = objectToObjectDataBase(planning);
                    // The version row is written after the activation step, so this version's own
                    // Activa value is what gets stored for it.
                    planningVersionesDataBase.update();

                    //si todas las versiones está inactivas, activo la última
                    if (readPlanningVersionesBaseActiva(planning.ObrCod, planning.TPreCod) == null)
                    {
                        // The fallback runs only when no version of the work and budget is active
                        // after the update; if readPlanningVersionesUltima also finds nothing, the
                        // versions are left as they are.
                        PlanningVersiones ultVersion = readPlanningVersionesUltima(planning.ObrCod, planning.TPreCod, planning.IdVersion);
                        if (ultVersion != null)
                        {
                            PlanningVersionesDataBaseContainer dataBasePlanningVersiones = new PlanningVersionesDataBaseContainer(dataBaseAccess);
                            dataBasePlanningVersiones.updateVersionActivada(ultVersion.ObrCod, ultVersion.TPreCod, ultVersion.IdVersion);
                        }
                    }

                    // When this version is the baseline, updateLineaBase is called with its id so
                    // the baseline flag is settled across the work's versions.
                    if (planning.LineaBase)
                    {
                        //inactivar las demas
                        PlanningVersionesDataBaseContainer dataBasePlanningVersiones = new PlanningVersionesDataBaseContainer(dataBaseAccess);
                        dataBasePlanningVersiones.updateLineaBase(planning.ObrCod, planning.TPreCod, planning.IdVersion);
                    }

                    // Every task in Tareas is saved with update(), never write().
                    foreach (PlanningTareas planningTarea in planning.Tareas)
                    {
                        Persistence.PlanificacionObra.Gantt.PlanningTareasDataBase planningTareasDataBase = objectToObjectDataBase(planningTarea);
                        planningTareasDataBase.update();
                    }

                    // Predecessor links are replaced wholesale: all links of the version are
                    // deleted and then each link in TareasPredecesoras is written, so a link
                    // missing from the collection is gone after the save.
                    PlanningTareasPredecesorasDataBaseContainer dataBasePlanningTareasPredecesoras = new PlanningTareasPredecesorasDataBaseContainer(dataBaseAccess);
                    dataBasePlanningTareasPredecesoras.deleteByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);
                    foreach (PlanningTareasPredecesoras planningTareaPredecesora in planning.TareasPredecesoras)
                    {
                        Persistence.PlanificacionObra.Gantt.PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = objectToObjectDataBase(planningTareaPredecesora);
                        planningTareasPredecesorasDataBase.write();
                    }

                    // Only the version object is marked unchanged; the PersistenceState of its
                    // tasks and links is left as it was.
                    getInstance().commitTransaction();
                    planning.PersistenceState = PersistenceStateEnum.unchanged;
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Inserts a new version with all its tasks, predecessor links and divisions under a
        /// freshly allocated version id, in one transaction.
        /// </summary>
        public void writePlanningVersiones(PlanningVersiones planning)
        {
            if (isValidPlanningVersiones(planning))
            {
                try
                {
                    getInstance().beginTransaction();
                    Persistence.PlanificacionObra.Gantt.PlanningVersionesDataBase planningVersionesDataBase = objectToObjectDataBase(planning);
                    // getNextId is asked for the next id for the same work and budget, and it
                    // replaces whatever IdVersion the object carried before the row is written.
                    planningVersionesDataBase.setIDVERSION(planningVersionesDataBase.getNextId(planningVersionesDataBase.getOBRCOD(), planningVersionesDataBase.getTPRECOD()));
                    planningVersionesDataBase.write();

                    // The new id is copied back into the business object and then stamped onto
                    // every child before conversion, so every child row is written under the new
                    // version key.
                    planning.IdVersion = planningVersionesDataBase.getIDVERSION();
                    foreach (PlanningTareas planningTarea in planning.Tareas)
                    {
                        planningTarea.IdVersion = planning.IdVersion;
                        Persistence.PlanificacionObra.Gantt.PlanningTareasDataBase planningTareasDataBase = objectToObjectDataBase(planningTarea);
                        planningTareasDataBase.write();
                    }
                    foreach (PlanningTareasPredecesoras planningTareaPredecesora in planning.TareasPredecesoras)
                    {
                        planningTareaPredecesora.IdVersion = planning.IdVersion;
                        Persistence.PlanificacionObra.Gantt.PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = objectToObjectDataBase(planningTareaPredecesora);
                        planningTareasPredecesorasDataBase.write();
                    }
                    foreach (PlanningTareasDivision planningTareasDivision in planning.TareasDivision)
                    {
                        planningTareasDivision.IdVersion = planning.IdVersion;
                        Persistence.PlanificacionObra.Gantt.PlanningTareasDivisionDataBase planningTareasDivisionDataBase = objectToObjectDataBase(planningTareasDivision);
                        planningTareasDivisionDataBase.write();
                    }

                    // Activation runs after the children are written and passes the new id to
                    // updateVersionActivada.
                    if (planning.Activa)
                    {
                        //inactivar las demas
                        PlanningVersionesDataBaseContainer dataBasePlanningVersiones = new PlanningVersionesDataBaseContainer(dataBaseAccess);
                        dataBasePlanningVersiones.updateVersionActivada(planning.ObrCod, planning.TPreCod, planning.IdVersion);
                    }

                    // The version is marked unchanged only after the commit succeeds.
                    getInstance().commitTransaction();
                    planning.PersistenceState = PersistenceStateEnum.unchanged;

                    // After a successful commit, children that were in the added state move to
                    // changed and every other child becomes unchanged.
                    foreach (PlanningTareas planningTarea in planning.Tareas)
                    {
                        if (planningTarea.PersistenceState == PersistenceStateEnum.added)
                            planningTarea.PersistenceState = PersistenceStateEnum.changed;
                        else
                            planningTarea.PersistenceState = PersistenceStateEnum.unchanged;
                    }
                    foreach (PlanningTareasPredecesoras planningTareaPredecesora in planning.TareasPredecesoras)
                    {
                        if (planningTareaPredecesora.PersistenceState == PersistenceStateEnum.added)
                            planningTareaPredecesora.PersistenceState = PersistenceStateEnum.changed;
                        else
                            planningTareaPredecesora.PersistenceState = PersistenceStateEnum.unchanged;
                    }
                    foreach (PlanningTareasDivision planningTareaDiv in planning.TareasDivision)
                    {
                        if (planningTareaDiv.PersistenceState == PersistenceStateEnum.added)
                            planningTareaDiv.PersistenceState = PersistenceStateEnum.changed;
                        else
                            planningTareaDiv.PersistenceState = PersistenceStateEnum.unchanged;
                    }

                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
        } //FIN METODO

        /// <summary>
        /// Delegates to the version object's own IsValid(); writePrimeraVersionPlanning throws
        /// InvalidObjectException when it fails.
        /// </summary>
        public bool isValidPlanningVersiones(PlanningVersiones planning)
        {
            return planning.IsValid();
        }

        /// <summary>
        /// Service wrapper around deletePlanningVersiones that reports the deleted id as primary
        /// key or a translated failure result.
        /// </summary>
        public BusinessResult processDeletePlanningVersiones(string obrCod, string tPreCod, long idVersion)
        {
            BusinessResult businessResult;
            try
            {
                deletePlanningVersiones(obrCod, tPreCod, idVersion);
                businessResult = new BusinessResult();
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "VersionId", Value = idVersion.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                    .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = idVersion.ToString() } },
                    commonAttributes.Translator.Translate("la versión no se pudo eliminar, ocurrió un error interno"),
                    commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }
            return businessResult;
        }


        /// <summary>
        /// Deletes a version and everything under it in one transaction.
        /// </summary>
        public void deletePlanningVersiones(string obrCod, string tPreCod, long idVersion)
        {
            try
            {
                getInstance().beginTransaction();

                // Divisions go first, then predecessor links, then tasks, and the version row
                // comes last, so child rows are cleared before the row they depend on.
                PlanningTareasDivisionDataBaseContainer dataBaseTareasDivision = new PlanningTareasDivisionDataBaseContainer(dataBaseAccess);
                dataBaseTareasDivision.deleteByVersion(obrCod, tPreCod, idVersion);

                PlanningTareasPredecesorasDataBaseContainer dataBaseTareasPredecesoras = new PlanningTareasPredecesorasDataBaseContainer(dataBaseAccess);
                dataBaseTareasPredecesoras.deleteByVersion(obrCod, tPreCod, idVersion);

                PlanningTareasDataBaseContainer dataBaseTareas = new PlanningTareasDataBaseContainer(dataBaseAccess);
                dataBaseTareas.deleteByVersion(obrCod, tPreCod, idVersion);

                // The version row is identified by work code, budget code and version id.
                PlanningVersionesDataBase planningVersionesDataBase = new PlanningVersionesDataBase(dataBaseAccess);
                planningVersionesDataBase.setOBRCOD(obrCod);
                planningVersionesDataBase.setTPRECOD(tPreCod);
                planningVersionesDataBase.setIDVERSION(idVersion);
                planningVersionesDataBase.delete();

                getInstance().commitTransaction();
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Deletes by the object's key fields and then marks the object deleted; a failed delete
        /// leaves the object state unchanged.
        /// </summary>
        public void deletePlanningVersiones(PlanningVersiones planning)
        {
            deletePlanningVersiones(planning.ObrCod, planning.TPreCod, planning.IdVersion);
            planning.setDeleted();
        }

        /// <summary>
        /// Service wrapper that lists every version of a work and budget, with Count equal to the
        /// number of versions read.
        /// </summary>
        public BusinessReadResult<PlanningVersiones> processReadPlanningVersionesByObra(string obrCod, string tPreCod)
        {
            BusinessReadResult<PlanningVersiones> businessReadResult;
            try
            {
                BusinessContainer<PlanningVersiones> planningVersionesBusinessContainer = readPlanningVersionesByObra(obrCod, tPreCod);
                businessReadResult = new BusinessReadResult<PlanningVersiones>();
                businessReadResult.Count = planningVersionesBusinessContainer.Count;

                foreach (PlanningVersiones planningVersiones in planningVersionesBusinessContainer)
                {
                    businessReadResult.Objects.Add(planningVersiones);
                }

                businessReadResult.IsSuccess = true;
            }
            catch (Exception ex)
            {
                businessReadResult = BusinessResultHelper<PlanningVersiones>
                    .GetBusinessReadResult(commonAttributes.Translator.Translate("Las versiones no pudieron leerse, ocurrió un error interno"),
                                                commonAttributes.UserCode, dataBaseAccess.ConnectionString, ex);
            }

            return businessReadResult;
        }


        /// <summary>
        /// Reads all versions of a work and budget as bare rows, without associated objects;
        /// readObjetosAsociados uses it to fill Versiones.
        /// </summary>
        public BusinessContainer<PlanningVersiones> readPlanningVersionesByObra(string obrCod, string tPreCod)
        {
            try
            {
                PlanningVersionesDataBaseContainer planningVersionesDataBaseContainer =
                    new PlanningVersionesDataBaseContainer(dataBaseAccess);

                planningVersionesDataBaseContainer.readByObra(obrCod, tPreCod);
                BusinessContainer<PlanningVersiones> planningVersionesBusinessContainer = new BusinessContainer<PlanningVersiones>();

                foreach (PlanningVersionesDataBase dataBaseVersiones in planningVersionesDataBaseContainer)
                {
                    planningVersionesBusinessContainer.Add(objectDataBaseToObject(dataBaseVersiones));
                }
                return planningVersionesBusinessContainer;
            }
            catch (Persistence.PersistenceException pex)
            {
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                throw new OrathorException(ex.Message, ex);
            }
        }

        #region Conversiones Objeto-BD

        /// <summary>
        /// Copies a version row into a business object; LineaBase, Bloqueada, Activa,
        /// ActualizarAvance and ActualizarFechaInicio are true only for the stored value "S".
        /// </summary>
        private PlanningVersiones objectDataBaseToObject(PlanningVersionesDataBase planningVersionesDataBase)
        {
            PlanningVersiones planningVersiones = new PlanningVersiones();
            planningVersiones.ObrCod = planningVersionesDataBase.getOBRCOD();
            planningVersiones.TPreCod = planningVersionesDataBase.getTPRECOD();
            planningVersiones.IdVersion = planningVersionesDataBase.getIDVERSION();
            planningVersiones.IdCalendario = planningVersionesDataBase.getIDCALENDARIO();
            planningVersiones.FechaInicio = planningVersionesDataBase.getFECHAINICIO();
            planningVersiones.FechaFin = planningVersionesDataBase.getFECHAFIN();
            planningVersiones.LineaBase = planningVersionesDataBase.getLINEABASE().Equals("S");
            planningVersiones.Bloqueada = planningVersionesDataBase.getBLOQUEADA().Equals("S");
            planningVersiones.Activa = planningVersionesDataBase.getACTIVA().Equals("S");
            planningVersiones.ActualizarAvance = planningVersionesDataBase.getACTUALIZARAVANCE().Equals("S");
            planningVersiones.ActualizarFechaInicio = planningVersionesDataBase.getACTUALIZARFECHAINICIO().Equals("S");
            planningVersiones.FechaAlta = planningVersionesDataBase.getFECHAALTA();
            planningVersiones.UsuarioAlta = planningVersionesDataBase.getUSUARIOALTA();
            planningVersiones.FechaModificacion = planningVersionesDataBase.getFECHAMODIFICACION();
            planningVersiones.UsuarioModificacion = planningVersionesDataBase.getUSUARIOMODIFICACION();

            // The fresh object is marked unchanged so the assignments are not taken as edits.
            planningVersiones.PersistenceState = PersistenceStateEnum.unchanged;

            return planningVersiones;
        }

        /// <summary>
        /// Builds a persistence version from a business version, writing each flag as "S" or "N"
        /// and copying dates, user codes and keys directly.
        /// </summary>
        private Persistence.PlanificacionObra.Gantt.PlanningVersionesDataBase objectToObjectDataBase(PlanningVersiones planning)
        {
            Persistence.PlanificacionObra.Gantt.PlanningVersionesDataBase planningVersionesDataBase = new Persistence.PlanificacionObra.Gantt.PlanningVersionesDataBase(dataBaseAccess);
            planningVersionesDataBase.setOBRCOD(planning.ObrCod);
            planningVersionesDataBase.setTPRECOD(planning.TPreCod);
            planningVersionesDataBase.setIDVERSION(planning.IdVersion);
            planningVersionesDataBase.setIDCALENDARIO(planning.IdCalendario);
            planningVersionesDataBase.setFECHAINICIO(planning.FechaInicio);
            planningVersionesDataBase.setFECHAFIN(planning.FechaFin);
            planningVersionesDataBase.setLINEABASE(planning.LineaBase ? "S" : "N");
            planningVersionesDataBase.setBLOQUEADA(planning.Bloqueada ? "S" : "N");
            planningVersionesDataBase.setACTIVA(planning.Activa ? "S" : "N");
            planningVersionesDataBase.setACTUALIZARAVANCE(planning.ActualizarAvance ? "S" : "N");
            planningVersionesDataBase.setACTUALIZARFECHAINICIO(planning.ActualizarFechaInicio ? "S" : "N");
            planningVersionesDataBase.setFECHAALTA(planning.FechaAlta);
            planningVersionesDataBase.setUSUARIOALTA(planning.UsuarioAlta);
            planningVersionesDataBase.setFECHAMODIFICACION(planning.FechaModificacion);
            planningVersionesDataBase.setUSUARIOMODIFICACION(planning.UsuarioModificacion);

            return planningVersionesDataBase;
        }

        #endregion

        /// <summary>
        /// Fills display-only fields of a version: the modifying user's name and the number of
        /// quantity decimals of the budget.
        /// </summary>
        private void readDescripcionAsociados(PlanningVersiones planning)
        {
            //Buscar nombre del Usuario Modificacion
            Core.Seguridad.Usuario usuarioMod = getInstance().readUsuarioBCtl(planning.UsuarioModificacion);
            // When the user code matches no user, the name is set to string.Empty rather than left
            // null.
            planning.UsuarioModificacionNombre = (usuarioMod != null) ? usuarioMod.Nombre : string.Empty;

            //buscar el decimal cantidad en presupuesto
            planning.CantidadDecimales = getInstance().getDecimalesCantidadPresupuesto(planning.ObrCod, planning.TPreCod);

            // The state is reset at the end because the properties just assigned should not count
            // as changes to the version.
            planning.PersistenceState = PersistenceStateEnum.unchanged;
        }

        /// <summary>
        /// Loads everything that hangs off a version: the sibling versions of the same work and
        /// budget, the task tree, the flat task list, the predecessor links and the divisions.
        /// </summary>
        private void readObjetosAsociados(PlanningVersiones planning)
        {
            planning.Versiones = readPlanningVersionesByObra(planning.ObrCod, planning.TPreCod);
            // ArbolTareas is built by getArbolPlanningByVersion, which runs its own transaction
            // and updates stored units while reading.
            planning.ArbolTareas = getArbolPlanningByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);
            planning.Tareas = readPlanningTareasByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);
            planning.TareasPredecesoras = readPlanningTareasPredecesorasByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);
            planning.TareasDivision = readPlanningTareasDivisionByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);

            // The state is reset after loading so the freshly assigned collections do not leave
            // the version marked as changed.
            planning.PersistenceState = PersistenceStateEnum.unchanged;
        }

        /// <summary>
        /// Service wrapper for the first version of a plan; on success Other holds the fully
        /// re-read version and the key holds the id assigned during the write.
        /// </summary>
        public BusinessResult processWritePrimeraVersionPlanning(PlanningVersiones planning)
        {
            BusinessResult businessResult;
            try
            {
                businessResult = new BusinessResult();
                // Other is assigned before the primary key is added, and the write sets
                // planning.IdVersion, so the reported key is the newly allocated id.
                businessResult.Other = writePrimeraVersionPlanning(planning);
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ioex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() } },
                   commonAttributes.Translator.Translate("Versión es inválida"), commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString, commonAttributes.Translator, ioex);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() } },
                   commonAttributes.Translator.Translate("la versión no se pudo crear, ocurrió un error interno"),
                   commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Writes the first version of a plan with its tasks and returns the version as re-read
        /// from the database; when IsValid() fails it throws InvalidObjectException with the broken
        /// rules instead of doing nothing.
        /// </summary>
        public PlanningVersiones writePrimeraVersionPlanning(PlanningVersiones planning)
        {
            if (isValidPlanningVersiones(planning))
            {
                try
                {
                    getInstance().beginTransaction();
                    PlanningVersionesDataBase planningVersionesDataBase = objectToObjectDataBase(planning);
                    planningVersionesDataBase.setIDVERSION(planningVersionesDataBase.getNextId(planningVersionesDataBase.getOBRCOD(), planningVersionesDataBase.getTPRECOD()));
                    planningVersionesDataBase.write();

                    planning.IdVersion = planningVersionesDataBase.getIDVERSION();
                    foreach (PlanningTareas planningTarea in planning.Tareas)
                    {
                        planningTarea.IdVersion = planning.IdVersion;
                        // Every task of a first version starts with Completado set to 0, whatever
                        // value the incoming object held.
                        planningTarea.Completado = 0;
                        PlanningTareasDataBase planningTareasDataBase = objectToObjectDataBase(planningTarea);
                        planningTareasDataBase.write();
                    }

                    // When the new version is active, updateVersionActivada is called with the new
                    // id after the tasks are written, as in writePlanningVersiones.
                    if (planning.Activa)
                    {
                        //inactivar las demas
                        PlanningVersionesDataBaseContainer dataBasePlanningVersiones = new PlanningVersionesDataBaseContainer(dataBaseAccess);
                        dataBasePlanningVersiones.updateVersionActivada(planning.ObrCod, planning.TPreCod, planning.IdVersion);
                    }

                    getInstance().commitTransaction();
                    planning.PersistenceState = PersistenceStateEnum.unchanged;

                    foreach (PlanningTareas planningTarea in planning.Tareas)
                    {
                        if (planningTarea.PersistenceState == PersistenceStateEnum.added)
                            planningTarea.PersistenceState = PersistenceStateEnum.changed;
                        else
                            planningTarea.PersistenceState = PersistenceStateEnum.unchanged;
                    }

                    // The returned object is a full re-read through readPlanningVersiones, so it
                    // carries the tree, tasks and links exactly as stored, not the instance passed
                    // in.
                    return readPlanningVersiones(planning.ObrCod, planning.TPreCod, planning.IdVersion);
                }
                catch (Persistence.PersistenceException pex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(pex.Message, pex);
                }
                catch (Exception ex)
                {
                    getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }
            }
            else
            {
                // Invalid input is reported by throwing, so processWritePrimeraVersionPlanning
                // turns it into the "Versión es inválida" result.
                throw new InvalidObjectException(planning.GetBrokenRules());
            }
        }

        /// <summary>
        /// Service wrapper around copiarVersionPlanning; on success the primary key is the id of
        /// the new copy, while failure results use the source version's id.
        /// </summary>
        public BusinessResult processCopiarVersionPlanning(PlanningVersiones planning)
        {
            BusinessResult businessResult;
            try
            {
                PlanningVersiones nuevaVersion = copiarVersionPlanning(planning);
                businessResult = new BusinessResult();
                businessResult.Other = nuevaVersion;
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "VersionId", Value = nuevaVersion.IdVersion.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ioex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() } },
                   commonAttributes.Translator.Translate("Versión es inválida"), commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString, commonAttributes.Translator, ioex);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() } },
                   commonAttributes.Translator.Translate("la versión no se pudo crear, ocurrió un error interno"),
                   commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Creates a new version copied from an existing one, first rebuilding the task list from
        /// the budget when isSincronizarPlanning reports a difference, then applying the caller's
        /// flags, dates and users and writing it as a new version.
        /// </summary>
        public PlanningVersiones copiarVersionPlanning(PlanningVersiones planning)
        {
            try
            {
                PlanningVersiones nuevaVersion;
                // The synchronized path returns an unsaved in-memory version whose tasks and
                // predecessor links match the current budget; the other path is a plain full read
                // of the stored version.
                if (isSincronizarPlanning(planning.ObrCod, planning.TPreCod, planning.IdVersion))
                    nuevaVersion = sincronizarPlanningBase(planning.ObrCod, planning.TPreCod, planning.IdVersion);
                else
                    nuevaVersion = readPlanningVersiones(planning.ObrCod, planning.TPreCod, planning.IdVersion);

                // Flags, creation and modification data come from the caller's object, while
                // calendar and dates stay as in the source version.
                nuevaVersion.Bloqueada = planning.Bloqueada;
                nuevaVersion.LineaBase = planning.LineaBase;
                nuevaVersion.Activa = planning.Activa;
                nuevaVersion.ActualizarAvance = planning.ActualizarAvance;
                nuevaVersion.ActualizarFechaInicio = planning.ActualizarFechaInicio;
                nuevaVersion.FechaAlta = planning.FechaAlta;
                nuevaVersion.UsuarioAlta = planning.UsuarioAlta;
                nuevaVersion.FechaModificacion = planning.FechaModificacion;
                nuevaVersion.UsuarioModificacion = planning.UsuarioModificacion;

                // writePlanningVersiones allocates a new id and rewrites every child with it, so
                // the source version stays untouched.
                writePlanningVersiones(nuevaVersion);

                // Re-reads the copy by its new id so the caller gets the stored state with its
                // tree and collections filled.
                return readPlanningVersiones(nuevaVersion.ObrCod, nuevaVersion.TPreCod, nuevaVersion.IdVersion);
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Service wrapper around sincronizarPlanning; success returns the re-read version in
        /// Other, and both failure paths report the requested idVersion.
        /// </summary>
        public BusinessResult processSincronizarPlanning(string idObra, string idPresupuesto, long idVersion)
        {
            BusinessResult businessResult;
            try
            {
                PlanningVersiones planning = sincronizarPlanning(idObra, idPresupuesto, idVersion);
                businessResult = new BusinessResult();
                businessResult.Other = planning;
                businessResult.PrimaryKey.Add(new FieldValuePair() { Name = "VersionId", Value = planning.IdVersion.ToString() });
                businessResult.IsSuccess = true;
            }
            catch (InvalidObjectException ioex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = idVersion.ToString() } },
                   commonAttributes.Translator.Translate("Versión es inválida"), commonAttributes.UserCode,
                    dataBaseAccess.ConnectionString, commonAttributes.Translator, ioex);
            }
            catch (Exception ex)
            {
                businessResult = BusinessResultHelper<PlanningVersiones>
                   .GetBusinessResult(new List<FieldValuePair>() { new FieldValuePair() { Name = "VersionId", Value = idVersion.ToString() } },
                   commonAttributes.Translator.Translate("la versión no se pudo sincronizar, ocurrió un error interno"),
                   commonAttributes.UserCode, dataBaseAccess.ConnectionString, commonAttributes.Translator, ex);
            }

            return businessResult;
        }

        /// <summary>
        /// Builds in memory, without saving, a version whose task list follows the current budget:
        /// the project task, then for each chapter its chapter task and its work-unit tasks,
        /// reusing stored tasks where they exist and creating new ones otherwise, then re-links
        /// predecessors.
        /// </summary>
        public PlanningVersiones sincronizarPlanningBase(string idObra, string idPresupuesto, long idVersion)
        {
            try
            {
                PlanningVersiones planning;
                // An idVersion of 0 selects the work's active version instead of a specific one.
                if (idVersion == 0)
                    planning = readPlanningVersionesBaseActiva(idObra, idPresupuesto);
                else
                    planning = readPlanningVersionesBase(idObra, idPresupuesto, idVersion);

                // Task id 1 is read as the version's first task and always goes first in Tareas,
                // ahead of every chapter.
                PlanningTareas tareaProyecto = readPlanningTareas(planning.ObrCod, planning.TPreCod, planning.IdVersion, 1);
                planning.Tareas.Add(tareaProyecto);

                CapituloDataBaseContainer dataBaseCapitulos = new CapituloDataBaseContainer(dataBaseAccess);
                // Chapters are walked in chapter-code order, which sets the order of tasks and
                // therefore the ids they receive in the renumbering below.
                dataBaseCapitulos.readOrderByCapCod(planning.ObrCod, planning.TPreCod);

                foreach (CapituloDataBase dataBaseCapitulo in dataBaseCapitulos)
                {
                    // An existing chapter task is reused as stored, keeping its dates, durations
                    // and settings.
                    PlanningTareas tareaCapitulo = readPlanningTareasCapitulo(planning.ObrCod, planning.TPreCod, planning.IdVersion, dataBaseCapitulo.getCapCod());
                    // A missing chapter task is created with defaults: type "CAP", the version's
                    // calendar, an EDT code built from the keys, and today from 08:00 to 17:00.
                    if (tareaCapitulo == null)
                    {
                        tareaCapitulo = new PlanningTareas();
                        tareaCapitulo.ObrCod = planning.ObrCod;
                        tareaCapitulo.TPreCod = planning.TPreCod;
                        tareaCapitulo.IdVersion = planning.IdVersion;
                        // New tasks start with IdTarea 0; the renumbering loop gives them real ids
                        // before anything is written.
                        tareaCapitulo.IdTarea = 0;
                        tareaCapitulo.ModoManual = false;
                        tareaCapitulo.TipoTarea = "CAP";
                        tareaCapitulo.CapCod = dataBaseCapitulo.getCapCod();
                        tareaCapitulo.IdCalendario = planning.IdCalendario;
                        // The EDT code joins work, budget and chapter with "|", for example
                        // "W1|P1|01" for work W1, budget P1 and chapter 01.
                        tareaCapitulo.CodigoEdt = planning.ObrCod + "|" + planning.TPreCod + "|" + dataBaseCapitulo.getCapCod();
                        tareaCapitulo.DuracionTipo = "DIA";
                        tareaCapitulo.FechaInicio = DateTime.Today.AddHours(8);
                        tareaCapitulo.FechaFin = DateTime.Today.AddHours(17);
                        tareaCapitulo.Estimada = true;
                        tareaCapitulo.Prioridad = 0;
                        tareaCapitulo.Activa = true;
                        tareaCapitulo.Hito = false;
                    }
                    planning.Tareas.Add(tareaCapitulo);

                    // Work units are taken from the budget for each chapter, so units removed from
                    // the budget do not appear in the rebuilt list.
                    string[][] descompuestos = getInstance().getDescompuestosCapitulo(planning.ObrCod, planning.TPreCod, tareaCapitulo.CapCod);
                    foreach (string[] lineaDescomp in descompuestos)
                    {
                        // The contract column is parsed with long.Parse for the lookup; a stored
                        // task for the same chapter, code and contract is reused unchanged.
                        PlanningTareas tareaDescomp = readPlanningTareasDescompuesto(planning.ObrCod, planning.TPreCod, planning.IdVersion, dataBaseCapitulo.getCapCod(),
                            lineaDescomp[(int)enum_Descomp.codDescomp], long.Parse(lineaDescomp[(int)enum_Descomp.codContrato]));
                        if (tareaDescomp == null)
                        {
                            tareaDescomp = new PlanningTareas();
                            tareaDescomp.ObrCod = planning.ObrCod;
                            tareaDescomp.TPreCod = planning.TPreCod;
                            tareaDescomp.IdVersion = planning.IdVersion;
                            tareaDescomp.IdTarea = 0;
                            tareaDescomp.ModoManual = false;
                            tareaDescomp.TipoTarea = "UOB";
                            tareaDescomp.CapCod = dataBaseCapitulo.getCapCod();
                            tareaDescomp.ParDesCon = long.Parse(lineaDescomp[(int)enum_Descomp.codContrato]);
                            tareaDescomp.ParDesCod = lineaDescomp[(int)enum_Descomp.codDescomp];
                            tareaDescomp.IdCalendario = planning.IdCalendario;
                            // A work-unit EDT code adds the work-unit code and contract, for
                            // example "W1|P1|01|U01|3".
                            tareaDescomp.CodigoEdt = planning.ObrCod + "|" + planning.TPreCod + "|" + tareaDescomp.CapCod + "|" + tareaDescomp.ParDesCod + "|" + tareaDescomp.ParDesCon;
                            tareaDescomp.Unidades = decimal.Parse(lineaDescomp[(int)enum_Descomp.unidades]);
                            tareaDescomp.FechaInicio = DateTime.Today.AddHours(8);
                            tareaDescomp.FechaFin = DateTime.Today.AddHours(17);
                            tareaDescomp.Estimada = true;
                            tareaDescomp.Prioridad = 0;
                            tareaDescomp.Activa = true;
                            tareaDescomp.Hito = false;
                            tareaDescomp.Completado = 0;
                            // New work-unit tasks measure duration in "HOR", whereas new chapter
                            // tasks use "DIA".
                            tareaDescomp.DuracionTipo = "HOR";

                            // As in getArbolPlanning, an estimate of 0 falls back to a duration of
                            // 8.
                            long duracionEstimada = getInstance().getDuracionTareaUnidadDeObra(planning.ObrCod, dataBaseCapitulo.getCapCod(), lineaDescomp[(int)enum_Descomp.codDescomp], int.Parse(lineaDescomp[(int)enum_Descomp.codContrato]));

                            if (duracionEstimada != 0)
                                tareaDescomp.Duracion = duracionEstimada;
                            else
                                tareaDescomp.Duracion = 8;
                        }
                        planning.Tareas.Add(tareaDescomp);
                    }
                }

                // Each stored predecessor link is given an integer key from indiceRelacion, and
                // two dictionaries under the same key hold the pair of task objects and the
                // original link.
                int indiceRelacion = 1;
                Dictionary<int, BusinessContainer<PlanningTareas>> relaciones = new Dictionary<int, BusinessContainer<PlanningTareas>>();
                Dictionary<int, PlanningTareasPredecesoras> predecesorasRelacion = new Dictionary<int, PlanningTareasPredecesoras>();
                BusinessContainer<PlanningTareasPredecesoras> predecesorasActuales = readPlanningTareasPredecesorasByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);

                foreach (PlanningTareasPredecesoras predecesora in predecesorasActuales)
                {
                    BusinessContainer<PlanningTareas> relacion = new BusinessContainer<PlanningTareas>();
                    // Links are matched against tasks by their old ids, which is possible only
                    // because the renumbering has not happened yet.
                    PlanningTareas tareaOrigen = planning.Tareas.Where(x => x.IdTarea == predecesora.IdTarea).FirstOrDefault();
                    PlanningTareas tareaAnterior = planning.Tareas.Where(x => x.IdTarea == predecesora.IdTareaPredecesora).FirstOrDefault();

                    // A link whose task or predecessor is not in the rebuilt list, for example
                    // because its work unit left the budget, is dropped.
                    if (tareaOrigen != null && tareaAnterior != null)
                    {
                        tareaOrigen.Predecesoras.Add(predecesora);
                        relacion.Add(tareaOrigen);
                        relacion.Add(tareaAnterior);
                        relaciones.Add(indiceRelacion, relacion);
                        predecesorasRelacion.Add(indiceRelacion, predecesora);
                    }
                    // The index grows even for dropped links, so dictionary keys can have gaps;
                    // for example if the second of three links is dropped, the keys are 1 and 3.
                    indiceRelacion++;
                }

                // Tasks are renumbered 1, 2, 3… in list order; since the list starts with the
                // project task read as id 1, that task keeps id 1.
                int idTareaNuevo = 1;
                foreach (PlanningTareas tareaRenumerar in planning.Tareas)
                {
                    tareaRenumerar.IdTarea = idTareaNuevo;
                    idTareaNuevo++;
                }

                // Each kept link is rebuilt against the renumbered tasks so that it points at the
                // new ids.
                foreach (int claveRelacion in relaciones.Keys)
                {
                    BusinessContainer<PlanningTareas> relacion = relaciones[claveRelacion];
                    PlanningTareasPredecesoras predecesoraOriginal = predecesorasRelacion[claveRelacion];
                    // Tasks are found again by TipoTarea, CapCod, ParDesCod and ParDesCon rather
                    // than by object identity, taking the first match in list order.
                    PlanningTareas tareaOrigen = planning.Tareas.Where(x => x.TipoTarea == relacion[0].TipoTarea && x.CapCod == relacion[0].CapCod
                        && x.ParDesCod == relacion[0].ParDesCod && x.ParDesCon == relacion[0].ParDesCon).FirstOrDefault();
                    PlanningTareas tareaAnterior = planning.Tareas.Where(x => x.TipoTarea == relacion[1].TipoTarea && x.CapCod == relacion[1].CapCod
                        && x.ParDesCod == relacion[1].ParDesCod && x.ParDesCon == relacion[1].ParDesCon).FirstOrDefault();

                    // The rebuilt link copies Tipo, Postergar and PostergarTipo from the original
                    // and uses the new ids; it is only added to TareasPredecesoras in memory.
                    PlanningTareasPredecesoras nuevaPredecesora = new PlanningTareasPredecesoras();
                    nuevaPredecesora.ObrCod = planning.ObrCod;
                    nuevaPredecesora.TPreCod = planning.TPreCod;
                    nuevaPredecesora.IdVersion = planning.IdVersion;
                    nuevaPredecesora.IdTarea = tareaOrigen.IdTarea;
                    nuevaPredecesora.IdTareaPredecesora = tareaAnterior.IdTarea;
                    nuevaPredecesora.Tipo = predecesoraOriginal.Tipo;
                    nuevaPredecesora.Postergar = predecesoraOriginal.Postergar;
                    nuevaPredecesora.PostergarTipo = predecesoraOriginal.PostergarTipo;

                    planning.TareasPredecesoras.Add(nuevaPredecesora);
                }

                // Nothing is written here; sincronizarPlanning persists the result, while
                // copiarVersionPlanning writes it as a new version.
                return planning;
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Synchronizes a stored version in place: rebuilds its tasks and links with
        /// sincronizarPlanningBase, replaces the stored rows in one transaction and returns the
        /// re-read version.
        /// </summary>
        public PlanningVersiones sincronizarPlanning(string idObra, string idPresupuesto, long idVersion)
        {
            try
            {
                PlanningVersiones planning = sincronizarPlanningBase(idObra, idPresupuesto, idVersion);

                // The transaction begins only after the in-memory rebuild, so the stored rows
                // remain in place while the rebuild reads them.
                getInstance().beginTransaction();

                // Divisions, links and tasks of the version are deleted in that order before
                // rewriting, and divisions are not written back, so a synchronized version ends
                // with no division rows.
                PlanningTareasDivisionDataBaseContainer dataBaseTareasDivision = new PlanningTareasDivisionDataBaseContainer(dataBaseAccess);
                dataBaseTareasDivision.deleteByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);

                PlanningTareasPredecesorasDataBaseContainer dataBaseTareasPredecesoras = new PlanningTareasPredecesorasDataBaseContainer(dataBaseAccess);
                dataBaseTareasPredecesoras.deleteByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);

                PlanningTareasDataBaseContainer dataBaseTareas = new PlanningTareasDataBaseContainer(dataBaseAccess);
                dataBaseTareas.deleteByVersion(planning.ObrCod, planning.TPreCod, planning.IdVersion);

                // Every task, reused or new, is inserted with write(), since all task rows of the
                // version were deleted just above.
                foreach (PlanningTareas planningTarea in planning.Tareas)
                {
                    PlanningTareasDataBase planningTareasDataBase = objectToObjectDataBase(planningTarea);
                    planningTareasDataBase.write();
                }
                foreach (PlanningTareasPredecesoras planningTareaPredecesora in planning.TareasPredecesoras)
                {
                    PlanningTareasPredecesorasDataBase planningTareasPredecesorasDataBase = objectToObjectDataBase(planningTareaPredecesora);
                    planningTareasPredecesorasDataBase.write();
                }

                // Commit makes the delete-and-rewrite visible as one change; on failure the catch
                // blocks roll it back.
                getInstance().commitTransaction();

                // Returns a full re-read, which rebuilds the tree and runs its unit refresh on the
                // newly written rows.
                return readPlanningVersiones(planning.ObrCod, planning.TPreCod, planning.IdVersion);
            }
            catch (Persistence.PersistenceException pex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(pex.Message, pex);
            }
            catch (Exception ex)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reports whether a version's tasks no longer match the budget, returning true on the
        /// first difference in count, order or keys of chapters and work units, and false only when
        /// everything lines up position by position.
        /// </summary>
        public bool isSincronizarPlanning(string idObra, string idPresupuesto, long idVersion)
        {
            PlanningVersiones planning;
            // As in sincronizarPlanningBase, an idVersion of 0 means the active version.
            if (idVersion == 0)
                planning = readPlanningVersionesBaseActiva(idObra, idPresupuesto);
            else
                planning = readPlanningVersionesBase(idObra, idPresupuesto, idVersion);

            BusinessContainer<Capitulo> capitulos = getInstance().readCapitulosOrder(idObra, idPresupuesto);
            BusinessContainer<PlanningTareas> tareasCapitulo = readPlanningTareasByTipo(idObra, idPresupuesto, planning.IdVersion, "CAP");

            // A different number of chapters and chapter tasks is enough to require
            // synchronization.
            if (tareasCapitulo.Count != capitulos.Count)
                return true;

            BusinessContainer<Descompuesto> descompuestos = getInstance().readDescompuestos(idObra, idPresupuesto);
            BusinessContainer<PlanningTareas> tareasDescompuesto = readPlanningTareasByTipo(idObra, idPresupuesto, planning.IdVersion, "UOB");

            // The same count test is applied to work units against "UOB" tasks.
            if (descompuestos.Count != tareasDescompuesto.Count)
                return true;

            // The comparison is by position, so both lists must come back in the same order;
            // chapters 01, 02, 03 against tasks 01, 03, 02 fail at index 1 and return true.
            for (int i = 0; i < capitulos.Count; i++)
            {
                if (capitulos[i].Codigo != tareasCapitulo[i].CapCod)
                    return true;
            }

            for (int i = 0; i < descompuestos.Count; i++)
            {
                // Work units are compared on a "chapter|code|contract" key, for example "01|U01|3"
                // against the task's CapCod, ParDesCod and ParDesCon joined the same way.
                string claveDescompuesto = descompuestos[i].Capitulo + "|" + descompuestos[i].Codigo + "|" + descompuestos[i].Contrato.ToString();
                string claveTarea = tareasDescompuesto[i].CapCod + "|" + tareasDescompuesto[i].ParDesCod + "|" + tareasDescompuesto[i].ParDesCon.ToString();

                if (claveDescompuesto != claveTarea)
                    return true;
            }

            // Reached only when counts match and every position agrees for both chapters and work
            // units.
            return false;
        }

        #endregion
    }
}
