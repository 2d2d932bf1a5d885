/*
 * Stores and reads workflow task assignments (TareaAsignada) and workflow comments (WfComentarios)
 * by turning domain objects into database row objects and back through paired mapping methods.
 * Input, output and result-type values are kept as BinaryFormatter byte arrays, and boolean flags
 * as "S"/"N" strings. Each writing method begins, commits or rolls back its own transaction only
 * when commonAttributes says the caller is not handling one, so a caller that does handle it can
 * group several calls into one unit of work. Task queries filter by the user's roles and can
 * attach tracking events, while regresarActividadAnterior moves an instance back one level by
 * resetting task states and deleting stored instance states and tracking rows. Numbers for new
 * processes and comments come from named numerators obtained through getInstance().
 */
namespace VelvoRia.Core.Util.Workflow 
{
  using System;
  using System.IO;
  using System.Collections;
  using System.Runtime.Serialization.Formatters.Binary;
  using VelvoRia.Core.Instances;
  using VelvoRia.Persistence;
  using VelvoRia.Persistence.Access;
  using VelvoRia.Persistence.Seguridad;
  using VelvoRia.Persistence.WorkFlow.Tracking;
  using VelvoRia.Persistence.WorkFlow.Designer;
  using VelvoRia.Persistence.WorkFlow.Instances;
  using VelvoRia.Persistence.Workflow.Tareas;
  using VelvoRia.Core.Workflow.Tareas;
  using VelvoRia.Core.SysConfiguration.Numerador;
  using VelvoRia.Utils;

  /// <summary>
  /// The data methods turn PersistenceException and any other exception into OrathorException. The
  /// new exception carries the same message and keeps the original as inner exception.
  /// </summary>
  internal class WorkflowTareasController : BaseController
  {
    /// <summary>
    /// Has no logic of its own; both arguments go to BaseController, and the methods below reach
    /// them as dataBaseAccess and commonAttributes.
    /// </summary>
    public WorkflowTareasController(DataBaseAccess dataBaseAccess,
      CommonAttributesContainer commonAtributes): base(dataBaseAccess, 
      commonAtributes)
    {

    }

    /// <summary>
    /// Returns a fresh TareaAsignada that is not yet stored; nothing touches the database until one
    /// of the write or update methods receives it.
    /// </summary>
    public TareaAsignada createTareaAsignada()
    {
      return new TareaAsignada();
    }

    public TareaAsignadaContainer createTareaAsignadaContainer()
    {
      return new TareaAsignadaContainer();
    }

