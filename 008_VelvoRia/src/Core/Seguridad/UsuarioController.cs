/*
 * Reads and writes user rows (UserSgDataBase) and turns them into two business views,
 * UsuarioOrathor and UsuarioBCtl. It also maintains each user's links to works, companies and
 * roles. Reads go through the private helpers readUserSg and readUserSgByDesc, which wrap any
 * failure in OrathorException. Writes go through guardarUsuario, deleteUsuario, guardarAsociacion
 * or borrarAsociacion; each begins and commits its own transaction on the instance from
 * getInstance() and rolls back on failure. The two write mappers start from the stored row, so
 * saving one view leaves the other view's columns as stored. Linked works, companies and roles are
 * resolved one by one through getInstance(), and codes that no longer resolve are dropped.
 */
using System;
using System.Collections.Generic;

using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Util;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Persistence;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Persistence.Seguridad;

namespace VelvoRia.Core.Seguridad
{
  // Mantenimiento de los usuarios (tabla USERSG) y de sus asociaciones con empresas (USERSG1),
  // obras (USERSG4) y roles (USERSGROL). Deriva de BaseController como RolController.
  class UsuarioController : BaseController
  {
    public UsuarioController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes):
      base(dataBaseAccess, commonAtributes) {}

    #region MetodosBaratOrathor
    public UsuarioOrathor createUsuarioOrathor() { return new UsuarioOrathor(); }

    public Boolean existsUsuarioOrathor(String codigo) { return this.existsUsuario(codigo); }

    // An unknown code returns null.
    public UsuarioOrathor readUsuarioOrathor(String codigo)
    {
      UserSgDataBase persistenceUser = this.readUserSg(codigo);
      // The object comes back marked NOT_MODIFIED. It carries the base fields plus the login, mail
      // and smtp data, and none of the web preferences.
      return persistenceUser == null ? null : this.objectDataBaseToObject(persistenceUser);
    }

    /// <summary>
    /// Rows of [code, name], from the same listing that getUsuarioBCtlByDesc returns.
    /// </summary>
    public String[][] getUsuarioOrathorByDesc(String searchText, int rows) { return this.getUsuarioByDesc(searchText, rows); }

    // An invalid user is not stored and no exception is raised, as with roles.
    public void updateUsuarioOrathor(UsuarioOrathor usuario)
    {
      // objectToObjectDataBase reads the stored row first, so this update() carries the row's web
      // preferences unchanged.
      if(usuario.IsValid()) { this.guardarUsuario(this.objectToObjectDataBase(usuario), usuario, false); }
    }

    public void writeUsuarioOrathor(UsuarioOrathor usuario)
    {
      // Uses the same mapping, but through write(). For a code not yet stored, the row starts from
      // the defaults of a new UsuarioBCtl.
      if(usuario.IsValid()) { this.guardarUsuario(this.objectToObjectDataBase(usuario), usuario, true); }
    }

    /// <summary>
    /// Goes through deleteUsuario, so the user's company, work and role links are removed in the
    /// same transaction.
    /// </summary>
    public void deleteUsuarioOrathor(String codigo) { this.deleteUsuario(codigo); }

    // The password is compared as given with the stored one.
    public Boolean esValidoUsuarioOrathor(String codigo, String password)
    {
      UserSgDataBase persistenceUser = this.readUserSg(codigo);
      // Both sides are trimmed, and a null password counts as empty. So a stored "abc" accepts
      // "abc " but not "ABC". An unknown code gives false.
      return persistenceUser != null && persistenceUser.getUserPwd().Trim() == (password ?? String.Empty).Trim();
    }

    // Lock() holds the row "for update nowait" in a transaction the caller ends; a row held by
    // another connection gives LOCKED and a missing one DELETED.
    public LockingResult lockUsuarioOrathor(UsuarioOrathor usuario, Boolean bUpdate)
    {
      LockingResult result;
      try
      {
        // The transaction is opened before Lock and, when the lock succeeds, it is left open.
        // UNLOCKED therefore means the row is held until the caller commits or rolls back.
        this.getInstance().beginTransaction();
        UserSgDataBase persistenceUser = new UserSgDataBase(this.dataBaseAccess);
        persistenceUser.setUserCod(usuario.Codigo);
        if(persistenceUser.Lock())
        {
          result = LockingResult.UNLOCKED;
        }
        else
        {
          // The rollback comes first, so the existence check runs outside the failed transaction.
          this.getInstance().rollbackTransaction();
          result = this.existsUsuarioOrathor(usuario.Codigo) ? LockingResult.LOCKED : LockingResult.DELETED;
        }
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        // The ORA-00054 code is looked for in the message of the exception and of its inner
        // exception. If found, the row is reported as LOCKED. Any other error is rethrown wrapped
        // in OrathorException.
        if(e.Message.Contains("ORA-00054") || (e.InnerException != null && e.InnerException.Message.Contains("ORA-00054")))
        {
          return LockingResult.LOCKED;
        }
        throw new OrathorException(e.Message, e);
      }
      return result;
    }

