namespace VelvoRia.Core.Instances
{
	using System.Collections.Generic;
	using VelvoRia.Persistence.Access;
	using VelvoRia.Core.Terceros;
	using VelvoRia.Core.Seguridad;
	using VelvoRia.Utils;
	using VelvoRia.Utils.Enums;
	using System.Collections;
	using System;

	internal partial class LocalCoreFacade : MarshalByRefObject, ICore, IDisposable
	{
		/// <summary>
		/// Rol calls go through getRolController, which is declared elsewhere in this partial
		/// class; this method only passes the role code and module name on.
		/// </summary>
		public bool   rolTienePermisosEnModulo(string codRol,string modulo)
		{
			return getRolController().rolTienePermisosEnModulo(codRol,modulo);
		}

		public int   countRolBCtl(string searchText)
		{
			return getRolController().countRolBCtl(searchText);
		}

		/// <summary>
		/// begin and end are passed unchanged, so their meaning as row bounds is the controller's
		/// rule.
		/// </summary>
		public BusinessContainer<RolBCtl>   readRolBCtlPagination(string searchText,int begin,int end)
		{
			return getRolController().readRolBCtlPagination(searchText,begin,end);
		}

		#region UsuariosOrathor

		/// <summary>
		/// Permite obtener una instancia de la interfaz UsuarioControllerMgr
		/// </summary>
		/// <returns>Una instancia de UsuarioControllerMgr</returns>
		public UsuarioController getUsuarioController() 
		{
			// Returns the one UsuarioController kept for this facade, creating it on first use.
			// Each controller is cached under its own string key, and the cast on the way out
			// depends on that key only ever holding a UsuarioController; reusing the key for
			// another type would make this cast fail.
			string idUsuarioController = "UsuarioController";
			if (controllersInstances.Contains(idUsuarioController)) 
			{
				return (UsuarioController)controllersInstances[idUsuarioController];
			}
			// The controller is built with this facade's dataBaseAccess and commonAttributes, so
			// every user call made through this instance shares them. A new facade instance gets
			// its own set of controllers.
			UsuarioController usuarioControllerMgr = new UsuarioController(this.dataBaseAccess, this.commonAttributes);
			// Add is only reached after Contains returned false, which keeps a single entry per
			// key for calls that run one after another.
			controllersInstances.Add(idUsuarioController,usuarioControllerMgr);
			return usuarioControllerMgr;
		}

		/// <summary>
		/// Permite crear una instancia de objeto UsuarioOrathor
		/// </summary>
		/// <returns>Una instancia de UsuarioOrathor</returns>
		public UsuarioOrathor createUsuarioOrathor()
		{
			// Creates a new object through the controller; nothing is stored until write is
			// called.
			return getUsuarioController().createUsuarioOrathor();
		}

		/// <summary>
		/// Comprueba si una instancia de UsuarioOrathor existe en base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de UsuarioOrathor</param>
		/// <returns>bool</returns>
		public bool existsUsuarioOrathor(string codigo)
		{
			return getUsuarioController().existsUsuarioOrathor(codigo);
		}

		/// <summary>
		/// Permite leer un objeto UsuarioOrathor de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de UsuarioOrathor</param>
		/// <returns>Instancia de UsuarioOrathor</returns>
		public UsuarioOrathor readUsuarioOrathor(string codigo)
		{
			return getUsuarioController().readUsuarioOrathor(codigo);
		}

		/// <summary>
		/// Permite leer instancias de UsuarioOrathor de la base de datos en forma tabulada
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en la clausula like en las descripcion del objeto</param>
		/// <param name="int.,">rows filas por pagina</param>
		/// <returns>Resultado de la busqueda de UsuarioOrathor en forma de matriz</returns>
		public string[][] getUsuarioOrathorByDesc(string searchText, int rows)
		{
			return getUsuarioController().getUsuarioOrathorByDesc(searchText,rows);
		}

		/// <summary>
		/// Valida una instancia de UsuarioOrathor en la base de datos y la actualiza
		/// </summary>
		/// <param name="UsuarioOrathor">usuario Instancia de UsuarioOrathor a actualizar</param>
		public void updateUsuarioOrathor(UsuarioOrathor usuario)
		{
			getUsuarioController().updateUsuarioOrathor(usuario);
		}


		/// <summary>
		/// Valida una instancia de UsuarioOrathor en la base de datos y la escribe
		/// </summary>
		/// <param name="UsuarioOrathor">usuario Instancia de UsuarioOrathor a escribir</param>
		public void writeUsuarioOrathor(UsuarioOrathor usuario)
		{
			getUsuarioController().writeUsuarioOrathor(usuario);
		}

		/// <summary>
		/// Permite borrar una instancia de UsuarioOrathor de la base de datos
		/// </summary>
		/// <param name="string.,">codigo código de UsuarioOrathor</param>
		public void deleteUsuarioOrathor(string codigo)
		{
			getUsuarioController().deleteUsuarioOrathor(codigo);
		}

		/// <summary>
		/// Passes the plain password straight to the controller; nothing is checked or changed in
		/// this layer.
		/// </summary>
		public bool esValidoUsuarioOrathor(string codigo,string password) {
			return getUsuarioController().esValidoUsuarioOrathor(codigo, password);
		}

		/// <summary>
		/// Permite bloquear una instancia de UsuarioOrathor
		/// </summary>
		/// <param name="UsuarioOrathor">usuario instancia de UsuarioOrathor a bloquear</param>
		/// <param name="boolean">bUpdate Si se quiere actualizar independiente del bloqueo o no</param>
		/// <returns>El resultado del bloqueo de la instancia de UsuarioOrathor</returns>
		public LockingResult   lockUsuarioOrathor(UsuarioOrathor usuario,bool   bUpdate)
		{
			// bUpdate is passed on unchanged; its effect on the lock is the controller's rule.
			return getUsuarioController().lockUsuarioOrathor(usuario,bUpdate);
		}
		/// <summary>
		/// Permite leer instancias de UsuarioOrathor de la base de datos en forma objetual
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en la clausula like en las descripcion del objeto</param>
		/// <param name="int.,">rows filas por pagina</param>
		/// <returns>Resultado de la busqueda de UsuarioOrathor en forma de BusinessContainer</returns>
		public BusinessContainer<UsuarioOrathor> readUsuarioOrathor(string searchText, int rows)
		{
			return getUsuarioController().readUsuarioOrathor(searchText,rows);
		}

		/// <summary>
		/// Permite obtener las claves del objeto UsuarioOrathor
		/// </summary>
		/// <returns>Resultado de la busqueda de las claves del objeto UsuarioOrathor</returns>
		public string[][] getKeysUsuarioOrathor()
		{
			return getUsuarioController().getKeysUsuarioOrathor();
		}