    /// <summary>
    /// Sets the three key values (workflow code, task number, instance guid) on a new row object
    /// and asks it whether such a row exists; as a pure read it opens no transaction.
    /// </summary>
    public bool existsTareaAsignada(string workflow, int nroTarea, string guid)
    {
      try
      {
        WfTareasAsignadasDataBase wfTareasAsignadasDataBase =
          new WfTareasAsignadasDataBase(dataBaseAccess);
        wfTareasAsignadasDataBase.setWFT_WCode(workflow);
        wfTareasAsignadasDataBase.setWFT_NumeroTarea(nroTarea);
        wfTareasAsignadasDataBase.setWFT_Guid(guid);

        return wfTareasAsignadasDataBase.exists();
      }
      catch (PersistenceException ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Uses the same three-part key as existsTareaAsignada, but returns null instead of throwing
    /// when read() finds no row, so callers must test the result for null.
    /// </summary>
    public TareaAsignada readTareaAsignada(string workflow, int nroTarea, 
      string guid)
    {
      try
      {
        WfTareasAsignadasDataBase wfTareasAsignadasDataBase = 
          new WfTareasAsignadasDataBase(dataBaseAccess);
        wfTareasAsignadasDataBase.setWFT_WCode(workflow);
        wfTareasAsignadasDataBase.setWFT_NumeroTarea(nroTarea);
        wfTareasAsignadasDataBase.setWFT_Guid(guid);

        if (!wfTareasAsignadasDataBase.read())
          return null;

        // read() has filled the row object, so the mapping can rebuild every field, including the
        // deserialized input, output and result type.
        TareaAsignada tareaAsignada = objectDataBaseToObject(
          wfTareasAsignadasDataBase);
       
        return tareaAsignada;
      }
      catch (PersistenceException ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Replaces the stored row with every field of tareaAsignada as built by
    /// objectToObjectDataBase, so input, output and result type are serialized again even when they
    /// did not change.
    /// </summary>
    public void updateTareaAsignada(TareaAsignada tareaAsignada)
    {
      try
      {
        // When the caller handles the transaction, this method neither begins, commits nor rolls
        // back, and the update becomes part of the caller's larger unit of work; the same check
        // guards every writing method here.
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.beginTransaction();

        WfTareasAsignadasDataBase wfTareasAsignadasDataBase = 
          objectToObjectDataBase(tareaAsignada);
        wfTareasAsignadasDataBase.update();

        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.commitTransaction();
      }
      catch (PersistenceException ex)
      {
        // Rolling back before rethrowing means that, when this method owns the transaction, a
        // failed update leaves nothing half written.
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Update output y de tareas asinadas realcioandas.
    /// Solo soporta conectore secuencilaes.
    /// Trabajra para preotizacion.
    /// Como est solo aperira en la misma actividad, basta con replicar lso imputs
    /// de la siguietne actividad con lso outpust de la anterior
    /// </summary>
    /// <param name="tareaAsignada"></param>
    public void updateParametrosTareaAsignada(TareaAsignada tareaAsignada)
    {
      try
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.beginTransaction();

        
        
        //actualiazr la tarea actual
        WfTareasAsignadasDataBase wfTareasAsignadasDataBase =
          objectToObjectDataBase(tareaAsignada);
        // The current task is updated first, and this same row object, holding the freshly
        // serialized output, is then the source copied into the next level.
        wfTareasAsignadasDataBase.update();

        //actualizar lo outputs en la actividades correlacionadas
        WfTareasAsignadasDataBaseContainer wfTareasAsignadasDataBaseContainer =
          new WfTareasAsignadasDataBaseContainer(dataBaseAccess);
        // Selects the rows of the same instance guid one level deeper; for a task at nivel 2,
        // every row at nivel 3 gets the task's output as its input, and when no row exists at that
        // level the loop does nothing.
        wfTareasAsignadasDataBaseContainer.readByNivel(tareaAsignada.getGuid(), 
          tareaAsignada.getNivel() + 1);//nivel de la eciente actividad
        foreach (WfTareasAsignadasDataBase wfTareasAsignadasDataBaseRel in
          wfTareasAsignadasDataBaseContainer)
        {
          // The serialized byte array is copied as it is, without being deserialized, so every row
          // at the next level receives identical input bytes.
          wfTareasAsignadasDataBaseRel.setWFT_Input(wfTareasAsignadasDataBase
            .getWFT_Output());
          wfTareasAsignadasDataBaseRel.update();
        }

        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.commitTransaction();
      }
      catch (PersistenceException ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
    }
    
    /// <summary>
    /// Stores tareaAsignada under a process number: the number already held by a stored row with
    /// the same guid is reused, otherwise a new one is drawn from the "WF_TAREA_ASIGNADA"
    /// numerator.
    /// </summary>
    public void writeTareaAsignada(TareaAsignada tareaAsignada)
    {
      try
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.beginTransaction();

        #region Define un Nro de proceso
        int nroProceso;
        WfTareasAsignadasDataBase wfTareasAsignadasDataBase =
          new WfTareasAsignadasDataBase(dataBaseAccess);
        wfTareasAsignadasDataBase.setWFT_Guid(tareaAsignada.getGuid());
        // Example: the first write for a guid finds no row and takes the numerator's next value,
        // say 41; a later write for the same guid finds that row and reads 41 back.
        if (!wfTareasAsignadasDataBase.readByGuid())
        {
          Numerador numerador = getInstance().
            getNextNumeradorInternal("WF_TAREA_ASIGNADA");
          nroProceso = numerador.Valor;
        }
        else
          nroProceso = wfTareasAsignadasDataBase.getWFT_NroProceso();
        #endregion

        WfTareasAsignadasDataBase wfTareasAsignadasDataBase2 = 
          objectToObjectDataBase(tareaAsignada);
        // The mapping copied whatever nroProceso the object carried, so it is overwritten here
        // with the number chosen above.
        wfTareasAsignadasDataBase2.setWFT_NroProceso(nroProceso);
        wfTareasAsignadasDataBase2.write();
        // The chosen number is copied back to the caller's object only after write() has returned
        // without an exception.
        tareaAsignada.setNroProceso(nroProceso);

        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.commitTransaction();
      }
      catch (PersistenceException ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Deletes by the three key values without first checking that the row exists.
    /// </summary>
    public void deleteTareaAsignada(string workflow, int nroTarea, string guid)
    {
      try
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.beginTransaction();

        WfTareasAsignadasDataBase wfTareasAsignadasDataBase =
          new WfTareasAsignadasDataBase(dataBaseAccess);
        wfTareasAsignadasDataBase.setWFT_WCode(workflow);
        wfTareasAsignadasDataBase.setWFT_NumeroTarea(nroTarea);
        wfTareasAsignadasDataBase.setWFT_Guid(guid);
        wfTareasAsignadasDataBase.delete();

        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.commitTransaction();
      }
      catch (PersistenceException ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();

        throw new OrathorException(ex.Message, ex);
      }
    }


    /// <summary>
    /// Rebuilds a TareaAsignada from a row filled by read, readByWFInstance or a container, and is
    /// the reverse of objectToObjectDataBase.
    /// </summary>
    private TareaAsignada objectDataBaseToObject(
      WfTareasAsignadasDataBase wfTareasAsignadasDataBase)
    {
      TareaAsignada tareaAsignada = new TareaAsignada();

      //Si se define como primary se da un error de constraite: unique
      tareaAsignada.setNroProceso(wfTareasAsignadasDataBase.getWFT_NroProceso());
      tareaAsignada.setPersona(wfTareasAsignadasDataBase.getWFT_IdPersona());
      tareaAsignada.setRol(wfTareasAsignadasDataBase.getWFT_IdRol());
      tareaAsignada.setWcode(wfTareasAsignadasDataBase.getWFT_WCode());
      tareaAsignada.setFechaAsignacion(wfTareasAsignadasDataBase.
        getWFT_FechaAsig());
      tareaAsignada.setNumeroTarea(wfTareasAsignadasDataBase.
        getWFT_NumeroTarea());
      tareaAsignada.setAsignadoPor(wfTareasAsignadasDataBase.
        getWFT_AsignadoPor());
      tareaAsignada.setEstado(wfTareasAsignadasDataBase.getWFT_Estado());
      tareaAsignada.setComentario(
        wfTareasAsignadasDataBase.getWFT_Comentario());
      tareaAsignada.setGuid(
        wfTareasAsignadasDataBase.getWFT_Guid());
      // An empty stored byte array becomes a new empty ArrayList, so a task saved without input or
      // output reads back with empty lists.
      tareaAsignada.setInput(this.deserializeArrayList(
        wfTareasAsignadasDataBase.getWFT_Input()));
      tareaAsignada.setOutput(this.deserializeArrayList(
        wfTareasAsignadasDataBase.getWFT_Output()));
      tareaAsignada.setTipoResultado(this.deserializeTipoResultado(
        wfTareasAsignadasDataBase.getWFT_TipoResultado()));
      tareaAsignada.setNivel(
        wfTareasAsignadasDataBase.getWFT_Nivel());
      tareaAsignada.setNroEjecuciones(
        wfTareasAsignadasDataBase.getWFT_NroEjecuciones());
      
      // Only the exact string "S" gives true; "N", "s" or any other value gives false.
      if (wfTareasAsignadasDataBase.getWFT_Revertido().Equals("S"))
        tareaAsignada.setRevertido(true);
      else
        tareaAsignada.setRevertido(false);
      
      if (wfTareasAsignadasDataBase.getWFT_EjecExitosa().Equals("S"))
        tareaAsignada.setEjecExitosa(true);
      else
        tareaAsignada.setEjecExitosa(false);

      return tareaAsignada;
    }

    /// <summary>
    /// Builds a new row object bound to dataBaseAccess; nothing is written until the caller calls
    /// update or write on it.
    /// </summary>
    private WfTareasAsignadasDataBase objectToObjectDataBase(
      TareaAsignada tareaAsignada)
    {
      WfTareasAsignadasDataBase wfTareasAsignadasDataBase =
        new WfTareasAsignadasDataBase(dataBaseAccess);
      wfTareasAsignadasDataBase.setWFT_NroProceso(tareaAsignada.getNroProceso());
      wfTareasAsignadasDataBase.setWFT_IdPersona(tareaAsignada.getPersona());
      wfTareasAsignadasDataBase.setWFT_IdRol(tareaAsignada.getRol());
      wfTareasAsignadasDataBase.setWFT_WCode(tareaAsignada.getWcode());
      wfTareasAsignadasDataBase.setWFT_FechaAsig(tareaAsignada.
        getFechaAsignacion());
      wfTareasAsignadasDataBase.setWFT_NumeroTarea(tareaAsignada.getNumeroTarea());
      wfTareasAsignadasDataBase.setWFT_AsignadoPor(tareaAsignada.
        getAsignadoPor());
      wfTareasAsignadasDataBase.setWFT_Estado(tareaAsignada.getEstado());
      wfTareasAsignadasDataBase.setWFT_Comentario(tareaAsignada.getComentario());
      wfTareasAsignadasDataBase.setWFT_Guid(tareaAsignada.getGuid());
      // The overload is chosen by the getter's static type, so input and output use the ArrayList
      // version and the result type uses the TipoResultado version.
      wfTareasAsignadasDataBase.setWFT_Input(this.serializeData(
        tareaAsignada.getInput()));
      wfTareasAsignadasDataBase.setWFT_Output(this.serializeData(
        tareaAsignada.getOutput()));
      wfTareasAsignadasDataBase.setWFT_TipoResultado(this.serializeData(
        tareaAsignada.getTipoResultado()));
      wfTareasAsignadasDataBase.setWFT_Nivel(
        tareaAsignada.getNivel());
      wfTareasAsignadasDataBase.setWFT_NroEjecuciones(
        tareaAsignada.getNroEjecuciones());

      // Flags are written as "S" or "N", the form that objectDataBaseToObject reads back.
      if (tareaAsignada.getRevertido())
        wfTareasAsignadasDataBase.setWFT_Revertido("S");
      else
        wfTareasAsignadasDataBase.setWFT_Revertido("N");
      
      if (tareaAsignada.getEjecExitosa())
        wfTareasAsignadasDataBase.setWFT_EjecExitosa("S");
      else
        wfTareasAsignadasDataBase.setWFT_EjecExitosa("N");

      return wfTareasAsignadasDataBase;
    }

    /// <summary>
    /// Serializes the list with BinaryFormatter into a memory stream and returns the stream's
    /// underlying buffer through GetBuffer.
    /// </summary>
    private byte[] serializeData(ArrayList data)
    {
      MemoryStream ms = new MemoryStream();
      BinaryFormatter bf = new BinaryFormatter();

      bf.Serialize(ms, data);

      return ms.GetBuffer();
    }

    /// <summary>
    /// Same as the ArrayList overload; the bytes carry the object's type, which
    /// deserializeTipoResultado casts back.
    /// </summary>
    private byte[] serializeData(
      VelvoRia.Core.WorkFlow.TiposResultado.TipoResultado data)
    {
      MemoryStream ms = new MemoryStream();
      BinaryFormatter bf = new BinaryFormatter();

      bf.Serialize(ms, data);

      return ms.GetBuffer();
    }

    /// <summary>
    /// A zero-length array returns a new empty ArrayList without calling the formatter; otherwise
    /// the result is cast to ArrayList, and a stored object of another type makes that cast throw,
    /// which the public callers turn into OrathorException.
    /// </summary>
    private ArrayList deserializeArrayList(byte[] data)
    {
      ArrayList arrayList = new ArrayList();
      MemoryStream stream = new MemoryStream(data);
      if (stream.Length > 0)
      {
        BinaryFormatter bin = new BinaryFormatter();
        arrayList = (ArrayList)bin.Deserialize(stream);
      }
      return arrayList;
    }

    /// <summary>
    /// Begins with a default TipoResultado and returns it unchanged for a zero-length array or when
    /// deserialization or the cast throws, because the empty catch discards that exception.
    /// </summary>
    private VelvoRia.Core.WorkFlow.TiposResultado.TipoResultado
      deserializeTipoResultado(byte[] data)
    {
      VelvoRia.Core.WorkFlow.TiposResultado.TipoResultado tipoResultado = 
        new VelvoRia.Core.WorkFlow.TiposResultado.TipoResultado();

      MemoryStream stream = new MemoryStream(data);
      if (stream.Length > 0)
      {
        BinaryFormatter bin = new BinaryFormatter();
        try
        {
          tipoResultado = (VelvoRia.Core.WorkFlow.TiposResultado.TipoResultado)
            bin.Deserialize(stream);
        }
        catch {}
      }

      return tipoResultado;
    }

    /// <summary>
    /// Looks up the custom activity name for the workflow code and task number, reads the
    /// instance's tracking rows through readTracking2, and keeps an event only if its qualified
    /// name, cut at the first dot, equals that name (for example "Aprobar.Paso1" gives "Aprobar").
    /// An event is added only while tareaAgregada returns false, and once the first matching event
    /// is in the container it returns true for every later one, so the container holds at most that
    /// first event.
    /// </summary>
    private TareaAsignadaTrackingContainer getTrackingActivities(string guid, 
      string wfCode, int nroTarea)
    {
      try
      {
        string t = getInstance().getCustomActivity(wfCode, nroTarea).
          getCustomActNom();

        TareaAsignadaTrackingContainer tareaAsignadaTrackingContainer = 
          new TareaAsignadaTrackingContainer();
        WorkflowTrackingDataBaseContainer workflowTrackingDataBaseContainer =
          new WorkflowTrackingDataBaseContainer(dataBaseAccess);
        workflowTrackingDataBaseContainer.readTracking2(guid);
        foreach (WorkflowTrackingDataBase workflowTrackingDataBase in 
          workflowTrackingDataBaseContainer)
        {
          TareaAsignadaTracking tareaAsignadaTracking = objectDataBaseToObject(
            workflowTrackingDataBase);
          string s =  tareaAsignadaTracking.getActivityQualifiedName();
          if (s.IndexOf('.') > -1)
            s = s.Split('.')[0];
          
          if (s.Equals(t) && !tareaAgregada(tareaAsignadaTrackingContainer, s))
            tareaAsignadaTrackingContainer.Add(tareaAsignadaTracking);
        }

        return tareaAsignadaTrackingContainer;
      }
      catch (PersistenceException ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Returns false for an empty container and stops at the first entry that compares equal.
    /// </summary>
    private bool tareaAgregada(TareaAsignadaTrackingContainer 
      tareaAsignadaTrackingContainer, string activityNom)
    {
      bool b = false;

      foreach (TareaAsignadaTracking t in tareaAsignadaTrackingContainer)
      {
        string s = t.getActivityQualifiedName();
        if (s.IndexOf('.') > -1)
          s = activityNom.Split('.')[0];

        b = s == activityNom;
        
        if (b)
          break;
      }
      return b;
    }

    /// <summary>
    /// Copies six tracking fields into a TareaAsignadaTracking without any conversion.
    /// </summary>
    private TareaAsignadaTracking objectDataBaseToObject(
      WorkflowTrackingDataBase workflowTrackingDataBase)
    {
      TareaAsignadaTracking tareaAsignadaTracking = new TareaAsignadaTracking();

      tareaAsignadaTracking.setWfTrackingEvent(workflowTrackingDataBase.
        getWT_WFTrackingEvent());
      tareaAsignadaTracking.setActivityQualifiedName(workflowTrackingDataBase.
        getWT_ActivityQualifiedName());
      tareaAsignadaTracking.setActivityName(workflowTrackingDataBase.
        getWT_ActivityName());
      tareaAsignadaTracking.setStatus(
        workflowTrackingDataBase.getWT_ActivityExecutionStatus());
      tareaAsignadaTracking.setGuid(workflowTrackingDataBase.getWT_WFGuid());
      tareaAsignadaTracking.setDate(workflowTrackingDataBase.getWT_EventDate());

      return tareaAsignadaTracking;
    }

    /// <summary>
    /// Recupera las tareas asignadas.
    /// </summary>
    /// <param name="usuario">Código del usuario al cual le fueron asignadas 
    /// las tareas</param>
    /// <param name="workflow">Código del proceso (workflow)</param>
    /// <param name="rol">Código del rol de las tareas. Si es vacío, usa 
    /// todos los roles del usuario</param>
    /// <returns>Todas las tareas asignadas</returns>
    public ArrayList readTareasAsignadas(string usuario, string workflow, 
      string rol, string estado, DateTime dateIni, DateTime dateFin)
    {
      try
      {
        ArrayList arrayList = new ArrayList();
        // With an empty rol this reads all of the user's roles, otherwise it returns only the
        // given one.
        ArrayList roles = getRolesUsuario(usuario, rol);
        
        // Busca todas las tareas asignadas que coincidan con el rol y workflow
        // dados
        WfTareasAsignadasDataBaseContainer wfTareasAsignadasDataBaseContainer =
          new WfTareasAsignadasDataBaseContainer(dataBaseAccess);

        // A user with no roles leaves the container empty, so the method returns an empty list
        // without querying any tasks.
        if (roles.Count > 0)
          wfTareasAsignadasDataBaseContainer.readTareasAsignadas(workflow, 
            roles, estado, dateIni, dateFin);
        
        for (int i = 0;  
          i < wfTareasAsignadasDataBaseContainer.Count; i++)
        {
          TareaAsignada tareaAsignada = 
            this.objectDataBaseToObject((WfTareasAsignadasDataBase)
            wfTareasAsignadasDataBaseContainer[i]);
          // Tracking is looked up only when the requested state is TAREA_ASIGNADA_EJECUTAR, which
          // costs one extra tracking read per task; the container is attached only when it found
          // at least one event.
          if (estado.Equals(Constants.TAREA_ASIGNADA_EJECUTAR))
          {
            TareaAsignadaTrackingContainer tareaAsignadaTrackingContainer = 
              getTrackingActivities(tareaAsignada.getGuid(), 
              tareaAsignada.getWcode(), tareaAsignada.getNumeroTarea());
            if (tareaAsignadaTrackingContainer.getSize() > 0)
              tareaAsignada.setTareaAsignadaTracking(
                tareaAsignadaTrackingContainer);
          }
          arrayList.Add(tareaAsignada);
        }

        return arrayList;
      }
      catch (PersistenceException ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
    }

    /// <summary>
    /// With an empty rol, every role the user holds. Otherwise only the given rol, whether or not
    /// the user holds it.
    /// </summary>
    private ArrayList getRolesUsuario(string usuario, string rol)
    {
      ArrayList roles = new ArrayList();

      // Busca todos los roles que tiene el usuario
      if (rol.Equals(string.Empty))
      {
        UserSgRolDataBaseContainer userSgRolDataBaseContainer =
                              new UserSgRolDataBaseContainer(dataBaseAccess);
        userSgRolDataBaseContainer.readByUser(usuario);
        foreach (UserSgRolDataBase userSgRolDataBase in 
                                                     userSgRolDataBaseContainer)
          roles.Add(userSgRolDataBase.getSG_RolCod());
      }
      else
      {
        roles.Add(rol);
      }
      return roles;
    }

   /// <summary>
   /// Runs the same role-filtered query as readTareasAsignadas but never attaches tracking,
   /// whatever the state, so no per-task tracking reads are made.
   /// </summary>
   public ArrayList readTareasAsignadasInforme(string usuario, 
     string workflow, string rol, string estado, DateTime dateIni, 
     DateTime dateFin)
    {
      try
      {
        ArrayList arrayList = new ArrayList();
        ArrayList roles = getRolesUsuario(usuario, rol);

        WfTareasAsignadasDataBaseContainer wfTareasAsignadasDataBaseContainer =
          new WfTareasAsignadasDataBaseContainer(dataBaseAccess);
        if (roles.Count > 0)
          wfTareasAsignadasDataBaseContainer.readTareasAsignadas(workflow,
            roles, estado, dateIni, dateFin);
        
        for (int i = 0; i < wfTareasAsignadasDataBaseContainer.Count; i++)
        {
          TareaAsignada tareaAsignada =
            this.objectDataBaseToObject((WfTareasAsignadasDataBase)
            wfTareasAsignadasDataBaseContainer[i]);
          arrayList.Add(tareaAsignada);
        }

        return arrayList;
      }
      catch (PersistenceException ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
    }


    /// <summary>
    /// Sends an instance back one level: the tasks at the current nivel become pending, the tasks
    /// at nivel - 1 become executable and are flagged as reverted, and the stored instance states
    /// and tracking rows recorded after the earlier activity are deleted. When this method owns the
    /// transaction, all of these steps commit or roll back together.
    /// </summary>
    public void regresarActividadAnterior(TareaAsignada tareaAsignada,
      TareaAsignadaTracking tareaAsignadaTracking)
    {
      try
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.beginTransaction();

        //la que va a quedar en pendiente:
        WfTareasAsignadasDataBaseContainer wfTareasAsignadasDataBaseContainer =
          new WfTareasAsignadasDataBaseContainer(dataBaseAccess);
        // Example with nivel 3: every level-3 row of the guid is set to pending here, and the loop
        // below sets every level-2 row to execute with Revertido "S".
        wfTareasAsignadasDataBaseContainer.readByNivel(
          tareaAsignada.getGuid(), tareaAsignada.getNivel());
        foreach (WfTareasAsignadasDataBase wfTareasAsignadasDataBase in
          wfTareasAsignadasDataBaseContainer)
        {
          wfTareasAsignadasDataBase.setWFT_Estado(Constants.
            TAREA_ASIGNADA_PENDIENTE);
          wfTareasAsignadasDataBase.update();
        }

        //La anterior a la que va a quedar en 'Pendiente':
        wfTareasAsignadasDataBaseContainer =
          new WfTareasAsignadasDataBaseContainer(dataBaseAccess);
        wfTareasAsignadasDataBaseContainer.readByNivel(
          tareaAsignada.getGuid(), (tareaAsignada.getNivel() - 1));
        foreach (WfTareasAsignadasDataBase wfTareasAsignadasDataBase in
          wfTareasAsignadasDataBaseContainer)
        {
          //la actualiza como ejeuctar
          wfTareasAsignadasDataBase.setWFT_Estado(Constants.
            TAREA_ASIGNADA_EJECUTAR);
          //la marca como revertida 
          wfTareasAsignadasDataBase.setWFT_Revertido("S");
          wfTareasAsignadasDataBase.update();
        }

        // Busca el nombre de la última actividad antes de llegar a la tarea
        // que se está devolviendo
        WorkflowCustomActDataBaseContainer wfCustomActDataBaseContainer =
          new WorkflowCustomActDataBaseContainer(dataBaseAccess);
        // Collects the names of the workflow's custom activities at the previous level; these are
        // matched against tracking qualified names to find where that level started executing.
        wfCustomActDataBaseContainer.readByNivel(tareaAsignada.getWcode(),
          tareaAsignada.getNivel() - 1);

        System.Collections.Generic.List<string> customActList =
          new System.Collections.Generic.List<string>();
        foreach (WorkflowCustomActDataBase wfCustomActDataBase in wfCustomActDataBaseContainer)
          customActList.Add(wfCustomActDataBase.getWCA_CustomActNom());
      
        //Borrar toda la info de tacking y wfinstance, hasta la tarea que se desea rehacer
        WorkflowTrackingDataBaseContainer trackingDataBaseCont =
          new WorkflowTrackingDataBaseContainer(dataBaseAccess);
        // The scan below walks these tracking rows in the order the container returns them, so
        // that order decides which row counts as first.
        trackingDataBaseCont.readByGuid(tareaAsignada.getGuid(), false);

        // If no matching "Executing" event is found, endRow stays int.MaxValue and totalRows stays
        // 0.
        int endRow = int.MaxValue;
        int totalRows = 0;
        for (int i = 0; i < trackingDataBaseCont.Count; i++)
        {
          WorkflowTrackingDataBase wfTrackingDataBase = 
            trackingDataBaseCont[i] as WorkflowTrackingDataBase;
          // Stops at the first row that belongs to a previous-level activity and has status
          // "Executing", counts every later "Persisted" event, and keeps the id of the first one.
          // Example: later Persisted rows with ids 120, 131 and 140 give endRow 120 and totalRows
          // 3.
          if(customActList.Contains(wfTrackingDataBase.getWT_ActivityQualifiedName()) 
            && wfTrackingDataBase.getWT_ActivityExecutionStatus().Equals("Executing"))
          {
            for (int j = i + 1; j < trackingDataBaseCont.Count; j++)
            {
              wfTrackingDataBase = trackingDataBaseCont[j] 
                as WorkflowTrackingDataBase;
              if (wfTrackingDataBase.getWT_WFTrackingEvent().Equals("Persisted"))
              {
                if (totalRows == 0)
                  endRow = wfTrackingDataBase.getWT_Id();
                totalRows++;
              }
            }
            break;
          }
        }

        //En esta tarea hay que borrar los estados almacenados
        for (int i = 0; i < (totalRows - 1); i++)
        {
          // The loop runs totalRows - 1 times, so in the example above deleteLastState is called
          // twice on each of the two instance tables, and a count of 0 or 1 deletes nothing. Each
          // pass uses the same instance guid and context id.
          WorkflowInstancesDataBase wfInstancesDataBase = new WorkflowInstancesDataBase(dataBaseAccess);
          wfInstancesDataBase.setWFI_Guid(tareaAsignada.getGuid());
          wfInstancesDataBase.setWFI_ContextId(
            System.Guid.Empty.ToString());
          wfInstancesDataBase.deleteLastState();

          WorkflowInstancesDataDataBase wfInstancesDataDataBase = 
            new WorkflowInstancesDataDataBase(dataBaseAccess);
          wfInstancesDataDataBase.setWFI_Guid(tareaAsignada.getGuid());
          wfInstancesDataDataBase.setWFI_ContextId(
            System.Guid.Empty.ToString());
          wfInstancesDataDataBase.deleteLastState();

        }

        //borrtar tracking
        WorkflowTrackingDataBase wfTrackingDb = 
          new WorkflowTrackingDataBase(dataBaseAccess);
        // Receives the id found by the scan, or int.MaxValue when the scan found no match.
        wfTrackingDb.deleteLastStates(endRow, tareaAsignada.getGuid());

        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.commitTransaction();

      }
      catch (PersistenceException ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();
        
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        if (!commonAttributes.IsUserHandledTransaction)
          dataBaseAccess.rollbackTransaction();
        
        throw new OrathorException(ex.Message, ex);
      }
    }



    /// <summary>
    /// Finds the task by instance guid and activity qualified name rather than by the three-part
    /// key, and returns null when no row matches.
    /// </summary>
    public TareaAsignada readTareaAsignadaByWFInstance(string guid, 
      string qualifiedName)
    {
      try
      {
        WfTareasAsignadasDataBase wfTareasAsignadasDataBase = 
          new WfTareasAsignadasDataBase(dataBaseAccess);
        if (!wfTareasAsignadasDataBase.readByWFInstance(guid, qualifiedName))
          return null;

        TareaAsignada tareaAsignada = objectDataBaseToObject(
          wfTareasAsignadasDataBase);
       
        return tareaAsignada;
      }
      catch (PersistenceException ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
    }
    
    /// <summary>
    /// Returns a new unsaved WfComentarios; no database access is made.
    /// </summary>
    public WfComentarios createWfComentarios()
    {
      return new WfComentarios();
    }
    
    /// <summary>
    /// Does nothing, not even opening a transaction, when IsValid() is false, and gives no
    /// exception to signal this. Otherwise any Id on the object is replaced by the next
    /// "WF_COMENTARIOS" number.
    /// </summary>
    public void writeWfComentarios(WfComentarios wfComentarios)
    {
      if (wfComentarios.IsValid())
      {
        try
        {
          if (!commonAttributes.IsUserHandledTransaction)
            dataBaseAccess.beginTransaction();
          
          Numerador numerador = getInstance().getNextNumeradorInternal(
            "WF_COMENTARIOS");
          wfComentarios.Id = numerador.Valor;
          
          WfComentariosDataBase wfComentariosDataBase = 
            this.objectToObjectDataBase(wfComentarios);
          wfComentariosDataBase.write();
          // Set only after write() returns; if write throws, the state stays as it was, but the Id
          // assigned above stays on the object.
          wfComentarios.PersistenceState = PersistenceStateEnum.Persistent;
          
          if (!commonAttributes.IsUserHandledTransaction)
            dataBaseAccess.commitTransaction();
        }
        catch (PersistenceException ex)
        {
          if (!commonAttributes.IsUserHandledTransaction)
            dataBaseAccess.rollbackTransaction();
          
          throw new OrathorException(ex.Message, ex);
        }
        catch (System.Exception ex)
        {
          if (!commonAttributes.IsUserHandledTransaction)
            dataBaseAccess.rollbackTransaction();
          
          throw new OrathorException(ex.Message, ex);
        }
      }
    }
    
    /// <summary>
    /// Returns one row of five strings per stored comment: task number, user, short date, short
    /// time and comment text. For example, a comment on task 4 gives a row beginning "4", and the
    /// date and time strings follow the current culture's short formats.
    /// </summary>
    public string[][] readWfComentariosByInstance(string instance)
    {
      try
      {
        WfComentariosDataBaseContainer wfComentariosDataBaseContainer = 
          new WfComentariosDataBaseContainer(dataBaseAccess);
        wfComentariosDataBaseContainer.readByInstance(instance);
        // The outer array is sized from Count before filling, and i tracks the next free slot as
        // the loop walks the container.
        string[][] wfComentariosData = 
          new string[wfComentariosDataBaseContainer.Count][];
        int i = 0;
        foreach (WfComentariosDataBase wfComentariosDataBase in 
          wfComentariosDataBaseContainer)
        {
          string[] row = new string[5];
          row[0] = wfComentariosDataBase.getWFC_NroTarea().ToString();
          row[1] = wfComentariosDataBase.getWFC_Usuario();
          row[2] = wfComentariosDataBase.getWFC_Fecha().ToShortDateString();
          row[3] = wfComentariosDataBase.getWFC_Fecha().ToShortTimeString();
          row[4] = wfComentariosDataBase.getWFC_Comentario();
          wfComentariosData[i] = row;
          i++;
        }

        return wfComentariosData;
      }
      catch (PersistenceException ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
      catch (System.Exception ex)
      {
        throw new OrathorException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Marks the object Persistent because it is built from a row that was already stored.
    /// </summary>
    private WfComentarios objectDataBaseToObject(WfComentariosDataBase
      wfComentariosDataBase)
    {
      WfComentarios wfComentarios = new WfComentarios();
    
      wfComentarios.Id = wfComentariosDataBase.getWFC_Id();
      wfComentarios.Workflow = wfComentariosDataBase.getWFC_Workflow();
      wfComentarios.Instancia = wfComentariosDataBase.getWFC_Instancia();
      wfComentarios.NroTarea = wfComentariosDataBase.getWFC_NroTarea();
      wfComentarios.Comentario = wfComentariosDataBase.getWFC_Comentario();
      wfComentarios.Usuario = wfComentariosDataBase.getWFC_Usuario();
      wfComentarios.Fecha = wfComentariosDataBase.getWFC_Fecha();

      wfComentarios.PersistenceState = PersistenceStateEnum.Persistent;
      
      return wfComentarios;
    }

    /// <summary>
    /// Copies all seven fields, including Id; the persistence state is not part of the row.
    /// </summary>
    private WfComentariosDataBase objectToObjectDataBase(
        WfComentarios wfComentarios)
    {
      WfComentariosDataBase wfComentariosDataBase = 
        new WfComentariosDataBase(dataBaseAccess);

      wfComentariosDataBase.setWFC_Id(wfComentarios.Id);
      wfComentariosDataBase.setWFC_Workflow(wfComentarios.Workflow);
      wfComentariosDataBase.setWFC_Instancia(wfComentarios.Instancia);
      wfComentariosDataBase.setWFC_NroTarea(wfComentarios.NroTarea);
      wfComentariosDataBase.setWFC_Comentario(wfComentarios.Comentario);
      wfComentariosDataBase.setWFC_Usuario(wfComentarios.Usuario);
      wfComentariosDataBase.setWFC_Fecha(wfComentarios.Fecha);
      
      return wfComentariosDataBase;
    }
  }
}
