/*
 * Translates between the role persistence rows (SegRolesDataBase and SegRolesPermisosDataBase) and
 * two business shapes of a role: RolOrathor, which carries the full set of report, folder, menu
 * and filter flags, and RolBCtl, which carries only code and denomination. The public methods for
 * each shape are thin entry points. Reads build business objects through the private mappers, and
 * several of them attach each role's permissions with one extra readByRol query per role. Writes,
 * updates, deletes, locks and truncation open a transaction through getInstance(), commit on
 * success and roll back in their catch blocks. Most methods rethrow failures as OrathorException
 * with the original as inner exception, and some set an ActionOnCatch that callers inspect.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Core;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Core.Seguridad
{
  // Mantenimiento de todos los datos de un grupo de usuarios. Esta clase se encarga de la lógica que envuelve esta entidad. Deriva de la clase BaseController
  // (encargada de abstraer las operaciones sobre el grupo de usuarios de la aplicación. Los métodos que implementa son comunes a esta entidad).  
  class RolController : BaseController  
  {
    /// <summary>
    /// Every persistence object created in this class is built on the dataBaseAccess handed to the
    /// base here, so all queries and transactions share that one access object.
    /// </summary>
    public RolController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes):
      base(dataBaseAccess, commonAtributes) {}

    #region MetodosBaratOrathor
    // Crear.
    public RolOrathor createRolOrathor() { return new RolOrathor(); }
    /// <summary>
    /// The new permission is not attached to any role; callers fill Rol and CodVentana and add it
    /// to a role's RolPermisos, which updateRol and writeRol then persist.
    /// </summary>
    public RolPermiso createRolOrathorPermiso() { return new RolPermiso(); }

    // Comprobar existencia de un grupo de usuarios.
    public Boolean existsRolOrathor(String codigo) { return this.existsRol(codigo); }

    // Leer.
    public RolOrathor readRolOrathor(String codigo)
    {
      // Loads one role by code in the RolOrathor shape and then attaches its permissions with a
      // second query, so a caller gets the role row and its permission rows in one call.
      try
      {	
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBase persistenceRol = new SegRolesDataBase(
            this.dataBaseAccess);

        // Preparamos la consulta de lectura y la realizamos.
        persistenceRol.setSG_Codigo(codigo);
        // A missing row is reported as a null return, not as an exception, so callers must check
        // for null before using the result.
        if(persistenceRol.read() == false) {  return null;  }

        // Se traspasan los datos.
        RolOrathor rol = this.objectDataBaseToObject(persistenceRol);

        // Recuperamos todos los roles de la tabla de roles y permisos rol.	
        SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
            this.dataBaseAccess);

        // Preparamos la consulta de lectura y la realizamos.
        rolesPermisos.readByRol(rol.Codigo);

        // Recuperamos los permisos para el rol.
        BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
        // Each permission row is cast back to SegRolesPermisosDataBase and mapped in index order,
        // so the business container keeps the order in which the persistence container returned
        // the rows.
        SegRolesPermisosDataBase persistenceRolPermiso;
        RolPermiso rolPermiso;
        for(int i = 0; i < rolesPermisos.Count; i++)
        {
          persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
          rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
          rolPermisos.Add(rolPermiso);
        }
        // The role gets a freshly built container, so any permissions the mapper set before are
        // replaced by exactly the rows read for this code.
        rol.RolPermisos = rolPermisos;
        return rol;
      }
      catch(PersistenceException e)     
      {
        // The PersistenceException and general Exception branches do the same thing: they keep the
        // message and wrap the original as the inner exception of an OrathorException.
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Comprobar validez.
    public Boolean isValidRolOrathor(RolOrathor rol) {return (rol.IsValid()); }

    // Actualizar.
    public void updateRolOrathor(RolOrathor rol)
    {
      // An invalid role is skipped without any exception or message, so callers learn about the
      // failure only through the role's own validation state; updateRol repeats the IsValid check
      // before it touches the database.
      if(isValidRolOrathor(rol)) {this.updateRol(rol);}
    }

    // Escribir.
    public void writeRolOrathor(RolOrathor rol)
    {	
      // As with update, an invalid role causes no database work and no exception.
      if(isValidRolOrathor(rol)) {this.writeRol(rol); }
    }

    // Borrar.
    public void deleteRolOrathor(String codigo) {  this.deleteRol(codigo); }

    // Borrar por RolOrathor.
    public void deleteRolOrathor(RolOrathor rol)
    {
      // Deletes by the role's code and marks the object as deleted only after deleteRol returns,
      // so a failed delete leaves the object's state untouched.
      try
      {
        this.deleteRolOrathor(rol.Codigo);
        rol.setDeleted();
      }
      catch(OrathorException e)
      {
        // deleteRol sets COMMIT when the persistence error was flagged PropagateToUI; only then is
        // the message attached to the role's "Codigo" field so the interface can show it, and the
        // exception is rethrown in every case.
        if(e.Action == ActionOnCatch.COMMIT)
        {
          rol.AddExternalError("Codigo", e.Message);
        }
        throw e;
      }
    }

    // Lockear rol
    public LockingResult lockRolOrathor(RolOrathor rol, Boolean bUpdate)
    {
      // Tries to take a database lock on the role's row and reports the outcome as a
      // LockingResult. When the lock succeeds, the transaction begun here is neither committed nor
      // rolled back, so it stays open after return. The bUpdate argument is not read.
      LockingResult result = LockingResult.UNKNOWN;

      try
      {
        // The transaction is opened before the lock attempt, so the lock belongs to this
        // transaction and every failure path below rolls it back.
        this.getInstance().beginTransaction();
        SegRolesDataBase persistenceRol = this.objectToObjectDataBase(rol);

        // Lockeamos el rol.
        if(!persistenceRol.Lock())
        {
          // The rollback happens before the existence check, so the check runs outside the failed
          // transaction.
          this.getInstance().rollbackTransaction();
          // A failed lock has two possible causes that the persistence call does not tell apart:
          // the row is gone or another session holds it. For example, if the code no longer exists
          // the result is DELETED; if it still exists the result is LOCKED.
          if(!this.existsRolOrathor(rol.Codigo))
          {
            result = LockingResult.DELETED;
          }
          else
          {
            result = LockingResult.LOCKED;
          }
        }
        else
        {
          // UNLOCKED here means the row was free and this call now holds the lock.
          result = LockingResult.UNLOCKED;
        }
      }
      catch(PersistenceException pe)
      {
        // Every catch rolls back first, so no failure leaves the transaction open.
        this.getInstance().rollbackTransaction();
        String mensaje = pe.Message;
        throw new OrathorException(mensaje, pe);
      }
      catch(OrathorException oe)
      {
        this.getInstance().rollbackTransaction();
        // An OrathorException whose message contains this text is turned into a LOCKED result
        // instead of an error. Any other OrathorException is wrapped again and rethrown.
        if(oe.Message.Contains("ORA-00054"))
        {
          result = LockingResult.LOCKED;
        }
        else
        {
          String mensaje = oe.Message;
          throw new OrathorException(mensaje, oe);
        }
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      // Every path that reaches this return has already replaced the initial UNKNOWN with DELETED,
      // LOCKED or UNLOCKED.
      return result;
    }

    // Buscar por Descripción
    public BusinessContainer<RolOrathor> readRolOrathor(String searchText, int rows)
    {
      // This overload searches by description and row limit and returns roles without loading
      // their permissions, unlike the single-code readRolOrathor, so RolPermisos is not filled by
      // this path.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByDesc(searchText, rows);

        // Se traspasan los datos.
        BusinessContainer<RolOrathor> rolContainer = new BusinessContainer<RolOrathor>();
        // Each row is mapped through objectDataBaseToObject, so every returned role starts in the
        // NOT_MODIFIED state.
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          rolContainer.Add(this.objectDataBaseToObject(persistenceRol));
        }

        return rolContainer;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar todos
    public BusinessContainer<RolOrathor> readRolesOrathorAll(String searchText, int rows)
    {
      // Runs the same description search as the overload above but also loads permissions. With N
      // matching roles this issues N + 1 queries: one for the roles and one readByRol per role.
      try
      {
        // The inner try wraps persistence and other errors into OrathorException; the outer
        // catches receive whatever escapes the inner ones.
        try
        {
          // Creamos la clase encargada de recuperar la información.
          SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
              this.dataBaseAccess);

          // Realizamos la consulta de lectura.
          segRolesContainer.readByDesc(searchText, rows);

          // Se traspasan los datos.
          BusinessContainer<RolOrathor> rolContainer = new BusinessContainer<RolOrathor>();
          // Each role gets its own permission container and query, so permissions of one role are
          // never mixed into another.
          foreach(SegRolesDataBase persistenceRol in segRolesContainer)
          {
            RolOrathor rol = this.objectDataBaseToObject(persistenceRol);

            // Recuperamos todos los roles de la tabla de roles y permisos rol.	
            SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
                this.dataBaseAccess);

            // Preparamos la consulta de lectura y la realizamos.
            rolesPermisos.readByRol(rol.Codigo);

            // Recuperamos los permisos para el rol.
            BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
            SegRolesPermisosDataBase persistenceRolPermiso;
            RolPermiso rolPermiso;
            for(int i = 0; i < rolesPermisos.Count; i++)
            {
              persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
              rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
              rolPermisos.Add(rolPermiso);
            }
            // The permission list is attached before the role is added, so the caller never sees a
            // role in the result without its permissions.
            rol.RolPermisos = rolPermisos;
            rolContainer.Add(rol);
          }

          return rolContainer;
        }
        catch(PersistenceException e)
        {
          String mensaje = e.Message;
          throw new OrathorException(mensaje, e);
        }
        catch(Exception e)
        {
          String mensaje = e.Message;
          throw new OrathorException(mensaje, e);
        }
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar por Descripción
    public BusinessContainer<RolOrathor> readRolesOrathorByDesc(String searchText, int rows)
    {
      // The body matches readRolesOrathorAll apart from the single try: same readByDesc query,
      // same per-role permission loading, same N + 1 query count.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByDesc(searchText, rows);

        // Se traspasan los datos.
        BusinessContainer<RolOrathor> rolContainer = new BusinessContainer<RolOrathor>();
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          // The mapped role starts NOT_MODIFIED; its permission list is filled below.
          RolOrathor rol = this.objectDataBaseToObject(persistenceRol);

          // Recuperamos todos los roles de la tabla de roles y permisos rol.	
          SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
              this.dataBaseAccess);

          // Preparamos la consulta de lectura y la realizamos.
          rolesPermisos.readByRol(rol.Codigo);

          // Recuperamos los permisos para el rol.
          BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
          SegRolesPermisosDataBase persistenceRolPermiso;
          RolPermiso rolPermiso;
          for(int i = 0; i < rolesPermisos.Count; i++)
          {
            persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
            rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
            rolPermisos.Add(rolPermiso);
          }
          rol.RolPermisos = rolPermisos;
          rolContainer.Add(rol);
        }

        return rolContainer;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar por Usuario (perteneciente a un Rol)
    public BusinessContainer<RolOrathor> readRolesOrathorPorUsuarioPredeterminado(String usuario)
    {
      // Finds roles through readByUserPredeterminado for the given user and attaches each role's
      // permissions with one readByRol query per role.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByUserPredeterminado(usuario);

        // Se traspasan los datos.
        BusinessContainer<RolOrathor> rolContainer = new BusinessContainer<RolOrathor>();
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          RolOrathor rol = this.objectDataBaseToObject(persistenceRol);

          // Recuperamos todos los roles de la tabla de roles y permisos rol.	
          SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
              this.dataBaseAccess);

          // Preparamos la consulta de lectura y la realizamos.
          rolesPermisos.readByRol(rol.Codigo);

          // Recuperamos los permisos para el rol.
          BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
          SegRolesPermisosDataBase persistenceRolPermiso;
          RolPermiso rolPermiso;
          for(int i = 0; i < rolesPermisos.Count; i++)
          {
            persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
            rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
            rolPermisos.Add(rolPermiso);
          }
          rol.RolPermisos = rolPermisos;
          rolContainer.Add(rol);
        }

        return rolContainer;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar por Usuario
    public BusinessContainer<RolOrathor> readRolesOrathorByUser(String user)
    {
      // Finds roles through readByUser for the given user and attaches each role's permissions, so
      // three roles cost four queries in total.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByUser(user);

        // Se traspasan los datos.
        BusinessContainer<RolOrathor> rolContainer = new BusinessContainer<RolOrathor>();
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          RolOrathor rol = this.objectDataBaseToObject(persistenceRol);

          // Recuperamos todos los roles de la tabla de roles y permisos rol.	
          SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
              this.dataBaseAccess);

          // Preparamos la consulta de lectura y la realizamos.
          rolesPermisos.readByRol(rol.Codigo);

          // Recuperamos los permisos para el rol.
          BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
          SegRolesPermisosDataBase persistenceRolPermiso;
          RolPermiso rolPermiso;
          for(int i = 0; i < rolesPermisos.Count; i++)
          {
            persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
            rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
            rolPermisos.Add(rolPermiso);
          }
          rol.RolPermisos = rolPermisos;
          rolContainer.Add(rol);
        }

        return rolContainer;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar por Codigo de rol
    public BusinessContainer<RolPermiso> readPermisoByRolOrathor(string codrol)
    {
      // Returns only the permission rows for the given role code, without reading the role itself;
      // no check is made here that the role exists.
      try
      {
        // Recuperamos todos los roles de la tabla de roles y permisos rol.	
        SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
            this.dataBaseAccess);

        // Preparamos la consulta de lectura y la realizamos.
        rolesPermisos.readByRol(codrol);

        // Recuperamos los permisos para el rol.
        BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
        SegRolesPermisosDataBase persistenceRolPermiso;
        RolPermiso rolPermiso;
        for(int i = 0; i < rolesPermisos.Count; i++)
        {
          persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
          rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
          rolPermisos.Add(rolPermiso);
        }
        return rolPermisos;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Listar roles, clave y denominación.
    public String[][] getRolesOrathorByDesc(String searchText, int rows) { return getRolByDesc(searchText, rows); }

    // Listar claves
    public String[][] getKeysRolOrathor() { return getKeysRol(); }

    /// <summary>
    /// Answers whether any user-to-role row references this code, so callers can see whether the
    /// role is still in use before deleting it.
    /// </summary>
    public Boolean existsUserByRolOrathor(String rolCod) { return this.existsUserByRol(rolCod); }



    // Borrar tablas de seguridad.
    public void borrarTablasSeguridad() { borrarTablasSeguridadRol(); }
    #endregion


    #region MetodosPrivadosBaratOrathor

    // objectDataBaseToObject
    private RolOrathor objectDataBaseToObject(SegRolesDataBase segRolesDataBase)
    {
      // Builds a RolOrathor from a role row by copying each report, folder, menu and filter flag,
      // then the code and denomination. Permissions are not read here; callers attach them
      // separately.
      RolOrathor rol = new RolOrathor();
      rol.EditarInforme = segRolesDataBase.getSG_EditarInforme();
      rol.CrearInforme = segRolesDataBase.getSG_CrearInforme();
      rol.EliminarInforme = segRolesDataBase.getSG_EliminarInforme();
      rol.RenombrarInforme = segRolesDataBase.getSG_RenombrarInforme();
      rol.AbrirInforme = segRolesDataBase.getSG_AbrirInforme();

      rol.CrearCarpeta = segRolesDataBase.getSG_CrearCarpeta();
      rol.RenombrarCarpeta = segRolesDataBase.getSG_RenombrarCarpeta();
      rol.EliminarCarpeta = segRolesDataBase.getSG_EliminarCarpeta();
      rol.CopiarInforme = segRolesDataBase.getSG_CopiarInforme();
      rol.ClonarInforme = segRolesDataBase.getSG_ClonarInforme();
      rol.ConfigMenu = segRolesDataBase.getSG_ConfigMenu();
      rol.ModificarFiltro = segRolesDataBase.getSG_ModificarFiltro();

      rol.Codigo = segRolesDataBase.getSG_Codigo();
      rol.Denominacion = segRolesDataBase.getSG_Denominacion();
      // The state is assigned after all property copies, so a freshly read object ends up
      // NOT_MODIFIED.
      rol.PersistenceState = PersistenceStateEnum.NOT_MODIFIED;
      return rol;
    }

    // objectToObjectDataBase
    private SegRolesDataBase objectToObjectDataBase(Rol rol)
    {
      // Creates a role row from a business role for update, write or lock. The argument must be a
      // RolOrathor at run time, otherwise the cast throws InvalidCastException; updateRol and
      // writeRol call this only after an "is RolOrathor" test.
      SegRolesDataBase persistenceRol = new SegRolesDataBase(this.dataBaseAccess);

      // The cast gives access to the RolOrathor flags that the base type Rol does not declare.
      RolOrathor rolorathor = (RolOrathor)rol;

      persistenceRol.setSG_EditarInforme(rolorathor.EditarInforme);
      persistenceRol.setSG_CrearInforme(rolorathor.CrearInforme);
      persistenceRol.setSG_EliminarInforme(rolorathor.EliminarInforme);
      persistenceRol.setSG_RenombrarInforme(rolorathor.RenombrarInforme);
      persistenceRol.setSG_AbrirInforme(rolorathor.AbrirInforme);

      persistenceRol.setSG_CrearCarpeta(rolorathor.CrearCarpeta);
      persistenceRol.setSG_RenombrarCarpeta(rolorathor.RenombrarCarpeta);
      persistenceRol.setSG_EliminarCarpeta(rolorathor.EliminarCarpeta);
      persistenceRol.setSG_CopiarInforme(rolorathor.CopiarInforme);
      persistenceRol.setSG_ClonarInforme(rolorathor.ClonarInforme);
      persistenceRol.setSG_ConfigMenu(rolorathor.ConfigMenu);

      persistenceRol.setSG_ModificarFiltro(rolorathor.ModificarFiltro);

      // Codigo is the key used by the persistence object for update and lock, so it must match the
      // stored row for those calls to reach it.
      persistenceRol.setSG_Codigo(rolorathor.Codigo);
      persistenceRol.setSG_Denominacion(rolorathor.Denominacion);

      return persistenceRol;
    }

    // objectDataBaseToObject
    private RolPermiso objectRolPermisoDataBaseToObject(SegRolesPermisosDataBase segRolesPermisosDataBase)
    {
      // Copies only the role code and window code of a permission row; these two values are all a
      // RolPermiso carries in this class.
      RolPermiso rolPermiso = new RolPermiso();
      rolPermiso.Rol = segRolesPermisosDataBase.getSGP_Rol();
      rolPermiso.CodVentana = segRolesPermisosDataBase.getSGP_CodVentana();
      return rolPermiso;
    }

    // objectToObjectDataBase
    private SegRolesPermisosDataBase objectToObjectDataBase(RolPermiso rol)
    {
      // This overload is chosen when the static type of the argument is RolPermiso, as in the
      // permission loops of updateRol and writeRol, while a Rol argument picks the role overload
      // above.
      SegRolesPermisosDataBase rolPermiso = new SegRolesPermisosDataBase(this.dataBaseAccess);
      RolPermiso r = (RolPermiso)rol;
      rolPermiso.setSGP_Rol(r.Rol);
      rolPermiso.setSGP_CodVentana(r.CodVentana);
      return rolPermiso;
    }

    // Función para probar el UNDO
    public void pruebaUNDO()
    {
      // Console exercise of the undo support on RolOrathor: it reads a role by a fixed code,
      // prints it, takes a snapshot with copyState, changes flags and permissions, takes a second
      // snapshot, changes them again, then calls undoChanges twice and prints the result. Nothing
      // here is written to the database.
      RolOrathor rol = this.readRolOrathor("FDP");
      Console.WriteLine("Rol: " + rol.Codigo);
      Console.WriteLine("Abrir Informe: " + rol.AbrirInforme);
      Console.WriteLine("Copiar Informe: " + rol.CopiarInforme);
      // The loop condition caps output at the first five permissions: with 3 permissions it prints
      // 3 lines, with 8 it prints 5.
      for(int i = 0; (i < 5) && (i < rol.RolPermisos.getSize()); i ++)
      {
        Console.WriteLine("\tScreen " + i.ToString() + ": " + rol.RolPermisos.getAt(i).CodVentana);
      }

      Console.WriteLine("\n --> Guardo Estado \n");
      // The first snapshot is taken right after loading, before any value changes.
      rol.copyState();
      rol.AbrirInforme = "E";
      rol.CopiarInforme = "R";
      for(int i = 0; (i < 5) && (i < rol.RolPermisos.getSize()); i ++)
      {
        rol.RolPermisos.getAt(i).CodVentana = "000000";
      }
      Console.WriteLine("Rol: " + rol.Codigo);
      Console.WriteLine("Abrir Informe: " + rol.AbrirInforme);
      Console.WriteLine("Copiar Informe: " + rol.CopiarInforme);
      for(int i = 0; (i < 5) && (i < rol.RolPermisos.getSize()); i ++)
      {
        Console.WriteLine("\tScreen " + i.ToString() + ": " + rol.RolPermisos.getAt(i).CodVentana);
      }

      Console.WriteLine("\n --> Guardo Estado \n");
      // The second snapshot captures the values from the first round of edits.
      rol.copyState();
      rol.AbrirInforme = "Q";
      rol.CopiarInforme = "W";
      for(int i = 0; (i < 5) && (i < rol.RolPermisos.getSize()); i ++)
      {
        rol.RolPermisos.getAt(i).CodVentana = "11111";
      }
      Console.WriteLine("Rol: " + rol.Codigo);
      Console.WriteLine("Abrir Informe: " + rol.AbrirInforme);
      Console.WriteLine("Copiar Informe: " + rol.CopiarInforme);
      for(int i = 0; (i < 5) && (i < rol.RolPermisos.getSize()); i ++)
      {
        Console.WriteLine("\tScreen " + i.ToString() + ": " + rol.RolPermisos.getAt(i).CodVentana);
      }

      // hasChanged is asked after both rounds of edits, before any undo.
      if (rol.hasChanged())
      {
        Console.WriteLine("\n -- EL ROL A CAMBIADO -- \n");
      }

      Console.WriteLine("\n --> Recupero Estado Original \n");
      // Two undoChanges calls pair with the two copyState calls, stepping back through both
      // snapshots.
      rol.undoChanges();
      rol.undoChanges();

      Console.WriteLine("Rol: " + rol.Codigo);
      Console.WriteLine("Abrir Informe: " + rol.AbrirInforme);
      Console.WriteLine("Copiar Informe: " + rol.CopiarInforme);
      for(int i = 0; (i < 5) && (i < rol.RolPermisos.getSize()); i ++)
      {
        Console.WriteLine("\tScreen " + i.ToString() + ": " + rol.RolPermisos.getAt(i).CodVentana);
      }
    }

    #endregion

    #region MetodosBaratBCtl
     // Funcion que cuenta el numero de filas de la tabla Roles según el filtro
    public int countRolBCtl(String searchText)
    {
      // Delegates the count to the role persistence object with the same search text used by the
      // searches, and wraps any failure in OrathorException.
      try
      {
          SegRolesDataBase persistenceRol = new SegRolesDataBase(
              this.dataBaseAccess);
          return persistenceRol.count(searchText);
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Crear.
    public RolBCtl createRolBCtl() { return new RolBCtl(); }

    // Comprobar existencia de un grupo de usuarios.
    public Boolean existsRolBCtl(String codigo) { return this.existsRol(codigo); }

    // Leer.
    public RolBCtl readRolBCtl(String codigo)
    {
      // Same flow as readRolOrathor but maps the row with objectDataBaseToObjectBCtl, so the
      // result carries code, denomination and permissions and none of the RolOrathor flags. A
      // missing row gives null.
      try
      {	
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBase persistenceRol = new SegRolesDataBase(
            this.dataBaseAccess);

        // Preparamos la consulta de lectura y la realizamos.
        persistenceRol.setSG_Codigo(codigo);
        if(persistenceRol.read() == false) {  return null;  }

        // Se traspasan los datos.
        RolBCtl rol = this.objectDataBaseToObjectBCtl(persistenceRol);

        // Recuperamos todos los roles de la tabla de roles y permisos rol.	
        SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
            this.dataBaseAccess);

        // Preparamos la consulta de lectura y la realizamos.
        rolesPermisos.readByRol(rol.Codigo);

        // Recuperamos los permisos para el rol.
        BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
        SegRolesPermisosDataBase persistenceRolPermiso;
        RolPermiso rolPermiso;
        for(int i = 0; i < rolesPermisos.Count; i++)
        {
          persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
          rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
          rolPermisos.Add(rolPermiso);
        }
        rol.RolPermisos = rolPermisos;
        return rol;
      }
      catch(PersistenceException e)     
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Leer por codigo y descripción.
    public RolBCtl readRolBCtlByCodeDesc(String code, String description)
    {
      // Sets both the code and the denomination on the persistence object before reading; a
      // missing row gives null, and permissions are not loaded.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBase persistenceRol = new SegRolesDataBase(
            this.dataBaseAccess);

        // Preparamos la consulta de lectura y la realizamos.
        persistenceRol.setSG_Codigo(code);
        persistenceRol.setSG_Denominacion(description);
        if(persistenceRol.read() == false) { return null; }

        // Se traspasan los datos.
        RolBCtl rol = this.objectDataBaseToObjectBCtl(persistenceRol);

        return rol;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Comprobar validez.
    public Boolean isValidRolBCtl(RolBCtl rol) {return (rol.IsValid()); }

    // Actualizar.
    public void updateRolBCtl(RolBCtl rol)
    {
      // An invalid RolBCtl is skipped with no exception, as in the RolOrathor variant.
      if(isValidRolBCtl(rol)) {this.updateRol(rol);}
    }

    // Escribir.
    public void writeRolBCtl(RolBCtl rol)
    {	
      // Only a role that passes IsValid reaches writeRol, which checks it once more.
      if(isValidRolBCtl(rol)) {this.writeRol(rol); }
    }

    // Borrar por RolBCtl.
    public void deleteRolBCtl(RolBCtl rol)
    {
      // Calls deleteRol directly rather than through a public delete-by-code method; the role is
      // marked deleted only after a successful delete.
      try
      {
        this.deleteRol(rol.Codigo);
        rol.setDeleted();
      }
      catch(OrathorException e)
      {
        // COMMIT comes from deleteRol when the persistence error was flagged PropagateToUI; then
        // the message is attached to "Codigo" before the rethrow.
        if(e.Action == ActionOnCatch.COMMIT)
        {
          rol.AddExternalError("Codigo", e.Message);
        }
        throw e;
      }
    }

    // Buscar por Descripción
    public BusinessContainer<RolBCtl> readRolBCtl(String searchText, int rows)
    {
      // Description search in the RolBCtl shape; only code and denomination are filled, and
      // permissions are not loaded.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByDesc(searchText, rows);

        // Se traspasan los datos.
        BusinessContainer<RolBCtl> rolContainer = new BusinessContainer<RolBCtl>();
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          rolContainer.Add(this.objectDataBaseToObjectBCtl(persistenceRol));
        }

        return rolContainer;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar todos
    public BusinessContainer<RolBCtl> readRolesBCtlAll(String searchText, int rows)
    {
      // Same readByDesc query and mapping as readRolBCtl(searchText, rows); permissions are not
      // loaded for any role.
      try
      {
        try
        {
          // Creamos la clase encargada de recuperar la información.
          SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
              this.dataBaseAccess);

          // Realizamos la consulta de lectura.
          segRolesContainer.readByDesc(searchText, rows);

          // Se traspasan los datos.
          BusinessContainer<RolBCtl> rolContainer = new BusinessContainer<RolBCtl>();
          foreach(SegRolesDataBase persistenceRol in segRolesContainer)
          {
            rolContainer.Add(this.objectDataBaseToObjectBCtl(persistenceRol));
          }

          return rolContainer;
        }
        catch(PersistenceException e)
        {
          String mensaje = e.Message;
          throw new OrathorException(mensaje, e);
        }
        catch(Exception e)
        {
          String mensaje = e.Message;
          throw new OrathorException(mensaje, e);
        }
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar los permisos de los roles de un usuario
    public Dictionary<String, String> readRolesBCtlByUser(String usuario, String searchText)
    {
      // The dictionary starts empty, so a user with no roles gets an empty result without any
      // permissions query being made.
      Dictionary<String, String> permisos = new Dictionary<String, String>();
      try
      {
        // Recuperamos los roles del usuario.
        SegRolesDataBaseContainer roles = new SegRolesDataBaseContainer(
            this.dataBaseAccess);
        // First query: the roles the user belongs to; only their codes are kept.
        roles.readByUser(usuario);

        List<String> codigosRol = new List<String>();
        foreach(SegRolesDataBase persistenceRol in roles)
        {
          codigosRol.Add(persistenceRol.getSG_Codigo());
        }

        // Recuperamos los permisos de esos roles.
        if(codigosRol.Count != 0)
        {
          SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
              this.dataBaseAccess);
          // The whole dictionary comes from the list overload of readByRol, filtered by
          // searchText; the meaning of its keys and values is set there.
          permisos = rolesPermisos.readByRol(codigosRol, searchText);
        }
        return permisos;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar por Usuario
    public BusinessContainer<RolBCtl> readRolesBCtlByUser(String usuario)
    {
      // Overload that returns full RolBCtl objects for the user's roles, each with its permission
      // list, at the cost of one readByRol query per role.
      try
      {
        // Recuperamos todos los roles de la tabla de roles y permisos rol.	
        SegRolesDataBaseContainer roles = new SegRolesDataBaseContainer(
            this.dataBaseAccess);
       
        // Preparamos la consulta de lectura y la realizamos.
        roles.readByUser(usuario);

        // Recuperamos los roles para el usuario.
        BusinessContainer<RolBCtl> rolesBCtl = new BusinessContainer<RolBCtl>();

        foreach(SegRolesDataBase persistenceRol in roles)
        {
          // Each role is mapped to the BCtl shape, so only code and denomination are filled from
          // the role row.
          RolBCtl rol = this.objectDataBaseToObjectBCtl(persistenceRol);

          // Recuperamos todos los roles de la tabla de roles y permisos rol.	
          SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
              this.dataBaseAccess);

          // Preparamos la consulta de lectura y la realizamos.
          rolesPermisos.readByRol(rol.Codigo);

          // Recuperamos los permisos para el rol.
          BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
          SegRolesPermisosDataBase persistenceRolPermiso;
          RolPermiso rolPermiso;
          for(int i = 0; i < rolesPermisos.Count; i++)
          {
            persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
            rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
            rolPermisos.Add(rolPermiso);
          }
          rol.RolPermisos = rolPermisos;
          rolesBCtl.Add(rol);
        }
        return rolesBCtl;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar por Usuario (perteneciente a un Rol)
    public BusinessContainer<RolBCtl> readRolesBCtlByUserPredeterminado(String usuario)
    {
      // Finds roles through readByUserPredeterminado and attaches permissions per role, as the
      // RolOrathor variant does, but in the BCtl shape.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByUserPredeterminado(usuario);

        // Se traspasan los datos.
        BusinessContainer<RolBCtl> rolContainer = new BusinessContainer<RolBCtl>();
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          RolBCtl rol = this.objectDataBaseToObjectBCtl(persistenceRol);

          // Recuperamos todos los roles de la tabla de roles y permisos rol.	
          SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
              this.dataBaseAccess);

          // Preparamos la consulta de lectura y la realizamos.
          rolesPermisos.readByRol(rol.Codigo);

          // Recuperamos los permisos para el rol.
          BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
          SegRolesPermisosDataBase persistenceRolPermiso;
          RolPermiso rolPermiso;
          for(int i = 0; i < rolesPermisos.Count; i++)
          {
            persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
            rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
            rolPermisos.Add(rolPermiso);
          }
          rol.RolPermisos = rolPermisos;
          rolContainer.Add(rol);
        }

        return rolContainer;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Buscar permisos por Desc
    public BusinessContainer<RolPermiso> readPermisosBCtlByDesc(String searchText, int rows)
    {
      // Searches permission rows directly by description, across all roles, with the row limit
      // handed to the persistence container.
      try
      {	
        // Recuperamos todos los roles de la tabla de roles y permisos rol.	
        SegRolesPermisosDataBaseContainer rolesPermisos = new SegRolesPermisosDataBaseContainer(
            this.dataBaseAccess);

        // Preparamos la consulta de lectura y la realizamos.
        rolesPermisos.readByDesc(searchText, rows);

        // Recuperamos los permisos para el rol.
        BusinessContainer<RolPermiso> rolPermisos = new BusinessContainer<RolPermiso>();
        SegRolesPermisosDataBase persistenceRolPermiso;
        RolPermiso rolPermiso;
        for(int i = 0; i < rolesPermisos.Count; i++)
        {
          persistenceRolPermiso = (SegRolesPermisosDataBase)rolesPermisos[i];
          rolPermiso = this.objectRolPermisoDataBaseToObject(persistenceRolPermiso);
          rolPermisos.Add(rolPermiso);
        }
        return rolPermisos;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Listar roles, clave y denominación.
    public String[][] getRolesBCtlByDesc(String searchText, int rows) { return getRolByDesc(searchText, rows); }

    // Listar claves
    public String[][] getKeysRolBCtl() { return getKeysRol(); }

    // Borrar tablas de seguridad.
    public void borrarTablasSeguridadBCtl() { borrarTablasSeguridadRol(); }

    // Comprobar si existen usuarios con el rol
    public Boolean existsUserByRolBCtl(String rolCod) { return this.existsUserByRol(rolCod); }

    //Metodo que a partir de un codigo de rol y un modulo revisa si tiene permisos en dicho modulo
    public Boolean rolTienePermisosEnModulo(String codRol, String modulo)
    {
      // Starts at false, so a role with no permissions reports no access to any module.
      Boolean tiene = false;

      // Loads the role with its permissions through readRolBCtl.
      RolBCtl rol = this.readRolBCtl(codRol);

      foreach (RolPermiso rolPermiso in rol.RolPermisos)
      {
        // The check is a substring match on the window code: modulo "VEN" matches CodVentana
        // "VEN001" and also any code containing "VEN" elsewhere. String.Contains is ordinal, so
        // case must match.
        tiene = rolPermiso.CodVentana.Contains(modulo);
        if(tiene)
        {
          // The loop stops at the first match, so tiene stays true once a permission matches.
          break;
        }
      }

      return tiene;
    }

    #endregion

    #region MetodosPrivadosBaratBCtl

    // objectDataBaseToObject
    private RolBCtl objectDataBaseToObjectBCtl(SegRolesDataBase segRolesDataBase)
    {
      // Builds a RolBCtl from a role row using only code and denomination, and sets NOT_MODIFIED
      // last so the loaded object counts as unchanged.
      RolBCtl rol = new RolBCtl();
      rol.Codigo = segRolesDataBase.getSG_Codigo();
      rol.Denominacion = segRolesDataBase.getSG_Denominacion();
      rol.PersistenceState = PersistenceStateEnum.NOT_MODIFIED;
      return rol;
    }

    // objectToObjectDataBase
    private SegRolesDataBase objectToObjectDataBaseBCtl(Rol rol)
    {
      // The argument must be a RolBCtl at run time or the cast throws; updateRol and writeRol call
      // this only after an "is RolBCtl" test. Only code and denomination are set on the row.
      SegRolesDataBase persistenceRol = new SegRolesDataBase(this.dataBaseAccess);
      RolBCtl rolBCtl = (RolBCtl)rol;
      persistenceRol.setSG_Codigo(rolBCtl.Codigo);
      persistenceRol.setSG_Denominacion(rolBCtl.Denominacion);
      return persistenceRol;
    }

    // Leer versión paginación
    public BusinessContainer<RolBCtl> readRolBCtlPagination(String searchText, int begin, int end)
    {
      // Passes the filter and the begin and end bounds straight to readByFilterAndPagination and
      // maps each returned row to RolBCtl, without permissions.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer persistenceGCContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);
        // Realizamos la consulta de lectura.
        persistenceGCContainer.readByFilterAndPagination(searchText, begin, end);
        // Se traspasan los datos.
        BusinessContainer<RolBCtl> Rolcontainer = new BusinessContainer<RolBCtl>();
        foreach(SegRolesDataBase persistenceGC in persistenceGCContainer)
        {
          Rolcontainer.Add(this.objectDataBaseToObjectBCtl(persistenceGC));
        }
        return Rolcontainer;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    #endregion

    #region MetodosComunesInternos

    // Comprobar existencia de un grupo de usuarios.
    private Boolean existsRol(String codigo)
    {
      // Checks for a role row with this code; both public existence methods use it.
      try
      {
        SegRolesDataBase persistenceRol = new SegRolesDataBase(
            this.dataBaseAccess);
        persistenceRol.setSG_Codigo(codigo);
        return persistenceRol.exists();
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Actualizar un grupo de usuarios.
    private void updateRol(Rol rol)
    {
      // Replaces a role in the database: it updates the role row, clears menu layout data, deletes
      // every stored permission of the role and writes back the ones now in rol.RolPermisos, all
      // in one transaction.
      String mensaje = string.Empty;

      if(rol.IsValid())
      {
        try
        {
          this.getInstance().beginTransaction();
          SegRolesDataBase persistenceRol = null;
          // The mapper is chosen by the run-time type, so each shape writes its own set of
          // columns: RolOrathor writes all flags, RolBCtl only code and denomination.
          if (rol is RolOrathor)
          {
            persistenceRol = this.objectToObjectDataBase(rol);
          }
          else if (rol is RolBCtl)
          {
            persistenceRol = this.objectToObjectDataBaseBCtl(rol);
          }
          persistenceRol.update();

          persistenceRol.deleteMenuLayout();

          BusinessContainer<RolPermiso> rolesPermisos = new BusinessContainer<RolPermiso>();
          SegRolesPermisosDataBaseContainer persistenceRolesPermisos = new SegRolesPermisosDataBaseContainer(
              this.dataBaseAccess);
          // Deleting before writing gives replace-all semantics. For example, with 3 permissions
          // stored and 2 in the object, the role has exactly those 2 after commit. Writing first
          // would mix old and new rows.
          persistenceRolesPermisos.deleteByRol(rol.Codigo);
          rolesPermisos = rol.RolPermisos;
          SegRolesPermisosDataBase persistenceRolPermiso = null;
          for(int i = 0; i < rolesPermisos.getSize(); i++)
          {
            RolPermiso rolPermiso = rolesPermisos.getAt(i);
            persistenceRolPermiso = this.objectToObjectDataBase(rolPermiso);

            persistenceRolPermiso.write();
          }
          // The object is marked NOT_MODIFIED only after every write has returned, just before
          // commit.
          rol.PersistenceState = PersistenceStateEnum.NOT_MODIFIED;
          this.getInstance().commitTransaction();
        }
        catch(PersistenceException e)     
        {
          // Any failure after beginTransaction rolls back the whole sequence, so the role row and
          // its permissions are never left half-replaced.
          this.getInstance().rollbackTransaction();
          mensaje = e.Message;
          throw new OrathorException(mensaje, e);
        }
        catch(Exception e)
        {
          this.getInstance().rollbackTransaction();
          mensaje = e.Message;
          throw new OrathorException(mensaje, e);
        }
      }
    }

    // writeRol
    private void writeRol(Rol rol)
    {
      // Inserts a new role and its permissions in one transaction. Unlike updateRol, it deletes
      // nothing first, so it is meant for roles not yet stored.
      if(rol.IsValid())
      {
        try
        {
          this.getInstance().beginTransaction();
          SegRolesDataBase persistenceRol = null;
          if (rol is RolOrathor)
          {
            persistenceRol = this.objectToObjectDataBase(rol);
          }
          else if (rol is RolBCtl)
          {
            persistenceRol = this.objectToObjectDataBaseBCtl(rol);
          }
          persistenceRol.write();

          // Each permission in the object becomes its own row write, in container order.
          BusinessContainer<RolPermiso> rolesPermisos = rol.RolPermisos;
          for(int i = 0; i < rolesPermisos.getSize(); i++)
          {
            RolPermiso rolPermiso = rolesPermisos.getAt(i);
            SegRolesPermisosDataBase persistenceRolPermiso = this.objectToObjectDataBase(rolPermiso);

            persistenceRolPermiso.write();
          }
          rol.PersistenceState = PersistenceStateEnum.NOT_MODIFIED;
          this.getInstance().commitTransaction();
        }
        catch(PersistenceException e)     
        {
          this.getInstance().rollbackTransaction();
          // PropagateToUI decides the action: COMMIT tells callers the message is meant for the
          // user, ROLLBACK that it is not. In the COMMIT case the error is also attached to the
          // role's "Codigo" field here, before the rethrow.
          ActionOnCatch AccionPropagacion = e.PropagateToUI ? ActionOnCatch.COMMIT : ActionOnCatch.ROLLBACK;
          if (e.PropagateToUI)
          {
            rol.AddExternalError("Codigo", e.Message);
          }
          String mensaje = e.Message;
          throw new OrathorException(mensaje, e, AccionPropagacion);
        }
        catch(Exception e)
        {
          this.getInstance().rollbackTransaction();
          String mensaje = e.Message;
          throw new OrathorException(mensaje, e);
        }
      }
    }

    // deleteRol
    private void deleteRol(String codigo)
    {
      // Removes a role by code inside a transaction: its permission rows first, then the role row
      // itself.
      try
      {
        this.getInstance().beginTransaction();
        SegRolesDataBase persistenceRol = new SegRolesDataBase(
            this.dataBaseAccess);

        SegRolesPermisosDataBaseContainer persistenceRolesPermisos = new SegRolesPermisosDataBaseContainer(
            this.dataBaseAccess);
        // Permissions go first so that no permission rows remain for a code whose role row has
        // been removed.
        persistenceRolesPermisos.deleteByRol(codigo);

        persistenceRol.setSG_Codigo(codigo);
        persistenceRol.delete();

        this.getInstance().commitTransaction();
      }
      catch(PersistenceException e)     
      {
        this.getInstance().rollbackTransaction();
        // Sets ActionOnCatch the same way as writeRol, but leaves attaching the message to a role
        // to the callers, which have the role object.
        ActionOnCatch Action = e.PropagateToUI ? ActionOnCatch.COMMIT : ActionOnCatch.ROLLBACK;
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e, Action);
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Perfiles
    // Buscar por Descripción (Cod) y Cod
    private String[][] getRolByDesc(String searchText, int rows)
    {
      // Returns one two-element row per matching role, code first and denomination second. For
      // example, 3 matches give a 3 by 2 jagged array.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByDesc(searchText, rows);


        // Se traspasan los datos.
        String[][] allValues = new String[segRolesContainer.Count][];
        int c = 0;
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          String[] fila = new String[2]; 
          fila[0] = persistenceRol.getSG_Codigo();
          fila[1] = persistenceRol.getSG_Denominacion();
          allValues[c]  = fila;
          c++;
        }
        return allValues;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }
    // Buscar por cve y Cod
    private String[][] getKeysRol()
    {
      // Lists role codes only, one single-element row per role, using readByDesc with an empty
      // search text and a row value of 0.
      try
      {
        // Creamos la clase encargada de recuperar la información.
        SegRolesDataBaseContainer segRolesContainer = new SegRolesDataBaseContainer(
            this.dataBaseAccess);

        // Realizamos la consulta de lectura.
        segRolesContainer.readByDesc(string.Empty, 0);


        // Se traspasan los datos.
        String[][] allValues = new String[segRolesContainer.Count][];
        int c = 0;
        foreach(SegRolesDataBase persistenceRol in segRolesContainer)
        {
          String[] fila = new String[1]; 
          fila[0] = persistenceRol.getSG_Codigo();
          allValues[c]  = fila;
          c++;
        }
        return allValues;
      }
      catch(PersistenceException e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
      catch(Exception e)
      {
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    // Comprobar existencia de usuarios
    private Boolean existsUserByRol(String rolCod)
    {
      // Counts the user-to-role rows for this code; true means at least one user has the role.
      // There is no try/catch here, so persistence errors reach the caller unwrapped.
      UserSgRolDataBaseContainer userGSRolContainer = new UserSgRolDataBaseContainer(
          this.dataBaseAccess);
      userGSRolContainer.readByRol(rolCod);
      return userGSRolContainer.Count > 0;
    }

    // Truncar todas las tablas de seguridad
    private void borrarTablasSeguridadRol()
    {
      try
      {
        // Truncates the roles table and then the role permissions table, between one begin and
        // commit. A failure rolls back and rethrows with the PropagateToUI action, as deleteRol
        // does.
        this.getInstance().beginTransaction();
        SegRolesDataBaseContainer persistenceRoles = new SegRolesDataBaseContainer(this.dataBaseAccess);
        persistenceRoles.truncate();

        SegRolesPermisosDataBaseContainer persistenceRolesPermisos = new SegRolesPermisosDataBaseContainer(this.dataBaseAccess);
        persistenceRolesPermisos.truncate();

        this.getInstance().commitTransaction();
      }
      catch(PersistenceException e)     
      {
        this.getInstance().rollbackTransaction();
        ActionOnCatch Action = e.PropagateToUI ? ActionOnCatch.COMMIT : ActionOnCatch.ROLLBACK;
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e, Action);
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        String mensaje = e.Message;
        throw new OrathorException(mensaje, e);
      }
    }

    # endregion 
  }
}