		/// <summary>
		/// Permite leer instancias de las obras que tiene un usuario de la base de datos en forma objetual
		/// </summary>
		/// <param name="sUsuario">código de usuario</param>
		/// <returns>Resultado de la busqueda en forma de BusinessContainer</returns>
		public BusinessContainer<VelvoRia.Core.PresupuestosObra.Obras.ObraOrathor>   getObrasUsuarioOrathor(string sUsuario)
		{
			return getUsuarioController().getObrasUsuarioOrathor(sUsuario);
		}
		/// <summary>
		/// Permite leer instancias de las empresas que tiene un usuario de la base de datos en forma objetual
		/// </summary>
		/// <param name="sUsuario">código de usuario</param>
		/// <returns>Resultado de la busqueda en forma de BusinessContainer</returns>
		public BusinessContainer<VelvoRia.Core.Comunes.EmpresaOrathor>   getEmpresasUsuarioOrathor(string sUsuario)
		{
			return getUsuarioController().getEmpresasUsuarioOrathor(sUsuario);
		}
		#endregion

		#region UsuariosBCtl

		public UsuarioBCtl   createUsuarioBCtl()
		{
			return getUsuarioController().createUsuarioBCtl();
		}
		public bool   existsUsuarioBCtl(string codigo)
		{
			return getUsuarioController().existsUsuarioBCtl(codigo);
		}
		public bool   existsUsuarioBCtl(UsuarioBCtl usuario)
		{
			return getUsuarioController().existsUsuarioBCtl(usuario);
		}
		public UsuarioBCtl   readUsuarioBCtl(string codigo)
		{
			return getUsuarioController().readUsuarioBCtl(codigo);
		}
		public string[][]   getUsuarioBCtlByDesc(string searchText,int rows)
		{
			return getUsuarioController().getUsuarioBCtlByDesc(searchText,rows);
		}
		public void   updateUsuarioBCtl(UsuarioBCtl UsuarioBCtl)
		{
			getUsuarioController().updateUsuarioBCtl(UsuarioBCtl);
		}

		public void   writeUsuarioBCtl(UsuarioBCtl UsuarioBCtl)
		{
			getUsuarioController().writeUsuarioBCtl(UsuarioBCtl);
		}

		public int   countUsuarioBCtl(string searchtext)
		{
			return getUsuarioController().countUsuarioBCtl(searchtext);
		}
		public int   countUsuarioBCtlActive()
		{
			return getUsuarioController().countUsuarioBCtlActive();
		}

		/// <summary>
		/// Counts users matching company, project and role together; the same three filters are
		/// used by readUsuariosByFiltroAndPagination, so the count and the page agree when given
		/// equal arguments.
		/// </summary>
		public int countUsuariosBCtlByFiltro(string codEmpresa, string codObra, string codRol)
		{
			return getUsuarioController().countUsuariosBCtlByFiltro(codEmpresa, codObra, codRol);
		}

		public BusinessContainer<UsuarioBCtl>   readUsuarioBCtl(string searchText,int rows)
		{
			return getUsuarioController().readUsuarioBCtl(searchText,rows);
		}

		public BusinessContainer<UsuarioBCtl>   readUsuarioBCtlPagination(string searchText,int begin,int end)
		{
			return getUsuarioController().readUsuarioBCtlPagination(searchText,begin,end);
		}

		/// <summary>
		/// Busqueda remota de usuarios
		/// </summary>
		public BusinessContainer<UsuarioBCtl> readUsuariosByFiltroAndPagination(string codEmpresa, string codObra, string codRol, int begin, int end)
		{
			// Pair with countUsuariosBCtlByFiltro to size the pages; begin and end are handed on
			// as given.
			return getUsuarioController().readUsuariosByFiltroAndPagination(codEmpresa, codObra, codRol, begin, end);
		}

		public string[][]   getKeysUsuarioBCtl()
		{
			return getUsuarioController().getKeysUsuarioBCtl();
		}
		public void   desactivarSuscripcionUsuarioBCtl(string usuario)
		{
			getUsuarioController().desactivarSuscripcionUsuarioBCtl(usuario);
		}

		/// <summary>
		/// Función que obtiene la relación de licencias asignadas a cada suscripcion. Estas serán mayor a 0.
		/// </summary>
		/// <returns>Resultado de la consulta en forma de una colección diccionario donde la clave es el susId de la suscripción y el valor es el número de licencias asignadas</returns>
		public Dictionary<long, int> getLicenciasAsignadasBySusId()
		{
			// Keys are subscription ids and values the number of licences given out; the summary
			// above states that only counts above zero appear, so a missing key means none
			// assigned.
			return getUsuarioController().getLicenciasAsignadasBySusId();
		}
		
		public BusinessContainer<UsuarioBCtl>   readUsuarioBCtlBySusId(long susID, int rows)
		{
			return getUsuarioController().readUsuarioBCtlBySusId(susID,rows);
		}

		/// <summary>
		/// Obtiene los usuarios activos ordenados por fecha de último login
		/// </summary>
		public BusinessContainer<UsuarioBCtl>   readUsuariosOrderedByUltimoLogin()
		{
			return getUsuarioController().readUsuariosOrderedByUltimoLogin();
		}

		/// <summary>
		/// Esta función sirve para verificar si una serie de usuarios (usualmente TODOS) tienen permiso sobre un modulo en concreto (usualmente Licencias).<br>
		/// </br>
		/// </summary>
		/// <param name="usuarios">Conjunto de usuarios a comprobar (usualmente TODOS)</param>
		/// <param name="modulo">Modulo concreto sobre el que verificar si TODOS "usuarios" dados tienen permiso (Usualmente Licencias)</param>
		/// <returns>TRUE si TODOS tienen  ||| FALSE si alguno NO tiene</returns>
		public bool verificarPermisosEnModulo(BusinessContainer<BusinessObject> usuarios, string modulo)
		{
			// The result is true only when every user in the container has permission on the
			// module; one user without it makes it false.
			return getUsuarioController().verificarPermisosEnModulo(usuarios, modulo);
		}

		public void   deleteUsuarioBCtl(UsuarioBCtl usuario)
		{
			getUsuarioController().deleteUsuarioBCtl(usuario);
		}
		/// <summary>
		/// Permite regenerar la contraseña de un usuario
		/// </summary>
		/// <param name="usuario">usuario</param>
		public void   regenerarPassword(UsuarioBCtl usuario)
		{
			getUsuarioController().regenerarPassword(usuario);
		}

		public void   writeAsociacionObraUsuario(string 	usuario, string 	obra)
		{
			// Public name says "Asociacion" but the controller method is writeObraUsuario; the
			// renaming happens only here.
			getUsuarioController().writeObraUsuario(usuario,obra);
		}
		public void   updateAsociacionObraUsuario(string 	usuario, string 	obra)
		{
			getUsuarioController().updateObraUsuario(usuario,obra);
		}
		public void   deleteAsociacionObraUsuario(string 	usuario, string 	obra)
		{
			getUsuarioController().deleteObraUsuario(usuario,obra);
		}
		public bool   existsAsociacionObraUsuario(string 	usuario, string 	obra)
		{
			return getUsuarioController().existsObraUsuario(usuario,obra);
		}
		/// <summary>
		/// Same controller call as getObrasUsuarioBCtl below; both names are kept and return the
		/// same data.
		/// </summary>
		public BusinessContainer<VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl>   getObrasBCtlUsuario(string sUsuario)
		{
			return getUsuarioController().getObrasUsuarioBCtl(sUsuario);
		}