    public BusinessContainer<UsuarioOrathor> readUsuarioOrathor(String searchText, int rows)
    {
      // One UsuarioOrathor is built for each row the container read, in the container's order.
      BusinessContainer<UsuarioOrathor> usuarios = new BusinessContainer<UsuarioOrathor>();
      foreach(UserSgDataBase persistenceUser in this.readUserSgByDesc(searchText, rows))
      {
        usuarios.Add(this.objectDataBaseToObject(persistenceUser));
      }
      return usuarios;
    }

    /// <summary>
    /// Returns one-item rows holding the codes listed by an empty search with 0 rows.
    /// </summary>
    public String[][] getKeysUsuarioOrathor() { return this.getKeysUsuario(); }

    public BusinessContainer<ObraOrathor> getObrasUsuarioOrathor(String sUsuario)
    {
      BusinessContainer<ObraOrathor> obras = new BusinessContainer<ObraOrathor>();
      foreach(UserSg4DataBase obraUsuario in this.readObrasUsuario(sUsuario))
      {
        ObraOrathor obra = this.getInstance().readObraOrathor(obraUsuario.getUsObraCod());
        // A link whose work can no longer be read is skipped, so fewer works than links can come
        // back.
        if(obra != null) { obras.Add(obra); }
      }
      return obras;
    }

    public BusinessContainer<EmpresaOrathor> getEmpresasUsuarioOrathor(String sUsuario)
    {
      BusinessContainer<EmpresaOrathor> empresas = new BusinessContainer<EmpresaOrathor>();
      foreach(UserSg1DataBase empresaUsuario in this.readEmpresasUsuario(sUsuario))
      {
        EmpresaOrathor empresa = this.getInstance().readEmpresaOrathor(empresaUsuario.getUSEMPCOD());
        // As with works, a linked company that cannot be read is left out of the result.
        if(empresa != null) { empresas.Add(empresa); }
      }
      return empresas;
    }
    #endregion

    #region MetodosBaratBCtl
    public UsuarioBCtl createUsuarioBCtl() { return new UsuarioBCtl(); }

    public Boolean existsUsuarioBCtl(String codigo) { return this.existsUsuario(codigo); }

    /// <summary>
    /// Same check as the string overload, using the object's Codigo.
    /// </summary>
    public Boolean existsUsuarioBCtl(UsuarioBCtl usuario) { return this.existsUsuario(usuario.Codigo); }

    public UsuarioBCtl readUsuarioBCtl(String codigo)
    {
      UserSgDataBase persistenceUser = this.readUserSg(codigo);
      return persistenceUser == null ? null : this.objectDataBaseToObjectBCtl(persistenceUser);
    }

    public String[][] getUsuarioBCtlByDesc(String searchText, int rows) { return this.getUsuarioByDesc(searchText, rows); }

    public void updateUsuarioBCtl(UsuarioBCtl usuario)
    {
      // Writes through objectToObjectDataBaseBCtl, which keeps the stored login, mail and smtp
      // fields. An invalid user is ignored without an error.
      if(usuario.IsValid()) { this.guardarUsuario(this.objectToObjectDataBaseBCtl(usuario), usuario, false); }
    }

    public void writeUsuarioBCtl(UsuarioBCtl usuario)
    {
      // Uses write() for a new code. The Orathor-only fields are then whatever a new
      // UserSgDataBase holds.
      if(usuario.IsValid()) { this.guardarUsuario(this.objectToObjectDataBaseBCtl(usuario), usuario, true); }
    }

    // Counts what readUsuarioBCtl(searchText, 0) lists.
    public int countUsuarioBCtl(String searchtext) { return this.readUserSgByDesc(searchtext, 0).Count; }

