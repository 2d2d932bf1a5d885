/*
 * Reads, counts, adds, updates, deletes and checks links between a user and associated records of
 * three kinds, EMPRESA, OBRA and ROL, each carried as a NodoAsociacionUsuarioBCtl. Most public
 * methods switch on the association type and hand the work to a per-type call on getInstance(), so
 * a new type has to be added to every switch. Read paths turn the fetched entities into nodes
 * through the private helpers and mark them Unchanged. Write paths run between beginTransaction
 * and commitTransaction and roll back in their catch. Counts are taken by fetching the filtered
 * list and reading its Count.
 */
#region USING

using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Core.Instances;
using VelvoRia.Core.Util;
using VelvoRia.Core;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.PresupuestosObra.Obras;

#endregion

namespace VelvoRia.Core.Seguridad
{
    /// <summary>
    /// Controlador para clase NodoAsociacionUsuarioBCtl
    /// </summary>
    internal class NodoAsociacionUsuarioController : BaseController
    {

        /// <summary>
        /// Forwards the database access object and the shared attribute container to
        /// BaseController; this class declares no fields of its own.
        /// </summary>
        public NodoAsociacionUsuarioController(DataBaseAccess dataBaseAccess, CommonAttributesContainer commonAtributes): base (dataBaseAccess, commonAtributes)
        {
        }

        /// <summary>
        /// Returns a new node without touching storage; whatever fields it needs must be set before
        /// it is handed to writeNodoAsociacionUsuarioBCtl, which validates it with IsValid.
        /// </summary>
        public NodoAsociacionUsuarioBCtl createNodoAsociacionUsuarioBCtl()
        {
            NodoAsociacionUsuarioBCtl objNodoAsociacionUsuarioBCtl = new NodoAsociacionUsuarioBCtl ();
            return objNodoAsociacionUsuarioBCtl;
        }