		public BusinessContainer<VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl>   getObrasUsuarioBCtl(string sUsuario)
		{
			return getUsuarioController().getObrasUsuarioBCtl(sUsuario);
		}

		/// <summary>
		/// Permite leer instancias de las obras que tiene un usuario de la base de datos en forma objetual
		/// </summary>
		/// <param name="usuario">código de usuario</param>
		/// <param name="searchText">Texto a buscar en la clausula like en el codigo de obra</param>
		/// <returns>Resultado de la busqueda en forma de BusinessContainer</returns>
		public BusinessContainer<VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl>   getObrasUsuarioBCtlByFilter(string usuario, string searchText)
		{
			return getUsuarioController().getObrasUsuarioBCtlByFilter(usuario,searchText);
		}

		public BusinessContainer<VelvoRia.Core.PresupuestosObra.Obras.ObraBCtl>   getObrasUsuarioBCtlPagination(string usuario,string searchtext,int begin, int end)
		{
			return getUsuarioController().getObrasUsuarioBCtlPagination(usuario,searchtext,begin,end);
		}
		public void   writeAsociacionEmpresaUsuarioBCtl(string usuario, string empresa)
		{
			getUsuarioController().writeEmpresaUsuarioBCtl(usuario,empresa);
		}

		public void   updateAsociacionEmpresaUsuarioBCtl(string usuario, string 	empresa)
		{
			getUsuarioController().updateEmpresaUsuarioBCtl(usuario, empresa);
		}

		public void   deleteAsociacionEmpresaUsuarioBCtl(string usuario, string 	empresa)
		{
			getUsuarioController().deleteEmpresaUsuarioBCtl(usuario, empresa);
		}

		public bool   existsAsociacionEmpresaUsuarioBCtl(string usuario, string 	empresa)
		{
			return getUsuarioController().existsEmpresaUsuarioBCtl(usuario, empresa);
		}

		public BusinessContainer<VelvoRia.Core.Comunes.EmpresaBCtl>   getEmpresasUsuarioBCtl(string usuario)
		{
			return getUsuarioController().getEmpresasUsuarioBCtl(usuario);
		}

		/// <summary>
		/// Permite leer instancias de las empresas que tiene un usuario de la base de datos en forma objetual
		/// </summary>
		/// <param name="usuario">código de usuario</param>
		/// <param name="searchText">Texto a buscar en la clausula like en el codigo de empresa</param>
		/// <returns>Resultado de la busqueda en forma de BusinessContainer</returns>
		public BusinessContainer<VelvoRia.Core.Comunes.EmpresaBCtl>   getEmpresasUsuarioBCtlByFilter(string usuario, string searchText)
		{
			return getUsuarioController().getEmpresasUsuarioBCtlByFilter(usuario,searchText);
		}

		public BusinessContainer<VelvoRia.Core.Comunes.EmpresaBCtl>   getEmpresasUsuarioBCtlPagination(string 	usuario, string searchText, int begin, int end)
		{
			return getUsuarioController().getEmpresasUsuarioBCtlPagination(usuario,searchText,begin,end);
		}

		/// <summary>
		/// predeterminado is passed as a string and stored as given; this layer does not interpret
		/// it.
		/// </summary>
		public void   writeAsociacionRolUsuarioBCtl(string usuario, string rol, string predeterminado)
		{
			getUsuarioController().writeRolUsuarioBCtl(usuario,rol,predeterminado);
		}

		public void   updateAsociacionRolUsuarioBCtl(string usuario, string rol, string predeterminado)
		{
			getUsuarioController().updateRolUsuarioBCtl(usuario, rol, predeterminado);
		}

		public void   deleteAsociacionRolUsuarioBCtl(string usuario, string rol)
		{
			getUsuarioController().deleteRolUsuarioBCtl(usuario, rol);
		}

		public bool   existsAsociacionRolUsuarioBCtl(string usuario, string rol)
		{
			return getUsuarioController().existsRolUsuarioBCtl(usuario, rol);
		}

		public BusinessContainer<VelvoRia.Core.Seguridad.RolBCtl>   getRolesUsuarioBCtl(string usuario)
		{
			return getUsuarioController().getRolesUsuarioBCtl(usuario);
		}

		/// <summary>
		/// Permite leer instancias de los roles que tiene un usuario de la base de datos en forma objetual
		/// </summary>
		/// <param name="usuario">código de usuario</param>
		/// <param name="searchText">Texto a buscar en la clausula like en el codigo de rol</param>
		/// <returns>Resultado de la busqueda en forma de BusinessContainer</returns>
		public BusinessContainer<VelvoRia.Core.Seguridad.RolBCtl>   getRolesUsuarioBCtlByFilter(string usuario, string searchText)
		{
			return getUsuarioController().getRolesUsuarioBCtlByFilter(usuario,searchText);
		}

		public BusinessContainer<VelvoRia.Core.Seguridad.RolBCtl>   getRolesUsuarioBCtlPagination(string usuario, string searchtext, int begin, int end)
		{
			return getUsuarioController().getRolesUsuarioBCtlPagination(usuario, searchtext, begin, end);
		}

		/// <summary>
		/// Reads the integration data list kept by the user controller.
		/// </summary>
		public List<string> readDatosIntegracion() {
			return this.getUsuarioController().readDatosIntegracion();
		}

		/// <summary>
		/// Hands user and password on as given and returns the controller's success flag.
		/// </summary>
		public bool writeDatosIntegracion(string user, string passw) {
			return this.getUsuarioController().writeDatosIntegracion(user, passw);
		}

		#endregion

		#region Licencias

		/// <summary>
		/// Permite obtener una instancia de la interfaz LicenciasController
		/// </summary>
		/// <returns>Una instancia de LicenciasController</returns>
		/// @modelguid {42E38ECE-2956-4A9F-8A40-BF1040C41D2C}
/// @cardinality 1..1
		public VelvoRia.Core.Util.SistemaLicencias.SistemaLicenciasController getSistemaLicenciasController() 
		{
			// Same lazy cache as the other getters: the key "SistemaLicenciasController" is
			// repeated here and below, so both uses must stay spelled alike or a second controller
			// would be built and Add would then meet the existing key.
			if (controllersInstances.Contains("SistemaLicenciasController")) 
			{
				return (VelvoRia.Core.Util.SistemaLicencias.SistemaLicenciasController)controllersInstances["SistemaLicenciasController"];
			}
			// The licence controller shares this facade's database access and common attributes,
			// so licence reads and writes run on the same connection settings as every other area
			// served by this instance.
			VelvoRia.Core.Util.SistemaLicencias.SistemaLicenciasController sistemaLicenciasControllerMgr = new VelvoRia.Core.Util.SistemaLicencias.SistemaLicenciasController(this.dataBaseAccess, this.commonAttributes);
			controllersInstances.Add("SistemaLicenciasController",sistemaLicenciasControllerMgr);
			return sistemaLicenciasControllerMgr;
		}

