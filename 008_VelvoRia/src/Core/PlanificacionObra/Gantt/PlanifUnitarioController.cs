/*
 * Moves planning unit records (PlanifUnitario) between the business object and the
 * PLANUNITARIODataBase persistence row, and offers list queries, existence checks, single reads,
 * and transactional updates, writes and deletes. A single record is addressed by a seven-part key:
 * CodObra, CodPresupuesto, IdVersion, CodCapitulo, CodDescomp, CodContrato and IdUnitario. Each
 * call sets these on a fresh PLANUNITARIODataBase before running exists, read, update, write or
 * delete. List queries fill a PLANUNITARIODataBaseContainer and flatten each row into a string
 * array whose column layout differs per method. Writes and deletes run inside a transaction taken
 * from getInstance(), committed on success and rolled back when an exception is caught.
 */
using System;
using VelvoRia.Persistence;
using VelvoRia.Core.Util;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.PlanificacionObra.Gantt;


namespace VelvoRia.Core.PlanificacionObra.Gantt
{
    /// <summary>
    /// Declares no fields of its own: dataBaseAccess and getInstance() come from BaseController,
    /// and every method builds its own persistence objects, so calls share no state here beyond
    /// that base.
    /// </summary>
    internal class PlanifUnitarioController : BaseController
    {
        #region Public Methods

            #region Constructors

            /// <summary>
            /// Both arguments go straight to BaseController; dataBaseAccess is later handed to
            /// every PLANUNITARIODataBase and container created in this class.
            /// </summary>
            public PlanifUnitarioController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes)
            : base (dataBaseAccess, commonAtributes)
            {}
        
            #endregion

            /// <summary>
            /// Only constructs the entity; nothing is read or stored, and its persistence state is
            /// whatever PlanifUnitario's constructor sets.
            /// </summary>
            public PlanifUnitario createPlanifUnitario()
            {
                return new PlanifUnitario();
            }

            /// <summary>
            /// Lists the units of one descompuesto in one budget version as 10-column rows: 0
            /// CodObra, 1 CodPresupuesto, 2 CodDescomp, 3 CodUnitario, 4 DescUnitario, 5
            /// CodContrato, 6 IdUnitario, 7 Unidades, 8 Trabajo, 9 Costo. IdVersion and CodCapitulo
            /// are left out, so the indexes do not line up with getPlanifUnitarioByDesc.
            /// </summary>
            public String[][] getPlanifUnitarioObraDescompuesto(String codObra, String codPresupuesto, String codDescomp, Int32 codVersion)
            {
                try
                {
                    PLANUNITARIODataBaseContainer pLANUNITARIODataBaseContainer = new PLANUNITARIODataBaseContainer(this.dataBaseAccess);
                    // The query fills the container in place; the rows are then read by
                    // enumerating the same container.
                    pLANUNITARIODataBaseContainer.getUnitarioObraDescompuesto(codObra, codPresupuesto, codDescomp, codVersion);

                    // Sized from Count before the loop, so when nothing matches the caller gets a
                    // zero-length array, not null.
                    String[][] unitario = new String[pLANUNITARIODataBaseContainer.Count][];
                    Int32 iiIndex = 0;
                    
                    foreach (PLANUNITARIODataBase dataBase in pLANUNITARIODataBaseContainer)
                    {
                        String[] row = new String[10];

                        row[0] = dataBase.getCodObra();
                        row[1] = dataBase.getCodPresupuesto();
                        row[2] = dataBase.getCodDescomp();
                        row[3] = dataBase.getCodUnitario();
                        row[4] = dataBase.getDescUnitario();
                        // Non-string values are turned into text with their own ToString, so
                        // callers must parse columns 5 to 9 back to numbers themselves.
                        row[5] = dataBase.getCodContrato().ToString();
                        row[6] = dataBase.getIdUnitario().ToString();
                        row[7] = dataBase.getUnidades().ToString();
                        row[8] = dataBase.getTrabajo().ToString();
                        row[9] = dataBase.getCosto().ToString();

                        // iiIndex follows the enumeration order, so the row order is the order in
                        // which the container yields its records.
                        unitario[iiIndex] = row;
                        iiIndex++;
                    }

                    return unitario;
                }
                    catch (PersistenceException ex)
                {
                    // PersistenceException and any other exception are wrapped the same way,
                    // keeping the message and the original as inner exception and setting no
                    // ActionOnCatch.
                    throw new OrathorException(ex.Message, ex);
                }
                    catch (Exception ex)
                {
                    throw new OrathorException(ex.Message, ex);
                }
            }