        /// <summary>
        /// Loads every association of the chosen type for one user code, with no paging or filter.
        /// The user is resolved first and the type switch picks a private helper. Any exception,
        /// OrathorException included, is rewrapped as OrathorException with the original message
        /// and the original as inner exception. A type matching no case returns the empty container
        /// created up front.
        /// </summary>
        public BusinessContainer<NodoAsociacionUsuarioBCtl> readNodosAsociacionUsuarioBCtl(string usuario, TipoAsociacionUser eTipoNodo)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            try
            {
                // May be null when the code matches no user; the EMPRESA and OBRA helpers then
                // return an empty container, while ROL takes its own fallback below.
                UsuarioBCtl objUsuario = getInstance().readUsuarioBCtl(usuario);
                switch (eTipoNodo)
                {
                    case TipoAsociacionUser.EMPRESA:
                        objNodosAsociacionUsuario = readUsuarioEmpresas (objUsuario);
                        break;

                    case TipoAsociacionUser.OBRA:
                        objNodosAsociacionUsuario = readUsuarioObras(objUsuario);
                        break;

                    case TipoAsociacionUser.ROL:
                        // readUsuarioRoles reads usuario.Codigo without a null check, so the null
                        // case has to be handled here before it is called.
                        if (objUsuario != null)
                        {
                            objNodosAsociacionUsuario = readUsuarioRoles(objUsuario);
                        }
                        else
                        {
                            objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
                            // With no single user, the roles of each user in the list this
                            // overload returns are gathered into one container, user by user in
                            // that list's order; a role held by two users appears once for each of
                            // them.
                            BusinessContainer<UsuarioBCtl> objUsuarios = getInstance().readUsuarioBCtl(string.Empty, 0);
                            
                            foreach (UsuarioBCtl objUsuarioBCtl in objUsuarios)
                            {
                                foreach (NodoAsociacionUsuarioBCtl objNodo in readUsuarioRoles(objUsuarioBCtl))
                                {
                                    objNodosAsociacionUsuario.Add(objNodo);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ee)
            {
                throw new OrathorException(ee.Message, ee);
            }

            return objNodosAsociacionUsuario;
        }

        /// <summary>
        /// Paged variant: begin and end bound the window and searchText filters it, all passed
        /// unchanged to the data layer. Unlike the unpaged read, a null user yields an empty
        /// container for every type, ROL included.
        /// </summary>
        public BusinessContainer<NodoAsociacionUsuarioBCtl> readNodoAsociacionUsuarioBCtlPagination(string usuario, string searchText, TipoAsociacionUser tipoAsoc, int begin, int end)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            try
            {
                UsuarioBCtl objUsuario = getInstance().readUsuarioBCtl(usuario);
                // This guard is what lets readUsuarioEmpresasPagination and
                // readUsuarioRolesPagination read the user's Codigo without checking it
                // themselves.
                if (objUsuario != null)
                {
                    switch (tipoAsoc)
                    {
                        case TipoAsociacionUser.EMPRESA:
                            objNodosAsociacionUsuario = readUsuarioEmpresasPagination (objUsuario, searchText, begin,end);
                            break;

                        case TipoAsociacionUser.OBRA:
                            objNodosAsociacionUsuario = readUsuarioObrasPagination(objUsuario, searchText, begin, end);
                            break;

                        case TipoAsociacionUser.ROL:
                            objNodosAsociacionUsuario = readUsuarioRolesPagination(objUsuario, searchText, begin, end);
                            break;
                    }
                }
            }
            catch (Exception ee)
            {
                throw new OrathorException(ee.Message, ee);
            }

            return objNodosAsociacionUsuario;
        }

        /// <summary>
        /// Count that matches the paged read, taking the same user, type and searchText. Each
        /// branch passes the raw user code string to a count helper rather than the resolved user;
        /// a type matching no case gives 0.
        /// </summary>
        public int countNodoAsociacionUsuarioBCtl(string usuario, string searchText, TipoAsociacionUser tipoAsoc)
        {
            int iCount = 0;

            try
            {
                UsuarioBCtl objUsuarioBCtl = getInstance().readUsuarioBCtl(usuario);
                switch (tipoAsoc)
                {
                    case TipoAsociacionUser.ROL:
                        iCount = countUsuarioBCtlRoles(usuario, searchText);
                        break;

                    case TipoAsociacionUser.EMPRESA:
                        iCount = countUsuarioBCtlEmpresas(usuario, searchText);
                        break;

                    case TipoAsociacionUser.OBRA:
                        iCount = countUsuarioBCtlObras(usuario, searchText);
                        break;
                }
            }
            catch (Exception ee)
            {
                throw new OrathorException(ee.Message, ee);
            }
            return iCount;

        }

        /// <summary>
        /// Writes a change to an existing link inside one transaction; when IsValid fails nothing
        /// is written and no transaction is opened. Only the ROL branch sends Predeterminado along
        /// with the user code and associated code.
        /// </summary>
        public void updateNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl objNodo)
        {
            try
            {
                if (objNodo.IsValid())
                {
                    // Opening the transaction only after validation keeps an invalid node from
                    // costing any database work.
                    getInstance().beginTransaction();
                    switch(objNodo.TipoNodo)
                    {
                        case TipoAsociacionUser.EMPRESA:
                            getInstance().updateAsociacionEmpresaUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado);
                            break;

                        case TipoAsociacionUser.OBRA:
                            getInstance().updateAsociacionObraUsuario(objNodo.CodUsuario, objNodo.CodAsociado);
                            break;

                        case TipoAsociacionUser.ROL:
                            getInstance().updateAsociacionRolUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado, objNodo.Predeterminado);
                            break;

                        default:
                            break;
                    }

                    objNodo.PersistenceState = PersistenceStateEnum.Unchanged;
                    getInstance().commitTransaction();
                }
            }
            catch (OrathorException oe)
            {
                // This catch handles OrathorException only: the open transaction is rolled back
                // and the same exception object is rethrown to the caller.
                getInstance().rollbackTransaction();
                throw oe;
            }
        }