		/// <summary>
		/// Permite crear una instancia de objeto Licencia
		/// </summary>
		/// <returns>Una instancia de Licencia</returns>
		/// @modelguid {CC21D334-D2AD-4AEB-8CF8-FDCFFB0F55FB}
		public VelvoRia.Core.SistemaLicencias.Licencia createLicencia()
		{
			return getSistemaLicenciasController().createLicencia();
		}

		/// <summary>
		/// Permite crear una instancia de objeto ClienteZALVOVEXLicencia
		/// </summary>
		/// <returns>Una instancia de ClienteZALVOVEXLicencia</returns>
		/// @modelguid {440FFB12-67D4-4A26-9870-447210A7007B}
		public VelvoRia.Core.SistemaLicencias.ClienteZALVOVEXLicencia createClienteZALVOVEXLicencia()
		{
			return getSistemaLicenciasController().createClienteZALVOVEXLicencia();
		}


		/// <summary>
		/// Permite leer un objeto Licencia de la base de datos
		/// </summary>
		/// <param name="int">código identificador del cliente para el que se pretende leer la información</param>
		/// <returns>Información del cliente </returns>
		/// @modelguid {D4070D8F-70DC-4325-98DD-7F2CF8E00440}
		public VelvoRia.Core.SistemaLicencias.Licencia readLicencia(int codCli)
		{
			return getSistemaLicenciasController().readLicencia(codCli);
		}

		/// <summary>
		/// Permite leer un objeto Licencia de la base de datos con el cif indicado
		/// </summary>
		/// <param name="string">cif del cliente para el que se pretende leer la información</param>
		/// <returns>Información del cliente </returns>
		public VelvoRia.Core.SistemaLicencias.Licencia readLicencia(string cif)
		{
			return getSistemaLicenciasController().readLicencia(cif);
		}

		/// <summary>
		/// Permite actualizar la informacion sobre un cliente
		/// </summary>
		/// <param name="Licencia">licencia informacion del cliente Actualizada</param>
		/// @modelguid {B16EDC64-88B3-432B-91FD-53C94DB6CE73}
		public void updateLicencia(VelvoRia.Core.SistemaLicencias.Licencia licencia)
		{
			getSistemaLicenciasController().updateLicencia(licencia);
		}

		#endregion

		#region Idiomas

		/// <summary>
		/// Permite obtener una instancia de la interfaz IdiomaControllerMgr
		/// </summary>
		/// <returns>Una instancia de IdiomaControllerMgr</returns>
		public VelvoRia.Core.SysConfiguration.IdiomaController getIdiomaController() 
		{
			// Same keyed cache as the other controllers; the key must only ever hold an
			// IdiomaController.
			if (controllersInstances.Contains("IdiomaController")) 
			{
				return (VelvoRia.Core.SysConfiguration.IdiomaController)controllersInstances["IdiomaController"];
			}
			VelvoRia.Core.SysConfiguration.IdiomaController idiomaControllerMgr = new VelvoRia.Core.SysConfiguration.IdiomaController(this.dataBaseAccess, this.commonAttributes);
			controllersInstances.Add("IdiomaController",idiomaControllerMgr);
			return idiomaControllerMgr;
		}

		/// <summary>
		/// Permite crear una instancia de objeto Idioma
		/// </summary>
		/// <returns>Una instancia de Idioma</returns>
		public VelvoRia.Core.SysConfiguration.Idioma createIdioma()
		{
			return getIdiomaController().createIdioma();
		}

		/// <summary>
		/// Comprueba si una instancia de Idioma existe en base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de Idioma</param>
		/// <returns>bool</returns>
		public bool existsIdioma(string codigo)
		{
			return getIdiomaController().existsIdioma(codigo);
		}

		/// <summary>
		/// Permite leer un objeto Idioma de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de Idioma</param>
		/// <returns>Instancia de Idioma</returns>
		public VelvoRia.Core.SysConfiguration.Idioma readIdioma(string codigo)
		{
			return getIdiomaController().readIdioma(codigo);
		}

		/// <summary>
		/// Permite leer instancias de Idioma de la base de datos en forma tabulada
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en la clausula like en las descripcion del objeto</param>
		/// <param name="int.,">rows filas por pagina</param>
		/// <returns>Resultado de la busqueda de Idioma en forma de matriz</returns>
		public string[][] getIdiomaByDesc(string searchText, int rows)
		{
			return getIdiomaController().getIdiomaByDesc(searchText,rows);
		}

		/// <summary>
		/// Valida una instancia de Idioma en la base de datos y la actualiza
		/// </summary>
		/// <param name="Idioma">idioma Instancia de Idioma a actualizar</param>
		public void updateIdioma(VelvoRia.Core.SysConfiguration.Idioma idioma)
		{
			getIdiomaController().updateIdioma(idioma);
		}


		/// <summary>
		/// Valida una instancia de Idioma en la base de datos y la escribe
		/// </summary>
		/// <param name="Idioma">idioma Instancia de Idioma a escribir</param>
		public void writeIdioma(VelvoRia.Core.SysConfiguration.Idioma idioma)
		{
			getIdiomaController().writeIdioma(idioma);
		}

		/// <summary>
		/// Permite borrar una instancia de Idioma de la base de datos
		/// </summary>
		/// <param name="string.,">codigo código de Idioma</param>
		public void deleteIdioma(string codigo)
		{
			getIdiomaController().deleteIdioma(codigo);
		}

		/// <summary>
		/// Permite borrar una instancia de Idioma de la base de datos
		/// </summary>
		/// <param name="Idioma">idioma instancia de Idioma</param>
		public void deleteIdioma(VelvoRia.Core.SysConfiguration.Idioma idioma)
		{
			getIdiomaController().deleteIdioma(idioma);
		}

		/// <summary>
		/// Permite bloquear una instancia de Idioma
		/// </summary>
		/// <param name="Idioma">idioma instancia de Idioma a bloquear</param>
		/// <param name="boolean">bUpdate Si se quiere actualizar independiente del bloqueo o no</param>
		/// <returns>El resultado del bloqueo de la instancia de Idioma</returns>
		public LockingResult lockIdioma(VelvoRia.Core.SysConfiguration.Idioma idioma, bool bUpdate) {
			// Same locking contract as the other lock methods: bUpdate is handed straight to the
			// controller.
			return getIdiomaController().lockIdioma(idioma, bUpdate);
		}

		/// <summary>
		/// Permite leer instancias de Idioma de la base de datos en forma objetual
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en la clausula like en las descripcion del objeto</param>
		/// <param name="int.,">rows filas por pagina</param>
		/// <returns>Resultado de la busqueda de Idioma en forma de BusinessContainer</returns>
		public BusinessContainer<VelvoRia.Core.SysConfiguration.Idioma> readIdioma(string searchText, int rows)
		{
			return getIdiomaController().readIdioma(searchText,rows);
		}