            /// <summary>
            /// Checks a record by its full seven-part key without loading it; only the key setters
            /// run before exists().
            /// </summary>
            public Boolean existsPlanifUnitario(String codObra, String codPresupuesto, Int32 idVersion, String codCapitulo, String codDescomp, Int32 codContrato, Int32 idUnitario)
            {
                try
                {
                    PLANUNITARIODataBase dataBase = new PLANUNITARIODataBase(this.dataBaseAccess);
                    
                    dataBase.setCodObra(codObra);
                    dataBase.setCodPresupuesto(codPresupuesto);
                    dataBase.setIdVersion(idVersion);
                    dataBase.setCodCapitulo(codCapitulo);
                    dataBase.setCodDescomp(codDescomp);
                    dataBase.setCodContrato(codContrato);
                    dataBase.setIdUnitario(idUnitario);
                    return dataBase.exists();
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
            /// Uses the same seven-part key as existsPlanifUnitario and deletePlanifUnitario.
            /// </summary>
            public PlanifUnitario readPlanifUnitario(String codObra, String codPresupuesto, Int32 idVersion
						, String codCapitulo, String codDescomp, Int32 codContrato, Int32 idUnitario)
            {
                try
                {
                    PLANUNITARIODataBase pLANUNITARIODataBase = new PLANUNITARIODataBase(this.dataBaseAccess);

                    pLANUNITARIODataBase.setCodObra(codObra);
                    pLANUNITARIODataBase.setCodPresupuesto(codPresupuesto);
                    pLANUNITARIODataBase.setIdVersion(idVersion);
                    pLANUNITARIODataBase.setCodCapitulo(codCapitulo);
                    pLANUNITARIODataBase.setCodDescomp(codDescomp);
                    pLANUNITARIODataBase.setCodContrato(codContrato);
                    pLANUNITARIODataBase.setIdUnitario(idUnitario);

                    // A missing row yields null rather than an exception, so callers must test the
                    // result before using it.
                    if (!pLANUNITARIODataBase.read())
                    {
                        return null;
                    }

                    // The mapper marks the result PERSISTENT because it mirrors a row that read()
                    // just loaded.
                    PlanifUnitario planifUnitario = objectDataBaseToObject(pLANUNITARIODataBase);

                    return planifUnitario;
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
            /// Delegates to the entity's own IsValid; updatePlanifUnitario and writePlanifUnitario
            /// call this first and do nothing when it returns false.
            /// </summary>
            public Boolean isValidPlanifUnitario(PlanifUnitario planifUnitario)
            {
                Boolean result = planifUnitario.IsValid();

                return result;
            }

            /// <summary>
            /// An invalid entity is skipped silently, with no exception and no transaction. The row
            /// object is built after beginTransaction, so a mapping failure is also rolled back.
            /// </summary>
            public void updatePlanifUnitario(PlanifUnitario planifUnitario)
            {
                if (this.isValidPlanifUnitario(planifUnitario))
                {
                    try
                    {
                        this.getInstance().beginTransaction();   // Ante una escritura en BD, siempre obrir una transacci∙n
                        PLANUNITARIODataBase pLANUNITARIODataBase = this.objectToObjectDataBase(planifUnitario);

                        pLANUNITARIODataBase.update();

                        this.getInstance().commitTransaction();
                        // Set only after the commit succeeds; on any failure the entity keeps its
                        // previous persistence state.
                        planifUnitario.PersistenceState = PersistenceStateEnum.PERSISTENT;

                    }
                        catch (PersistenceException ex)
                    {
                        this.getInstance().rollbackTransaction();
                        throw new OrathorException(ex.Message, ex);
                    }
                    catch (Exception ex)
                    {
                        this.getInstance().rollbackTransaction();                        
                        throw new OrathorException(ex.Message, ex);
                    }
                }
            }

            /// <summary>
            /// Same flow as updatePlanifUnitario but calls write(), and a persistence error can be
            /// tagged for display and attached to the entity.
            /// </summary>
            public void writePlanifUnitario(PlanifUnitario planifUnitario)
            {
                if (this.isValidPlanifUnitario(planifUnitario))
                {
                    try
                    {
                        this.getInstance().beginTransaction();   // Ante una escritura en BD, siempre obrir una transacci∙n
                        PLANUNITARIODataBase pLANUNITARIODataBase = this.objectToObjectDataBase(planifUnitario);
                        
                        pLANUNITARIODataBase.write();

                        this.getInstance().commitTransaction();
                        planifUnitario.PersistenceState = PersistenceStateEnum.PERSISTENT;
                    }
                        catch (PersistenceException ex)
                    {
                        this.getInstance().rollbackTransaction();
						// A PersistenceException flagged PropagateToUI gives SHOW, any other gives
						// ROOTBACK. Example: a write rejected with PropagateToUI true is rethrown
						// tagged SHOW and also recorded on the entity.
						ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.SHOW : ActionOnCatch.ROOTBACK;

                        if (ex.PropagateToUI)
                        {
                            // The message is stored under the CodUnitario key, whichever column
                            // actually caused the error.
                            planifUnitario.AddExternalError("CodUnitario", ex.Message);
                        }

                        throw new OrathorException(ex.Message, ex, action);
                    }
                    catch (Exception ex)
                    {
                        this.getInstance().rollbackTransaction();
                        // Errors not raised as PersistenceException are wrapped without an
                        // ActionOnCatch and are never attached to the entity.
                        throw new OrathorException(ex.Message, ex);
                    }                    
                }
            }

            /// <summary>
            /// Deletes by key without reading the row first; no entity is involved, so no
            /// persistence state is changed here.
            /// </summary>
            public void deletePlanifUnitario(String codObra, String codPresupuesto, Int32 idVersion, String codCapitulo, String codDescomp
						                            , Int32 codContrato, Int32 idUnitario)
            {                
                try
                {
                    this.getInstance().beginTransaction();   // Ante una escritura en BD, siempre obrir una transacci∙n
                    PLANUNITARIODataBase pLANUNITARIODataBase = new PLANUNITARIODataBase(this.dataBaseAccess);

                    pLANUNITARIODataBase.setCodObra(codObra);
                    pLANUNITARIODataBase.setCodPresupuesto(codPresupuesto);
                    pLANUNITARIODataBase.setIdVersion(idVersion);
                    pLANUNITARIODataBase.setCodCapitulo(codCapitulo);
                    pLANUNITARIODataBase.setCodDescomp(codDescomp);
                    pLANUNITARIODataBase.setCodContrato(codContrato);
                    pLANUNITARIODataBase.setIdUnitario(idUnitario);
                    
                    // The commit runs only after delete() returns normally; an exception in
                    // delete() goes to a catch that rolls back.
                    pLANUNITARIODataBase.delete();

                    this.getInstance().commitTransaction();
                }
                    catch (PersistenceException ex)
                {
                    this.getInstance().rollbackTransaction();
                    // Same SHOW/ROOTBACK choice as the write path, but there is no entity here to
                    // receive the message.
                    ActionOnCatch action = ex.PropagateToUI ? ActionOnCatch.SHOW : ActionOnCatch.ROOTBACK;

                    throw new OrathorException(ex.Message, ex, action);
                }
                    catch (Exception ex)
                {
                    this.getInstance().rollbackTransaction();
                    throw new OrathorException(ex.Message, ex);
                }                
            }
            

        #endregion

            #region Private Methods

            /// <summary>
            /// Copies all twelve fields, the seven key parts plus CodUnitario, DescUnitario,
            /// Unidades, Trabajo and Costo, into a new entity.
            /// </summary>
            private PlanifUnitario objectDataBaseToObject(PLANUNITARIODataBase pLANUNITARIODataBase)
            {
                    PlanifUnitario planifUnitario = new PlanifUnitario();

                    planifUnitario.CodObra = pLANUNITARIODataBase.getCodObra();
                    planifUnitario.CodPresupuesto = pLANUNITARIODataBase.getCodPresupuesto();
                    planifUnitario.IdVersion = pLANUNITARIODataBase.getIdVersion();
                    planifUnitario.CodCapitulo = pLANUNITARIODataBase.getCodCapitulo();
                    planifUnitario.CodDescomp = pLANUNITARIODataBase.getCodDescomp();
                    planifUnitario.CodContrato = pLANUNITARIODataBase.getCodContrato();
                    planifUnitario.IdUnitario = pLANUNITARIODataBase.getIdUnitario();
                    planifUnitario.CodUnitario = pLANUNITARIODataBase.getCodUnitario();
				    planifUnitario.DescUnitario = pLANUNITARIODataBase.getDescUnitario();
                    planifUnitario.Unidades = pLANUNITARIODataBase.getUnidades();
                    planifUnitario.Trabajo = pLANUNITARIODataBase.getTrabajo();
                    planifUnitario.Costo = pLANUNITARIODataBase.getCosto();

                    // Marked PERSISTENT because every caller passes a row that came from the
                    // database.
                    planifUnitario.PersistenceState = PersistenceStateEnum.PERSISTENT;

                    return planifUnitario;

            }

            /// <summary>
            /// Reverse of objectDataBaseToObject with the same twelve fields. Nothing reaches the
            /// database until the caller invokes update() or write() on the result, and the
            /// entity's persistence state is not carried over.
            /// </summary>
            private PLANUNITARIODataBase objectToObjectDataBase(PlanifUnitario planifUnitario)
            {
                PLANUNITARIODataBase pLANUNITARIODataBase = new PLANUNITARIODataBase(dataBaseAccess);

                pLANUNITARIODataBase.setCodObra(planifUnitario.CodObra);
                pLANUNITARIODataBase.setCodPresupuesto(planifUnitario.CodPresupuesto);
                pLANUNITARIODataBase.setIdVersion(planifUnitario.IdVersion);
                pLANUNITARIODataBase.setCodCapitulo(planifUnitario.CodCapitulo);
                pLANUNITARIODataBase.setCodDescomp(planifUnitario.CodDescomp);
                pLANUNITARIODataBase.setCodContrato(planifUnitario.CodContrato);
                pLANUNITARIODataBase.setIdUnitario(planifUnitario.IdUnitario);
                pLANUNITARIODataBase.setCodUnitario(planifUnitario.CodUnitario);
                pLANUNITARIODataBase.setDescUnitario(planifUnitario.DescUnitario);
                pLANUNITARIODataBase.setUnidades(planifUnitario.Unidades);
                pLANUNITARIODataBase.setTrabajo(planifUnitario.Trabajo);
                pLANUNITARIODataBase.setCosto(planifUnitario.Costo);
                
                return pLANUNITARIODataBase;
            }
            #endregion

            /// <summary>
            /// Searches by description, passing searchText and rows straight to readByDesc, and
            /// returns 12-column rows: 0 CodObra, 1 CodPresupuesto, 2 IdVersion, 3 CodCapitulo, 4
            /// CodDescomp, 5 CodContrato, 6 IdUnitario, 7 CodUnitario, 8 DescUnitario, 9 Unidades,
            /// 10 Trabajo, 11 Costo. Index 3 holds CodCapitulo here but CodUnitario in
            /// getPlanifUnitarioObraDescompuesto.
            /// </summary>
            public String[][] getPlanifUnitarioByDesc(String searchText, Int32 rows)
            {
                try {

                    PLANUNITARIODataBaseContainer pLANUNITARIODataBaseContainer = new PLANUNITARIODataBaseContainer(dataBaseAccess);
                    pLANUNITARIODataBaseContainer.readByDesc(searchText, rows);

                    // As in the other list methods, an empty result is a zero-length array.
                    String[][] lestUnitario = new String[pLANUNITARIODataBaseContainer.Count][];
                    Int32 iiIndex = 0;

                    foreach (PLANUNITARIODataBase dataBase in pLANUNITARIODataBaseContainer)
                    {
                        String[] row = new String[12];

                        row[0] = dataBase.getCodObra();
                        row[1] = dataBase.getCodPresupuesto();
                        row[2] = dataBase.getIdVersion().ToString();
                        row[3] = dataBase.getCodCapitulo();
                        row[4] = dataBase.getCodDescomp();
                        row[5] = dataBase.getCodContrato().ToString();
                        row[6] = dataBase.getIdUnitario().ToString();
                        row[7] = dataBase.getCodUnitario();
                        row[8] = dataBase.getDescUnitario();
                        row[9] = dataBase.getUnidades().ToString();
                        row[10] = dataBase.getTrabajo().ToString();
                        row[11] = dataBase.getCosto().ToString();

                        lestUnitario[iiIndex] = row;
                        iiIndex++;
                    }

                    return lestUnitario;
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
            /// Lists the units planned for one obra and presupuesto as 4-column rows: 0 CodObra, 1
            /// CodPresupuesto, 2 CodUnitario, 3 DescUnitario. Version, chapter, contract and the
            /// figures are not returned.
            /// </summary>
            public String[][] getPlanifUnitarioObra(String codObra, String codPresupuesto)
            {
                try
                {
                    PLANUNITARIODataBaseContainer pLANUNITARIODataBaseContainer = new PLANUNITARIODataBaseContainer(this.dataBaseAccess);
                    pLANUNITARIODataBaseContainer.getPlanificObra(codObra, codPresupuesto);
                    
                    String[][] unitario = new String[pLANUNITARIODataBaseContainer.Count][];
                    Int32 iiIndex = 0;
                    
                    foreach (PLANUNITARIODataBase dataBase in pLANUNITARIODataBaseContainer)
                    {
                        String[] row = new String[4];

                        row[0] = dataBase.getCodObra();
                        row[1] = dataBase.getCodPresupuesto();
                        row[2] = dataBase.getCodUnitario();
                        row[3] = dataBase.getDescUnitario();

                        unitario[iiIndex] = row;
                        iiIndex++;
                    }

                    return unitario;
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
    }
}