        /// <summary>
        /// Adds a new link. External errors are cleared, the node is validated, and inside a
        /// transaction the per-type exists call stops the same user code and associated code from
        /// being inserted twice. A duplicate records the external error "Objeto Duplicado" on the
        /// node and throws, which the catch turns into a rollback before rethrowing, so the caller
        /// gets both the exception and the error on the node.
        /// </summary>
        public void writeNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl objNodo)
        {
            try
            {
                // Clearing first keeps an error from an earlier attempt, such as a previous
                // duplicate, from surviving into this call's Error check below.
                objNodo.CleanExternalErrors();

                if (objNodo.IsValid())
                {
                    getInstance().beginTransaction();

                    switch(objNodo.TipoNodo)
                    {
                        case TipoAsociacionUser.EMPRESA:
                            // The existence check and the insert run in the same transaction; for
                            // ROL, Predeterminado is written along with the two codes.
                            if (!getInstance().existsAsociacionEmpresaUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado))
                            {
                                getInstance().writeAsociacionEmpresaUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado);
                            }
                            else
                            {
                                objNodo.AddExternalError(string.Empty, "Objeto Duplicado");
                                // The reason for this failure is recorded on the node by
                                // AddExternalError just before the throw.
                                throw new OrathorException();
                            }
                            break;

                        case TipoAsociacionUser.OBRA:
                            if (!getInstance().existsAsociacionObraUsuario(objNodo.CodUsuario, objNodo.CodAsociado))
                            {
                                getInstance().writeAsociacionObraUsuario(objNodo.CodUsuario, objNodo.CodAsociado);
                            }
                            else
                            {
                                objNodo.AddExternalError(string.Empty, "Objeto Duplicado");
                                throw new OrathorException();
                            }
                            break;
                        case TipoAsociacionUser.ROL:
                            if (!getInstance().existsAsociacionRolUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado))
                            {
                                getInstance().writeAsociacionRolUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado, objNodo.Predeterminado);
                            }
                            else
                            {
                                objNodo.AddExternalError(string.Empty, "Objeto Duplicado");
                                throw new OrathorException();
                            }
                            break;
                    }

                    getInstance().commitTransaction();
                }

                // Reached both after a commit and when IsValid failed and nothing was written; the
                // node is reset to unchanged only when its Error text is empty.
                if (objNodo.Error == string.Empty)
                {
                    objNodo.setUnchanged();
                }
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                throw oe;
            }
        }

        /// <summary>
        /// Removes a link by user code and associated code inside one transaction, with no
        /// validation or existence check first, then marks the node Deleted. Unlike update and
        /// write, a caught OrathorException is rolled back and then wrapped in a new
        /// OrathorException with the same message.
        /// </summary>
        public void deleteNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl objNodo)
        {
            try
            {
                getInstance().beginTransaction();
                switch (objNodo.TipoNodo)
                {
                    case TipoAsociacionUser.EMPRESA:
                        getInstance().deleteAsociacionEmpresaUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado);
                        break;

                    case TipoAsociacionUser.OBRA:
                        getInstance().deleteAsociacionObraUsuario(objNodo.CodUsuario, objNodo.CodAsociado);
                        break;

                    case TipoAsociacionUser.ROL:
                        getInstance().deleteAsociacionRolUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado);
                        break;
                }
                
                objNodo.PersistenceState = PersistenceStateEnum.Deleted;

                getInstance().commitTransaction();
            }
            catch (OrathorException oe)
            {
                getInstance().rollbackTransaction();
                throw new OrathorException(oe.Message, oe);
            }
        }

        /// <summary>
        /// True only when the user exists and, for a matching type, the link exists too. The
        /// &amp;&amp; short-circuits, so the association lookup is skipped when the user is
        /// missing. For a type matching no case the result is just whether the user exists.
        /// </summary>
        public bool existsNodoAsociacionUsuarioBCtl(NodoAsociacionUsuarioBCtl objNodo)
        {
            try
            {
                bool bExists = getInstance().existsUsuarioBCtl(objNodo.CodUsuario);
                switch(objNodo.TipoNodo)
                {
                    case TipoAsociacionUser.EMPRESA:
                        bExists = bExists && getInstance().existsAsociacionEmpresaUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado);
                        break;

                    case TipoAsociacionUser.OBRA:
                        bExists = bExists && getInstance().existsAsociacionObraUsuario (objNodo.CodUsuario, objNodo.CodAsociado);
                        break;

                    case TipoAsociacionUser.ROL:
                        bExists = bExists && getInstance().existsAsociacionRolUsuarioBCtl(objNodo.CodUsuario, objNodo.CodAsociado);
                        break;
                }
                return bExists;
            }
            catch (Exception ee)
            {
                throw new OrathorException(ee.Message, ee);
            }
        }

        /// <summary>
        /// Count overload whose user and type arrive packed in one string, user code and type
        /// number separated by '&amp;'. For example "U1&amp;3" splits into ["U1", "3"], so the user
        /// is "U1" and the type is the TipoAsociacionUser member with value 3; a number matching no
        /// case gives 0.
        /// </summary>
        public int countNodoAsociacionUsuarioBCtl(string searchText, string searchTextExtra)
        {
            int iCount = 0;
            try
            {
                // A string with no '&' yields a one-element array, so lowerUpper[1] throws
                // IndexOutOfRangeException; that, and a FormatException from Convert.ToInt32 on a
                // non-numeric part, are rewrapped as OrathorException by the catch. Parts after a
                // second '&' are ignored.
                string[] lowerUpper = searchTextExtra.Split("&".ToCharArray());
                string usuario = lowerUpper[0];
                int tipoAsoc = Convert.ToInt32(lowerUpper[1]);

                UsuarioBCtl objUsuarioBCtl = getInstance().readUsuarioBCtl(usuario);
                
                switch ((TipoAsociacionUser)tipoAsoc)
                {
                    case TipoAsociacionUser.ROL:
                        iCount = countUsuarioBCtlRoles(usuario,searchText);
                        break;
                    case TipoAsociacionUser.EMPRESA:
                        iCount = countUsuarioBCtlEmpresas(usuario,searchText);
                        break;
                    case TipoAsociacionUser.OBRA:
                        iCount = countUsuarioBCtlObras (usuario, searchText);
                        break;
                }
            }
            catch (Exception e)
            {
                throw new OrathorException(e.Message, e);
            }

            return iCount;
        }

        /// <summary>
        /// Builds a fresh, unsaved node around one associated record looked up by its code: the
        /// switch sets TipoNodo and loads the matching EmpresaBCtl, ObraBCtl or RolBCtl. No user is
        /// set on the node here. For a type matching no case the node comes back with neither
        /// TipoNodo nor an entity assigned.
        /// </summary>
        public NodoAsociacionUsuarioBCtl getNodoAsociacionUsuarioBCtl(string codigo, TipoAsociacionUser eTipoNodo)
        {
            NodoAsociacionUsuarioBCtl objNodo = new NodoAsociacionUsuarioBCtl();
            try
            {            
                switch (eTipoNodo)
                {
                    case TipoAsociacionUser.EMPRESA:
                        objNodo.TipoNodo = TipoAsociacionUser.EMPRESA;
                        objNodo.EmpresaBCtl = getInstance().readEmpresaBCtl(codigo);
                        break;

                    case TipoAsociacionUser.OBRA:
                        objNodo.TipoNodo = TipoAsociacionUser.OBRA;
                        objNodo.ObraBCtl = getInstance().readObraBCtl(codigo);
                        break;

                    case TipoAsociacionUser.ROL:
                        objNodo.TipoNodo = TipoAsociacionUser.ROL;
                        objNodo.RolBCtl = getInstance().readRolBCtl(codigo);
                        break;
                }
            }
            catch (Exception ee)
            {
                throw new OrathorException(ee.Message, ee);
            }

            return objNodo;
        }

        #region METODOS PRIVADOS

        /// <summary>
        /// Turns each company linked to the user into a node, copying CodEmpresa into CodAsociado
        /// and Denominacion into Descripcion. Nodes are marked Unchanged because they mirror stored
        /// links. A null user returns an empty container without any query.
        /// </summary>
        private BusinessContainer<NodoAsociacionUsuarioBCtl> readUsuarioEmpresas(UsuarioBCtl usuario)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            BusinessContainer<EmpresaBCtl> objEmpresas = null;

            if (usuario != null)
            {

                objEmpresas = getInstance().getEmpresasUsuarioBCtl(usuario.Codigo); 
                NodoAsociacionUsuarioBCtl objNodoAsociacionUsuario = null;
                foreach (EmpresaBCtl objEmpresa in objEmpresas)
                {
                    objNodoAsociacionUsuario = new NodoAsociacionUsuarioBCtl(usuario, objEmpresa);
                    objNodoAsociacionUsuario.CodAsociado = objEmpresa.CodEmpresa;
                    objNodoAsociacionUsuario.Descripcion = objEmpresa.Denominacion;
                    objNodoAsociacionUsuario.PersistenceState = PersistenceStateEnum.Unchanged;
                    objNodosAsociacionUsuario.Add(objNodoAsociacionUsuario);
                }
            }

            return objNodosAsociacionUsuario;

        }

        /// <summary>
        /// Same mapping as readUsuarioEmpresas over one page of searchText matches. There is no
        /// null check here; the user must be non-null, which
        /// readNodoAsociacionUsuarioBCtlPagination ensures before calling.
        /// </summary>
        private BusinessContainer<NodoAsociacionUsuarioBCtl> readUsuarioEmpresasPagination(UsuarioBCtl usuario,string searchText, int begin, int end)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            BusinessContainer<EmpresaBCtl> objEmpresas = null;

            objEmpresas = getInstance().getEmpresasUsuarioBCtlPagination(usuario.Codigo, searchText, begin, end);
            NodoAsociacionUsuarioBCtl objNodoAsociacionUsuario = null;
            foreach (EmpresaBCtl objEmpresa in objEmpresas)
            {
                objNodoAsociacionUsuario = new NodoAsociacionUsuarioBCtl(usuario, objEmpresa);
                objNodoAsociacionUsuario.CodAsociado = objEmpresa.CodEmpresa;
                objNodoAsociacionUsuario.Descripcion = objEmpresa.Denominacion;
                objNodoAsociacionUsuario.PersistenceState = PersistenceStateEnum.Unchanged;
                objNodosAsociacionUsuario.Add(objNodoAsociacionUsuario);
            }
            return objNodosAsociacionUsuario;

        }

        /// <summary>
        /// Counts by fetching the whole filtered list of the user's companies and taking its Count;
        /// a null user code gives 0 without a query.
        /// </summary>
        private int countUsuarioBCtlEmpresas(string usuario, string searchText)
        {
            BusinessContainer<EmpresaBCtl> objEmpresas = null;
            int iCount = 0;

            if (usuario != null)
            {
                objEmpresas = getInstance().getEmpresasUsuarioBCtlByFilter(usuario,searchText);
                iCount = objEmpresas.Count;
            }

            return iCount;

        }

        /// <summary>
        /// Maps each of the user's OBRA records to a node, using the record's Codigo as CodAsociado
        /// and its Descripcion as the node's description; a null user returns an empty container.
        /// </summary>
        private BusinessContainer<NodoAsociacionUsuarioBCtl> readUsuarioObras(UsuarioBCtl usuario)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            BusinessContainer<ObraBCtl> objObras = null;

            if (usuario != null)
            {
                objObras = getInstance().getObrasBCtlUsuario(usuario.Codigo);

                NodoAsociacionUsuarioBCtl objNodoAsociacionUsuario = null;
                foreach (ObraBCtl objObraBCtl in objObras)
                {
                    objNodoAsociacionUsuario = new NodoAsociacionUsuarioBCtl(usuario, objObraBCtl);
                    objNodoAsociacionUsuario.CodAsociado = objObraBCtl.Codigo;
                    objNodoAsociacionUsuario.Descripcion = objObraBCtl.Descripcion;
                    objNodoAsociacionUsuario.PersistenceState = PersistenceStateEnum.Unchanged;
                    objNodosAsociacionUsuario.Add(objNodoAsociacionUsuario);
                }
            }

            return objNodosAsociacionUsuario;
        }

        /// <summary>
        /// Paged and filtered form of readUsuarioObras; unlike the EMPRESA and ROL paged helpers,
        /// it checks for a null user itself and then returns an empty container.
        /// </summary>
        private BusinessContainer<NodoAsociacionUsuarioBCtl> readUsuarioObrasPagination(UsuarioBCtl usuario, string searchText, int begin, int end)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            BusinessContainer<ObraBCtl> objObras = null;

            if (usuario != null)
            {
                objObras = getInstance().getObrasUsuarioBCtlPagination(usuario.Codigo, searchText, begin, end);

                NodoAsociacionUsuarioBCtl objNodoAsociacionUsuario = null;
                foreach (ObraBCtl objObraBCtl in objObras)
                {
                    objNodoAsociacionUsuario = new NodoAsociacionUsuarioBCtl(usuario, objObraBCtl);
                    objNodoAsociacionUsuario.CodAsociado = objObraBCtl.Codigo;
                    objNodoAsociacionUsuario.Descripcion = objObraBCtl.Descripcion;
                    objNodoAsociacionUsuario.PersistenceState = PersistenceStateEnum.Unchanged;
                    objNodosAsociacionUsuario.Add(objNodoAsociacionUsuario);
                }
            }

            return objNodosAsociacionUsuario;
        }

        /// <summary>
        /// Same fetch-then-Count approach as countUsuarioBCtlEmpresas, over the user's OBRA records
        /// matching searchText.
        /// </summary>
        private int countUsuarioBCtlObras(string usuario, string searchText)
        {
            BusinessContainer<ObraBCtl> objObras = null;
            int iCount = 0;

            if (usuario != null)
            {
                objObras = getInstance().getObrasUsuarioBCtlByFilter(usuario, searchText);
                iCount = objObras.Count;
            }

            return iCount;

        }

        /// <summary>
        /// Same fetch-then-Count approach for roles; these three count helpers are what both
        /// countNodoAsociacionUsuarioBCtl overloads delegate to.
        /// </summary>
        private int countUsuarioBCtlRoles(string usuario, string searchText)
        {
            BusinessContainer<RolBCtl> objRoles = null;
            int iCount = 0;

            if (usuario != null)
            {
                objRoles = getInstance().getRolesUsuarioBCtlByFilter(usuario, searchText);
                iCount = objRoles.Count;
            }

            return iCount;

        }

        /// <summary>
        /// Maps each role of the user to a node, with the role's Codigo as CodAsociado and
        /// Denominacion as Descripcion. The user must be non-null, since usuario.Codigo is read
        /// unguarded; in the single-user case readNodosAsociacionUsuarioBCtl checks for null before
        /// calling.
        /// </summary>
        private BusinessContainer<NodoAsociacionUsuarioBCtl> readUsuarioRoles(UsuarioBCtl usuario)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            BusinessContainer<RolBCtl> objRoles = null;

            objRoles = getInstance().getRolesUsuarioBCtl(usuario.Codigo);

            NodoAsociacionUsuarioBCtl objNodoAsociacionUsuario = null;
            foreach (RolBCtl objRolBCtl in objRoles)
            {
                objNodoAsociacionUsuario = new NodoAsociacionUsuarioBCtl(usuario, objRolBCtl);
                objNodoAsociacionUsuario.CodAsociado = objRolBCtl.Codigo;
                objNodoAsociacionUsuario.Descripcion = objRolBCtl.Denominacion;
                objNodoAsociacionUsuario.PersistenceState = PersistenceStateEnum.Unchanged;
                objNodosAsociacionUsuario.Add(objNodoAsociacionUsuario);
            }

            return objNodosAsociacionUsuario;
        }

        /// <summary>
        /// Paged, filtered form of readUsuarioRoles with the same mapping; it also needs a non-null
        /// user, which readNodoAsociacionUsuarioBCtlPagination checks before calling.
        /// </summary>
        private BusinessContainer<NodoAsociacionUsuarioBCtl> readUsuarioRolesPagination(UsuarioBCtl usuario, string searchText, int begin, int end)
        {
            BusinessContainer<NodoAsociacionUsuarioBCtl> objNodosAsociacionUsuario = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            BusinessContainer<RolBCtl> objRoles = null;
            NodoAsociacionUsuarioBCtl objNodoAsociacionUsuario = null;

            objRoles = getInstance().getRolesUsuarioBCtlPagination(usuario.Codigo, searchText, begin, end);

             
            foreach (RolBCtl objRolBCtl in objRoles)
            {
                objNodoAsociacionUsuario = new NodoAsociacionUsuarioBCtl(usuario, objRolBCtl);
                objNodoAsociacionUsuario.CodAsociado = objRolBCtl.Codigo;
                objNodoAsociacionUsuario.Descripcion = objRolBCtl.Denominacion;
                objNodoAsociacionUsuario.PersistenceState = PersistenceStateEnum.Unchanged;
                objNodosAsociacionUsuario.Add(objNodoAsociacionUsuario);
            }

            return objNodosAsociacionUsuario;
        }


        #endregion




    }

}