		/// <summary>
		/// Permite obtener las claves del objeto Idioma
		/// </summary>
		/// <returns>Resultado de la busqueda de las claves del objeto Idioma</returns>
		public string[][] getKeysIdioma()
		{
			return getIdiomaController().getKeysIdioma();
		}

		/// <summary>
		/// Permite leer instancias de Idioma de la base de datos en forma objetual de forma paginada
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en las clausulas</param>
		/// <param name="int.,">begin fila inicio</param>
		/// <param name="int.,">end fila fin de la lectura en base de datos</param>
		/// <returns>Resultado de la busqueda de Idioma en forma de BusinessContainer</returns>
		public BusinessContainer<VelvoRia.Core.SysConfiguration.Idioma> readIdiomaPagination(string searchText, int begin, int end)
		{
			return getIdiomaController().readIdiomaPagination(searchText,begin,end);
		}



		/// <summary>
		/// Permite leer el número de elementos existentes en la base de datos
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en las clausulas</param>
		/// <returns>Número de elementos existentes para los criterios establecidos</returns>
		public int countIdioma(string searchText)
		{
			return getIdiomaController().countIdioma(searchText);
		}

		/// <summary>
		/// Permite leer el idioma de un usuario
		/// </summary>
		/// <param name="string.,">usuario código de usuario</param>
		/// <returns>Resultado de la busqueda del idioma de un usuario </returns>
		public VelvoRia.Core.SysConfiguration.Idioma getIdiomaUsuario(string usuario)
		{
			return getIdiomaController().getIdiomaUsuario(usuario);
		}

		/// <summary>
		/// Comprueba si una instancia de Idioma existe en base de datos
		/// </summary>
		/// <param name="idioma">instancia de Idioma</param>
		/// <returns>bool</returns>
		public bool existsIdioma(VelvoRia.Core.SysConfiguration.Idioma idioma)
		{
			return getIdiomaController().existsIdioma(idioma);
		}

		#endregion


		
		/// <summary>
		/// Permite obtener una instancia de la interfaz MenuConfControllerMgr
		/// </summary>
		/// <returns>Una instancia de MenuConfControllerMgr</returns>
		public VelvoRia.Core.Util.MenuConfController getMenuConfController() 
		{
			// Menu controller created once per facade under the key "MenuConfController".
			if (controllersInstances.Contains("MenuConfController")) 
			{
				return (VelvoRia.Core.Util.MenuConfController)controllersInstances["MenuConfController"];
			}
			VelvoRia.Core.Util.MenuConfController MenuConfControllerMgr = new VelvoRia.Core.Util.MenuConfController(this.dataBaseAccess, this.commonAttributes);
			controllersInstances.Add("MenuConfController",MenuConfControllerMgr);
			return MenuConfControllerMgr;
		}


		/// <summary>
		/// Permite registrar la posición de un módulo en el menú
		/// </summary>
		/// <param name="string.,">usuario código de usuario</param>
		/// <param name="string.,">modulo módulo del menú (usuarios,licencias,...)</param>
		/// <param name="string.,">posicion índice de la posición del módulo en el menú</param>
		public void setPosicionMenu(string usuario,string modulo,string posicion)
		{
			// posicion is a string, so any ordering of positions is up to the controller or
			// caller.
			getMenuConfController().setPosicionMenu(usuario,modulo,posicion);
		}

		/// <summary>
		/// Permite obtener la posición de un módulo del menú
		/// </summary>
		/// <param name="string.,">usuario código de usuario</param>
		/// <param name="string.,">modulo módulo del menú (usuarios,licencias,...)</param>
		/// <returns>índice de la posición del módulo en el menú</returns>
		public string getPosicionMenu(string usuario,string modulo)
		{
			return getMenuConfController().getPosicionMenu(usuario,modulo);
		}

		#region Numeradores

		/// <summary>
		/// Permite obtener una instancia de la interfaz NumeradorControllerMgr
		/// </summary>
		/// <returns>Una instancia de NumeradorControllerMgr</returns>
		public VelvoRia.Core.Util.NumeradorController getNumeradorController() 
		{
			// Numerator controller created once per facade; all numbering calls through this
			// instance share it.
			if (controllersInstances.Contains("NumeradorController")) 
			{
				return (VelvoRia.Core.Util.NumeradorController)controllersInstances["NumeradorController"];
			}
			VelvoRia.Core.Util.NumeradorController numeradorControllerMgr = new VelvoRia.Core.Util.NumeradorController(this.dataBaseAccess, this.commonAttributes);
			controllersInstances.Add("NumeradorController",numeradorControllerMgr);
			return numeradorControllerMgr;
		}


		/// <summary>
		/// Permite crear una instancia de objeto Numerador
		/// </summary>
		/// <returns>Una instancia de Numerador</returns>
		public VelvoRia.Core.SysConfiguration.Numerador.Numerador createNumerador()
		{
			return getNumeradorController().createNumerador();
		}

		/// <summary>
		/// Comprueba si una instancia de Numerador existe en base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de Numerador</param>
		/// <returns>bool</returns>
		public bool existsNumerador(string codEmpresa,string codigo)
		{
			// Numerators are identified by company code plus numerator code, not by code alone.
			return getNumeradorController().existsNumerador(codEmpresa, codigo);
		}

		/// <summary>
		/// Permite leer un objeto Numerador de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de Numerador</param>
		/// <returns>Instancia de Numerador</returns>
		public VelvoRia.Core.SysConfiguration.Numerador.Numerador readNumerador(string codEmpresa, string codigo)
		{
			return getNumeradorController().readNumerador(codEmpresa, codigo);
		}

		/// <summary>
		/// Permite leer instancias de Numerador de la base de datos en forma tabulada
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en la clausula like en las descripcion del objeto</param>
		/// <param name="int.,">rows filas por pagina</param>
		/// <returns>Resultado de la busqueda de Numerador en forma de matriz</returns>
		public string[][] getNumeradorByDesc(string searchText, int rows)
		{
			return getNumeradorController().getNumeradorByDesc(searchText,rows);
		}

		/// <summary>
		/// Valida una instancia de Numerador en la base de datos y la actualiza
		/// </summary>
		/// <param name="Numerador">numerador Instancia de Numerador a actualizar</param>
		public void updateNumerador(VelvoRia.Core.SysConfiguration.Numerador.Numerador numerador)
		{
			getNumeradorController().updateNumerador(numerador);
		}

		/// <summary>
		/// Valida una instancia de Numerador en la base de datos y la escribe
		/// </summary>
		/// <param name="Numerador">numerador Instancia de Numerador a escribir</param>
		public void writeNumerador(VelvoRia.Core.SysConfiguration.Numerador.Numerador numerador)
		{
			getNumeradorController().writeNumerador(numerador);
		}

		/// <summary>
		/// Permite borrar una instancia de Numerador de la base de datos
		/// </summary>
		/// <param name="string.,">codigo código de Numerador</param>
		public void deleteNumerador(string codEmpresa, string codigo)
		{
			getNumeradorController().deleteNumerador(codEmpresa, codigo);
		}