    /// <summary>
    /// Counts the same active set that getLicenciasAsignadasBySusId groups. If the data does not
    /// change between the two calls, this count equals the sum of that dictionary's values.
    /// </summary>
    public int countUsuarioBCtlActive()
    {
      try
      {
        UserSgDataBaseContainer container = new UserSgDataBaseContainer(this.dataBaseAccess);
        container.readByActive();
        return container.Count;
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    public int countUsuariosBCtlByFiltro(String codEmpresa, String codObra, String codRol)
    {
      try
      {
        // The filter is applied by the container, and any failure comes back as OrathorException.
        return new UserSgDataBaseContainer(this.dataBaseAccess).countByFiltro(codEmpresa, codObra, codRol);
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    public BusinessContainer<UsuarioBCtl> readUsuarioBCtl(String searchText, int rows)
    {
      return this.toUsuariosBCtl(this.readUserSgByDesc(searchText, rows));
    }

    public BusinessContainer<UsuarioBCtl> readUsuarioBCtlPagination(String searchText, int begin, int end)
    {
      try
      {
        UserSgDataBaseContainer container = new UserSgDataBaseContainer(this.dataBaseAccess);
        // begin and end are passed unchanged to the container's paged read.
        container.readPaginationByFilter(searchText, begin, end);
        return this.toUsuariosBCtl(container);
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    public BusinessContainer<UsuarioBCtl> readUsuariosByFiltroAndPagination(String codEmpresa, String codObra, String codRol, int begin, int end)
    {
      try
      {
        UserSgDataBaseContainer container = new UserSgDataBaseContainer(this.dataBaseAccess);
        // The company, work and role filters and the paged range are all passed unchanged to the
        // container.
        container.readByFiltroAndPagination(codEmpresa, codObra, codRol, begin, end);
        return this.toUsuariosBCtl(container);
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    public String[][] getKeysUsuarioBCtl() { return this.getKeysUsuario(); }

    // The user stays, inactive, so it no longer takes a licence of its subscription.
    public void desactivarSuscripcionUsuarioBCtl(String usuario)
    {
      UsuarioBCtl usuarioBCtl = this.readUsuarioBCtl(usuario);
      // An unknown code changes nothing and raises no error.
      if(usuarioBCtl != null)
      {
        // Only the state changes. The rest of the user is written back as read, through update().
        usuarioBCtl.EstadoUsuario = false;
        this.guardarUsuario(this.objectToObjectDataBaseBCtl(usuarioBCtl), usuarioBCtl, false);
      }
    }

    // Licences assigned are the active users of each subscription.
    public Dictionary<long, int> getLicenciasAsignadasBySusId()
    {
      try
      {
        UserSgDataBaseContainer container = new UserSgDataBaseContainer(this.dataBaseAccess);
        container.readByActive();
        Dictionary<long, int> licencias = new Dictionary<long, int>();
        foreach(UserSgDataBase persistenceUser in container)
        {
          long susId = persistenceUser.getSusID();
          // Example: active users with SusID 7, 7 and 9 give {7: 2, 9: 1}. A subscription with no
          // active user has no key at all, rather than a 0.
          licencias[susId] = licencias.ContainsKey(susId) ? licencias[susId] + 1 : 1;
        }
        return licencias;
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    public BusinessContainer<UsuarioBCtl> readUsuarioBCtlBySusId(long susID, int rows)
    {
      try
      {
        UserSgDataBaseContainer container = new UserSgDataBaseContainer(this.dataBaseAccess);
        // rows is handed to the container as it is.
        container.readBySusId(susID, rows);
        return this.toUsuariosBCtl(container);
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    // Only the active users ("A" or "A1"), oldest login first.
    public BusinessContainer<UsuarioBCtl> readUsuariosOrderedByUltimoLogin()
    {
      try
      {
        UserSgDataBaseContainer container = new UserSgDataBaseContainer(this.dataBaseAccess);
        container.readOrderedByUltimoLogin();
        BusinessContainer<UsuarioBCtl> usuarios = new BusinessContainer<UsuarioBCtl>();
        foreach(UserSgDataBase persistenceUser in container)
        {
          // The state is trimmed, so "A " passes. Users are kept in the order the container read
          // them.
          String estado = persistenceUser.getUserEstado().Trim();
          if(estado == "A" || estado == "A1") { usuarios.Add(this.objectDataBaseToObjectBCtl(persistenceUser)); }
        }
        return usuarios;
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    // True when every user has some role with permission on the module.
    public Boolean verificarPermisosEnModulo(BusinessContainer<BusinessObject> usuarios, String modulo)
    {
      // An empty list returns true. Each item is cast to Usuario, so any other BusinessObject
      // throws InvalidCastException.
      foreach(BusinessObject usuario in usuarios)
      {
        Boolean tienePermiso = false;
        foreach(UserSgRolDataBase rolUsuario in this.readRolesUsuario(((Usuario)usuario).Codigo))
        {
          // The first role with permission settles the current user. The first user with no such
          // role ends the whole check with false.
          if(this.getInstance().rolTienePermisosEnModulo(rolUsuario.getSG_RolCod(), modulo)) { tienePermiso = true; break; }
        }
        if(!tienePermiso) { return false; }
      }
      return true;
    }

    public void deleteUsuarioBCtl(UsuarioBCtl usuario)
    {
      // setDeleted runs only after the rows are deleted and committed. If deleteUsuario throws,
      // the object is left as it was.
      this.deleteUsuario(usuario.Codigo);
      usuario.setDeleted();
    }

    public void regenerarPassword(UsuarioBCtl usuario)
    {
      // The new password is set on the object before saving. If guardarUsuario throws, the object
      // holds a password the row does not have.
      usuario.Password = new PasswordGenerator(10, true, true, String.Empty).Generate();
      this.guardarUsuario(this.objectToObjectDataBaseBCtl(usuario), usuario, false);
    }
    #endregion

    #region Asociaciones
    /// <summary>
    /// Each link method builds a key object with the builders below and then saves or deletes it in
    /// its own transaction.
    /// </summary>
    public void writeObraUsuario(String usuario, String obra) { this.guardarAsociacion(this.obraUsuario(usuario, obra), true); }

    public void updateObraUsuario(String usuario, String obra) { this.guardarAsociacion(this.obraUsuario(usuario, obra), false); }

    public void deleteObraUsuario(String usuario, String obra) { this.borrarAsociacion(this.obraUsuario(usuario, obra)); }

    public Boolean existsObraUsuario(String usuario, String obra)
    {
      // Calls exists() on the built key object; a failure comes back as OrathorException.
      try { return this.obraUsuario(usuario, obra).exists(); }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    /// <summary>
    /// Works that cannot be read are dropped by toObrasBCtl.
    /// </summary>
    public BusinessContainer<ObraBCtl> getObrasUsuarioBCtl(String sUsuario) { return this.toObrasBCtl(this.readObrasUsuario(sUsuario)); }

    public BusinessContainer<ObraBCtl> getObrasUsuarioBCtlByFilter(String usuario, String searchText)
    {
      try
      {
        UserSg4DataBaseContainer container = new UserSg4DataBaseContainer(this.dataBaseAccess);
        // The search text is applied by the container, not filtered here.
        container.readByUser(usuario, searchText);
        return this.toObrasBCtl(container);
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    public BusinessContainer<ObraBCtl> getObrasUsuarioBCtlPagination(String usuario, String searchtext, int begin, int end)
    {
      try
      {
        UserSg4DataBaseContainer container = new UserSg4DataBaseContainer(this.dataBaseAccess);
        container.readPaginationFilter(usuario, searchtext, begin, end);
        return this.toObrasBCtl(container);
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    public void writeEmpresaUsuarioBCtl(String usuario, String empresa) { this.guardarAsociacion(this.empresaUsuario(usuario, empresa), true); }

    public void updateEmpresaUsuarioBCtl(String usuario, String empresa) { this.guardarAsociacion(this.empresaUsuario(usuario, empresa), false); }

    public void deleteEmpresaUsuarioBCtl(String usuario, String empresa) { this.borrarAsociacion(this.empresaUsuario(usuario, empresa)); }

    public Boolean existsEmpresaUsuarioBCtl(String usuario, String empresa)
    {
      try { return this.empresaUsuario(usuario, empresa).exists(); }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    public BusinessContainer<EmpresaBCtl> getEmpresasUsuarioBCtl(String usuario) { return this.toEmpresasBCtl(this.readEmpresasUsuario(usuario)); }

    public BusinessContainer<EmpresaBCtl> getEmpresasUsuarioBCtlByFilter(String usuario, String searchText)
    {
      try
      {
        UserSg1DataBaseContainer container = new UserSg1DataBaseContainer(this.dataBaseAccess);
        container.readByFilter(usuario, searchText);
        return this.toEmpresasBCtl(container);
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    public BusinessContainer<EmpresaBCtl> getEmpresasUsuarioBCtlPagination(String usuario, String searchText, int begin, int end)
    {
      try
      {
        UserSg1DataBaseContainer container = new UserSg1DataBaseContainer(this.dataBaseAccess);
        container.readPaginationByUser(usuario, searchText, begin, end);
        return this.toEmpresasBCtl(container);
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    public void writeRolUsuarioBCtl(String usuario, String rol, String predeterminado) { this.guardarAsociacion(this.rolUsuario(usuario, rol, predeterminado), true); }

    public void updateRolUsuarioBCtl(String usuario, String rol, String predeterminado) { this.guardarAsociacion(this.rolUsuario(usuario, rol, predeterminado), false); }

    /// <summary>
    /// Delete and the existence check pass an empty predeterminado. Only write and update carry a
    /// real value.
    /// </summary>
    public void deleteRolUsuarioBCtl(String usuario, String rol) { this.borrarAsociacion(this.rolUsuario(usuario, rol, String.Empty)); }

    public Boolean existsRolUsuarioBCtl(String usuario, String rol)
    {
      try { return this.rolUsuario(usuario, rol, String.Empty).exists(); }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    public BusinessContainer<RolBCtl> getRolesUsuarioBCtl(String usuario) { return this.toRolesBCtl(this.readRolesUsuario(usuario)); }

    public BusinessContainer<RolBCtl> getRolesUsuarioBCtlByFilter(String usuario, String searchText)
    {
      try
      {
        UserSgRolDataBaseContainer container = new UserSgRolDataBaseContainer(this.dataBaseAccess);
        container.readByFilter(usuario, searchText);
        return this.toRolesBCtl(container);
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    public BusinessContainer<RolBCtl> getRolesUsuarioBCtlPagination(String usuario, String searchtext, int begin, int end)
    {
      try
      {
        UserSgRolDataBaseContainer container = new UserSgRolDataBaseContainer(this.dataBaseAccess);
        container.readPaginationByFilter(usuario, searchtext, begin, end);
        return this.toRolesBCtl(container);
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }
    #endregion

    #region DatosIntegracion
    // The Google account and password of the session's user: empty when it has none.
    public List<String> readDatosIntegracion()
    {
      List<String> datos = new List<String>();
      UserSgDataBase persistenceUser = this.readUserSg(this.commonAttributes.UserCode);
      // The Google account must be non-blank after trimming. When it is, both values go back
      // untrimmed, so the list always has either 0 or 2 items: account first, then password.
      if(persistenceUser != null && persistenceUser.getUserGoogle().Trim() != String.Empty)
      {
        datos.Add(persistenceUser.getUserGoogle());
        datos.Add(persistenceUser.getPwdGoogle());
      }
      return datos;
    }

    // Stores them on the session's user; false when that user is not found.
    public Boolean writeDatosIntegracion(String user, String passw)
    {
      UserSgDataBase persistenceUser = this.readUserSg(this.commonAttributes.UserCode);
      if(persistenceUser == null) { return false; }
      persistenceUser.setUserGoogle(user);
      persistenceUser.setPwdGoogle(passw);
      // Saved with a null usuario, so there is no business object to mark NOT_MODIFIED or to
      // receive an error. Every other column of the row is written back as read.
      this.guardarUsuario(persistenceUser, null, false);
      return true;
    }
    #endregion

    #region MetodosComunesInternos
    private Boolean existsUsuario(String codigo)
    {
      try
      {
        UserSgDataBase persistenceUser = new UserSgDataBase(this.dataBaseAccess);
        persistenceUser.setUserCod(codigo);
        // A failure of the existence check is wrapped in OrathorException, like the reads.
        return persistenceUser.exists();
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    private UserSgDataBase readUserSg(String codigo)
    {
      try
      {
        UserSgDataBase persistenceUser = new UserSgDataBase(this.dataBaseAccess);
        persistenceUser.setUserCod(codigo);
        // When read() returns false there is no row, and null is returned rather than a
        // half-filled object.
        return persistenceUser.read() ? persistenceUser : null;
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    private UserSgDataBaseContainer readUserSgByDesc(String searchText, int rows)
    {
      try
      {
        UserSgDataBaseContainer container = new UserSgDataBaseContainer(this.dataBaseAccess);
        // A failure becomes OrathorException. A search with no matches gives an empty container.
        container.readByDesc(searchText, rows);
        return container;
      }
      catch(Exception e)
      {
        throw new OrathorException(e.Message, e);
      }
    }

    // Columns [codigo, nombre].
    private String[][] getUsuarioByDesc(String searchText, int rows)
    {
      UserSgDataBaseContainer container = this.readUserSgByDesc(searchText, rows);
      // One row per container entry, in container order. An empty result gives an empty array, not
      // null.
      String[][] filas = new String[container.Count][];
      for(int i = 0; i < container.Count; i++)
      {
        UserSgDataBase persistenceUser = (UserSgDataBase)container[i];
        filas[i] = new String[] { persistenceUser.getUserCod(), persistenceUser.getUserNom() };
      }
      return filas;
    }

    private String[][] getKeysUsuario()
    {
      // Same empty search with 0 rows as countUsuarioBCtl, each code wrapped in a one-item row.
      UserSgDataBaseContainer container = this.readUserSgByDesc(String.Empty, 0);
      String[][] filas = new String[container.Count][];
      for(int i = 0; i < container.Count; i++)
      {
        filas[i] = new String[] { ((UserSgDataBase)container[i]).getUserCod() };
      }
      return filas;
    }

    // Writes or updates the row in its own transaction; the user (when given) is then unmodified.
    private void guardarUsuario(UserSgDataBase persistenceUser, Usuario usuario, Boolean nuevo)
    {
      try
      {
        this.getInstance().beginTransaction();
        // nuevo chooses write() for a new row and update() for an existing one.
        if(nuevo) { persistenceUser.write(); } else { persistenceUser.update(); }
        this.getInstance().commitTransaction();
        // Set only after the commit succeeds.
        if(usuario != null) { usuario.PersistenceState = PersistenceStateEnum.NOT_MODIFIED; }
      }
      catch(PersistenceException e)
      {
        this.getInstance().rollbackTransaction();
        // The rollback has already happened at this point. When PropagateToUI is set, the message
        // is put on the user's Codigo field and the exception is rethrown with COMMIT; otherwise
        // it is rethrown with ROLLBACK.
        ActionOnCatch accion = e.PropagateToUI ? ActionOnCatch.COMMIT : ActionOnCatch.ROLLBACK;
        if(e.PropagateToUI && usuario != null) { usuario.AddExternalError("Codigo", e.Message); }
        throw new OrathorException(e.Message, e, accion);
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        // Any other failure is rolled back and rethrown with no ActionOnCatch.
        throw new OrathorException(e.Message, e);
      }
    }

    // The user's companies, projects and roles go with it, in one transaction.
    private void deleteUsuario(String codigo)
    {
      try
      {
        this.getInstance().beginTransaction();
        // The company, work and role links are deleted before the user row, all in one
        // transaction, so a failure at any step rolls back the whole deletion.
        new UserSg1DataBaseContainer(this.dataBaseAccess).deleteByUsuario(codigo);
        new UserSg4DataBaseContainer(this.dataBaseAccess).deleteByUsuario(codigo);
        new UserSgRolDataBaseContainer(this.dataBaseAccess).deleteByUsuario(codigo);
        UserSgDataBase persistenceUser = new UserSgDataBase(this.dataBaseAccess);
        persistenceUser.setUserCod(codigo);
        persistenceUser.delete();
        this.getInstance().commitTransaction();
      }
      catch(PersistenceException e)
      {
        this.getInstance().rollbackTransaction();
        throw new OrathorException(e.Message, e, e.PropagateToUI ? ActionOnCatch.COMMIT : ActionOnCatch.ROLLBACK);
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        throw new OrathorException(e.Message, e);
      }
    }

    private UserSg4DataBase obraUsuario(String usuario, String obra)
    {
      // Only the key fields are set and nothing is read, so the same object serves write, update,
      // delete and exists.
      UserSg4DataBase obraUsuario = new UserSg4DataBase(this.dataBaseAccess);
      obraUsuario.setUserCod(usuario);
      obraUsuario.setUsObraCod(obra);
      return obraUsuario;
    }

    private UserSg1DataBase empresaUsuario(String usuario, String empresa)
    {
      UserSg1DataBase empresaUsuario = new UserSg1DataBase(this.dataBaseAccess);
      empresaUsuario.setUSERCOD(usuario);
      empresaUsuario.setUSEMPCOD(empresa);
      return empresaUsuario;
    }

    private UserSgRolDataBase rolUsuario(String usuario, String rol, String predeterminado)
    {
      UserSgRolDataBase rolUsuario = new UserSgRolDataBase(this.dataBaseAccess);
      rolUsuario.setSG_UserCod(usuario);
      rolUsuario.setSG_RolCod(rol);
      rolUsuario.setSG_Predeterminado(predeterminado);
      return rolUsuario;
    }

    private void guardarAsociacion(GenericDataBaseElement asociacion, Boolean nueva)
    {
      try
      {
        this.getInstance().beginTransaction();
        // Unlike guardarUsuario, every failure here is wrapped with no ActionOnCatch, and no error
        // is added to any object.
        if(nueva) { asociacion.write(); } else { asociacion.update(); }
        this.getInstance().commitTransaction();
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        throw new OrathorException(e.Message, e);
      }
    }

    private void borrarAsociacion(GenericDataBaseElement asociacion)
    {
      try
      {
        this.getInstance().beginTransaction();
        // Same single-transaction pattern as guardarAsociacion, with delete() in place of write or
        // update.
        asociacion.delete();
        this.getInstance().commitTransaction();
      }
      catch(Exception e)
      {
        this.getInstance().rollbackTransaction();
        throw new OrathorException(e.Message, e);
      }
    }

    private UserSg4DataBaseContainer readObrasUsuario(String usuario)
    {
      try
      {
        UserSg4DataBaseContainer container = new UserSg4DataBaseContainer(this.dataBaseAccess);
        container.readByUsuario(usuario);
        return container;
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    private UserSg1DataBaseContainer readEmpresasUsuario(String usuario)
    {
      try
      {
        UserSg1DataBaseContainer container = new UserSg1DataBaseContainer(this.dataBaseAccess);
        container.readByUsuario(usuario);
        return container;
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    private UserSgRolDataBaseContainer readRolesUsuario(String usuario)
    {
      try
      {
        UserSgRolDataBaseContainer container = new UserSgRolDataBaseContainer(this.dataBaseAccess);
        container.readByUser(usuario);
        return container;
      }
      catch(Exception e) { throw new OrathorException(e.Message, e); }
    }

    private BusinessContainer<UsuarioBCtl> toUsuariosBCtl(UserSgDataBaseContainer container)
    {
      BusinessContainer<UsuarioBCtl> usuarios = new BusinessContainer<UsuarioBCtl>();
      // Order is kept, and every row becomes one UsuarioBCtl.
      foreach(UserSgDataBase persistenceUser in container)
      {
        usuarios.Add(this.objectDataBaseToObjectBCtl(persistenceUser));
      }
      return usuarios;
    }

    private BusinessContainer<ObraBCtl> toObrasBCtl(UserSg4DataBaseContainer container)
    {
      BusinessContainer<ObraBCtl> obras = new BusinessContainer<ObraBCtl>();
      foreach(UserSg4DataBase obraUsuario in container)
      {
        // When readObraBCtlBase gives null, the link is skipped.
        ObraBCtl obra = this.getInstance().readObraBCtlBase(obraUsuario.getUsObraCod());
        if(obra != null) { obras.Add(obra); }
      }
      return obras;
    }

    private BusinessContainer<EmpresaBCtl> toEmpresasBCtl(UserSg1DataBaseContainer container)
    {
      BusinessContainer<EmpresaBCtl> empresas = new BusinessContainer<EmpresaBCtl>();
      foreach(UserSg1DataBase empresaUsuario in container)
      {
        EmpresaBCtl empresa = this.getInstance().readEmpresaBCtlBase(empresaUsuario.getUSEMPCOD());
        if(empresa != null) { empresas.Add(empresa); }
      }
      return empresas;
    }

    private BusinessContainer<RolBCtl> toRolesBCtl(UserSgRolDataBaseContainer container)
    {
      BusinessContainer<RolBCtl> roles = new BusinessContainer<RolBCtl>();
      foreach(UserSgRolDataBase rolUsuario in container)
      {
        RolBCtl rol = this.getInstance().readRolBCtl(rolUsuario.getSG_RolCod());
        if(rol != null) { roles.Add(rol); }
      }
      return roles;
    }

    private void copiarBase(UserSgDataBase persistenceUser, Usuario usuario)
    {
      // These are the fields shared by both views; each mapper then adds its own.
      usuario.Codigo = persistenceUser.getUserCod();
      usuario.Nombre = persistenceUser.getUserNom();
      usuario.Rol = persistenceUser.getGrupCod();
      usuario.Version = persistenceUser.getVersion();
      usuario.Password = persistenceUser.getUserPwd();
      usuario.Estado = persistenceUser.getUserEstado();
      usuario.Idioma = persistenceUser.getUserIdioma();
    }

    private UserSgDataBase copiarBase(Usuario usuario)
    {
      // Used when a UsuarioBCtl has no stored row yet. It gives a new row object with only the
      // base fields set, and the other columns keep that object's defaults.
      UserSgDataBase persistenceUser = new UserSgDataBase(this.dataBaseAccess);
      persistenceUser.setUserCod(usuario.Codigo);
      persistenceUser.setUserNom(usuario.Nombre);
      persistenceUser.setGrupCod(usuario.Rol);
      persistenceUser.setVersion(usuario.Version);
      persistenceUser.setUserPwd(usuario.Password);
      persistenceUser.setUserEstado(usuario.Estado);
      persistenceUser.setUserIdioma(usuario.Idioma);
      return persistenceUser;
    }

    private UsuarioOrathor objectDataBaseToObject(UserSgDataBase persistenceUser)
    {
      UsuarioOrathor usuario = new UsuarioOrathor();
      this.copiarBase(persistenceUser, usuario);
      usuario.Login = persistenceUser.getUserLogin();
      usuario.PasswordSmtp = persistenceUser.getUserPwdSmtp();
      usuario.EMail = persistenceUser.getUserMail();
      usuario.Smtp = persistenceUser.getUserSmtp();
      usuario.SegCRM = persistenceUser.getUserSegCRM();
      // Marked NOT_MODIFIED because it mirrors the row just read.
      usuario.PersistenceState = PersistenceStateEnum.NOT_MODIFIED;
      return usuario;
    }

    // Only the Orathor fields are written; the web preferences keep the values the row has, or
    // a new user's defaults.
    private UserSgDataBase objectToObjectDataBase(UsuarioOrathor usuario)
    {
      // For a new code, the starting row comes from a blank UsuarioBCtl. Every base field is then
      // set again from usuario, so only that blank object's web preferences remain.
      UserSgDataBase persistenceUser = this.readUserSg(usuario.Codigo) ?? this.objectToObjectDataBaseBCtl(new UsuarioBCtl());
      persistenceUser.setUserCod(usuario.Codigo);
      persistenceUser.setUserNom(usuario.Nombre);
      persistenceUser.setGrupCod(usuario.Rol);
      persistenceUser.setVersion(usuario.Version);
      persistenceUser.setUserPwd(usuario.Password);
      persistenceUser.setUserEstado(usuario.Estado);
      persistenceUser.setUserIdioma(usuario.Idioma);
      persistenceUser.setUserLogin(usuario.Login);
      persistenceUser.setUserPwdSmtp(usuario.PasswordSmtp);
      persistenceUser.setUserMail(usuario.EMail);
      persistenceUser.setUserSmtp(usuario.Smtp);
      persistenceUser.setUserSegCRM(usuario.SegCRM);
      return persistenceUser;
    }

    private UsuarioBCtl objectDataBaseToObjectBCtl(UserSgDataBase persistenceUser)
    {
      UsuarioBCtl usuario = new UsuarioBCtl();
      this.copiarBase(persistenceUser, usuario);
      // True only when the trimmed column equals Constants.SI. Any other value reads as false.
      usuario.CargarDatosGrid = persistenceUser.getUserCargarDatosGrid().Trim() == Constants.SI;
      usuario.NumeroRegistrosGrid = persistenceUser.getUserNumeroRegistrosGrid();
      usuario.NumeroRegistrosInforme = persistenceUser.getUserNumeroRegistrosInformes();
      usuario.SusID = persistenceUser.getSusID();
      usuario.UltimoLogin = persistenceUser.getUserUltimoLogin();
      usuario.Ticket = persistenceUser.getUserTicket();
      usuario.TipoMenu = persistenceUser.getUserMenu();
      usuario.Estilo = persistenceUser.getUserEstilo();
      usuario.Paleta = persistenceUser.getUserPaleta();
      usuario.AnimacionPanel = persistenceUser.getUserAnimPanel();
      usuario.AnimacionPanelTiempo = persistenceUser.getUserAnimPanelTiempo();
      usuario.AnimacionSubPanel = persistenceUser.getUserAnimSubPanel();
      usuario.AnimacionSubPanelTiempo = persistenceUser.getUserAnimSubPanelTiempo();
      usuario.SeparadoresNumericos = persistenceUser.getUserFormatoNumerico();
      usuario.FormatoFecha = persistenceUser.getUserFormatoFecha();
      usuario.AnimacionListaEdicionTipo = persistenceUser.getUserAnimacionListaEdicionTipo();
      usuario.AnimacionListaEdicionTiempo = persistenceUser.getUserAnimacionListaEdicionTiempo();
      usuario.AnimacionEdicionTabsTipo = persistenceUser.getUserAnimacionEdicionTabTipo();
      usuario.AnimacionEdicionTabsTiempo = persistenceUser.getUserAnimacionEdicionTabTiempo();
      usuario.CorreoGoogle = persistenceUser.getUserGoogle();
      usuario.ClaveGoogle = persistenceUser.getPwdGoogle();
      usuario.PersistenceState = PersistenceStateEnum.NOT_MODIFIED;
      return usuario;
    }

    // The Orathor fields (login, mail, smtp) keep the values the row has.
    private UserSgDataBase objectToObjectDataBaseBCtl(UsuarioBCtl usuario)
    {
      // The code is not set again: the stored row already has it, and copiarBase sets it for a new
      // row.
      UserSgDataBase persistenceUser = this.readUserSg(usuario.Codigo) ?? this.copiarBase(usuario);
      persistenceUser.setUserNom(usuario.Nombre);
      persistenceUser.setGrupCod(usuario.Rol);
      persistenceUser.setVersion(usuario.Version);
      persistenceUser.setUserPwd(usuario.Password);
      persistenceUser.setUserEstado(usuario.Estado);
      persistenceUser.setUserIdioma(usuario.Idioma);
      // Stored as Constants.SI or Constants.NO, which objectDataBaseToObjectBCtl reads back by
      // comparing with SI.
      persistenceUser.setUserCargarDatosGrid(usuario.CargarDatosGrid ? Constants.SI : Constants.NO);
      persistenceUser.setUserNumeroRegistrosGrid(usuario.NumeroRegistrosGrid);
      persistenceUser.setUserNumeroRegistrosInformes(usuario.NumeroRegistrosInforme);
      persistenceUser.setSusID(usuario.SusID);
      persistenceUser.setUserUltimoLogin(usuario.UltimoLogin);
      persistenceUser.setUserTicket(usuario.Ticket);
      persistenceUser.setUserMenu(usuario.TipoMenu);
      persistenceUser.setUserEstilo(usuario.Estilo);
      persistenceUser.setUserPaleta(usuario.Paleta);
      persistenceUser.setUserAnimPanel(usuario.AnimacionPanel);
      persistenceUser.setUserAnimPanelTiempo(usuario.AnimacionPanelTiempo);
      persistenceUser.setUserAnimSubPanel(usuario.AnimacionSubPanel);
      persistenceUser.setUserAnimSubPanelTiempo(usuario.AnimacionSubPanelTiempo);
      persistenceUser.setUserFormatoNumerico(usuario.SeparadoresNumericos);
      persistenceUser.setUserFormatoFecha(usuario.FormatoFecha);
      persistenceUser.setUserAnimacionListaEdicionTipo(usuario.AnimacionListaEdicionTipo);
      persistenceUser.setUserAnimacionListaEdicionTiempo(usuario.AnimacionListaEdicionTiempo);
      persistenceUser.setUserAnimacionEdicionTabTipo(usuario.AnimacionEdicionTabsTipo);
      persistenceUser.setUserAnimacionEdicionTabTiempo(usuario.AnimacionEdicionTabsTiempo);
      persistenceUser.setUserGoogle(usuario.CorreoGoogle);
      persistenceUser.setPwdGoogle(usuario.ClaveGoogle);
      return persistenceUser;
    }
    #endregion
  }
}