		/// <summary>
		/// Permite la obtención de un numerador a partir de su código (y provocar su incremento en base de datos)
		/// </summary>
		/// <param name="string.,">codigo código de Numerador</param>
		/// <returns>Instancia de Numerador</returns>
		public VelvoRia.Core.SysConfiguration.Numerador.Numerador getNextNumerador(string codEmpresa, string codigo)
		{
			// Each call moves the counter on in the database, so calling it only to peek at the
			// value still uses up a number.
			return  getNumeradorController().getNextNumerador(codEmpresa, codigo);
		}

		/// <summary>
		/// Goes to the controller's internal variant rather than getNextNumerador; the two are kept
		/// apart and callers pick one by name.
		/// </summary>
		public VelvoRia.Core.SysConfiguration.Numerador.Numerador getNextNumeradorInternal(string codEmpresa, string codigo)
		{
			return  getNumeradorController().getNextNumeradorInternal(codEmpresa, codigo);
		}
		/// <summary>
		/// Permite la obtención de un numerador a partir de su código (y provocar su incremento en base de datos)
		/// </summary>
		/// <param name="string.,">codigo código de Numerador</param>
		/// <returns>Instancia de Numerador</returns>
		public VelvoRia.Core.SysConfiguration.Numerador.Numerador getNextNumerador(string codigo)
		{
			// Overload without a company: the "*" passed as the company code selects the numerator
			// that is not tied to one company, so getNextNumerador("X") reads the same row as
			// getNextNumerador("*", "X").
			return  getNumeradorController().getNextNumerador("*", codigo);
		}

		public VelvoRia.Core.SysConfiguration.Numerador.Numerador getNextNumeradorInternal(string codigo)
		{
			// Same "*" company code as the public overload, so both paths step the same counter.
			return  getNumeradorController().getNextNumeradorInternal("*",codigo);
		}
		#endregion
		#region "REGIONALIZACION"

		/// <summary>
		/// Translation controller created once per facade under the key
		/// "RegionalizacionController".
		/// </summary>
		public VelvoRia.Core.Util.RegionalizacionController getRegionalizacionController() 
		{
			if (controllersInstances.Contains("RegionalizacionController")) 
			{
				return (VelvoRia.Core.Util.RegionalizacionController)controllersInstances["RegionalizacionController"];
			}
			VelvoRia.Core.Util.RegionalizacionController RegionalizacionControllerMgr = new VelvoRia.Core.Util.RegionalizacionController(this.dataBaseAccess, this.commonAttributes);
			controllersInstances.Add("RegionalizacionController",RegionalizacionControllerMgr);
			return RegionalizacionControllerMgr;
		}

		/// <summary>
		/// Permite obtener una instancia de objeto Regionalizacion
		/// </summary>
		/// <returns>Una instancia de Regionalizacion</returns>
		public VelvoRia.Core.SysConfiguration.Regionalizacion createRegionalizacion()
		{
			return getRegionalizacionController().createRegionalizacion();
		}

		/// <summary>
		/// Comprueba si una instancia de Regionalizacion existe en base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de Regionalizacion</param>
		/// <returns>bool</returns>
		public bool existsRegionalizacion(string locale,string screenid,string propietario,string clave)
		{
			// A translation entry is identified by locale, screen id, owner and key together.
			return getRegionalizacionController().existsRegionalizacion(locale, screenid, propietario, clave);
		}

		/// <summary>
		/// Permite leer un objeto Regionalizacion de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de Regionalizacion</param>
		/// <returns>Instancia de Regionalizacion</returns>
		public VelvoRia.Core.SysConfiguration.Regionalizacion readRegionalizacion(string locale,string screenid,string propietario,string clave)
		{
			return getRegionalizacionController().readRegionalizacion(locale, screenid, propietario, clave);
		}

		public string[][] getRegionalizacionByDesc(string searchText, int rows)
		{
			return getRegionalizacionController().getRegionalizacionByDesc(searchText,rows);
		}

		public BusinessContainer<VelvoRia.Core.SysConfiguration.Regionalizacion> readRegionalizacionAll(string searchText, int rows)
		{
			return getRegionalizacionController().readRegionalizacionAll(searchText,rows);
		}

		/// <summary>
		/// Valida una instancia de Regionalizacion en la base de datos y la actualiza
		/// </summary>
		/// <param name="Regionalizacion">regionalizacion Instancia de Regionalizacion a actualizar</param>
		public void updateRegionalizacion(VelvoRia.Core.SysConfiguration.Regionalizacion regionalizacion)
		{
			getRegionalizacionController().updateRegionalizacion(regionalizacion);
		}

		/// <summary>
		/// Valida una instancia de Regionalizacion en la base de datos y la escribe
		/// </summary>
		/// <param name="Regionalizacion">regionalizacion Instancia de Regionalizacion a escribir</param>
		public void writeRegionalizacion(VelvoRia.Core.SysConfiguration.Regionalizacion regionalizacion)
		{
			getRegionalizacionController().writeRegionalizacion(regionalizacion);
		}

		public void deleteRegionalizacion(string locale,string screenid,string propietario,string clave)
		{
			getRegionalizacionController().deleteRegionalizacion(locale, screenid, propietario, clave);
		}

		public void deleteRegionalizacion(VelvoRia.Core.SysConfiguration.Regionalizacion regionalizacion)
		{
			getRegionalizacionController().deleteRegionalizacion(regionalizacion);
		}


		/// <summary>
		/// Permite obtener un conjunto de conceptos de regionalización (clave, valor)
		/// </summary>
		/// <param name="string"> locale Locale para el que se cargarán los conceptos</param>
		/// <returns>Resultado de la busqueda de conceptos en forma de matriz</returns>
		public Hashtable   getRegionalizacionPorLenguaje(string lenguaje)
		{
			// Returns a Hashtable of key to text for one language.
			return getRegionalizacionController().getRegionalizacionPorLenguaje(lenguaje);
		}

		public string[][]   getListaLenguajes()
		{
			return getRegionalizacionController().getListaLenguajes();
		}

		public void   importarRegionalizacion(string[][] regionalizacion, string propietario)
		{
			// The imported rows are all written under the owner given in propietario.
			getRegionalizacionController().importarRegionalizacion(regionalizacion,propietario);
		}

		public Hashtable regionalizarSitioWeb(string  idioma)
		{
			return getRegionalizacionController().regionalizarSitioWeb(idioma);
		}
		#endregion
		#region Archivos de tercero

		/// <summary>
		/// Obtiene en prototipo de controladora de archivos de terceros
		/// </summary>
		public ArchivoTerceroController getArchivoController()
		{
			// Archive controller cached under this name; the same string is used for the lookup
			// and the Add.
			string nombreController = "ArchivoTerceroController";

			if (controllersInstances.Contains(nombreController))
				return (ArchivoTerceroController)controllersInstances[nombreController];


			ArchivoTerceroController controller = new ArchivoTerceroController(this.dataBaseAccess, this.commonAttributes);
			controllersInstances.Add(nombreController, controller);
			return controller;
		}

		/// <summary>
		/// Permite crear una instancia de objeto ClienteArchivo
		/// </summary>
		/// <returns>Una instancia de ClienteArchivo</returns>
		public ArchivoTercero createArchivoTercero() {
			return this.getArchivoController().createArchivoTercero();
		}

		/// <summary>
		/// Comprueba si una instancia de ClienteArchivo existe en base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de ClienteArchivo</param>
		/// <returns>bool</returns>
		public bool existsClienteArchivo(int codCliente,long idArchivo) {
			return this.getArchivoController().existsClienteArchivo(codCliente, idArchivo);
		}

		/// <summary>
		/// Permite leer un objeto ClienteArchivo de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de ClienteArchivo</param>
		/// <returns>Instancia de ClienteArchivo</returns>
		public ArchivoTercero readClienteArchivo(int codCliente, long idArchivo) {
			return this.getArchivoController().readClienteArchivo(codCliente, idArchivo);
		}		

		/// <summary>
		/// Devuelve las imagenes que tiene un cliente
		/// </summary>
		/// <param name="codCliente">Codigo del cliente</param>
		/// <returns>Archivo Imagen del Cliente</returns>
		public ArchivoTercero readImagenClientePorDefecto(int codCliente) {
			return this.getArchivoController().readImagenClientePorDefecto(codCliente);
		}

		/// <summary>
		/// Valida una instancia de ClienteArchivo en la base de datos y la actualiza
		/// </summary>
		/// <param name="ClienteArchivo">clienteArchivo Instancia de ClienteArchivo a actualizar</param>
		public void updateClienteArchivo(ArchivoTercero clienteArchivo) {
			this.getArchivoController().updateClienteArchivo(clienteArchivo);
		}

		/// <summary>
		/// Plain, BCtl and Internal writes, updates and deletes each go to a separate controller
		/// method; this layer picks one by name only.
		/// </summary>
		public void updateClienteArchivoBCtl(ArchivoTercero clienteArchivo) {
			this.getArchivoController().updateClienteArchivoBCtl(clienteArchivo);
		}

		public void updateClienteArchivoInternal(ArchivoTercero clienteArchivo) {
			this.getArchivoController().updateClienteArchivoInternal(clienteArchivo);
		}


		/// <summary>
		/// Valida una instancia de ClienteArchivo en la base de datos y la escribe
		/// </summary>
		/// <param name="ClienteArchivo">clienteArchivo Instancia de ClienteArchivo a escribir</param>
		public void writeClienteArchivo(ArchivoTercero clienteArchivo) {
			this.getArchivoController().writeClienteArchivo(clienteArchivo);
		}

		public void writeClienteArchivoBCtl(ArchivoTercero clienteArchivo) {
			this.getArchivoController().writeClienteArchivoBCtl(clienteArchivo);
		}

		public void writeClienteArchivoInternal(ArchivoTercero clienteArchivo) {
			this.getArchivoController().writeClienteArchivoInternal(clienteArchivo);
		}


		/// <summary>
		/// Permite borrar una instancia de ClienteArchivo de la base de datos
		/// </summary>
		/// <param name="string.,">codigo código de ClienteArchivo</param>
		public void deleteClienteArchivo(int codCliente,long idArchivo) {
			this.getArchivoController().deleteClienteArchivo(codCliente, idArchivo);
		}

		public void deleteClienteArchivoInternal(int codCliente,long idArchivo) {
			this.getArchivoController().deleteClienteArchivoInternal(codCliente, idArchivo);
		}

		/// <summary>
		/// Permite borrar una instancia de ClienteArchivo de la base de datos
		/// </summary>
		/// <param name="ClienteArchivo">clienteArchivo instancia de ClienteArchivo</param>
		public void deleteClienteArchivo(ArchivoTercero clienteArchivo) {
			this.getArchivoController().deleteClienteArchivo(clienteArchivo);
		}

		/// <summary>
		/// Permite bloquear una instancia de ClienteArchivo
		/// </summary>
		/// <param name="ClienteArchivo">clienteArchivo instancia de ClienteArchivo a bloquear</param>
		/// <param name="boolean">bUpdate Si se quiere actualizar independiente del bloqueo o no</param>
		/// <returns>El resultado del bloqueo de la instancia de ClienteArchivo</returns>
		public LockingResult lockClienteArchivo(ArchivoTercero clienteArchivo, bool bUpdate) {
			return getArchivoController().lockClienteArchivo(clienteArchivo, bUpdate);
		}

		/// <summary>
		/// Permite leer instancias de ClienteArchivo de la base de datos en forma objetual
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en la clausula like en las descripcion del objeto</param>
		/// <param name="int.,">rows filas por pagina</param>
		/// <returns>Resultado de la busqueda de ClienteArchivo en forma de BusinessContainer</returns>
		public BusinessContainer<ArchivoTercero> readClienteArchivo(string searchText, int rows) {
			return this.getArchivoController().readClienteArchivo(searchText, rows);
		}

		/// <summary>
		/// Permite leer un objeto ClienteArchivo de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de ClienteArchivo</param>
		/// <returns>Instancia de ClienteArchivo</returns>
		public BusinessContainer<ArchivoTercero> readClienteArchivoByCliente(int codCliente) {
			return this.getArchivoController().readClienteArchivoByCliente(codCliente);
		}

		/// <summary>
		/// codigo here is the third party's code and tipo the file type used to filter.
		/// </summary>
		public BusinessContainer<ArchivoTercero> ReadClienteArchivoByCodigoAndTipo(int codigo, string tipo) {
			return this.getArchivoController().ReadClienteArchivoByCodigoAndTipo(codigo, tipo);
		}

		/// <summary>
		/// Saves a whole container of files in one call to the controller.
		/// </summary>
		public void SaveClienteArchivo(BusinessContainer<ArchivoTercero> archivoTercero) {
			this.getArchivoController().SaveClienteArchivo(archivoTercero);
		}

		/// <summary>
		/// Comprueba si una instancia de ProveedorArchivo existe en base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de ProveedorArchivo</param>
		/// <returns>bool</returns>
		public bool existsProveedorArchivo(int codProveedor, long idArchivo) {
			return this.getArchivoController().existsProveedorArchivo(codProveedor, idArchivo);
		}

		/// <summary>
		/// Permite leer un objeto ProveedorArchivo de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de ProveedorArchivo</param>
		/// <returns>Instancia de ProveedorArchivo</returns>
		public ArchivoTercero readProveedorArchivo(int codProveedor, long idArchivo) {
			return this.getArchivoController().readProveedorArchivo(codProveedor, idArchivo);
		}

		/// <summary>
		/// Valida una instancia de ProveedorArchivo en la base de datos y la actualiza
		/// </summary>
		/// <param name="ProveedorArchivo">proveedorArchivo Instancia de ProveedorArchivo a actualizar</param>
		public void updateProveedorArchivo(ArchivoTercero proveedorArchivo) {
			this.getArchivoController().updateProveedorArchivo(proveedorArchivo);
		}

		public void updateProveedorArchivoBCtl(ArchivoTercero proveedorArchivo) {
			this.getArchivoController().updateProveedorArchivoBCtl(proveedorArchivo);
		}

		public void updateProveedorArchivoInternal(ArchivoTercero proveedorArchivo) {
			this.getArchivoController().updateProveedorArchivoInternal(proveedorArchivo);
		}


		/// <summary>
		/// Valida una instancia de ProveedorArchivo en la base de datos y la escribe
		/// </summary>
		/// <param name="ProveedorArchivo">proveedorArchivo Instancia de ProveedorArchivo a escribir</param>
		public void writeProveedorArchivo(ArchivoTercero proveedorArchivo) {
			this.getArchivoController().writeProveedorArchivo(proveedorArchivo);
		}
		public void writeProveedorArchivoBCtl(ArchivoTercero proveedorArchivo) {
			this.getArchivoController().writeProveedorArchivoBCtl(proveedorArchivo);
		}
		public void writeProveedorArchivoInternal(ArchivoTercero proveedorArchivo) {
			this.getArchivoController().writeProveedorArchivoInternal(proveedorArchivo);
		}

		/// <summary>
		/// Permite borrar una instancia de ProveedorArchivo de la base de datos
		/// </summary>
		/// <param name="string.,">codigo código de ProveedorArchivo</param>
		public void deleteProveedorArchivo(int codProveedor, long idArchivo) {
			this.getArchivoController().deleteProveedorArchivo(codProveedor, idArchivo);
		}

		public void deleteProveedorArchivoInternal(int codProveedor, long idArchivo) {
			this.getArchivoController().deleteProveedorArchivoInternal(codProveedor, idArchivo);
		}

		/// <summary>
		/// Permite borrar una instancia de ProveedorArchivo de la base de datos
		/// </summary>
		/// <param name="ProveedorArchivo">proveedorArchivo instancia de ProveedorArchivo</param>
		public void deleteProveedorArchivo(ArchivoTercero proveedorArchivo) {
			this.getArchivoController().deleteProveedorArchivo(proveedorArchivo);
		}

		/// <summary>
		/// Permite bloquear una instancia de ProveedorArchivo
		/// </summary>
		/// <param name="ProveedorArchivo">proveedorArchivo instancia de ProveedorArchivo a bloquear</param>
		/// <param name="boolean">bUpdate Si se quiere actualizar independiente del bloqueo o no</param>
		/// <returns>El resultado del bloqueo de la instancia de ProveedorArchivo</returns>
		public LockingResult lockProveedorArchivo(ArchivoTercero proveedorArchivo, bool bUpdate) {
			return getArchivoController().lockProveedorArchivo(proveedorArchivo, bUpdate);
		}

		/// <summary>
		/// Permite leer instancias de ProveedorArchivo de la base de datos en forma objetual
		/// </summary>
		/// <param name="string.,">searchText Texto a buscar en la clausula like en las descripcion del objeto</param>
		/// <param name="int.,">rows filas por pagina</param>
		/// <returns>Resultado de la busqueda de ProveedorArchivo en forma de BusinessContainer</returns>
		public BusinessContainer<ArchivoTercero> readProveedorArchivo(string searchText, int rows) {
			return this.getArchivoController().readProveedorArchivo(searchText, rows);
		}

		/// <summary>
		/// Permite leer un objeto ProveedorArchivo de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de ProveedorArchivo</param>
		/// <returns>Instancia de ProveedorArchivo</returns>
		public BusinessContainer<ArchivoTercero> readProveedorArchivoByProveedor(int codProveedor) {
			return this.getArchivoController().readProveedorArchivoByProveedor(codProveedor);
		}

		public BusinessContainer<ArchivoTercero> ReadProveedorArchivoByCodigoAndTipo(int codigo, string tipo) {
			return this.getArchivoController().ReadProveedorArchivoByCodigoAndTipo(codigo, tipo);
		}

		/// <summary>
		/// Devuelve la imagen por defecto de un proveedor
		/// </summary>
		/// <param name="codProveedor">Codigo del proveedor</param>
		/// <returns>Archivo Imagen del Proveedor</returns>
		public ArchivoTercero readImagenProveedorPorDefecto(int codProveedor)
		{
			return this.getArchivoController().readImagenProveedorPorDefecto(codProveedor);
		}

		/// <summary>
		/// Deletes a file without saying whether it is a client or supplier file; the controller
		/// decides from the object.
		/// </summary>
		public void deleteArchivoTercero(ArchivoTercero archivo) {
			this.getArchivoController().deleteArchivoTercero(archivo);
		}

		public bool existsTipoArchivoTercero(int idTipoArchivo) {
			return this.getArchivoController().existsTipoArchivoTercero(idTipoArchivo);
		}
		#endregion

		#region Banco Tercero

		#region Controladora
		public VelvoRia.Core.Util.Terceros.BancoTerceroController getBancoTerceroController()
		{
			// Bank controller cached under this name, like the other areas.
			string nombreController = "BancoTerceroController";


			if (controllersInstances.Contains(nombreController))
				return (VelvoRia.Core.Util.Terceros.BancoTerceroController)controllersInstances[nombreController];


			VelvoRia.Core.Util.Terceros.BancoTerceroController controller = new VelvoRia.Core.Util.Terceros.BancoTerceroController(this.dataBaseAccess, this.commonAttributes);
			controllersInstances.Add(nombreController, controller);

			return controller;
		}
		#endregion

		#region Metodos
		/// <summary>
		/// Permite crear una instancia de objeto BancoTercero
		/// </summary>
		/// <returns>Una instancia de BancoTercero</returns>
		public BancoTercero createBancoTercero()
		{
			return getBancoTerceroController().createBancoTercero();
		}


		/// <summary>
		/// Permite crear una instancia de objeto BancoTerceroContainer
		/// </summary>
		/// <returns>Una instancia de BancoTerceroContainer</returns>
		public BancoTerceroContainer createBancoTerceroContainer()
		{
			return getBancoTerceroController().createBancoTerceroContainer();
		}


		/// <summary>
		/// Permite leer un objeto BancoTercero de la base de datos
		/// </summary>
		/// <param name="string.,">codigo Id de BancoTercero</param>
		/// <returns>Instancia de BancoTercero</returns>
		public BancoTercero readBancoTercero(int BARCOD)
		{
			// BARCOD is the bank record code passed straight to the controller.
			return getBancoTerceroController().readBancoTercero(BARCOD);
		}

		public string[][] getBancoTerceroByFilter(String filter, int rows)
		{
			return getBancoTerceroController().getBancoTerceroByFilter(filter, rows);
		}

		/// <summary>
		/// Takes an Int32 bank code, the same type as readBancoTercero's BARCOD.
		/// </summary>
		public bool existsBancoTercero(Int32 codBanco)
		{
			return getBancoTerceroController().existsBancoTercero(codBanco);
		}
		#endregion

		#endregion Banco Tercero
	}
}
