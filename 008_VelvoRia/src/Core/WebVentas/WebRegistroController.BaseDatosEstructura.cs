/*
 * Turns an existing web registration into a signed-in session, and stores and retrieves two
 * table-backed entities. Both public entry methods decrypt the incoming email with the default key
 * and look up the registration. They then call completarWebRegistro, re-read the registration, and
 * open a temporary connection to the customer's own schema. Over that connection they stamp a
 * fresh ticket and login time on the user and fill a LoginInfo; the connection is disposed in
 * finally. Private helpers copy a registration into history objects, rebuild a new registration
 * from them inside a transaction, and delete a registration with its dependent rows. The remaining
 * methods map between business and persistence objects, wrap writes in transactions on
 * getInstance(), and rethrow failures as OrathorException.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Config.Encrypters;
using VelvoRia.Core.Util;
using VelvoRia.Persistence.Access;
using VelvoRia.Utils;

namespace VelvoRia.Core.WebVentas {
	
	partial class WebRegistroController : BaseController {		
		
		/// <summary>
		/// Gives UserOrPasswordInvalid when no registration matches the decrypted email, and
		/// ErrorDataBD when completarWebRegistro returns false. Otherwise it gives ValidLogin with
		/// every session field filled from the refreshed registration, the customer-schema user and
		/// the current subscription, and finishes by calling the CRM renewal. Any exception, from
		/// persistence or elsewhere, reaches the caller wrapped in OrathorException.
		/// </summary>
		public LoginInfo nuevaPruebaGratuitaSinLoginPrevio(string encryptedUser, string encryptedPassword) {
			// Declared outside the try so that finally can see it; it stays null on the not-found
			// and ErrorDataBD paths, and then finally skips Dispose.
			DataBaseAccess usrDbAccessTemp = null;
			try {
				
				LoginInfo loginInfo = new LoginInfo();
				
				// The decrypted user is the registration email; it is the only key used to find
				// the registration below.
				string user = defaultEncrypter.DecryptString(encryptedUser, defaultEncrypter.getDefaultKey());
				string password = defaultEncrypter.DecryptString(encryptedPassword, defaultEncrypter.getDefaultKey());
				
				// A null result means no registration exists for this email, which is reported as
				// an invalid user or password rather than as an error.
				WebRegistro webRegistro = this.readWebRegistroByEmail(user);
				if (webRegistro != null) {
					this.readWebRegistroUsuarios(webRegistro.EMail);
					// The functions enabled for this registration's product and edition are passed
					// to completarWebRegistro together with an empty string and the current
					// Estado.
					BusinessContainer<SusProductoEdicionFuncion> listaSusProductoEdicionFunciones = getInstance().readSusProductoEdicionFunciones(webRegistro.Producto, webRegistro.Edicion);
					
					
					bool completed = this.completarWebRegistro(webRegistro.EMail, listaSusProductoEdicionFunciones, string.Empty, webRegistro.Estado);
					if (!completed) {
						loginInfo.LoginResult = LoginInfo.Result.ErrorDataBD;
					} else {
						
						// Re-read by Id so that the fields used below, including the schema name,
						// password, instance and server that build the connection, reflect
						// whatever completarWebRegistro stored.
						webRegistro = this.readWebRegistro(webRegistro.Id);
						
						// May return null; the SuscrFechaHasta assignment below guards against
						// that case.
						WebSuscripciones webSuscripcion = getInstance().readWebSuscripciones(webRegistro.Id, 1);
						
						
						
						// The connection points at the customer's own schema, not at the
						// controller's dataBaseAccess, so the user and roles below are read from
						// that schema.
						usrDbAccessTemp = new DataBaseAccess(construirCadenaConexion(webRegistro)); //unicamente para validar login
						Core.Seguridad.RolController rolCtrlTemp = new Core.Seguridad.RolController(usrDbAccessTemp, this.commonAttributes);						
						Core.Seguridad.UsuarioController usuarioCtrlTemp = new Core.Seguridad.UsuarioController(usrDbAccessTemp, this.commonAttributes);
						
						// If no user with this email exists in the customer schema, setting Ticket
						// below throws, and the exception reaches the caller as OrathorException.
						Core.Seguridad.UsuarioBCtl usuarioTemp = usuarioCtrlTemp.readUsuarioBCtl(webRegistro.EMail);						
						
						// The role map for this user, looked up with an empty second argument,
						// later decides which screens procesarModulos returns.
						Dictionary<string, string> roles = rolCtrlTemp.readRolesBCtlByUser (webRegistro.EMail, string.Empty);
						
						// A new ticket is generated on every call and saved with the current time,
						// so each call overwrites the user's previous ticket.
						PasswordGenerator passwordGenerator = new PasswordGenerator(10, true, true, string.Empty);
						usuarioTemp.Ticket = passwordGenerator.Generate();
                        usuarioTemp.UltimoLogin = System.DateTime.Now;
						usuarioCtrlTemp.updateUsuarioBCtl(usuarioTemp);

						loginInfo.LoginResult = LoginInfo.Result.ValidLogin;
                        // The registration Id is returned encrypted with the same default key used
                        // to decrypt the inputs, so callers never receive the raw number.
                        loginInfo.RegIdEncrypted = defaultEncrypter.EncryptString(Convert.ToString(webRegistro.Id), defaultEncrypter.getDefaultKey());
						// Fields are joined with ";" in a fixed order, for example schema "S1",
						// password "p", instance "I1" and server "srv" give "S1;p;I1;srv"; an
						// empty field still keeps its separators.
						loginInfo.StringConexionEsquemaUsuario = webRegistro.EsquemaNombre + ";" + webRegistro.EsquemaPassword + ";" + webRegistro.InstanciaBBDD + ";" + webRegistro.IPServidorBBDD;
						// The user's stored language code is turned into the Idioma value by
						// getIdiomaByUser, and the same code seeds the Translator further down.
						loginInfo.Idioma = this.getIdiomaByUser(usuarioTemp.Idioma);
						loginInfo.PaisUsuario = webRegistro.Pais;
						loginInfo.Usuario = usuarioTemp;
						loginInfo.Pantallas = this.procesarModulos(roles, webSuscripcion);
						// These four values come from global configuration, so every LoginInfo
						// gets the same intervals, styles and resource dictionaries.
						loginInfo.IntervaloVerifTicket = Config.Configuration.IntervaloVerifTicket;		
						loginInfo.IntervaloCierreSesion = Config.Configuration.IntervaloCierreSesion;
						loginInfo.Estilos = Config.ConfigurationBCtl.Estilos;
						loginInfo.Diccionarios = Config.ConfigurationBCtl.Recursos;
						// The number of contracted licences is taken from the registration's trial
						// user count.
						loginInfo.LicenciasContratadas = webRegistro.UsuariosPrueba;
						loginInfo.TipoSuscripcion = webRegistro.Estado;
						// Gives the end date of the current history entry only when a subscription
						// exists and SusHisActual is not negative; for example SusHisActual = -1
						// or a null subscription yields DateTime.MinValue.
						loginInfo.SuscrFechaHasta = webSuscripcion != null && webSuscripcion.SusHisActual >= 0? webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual].SusProductoFechaHasta : DateTime.MinValue;
						loginInfo.DiasPrueba = webRegistro.DiasPrueba;
						loginInfo.Translator = new TranslatorBase(usuarioTemp.Idioma);
						
						// Runs last, after the user update and after LoginInfo is complete; an
						// exception here discards that LoginInfo and reaches the caller as
						// OrathorException.
						integrarConCRMRenovarRegistro(webRegistro.Id, webRegistro);
						
					}					
				} else {
					loginInfo.LoginResult = LoginInfo.Result.UserOrPasswordInvalid;
				}
				
				return loginInfo;
			} catch (Persistence.PersistenceException pe) {
				// Both branches wrap the exception the same way, keeping its message and the
				// original as the inner exception.
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			} finally {
				// Releases the customer-schema connection on success and on failure alike.
				if (usrDbAccessTemp != null) { usrDbAccessTemp.Dispose(); }
			}
		}
		
		/// <summary>
		/// Follows the same path as nuevaPruebaGratuitaSinLoginPrevio with these differences: it
		/// does not read the registration users, it closes the current subscription period, it
		/// builds screens from getPermisoMiSuscripcion instead of the user's roles, and it makes no
		/// CRM call.
		/// </summary>
		public LoginInfo suscribirmeSinLoginPrevio(string encryptedUser, string encryptedPassword) {
			DataBaseAccess usrDbAccessTemp = null;
			try {
				
				LoginInfo loginInfo = new LoginInfo();
				
				string user = defaultEncrypter.DecryptString(encryptedUser, defaultEncrypter.getDefaultKey());
				string password = defaultEncrypter.DecryptString(encryptedPassword, defaultEncrypter.getDefaultKey());
				
				WebRegistro webRegistro = this.readWebRegistroByEmail(user);
				if (webRegistro != null) {
					BusinessContainer<SusProductoEdicionFuncion> listaSusProductoEdicionFunciones = getInstance().readSusProductoEdicionFunciones(webRegistro.Producto, webRegistro.Edicion);
					
					
					bool completed = completarWebRegistro(webRegistro.EMail, listaSusProductoEdicionFunciones, string.Empty, webRegistro.Estado);
					if (!completed) {
						loginInfo.LoginResult = LoginInfo.Result.ErrorDataBD;
					} else {
						
						webRegistro = readWebRegistro(webRegistro.Id);
						
						WebSuscripciones webSuscripcion = getInstance().readWebSuscripciones(webRegistro.Id, 1);
						
						// fijar la fecha de fin
						if (webSuscripcion != null && webSuscripcion.SusHisActual >= 0) {
							// SusHisActual indexes SusHistoricos, so the guard above is needed
							// before indexing.
							WebSuscripcionesHistorico webSuscripcionesHistorico = webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual];
							// The end date becomes the day before the start date; a period
							// starting on day D ends on D-1, so it ends before it begins.
							webSuscripcionesHistorico.SusProductoFechaHasta = webSuscripcionesHistorico.SusProductoFechaDesde.AddDays(-1);
							// Saved through getInstance() before the customer connection is
							// opened, and no transaction is opened in this method, so this change
							// is not undone if a later step fails.
							getInstance().updateWebSuscripciones(webSuscripcion);
						}
						
						usrDbAccessTemp = new DataBaseAccess(construirCadenaConexion(webRegistro)); //unicamente para validar login
						new Core.Seguridad.RolController(usrDbAccessTemp, commonAttributes);						
						Core.Seguridad.UsuarioController usuarioCtrlTemp = new Core.Seguridad.UsuarioController(usrDbAccessTemp, commonAttributes);
						
						// Reads the user by the decrypted email that located the registration, not
						// by webRegistro.EMail as the other method does.
						Core.Seguridad.UsuarioBCtl usuarioTemp = usuarioCtrlTemp.readUsuarioBCtl(user);
						
						PasswordGenerator passwordGenerator = new PasswordGenerator(10, true, true, string.Empty);
						usuarioTemp.Ticket = passwordGenerator.Generate();
						usuarioTemp.UltimoLogin = DateTime.Now;
						usuarioCtrlTemp.updateUsuarioBCtl(usuarioTemp);
						
						
						loginInfo.LoginResult = LoginInfo.Result.ValidLogin;
						loginInfo.RegIdEncrypted = defaultEncrypter.EncryptString(Convert.ToString(webRegistro.Id), defaultEncrypter.getDefaultKey());
						loginInfo.StringConexionEsquemaUsuario = webRegistro.EsquemaNombre + ";" + webRegistro.EsquemaPassword + ";" + webRegistro.InstanciaBBDD + ";" + webRegistro.IPServidorBBDD;
						loginInfo.Idioma = getIdiomaByUser(usuarioTemp.Idioma);
						loginInfo.PaisUsuario = webRegistro.Pais;
						loginInfo.Usuario = usuarioTemp;
						// Screens come from the fixed permission set returned by
						// getPermisoMiSuscripcion, not from the roles stored for the user.
						loginInfo.Pantallas = procesarModulos(getPermisoMiSuscripcion(), webSuscripcion);
						loginInfo.IntervaloVerifTicket = Config.Configuration.IntervaloVerifTicket;		
						loginInfo.IntervaloCierreSesion = Config.Configuration.IntervaloCierreSesion;
						loginInfo.Estilos = Config.ConfigurationBCtl.Estilos;
						loginInfo.Diccionarios = Config.ConfigurationBCtl.Recursos;
						loginInfo.LicenciasContratadas = webRegistro.UsuariosPrueba;
						loginInfo.TipoSuscripcion = webRegistro.Estado;
						// Because the end date was moved above, this reports the start date minus
						// one day whenever a current history entry exists.
						loginInfo.SuscrFechaHasta = webSuscripcion != null && webSuscripcion.SusHisActual >= 0? webSuscripcion.SusHistoricos[webSuscripcion.SusHisActual].SusProductoFechaHasta : DateTime.MinValue;
						loginInfo.DiasPrueba = webRegistro.DiasPrueba;
						loginInfo.Translator = new TranslatorBase(usuarioTemp.Idioma);
					}					
				} else {
					loginInfo.LoginResult = LoginInfo.Result.UserOrPasswordInvalid;
				}
				
				return loginInfo;
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			} finally {
				if (usrDbAccessTemp != null) { usrDbAccessTemp.Dispose(); }
			}
		}
		
		/// <summary>
		/// Removes a registration together with its dependent rows: subscription history, then
		/// subscriptions, then registration users, and the registration row last. It runs on
		/// dataBaseAccess and opens no transaction of its own, so atomicity depends on the caller.
		/// </summary>
		private void borrarRegistroOriginal(long regId) {
			Persistence.WebVentas.WebSuscripcionesHistoricoDataBaseContainer webSuscripcionesHistoricoDataBaseContainer = new Persistence.WebVentas.WebSuscripcionesHistoricoDataBaseContainer(dataBaseAccess);
			webSuscripcionesHistoricoDataBaseContainer.deleteByRegId(regId);
			
			Persistence.WebVentas.WebSuscripcionesDataBase webSuscripcionesDataBase = new Persistence.WebVentas.WebSuscripcionesDataBase(dataBaseAccess);
			webSuscripcionesDataBase.setRegId(regId);
			webSuscripcionesDataBase.deleteByRegId();
			
			
			Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase = new Persistence.WebVentas.WebRegistroUsuariosDataBase(dataBaseAccess);
			webRegistroUsuariosDataBase.setRegId(regId);
			webRegistroUsuariosDataBase.deleteByRegId();
			
			Persistence.WebVentas.WebRegistroDataBase webRegistroDataBase = new Persistence.WebVentas.WebRegistroDataBase(dataBaseAccess);
			webRegistroDataBase.setRegId(regId);
			webRegistroDataBase.delete();
			
		}		
		
		/// <summary>
		/// Copies every column of a loaded registration into a new history object bound to
		/// dataBaseAccess; nothing is written here, so the caller must persist the result.
		/// </summary>
		private Persistence.WebVentas.HisWebRegistroDataBase webRegistroDataBaseToHistorico(Persistence.WebVentas.WebRegistroDataBase webRegistroDataBase) {
			Persistence.WebVentas.HisWebRegistroDataBase hisWebRegistroDataBase = new Persistence.WebVentas.HisWebRegistroDataBase(dataBaseAccess);
			hisWebRegistroDataBase.setHisRegId(webRegistroDataBase.getRegId());
			hisWebRegistroDataBase.setHisRegEmail(webRegistroDataBase.getRegEMail());
			hisWebRegistroDataBase.setHisRegNombre(webRegistroDataBase.getRegNombre());
			hisWebRegistroDataBase.setHisRegPais(webRegistroDataBase.getRegPais());
			hisWebRegistroDataBase.setHisRegRegistroPassword(webRegistroDataBase.getRegRegistroPassword());
			hisWebRegistroDataBase.setHisRegFechaAlta(webRegistroDataBase.getRegFechaAlta());
			hisWebRegistroDataBase.setHisRegDiasPrueba(webRegistroDataBase.getRegDiasPrueba());
			hisWebRegistroDataBase.setHisRegIpServidorBBDD(webRegistroDataBase.getRegIPServidorBBDD());
			// A blank instance (null, empty or a single space) is stored as two spaces; for
			// example "" and " " both become "  ", while "I1" is kept as is.
			hisWebRegistroDataBase.setHisRegInstanciaBBDD(!string.IsNullOrEmpty(webRegistroDataBase.getRegInstanciaBBDD()) && webRegistroDataBase.getRegInstanciaBBDD() != " " ? webRegistroDataBase.getRegInstanciaBBDD() : "  ");
			// The schema name follows the same rule: null, "" or " " become two spaces, and any
			// other value is kept.
			hisWebRegistroDataBase.setHisRegEsquemaNombre(!string.IsNullOrEmpty(webRegistroDataBase.getRegEsquemaNombre()) && webRegistroDataBase.getRegEsquemaNombre() != " " ? webRegistroDataBase.getRegEsquemaNombre() : "  ");
			hisWebRegistroDataBase.setHisRegEstado(webRegistroDataBase.getRegEstado());
			hisWebRegistroDataBase.setHisRegFechaSuscripcion(webRegistroDataBase.getRegFechaSuscripcion());
			hisWebRegistroDataBase.setHisRegFechaBaja(webRegistroDataBase.getRegFechaBaja());
			hisWebRegistroDataBase.setHisRegIdioma(webRegistroDataBase.getRegIdioma());
			hisWebRegistroDataBase.setHisRegUsuariosPrueba(webRegistroDataBase.getRegUsuariosPrueba());
			hisWebRegistroDataBase.setHisRegTelefonoPais(webRegistroDataBase.getRegTelefonoPais());
			hisWebRegistroDataBase.setHisRegTelefonoArea(webRegistroDataBase.getRegTelefonoArea());
			hisWebRegistroDataBase.setHisRegTelefonoNumero(webRegistroDataBase.getRegTelefonoNumero());
			hisWebRegistroDataBase.setHisRegProducto(webRegistroDataBase.getRegProducto());
			hisWebRegistroDataBase.setHisRegEdicion(webRegistroDataBase.getRegEdicion());
			hisWebRegistroDataBase.setHisRegDistribuidor(webRegistroDataBase.getRegDistribuidor());
			hisWebRegistroDataBase.setHisRegInformacionComercial(webRegistroDataBase.getRegInformacionComercial());
			hisWebRegistroDataBase.setHisRegAceptaCondiciones(webRegistroDataBase.getRegAceptaCondiciones());
			hisWebRegistroDataBase.setHisRegPromocion(webRegistroDataBase.getRegPromocion());
			hisWebRegistroDataBase.setHisRegEmpresa(webRegistroDataBase.getRegEmpresa());
			hisWebRegistroDataBase.setHisRegUsuariosDeseados(webRegistroDataBase.getRegUsuariosDeseados());	
			hisWebRegistroDataBase.setHisRegDiasGracia(webRegistroDataBase.getRegDiasGracia());
			
			return hisWebRegistroDataBase;			
		}
		
		/// <summary>
		/// Builds the history object for the registration's user from its email and registration
		/// Id. The password is taken from the caller, and generarNuevoRegistro later decrypts it
		/// with the default key, so it must arrive encrypted with that key.
		/// </summary>
		private Persistence.WebVentas.HisWebRegistroUsuariosDataBase webRegistroUsuariosDataBaseToHistorico(Persistence.WebVentas.WebRegistroUsuariosDataBase webRegistroUsuariosDataBase, string encryptedPassword) {
			Persistence.WebVentas.HisWebRegistroUsuariosDataBase hisWebRegistroUsuariosDataBase = new Persistence.WebVentas.HisWebRegistroUsuariosDataBase(dataBaseAccess);
			hisWebRegistroUsuariosDataBase.setHisUsrEmail(webRegistroUsuariosDataBase.getUsrEMail());			
			hisWebRegistroUsuariosDataBase.setHisRegId(webRegistroUsuariosDataBase.getRegId());
			hisWebRegistroUsuariosDataBase.setHisUsrPassword(encryptedPassword);
			
			return hisWebRegistroUsuariosDataBase;			
		}
		
		/// <summary>
		/// Rebuilds a fresh registration from history objects inside one transaction on
		/// dataBaseAccess. It writes the registration and then its user link, commits, and returns
		/// the new WebRegistro. On any failure it rolls back and rethrows the exception unwrapped,
		/// unlike the public methods.
		/// </summary>
		private WebRegistro generarNuevoRegistro(Persistence.WebVentas.HisWebRegistroDataBase hisWebRegistroDataBase, Persistence.WebVentas.HisWebRegistroUsuariosDataBase hisWebRegistroUsuariosDataBase) {
			try {
				dataBaseAccess.beginTransaction();
				WebRegistro webRegistro = new WebRegistro();
				webRegistro.EMail = hisWebRegistroDataBase.getHisRegEmail();
				webRegistro.Nombre = hisWebRegistroDataBase.getHisRegNombre();
				webRegistro.Pais = hisWebRegistroDataBase.getHisRegPais();
				// The registration restarts: FechaAlta is today and Estado is "Registro".
				// Subscription and cancellation dates, server, instance and schema fields are not
				// copied, so they stay unset.
				webRegistro.FechaAlta = DateTime.Today;
				webRegistro.DiasPrueba = hisWebRegistroDataBase.getHisRegDiasPrueba();
				webRegistro.Estado = "Registro";
				webRegistro.Idioma = hisWebRegistroDataBase.getHisRegIdioma();
				webRegistro.UsuariosPrueba = hisWebRegistroDataBase.getHisRegUsuariosPrueba();
				webRegistro.TelefonoPais = hisWebRegistroDataBase.getHisRegTelefonoPais();
				webRegistro.TelefonoArea = hisWebRegistroDataBase.getHisRegTelefonoArea();
				webRegistro.TelefonoNumero = hisWebRegistroDataBase.getHisRegTelefonoNumero();
				webRegistro.Producto = hisWebRegistroDataBase.getHisRegProducto();
				webRegistro.Edicion = hisWebRegistroDataBase.getHisRegEdicion();
				// The history keeps this flag as a string; only "S" gives true, and any other
				// value, null included, gives false.
				webRegistro.InformacionComercial = hisWebRegistroDataBase.getHisRegInformacionComercial() == "S";
				webRegistro.AceptaCondiciones = hisWebRegistroDataBase.getHisRegAceptaCondiciones();
				webRegistro.Empresa = hisWebRegistroDataBase.getHisRegEmpresa();				
				webRegistro.UsuariosDeseados = hisWebRegistroDataBase.getHisRegUsuariosDeseados();				
				webRegistro.DiasGracia = hisWebRegistroDataBase.getHisRegDiasGracia();
				
				// The history keeps the password encrypted, so it is decrypted with the default
				// key before it is placed on the new registration.
				webRegistro.RegistroPassword = defaultEncrypter.DecryptString(hisWebRegistroUsuariosDataBase.getHisUsrPassword(), defaultEncrypter.getDefaultKey());
				
				writeWebRegistroInternal(webRegistro);
				
				WebRegistroUsuarios webRegistroUsuarios = new WebRegistroUsuarios();
				// Uses the Id as it stands after writeWebRegistroInternal, so the users row links
				// to the registration just written.
				webRegistroUsuarios.RegId = webRegistro.Id;
				webRegistroUsuarios.UsuarioEMail = webRegistro.EMail;
				
				writeWebRegistroUsuariosInternal(webRegistroUsuarios);
				
				
				// Both writes are committed together; a failure in the second one rolls back the
				// first as well.
				dataBaseAccess.commitTransaction();
				
				return webRegistro;
			} catch (Exception e) {
				dataBaseAccess.rollbackTransaction();
				throw e;
			}
		}
		
		public BaseDatosEstructura createBaseDatosEstructura() {
			return new BaseDatosEstructura();
		}
		
		/// <summary>
		/// Checks for a row by its three-part key of version, sequence and partial number, without
		/// loading the statement.
		/// </summary>
		public bool existsBaseDatosEstructura(long idVersion, long idSecuencia, int idParcial) {
			try {
				Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase = new Persistence.WebVentas.BaseDatosEstructuraDataBase(dataBaseAccess);
				baseDatosEstructuraDataBase.setIdVersion(idVersion);
				baseDatosEstructuraDataBase.setIdSecuencia(idSecuencia);
				baseDatosEstructuraDataBase.setIdParcial (idParcial);
				
				return baseDatosEstructuraDataBase.exists();
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}

		}
		
		/// <summary>
		/// Returns null when no row has the given key; otherwise returns a mapped object marked
		/// Persisted.
		/// </summary>
		public BaseDatosEstructura readBaseDatosEstructura(long idVersion, long idSecuencia, int idParcial) {
			try {
				Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase = new Persistence.WebVentas.BaseDatosEstructuraDataBase(dataBaseAccess);
				baseDatosEstructuraDataBase.setIdVersion(idVersion);
				baseDatosEstructuraDataBase.setIdSecuencia(idSecuencia);
				baseDatosEstructuraDataBase.setIdParcial (idParcial);
				if (!baseDatosEstructuraDataBase.read()) { return null; }
				BaseDatosEstructura baseDatosEstructura = objectDataBaseToObject(baseDatosEstructuraDataBase);
				return baseDatosEstructura;
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}
		}
		
		/// <summary>
		/// Counts rows matching searchText, so a caller can size pages for
		/// readBaseDatosEstructuraByFilterPagination.
		/// </summary>
		public int countBaseDatosEstructuraByFilter(string searchText) {
			try {
				Persistence.WebVentas.BaseDatosEstructuraDataBaseContainer baseDatosEstructuraDataBaseContainer = new Persistence.WebVentas.BaseDatosEstructuraDataBaseContainer(dataBaseAccess);
				return baseDatosEstructuraDataBaseContainer.countByFilter(searchText);
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}
		}
		
		/// <summary>
		/// begin and end are passed unchanged to the persistence layer; rows are mapped in the
		/// order it returns them, and no match gives an empty container, not null.
		/// </summary>
		public BusinessContainer<BaseDatosEstructura> readBaseDatosEstructuraByFilterPagination(string searchText, int begin, int end) {
			try {
				Persistence.WebVentas.BaseDatosEstructuraDataBaseContainer baseDatosEstructuraDataBaseContainer = new Persistence.WebVentas.BaseDatosEstructuraDataBaseContainer(dataBaseAccess);
				baseDatosEstructuraDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
				BusinessContainer<BaseDatosEstructura> container = new BusinessContainer<BaseDatosEstructura>();
				foreach (Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase in baseDatosEstructuraDataBaseContainer) {
					container.Add(objectDataBaseToObject(baseDatosEstructuraDataBase));
				}
				return container;
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}
		}
	
		/// <summary>
		/// An object that fails IsValid is skipped silently, with no write and no exception. A
		/// valid one is updated inside a transaction on getInstance(), and it is marked Persisted
		/// only after the commit; on failure the transaction is rolled back.
		/// </summary>
		public void updateBaseDatosEstructura(BaseDatosEstructura baseDatosEstructura) {
			if (isValidBaseDatosEstructura(baseDatosEstructura)) {
				try {
					getInstance().beginTransaction();
					Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase = objectToObjectDataBase(baseDatosEstructura);
					baseDatosEstructuraDataBase.update();
					getInstance().commitTransaction();
					baseDatosEstructura.PersistenceState = PersistenceStateEnum.Persisted;
				} catch (Persistence.PersistenceException pe) {
					getInstance().rollbackTransaction();
					throw new OrathorException(pe.Message, pe);
				} catch (Exception e) {
					getInstance().rollbackTransaction();
					throw new OrathorException (e.Message, e);
				}
			}
		}
		
		/// <summary>
		/// Same flow as the update but inserts the row. When the persistence error is marked
		/// PropagateToUI, its message is also attached to each of the three key fields so the UI
		/// can show it.
		/// </summary>
		public void writeBaseDatosEstructura(BaseDatosEstructura baseDatosEstructura) {
			if (isValidBaseDatosEstructura(baseDatosEstructura)) {
				try {
					getInstance().beginTransaction();
					Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase = objectToObjectDataBase(baseDatosEstructura);
					baseDatosEstructuraDataBase.write();
					getInstance().commitTransaction();
					baseDatosEstructura.PersistenceState = PersistenceStateEnum.Persisted;
				} catch (Persistence.PersistenceException pe) {
					getInstance().rollbackTransaction();
					// Errors meant for the UI are not logged (NoAction); any other persistence
					// error is marked LogToDB.
					ActionOnCatch actionOnCatch = pe.PropagateToUI? ActionOnCatch.NoAction : ActionOnCatch.LogToDB;
					if (pe.PropagateToUI) {
						baseDatosEstructura.AddExternalError ("IdVersion", pe.Message);
						baseDatosEstructura.AddExternalError ("IdSecuencia", pe.Message);
						baseDatosEstructura.AddExternalError ("IdParcial", pe.Message);
					}
					throw new OrathorException(pe.Message, pe, actionOnCatch);
				} catch (Exception e) {
					getInstance().rollbackTransaction();
					throw new OrathorException(e.Message, e);
				}
			}
		}
		
		/// <summary>
		/// A null argument throws NullReferenceException here, and because update and write call
		/// this outside their try blocks, that exception is not wrapped.
		/// </summary>
		public bool isValidBaseDatosEstructura(BaseDatosEstructura baseDatosEstructura) {
			return baseDatosEstructura.IsValid();
		}
		
		/// <summary>
		/// Deletes by the three-part key inside a transaction. It applies the same NoAction or
		/// LogToDB choice as the write, but attaches no field errors, since there is no object to
		/// attach them to.
		/// </summary>
		public void deleteBaseDatosEstructura(long idVersion, long idSecuencia, int idParcial) {
			try {
				getInstance().beginTransaction();
				Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase = new Persistence.WebVentas.BaseDatosEstructuraDataBase(dataBaseAccess);
				baseDatosEstructuraDataBase.setIdVersion(idVersion);
				baseDatosEstructuraDataBase.setIdSecuencia(idSecuencia);
				baseDatosEstructuraDataBase.setIdParcial (idParcial);
				baseDatosEstructuraDataBase.delete();
				getInstance().commitTransaction();
			} catch (Persistence.PersistenceException pe) {
				getInstance().rollbackTransaction();
				ActionOnCatch actionOnCatch = pe.PropagateToUI? ActionOnCatch.NoAction : ActionOnCatch.LogToDB;
				throw new OrathorException(pe.Message, pe, actionOnCatch);
			} catch (Exception e) {
				getInstance().rollbackTransaction();
				throw new OrathorException (e.Message, e);
			}

		}
		
		/// <summary>
		/// setDeleted runs only if the delete did not throw, so a failed delete leaves the object's
		/// state unchanged.
		/// </summary>
		public void deleteBaseDatosEstructura(BaseDatosEstructura baseDatosEstructura) {
			deleteBaseDatosEstructura(baseDatosEstructura.IdVersion, baseDatosEstructura.IdSecuencia, baseDatosEstructura.IdParcial);
			baseDatosEstructura.setDeleted();
		}
	
		/// <summary>
		/// searchText and rows are handed to readByDesc, and each returned row is mapped to a
		/// Persisted business object; no match gives an empty container.
		/// </summary>
		public BusinessContainer<BaseDatosEstructura> readBaseDatosEstructura(string searchText, int rows) {
			try {
				Persistence.WebVentas.BaseDatosEstructuraDataBaseContainer baseDatosEstructuraDataBaseContainer = new Persistence.WebVentas.BaseDatosEstructuraDataBaseContainer(dataBaseAccess);
				baseDatosEstructuraDataBaseContainer.readByDesc(searchText, rows);
				BusinessContainer<BaseDatosEstructura> container = new BusinessContainer<BaseDatosEstructura>();
				foreach (Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase in baseDatosEstructuraDataBaseContainer) {
					container.Add(objectDataBaseToObject(baseDatosEstructuraDataBase));
				}
				return container;
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}
		}
		
		/// <summary>
		/// Objects built from stored rows are marked Persisted so that callers can tell them apart
		/// from new ones.
		/// </summary>
		private BaseDatosEstructura objectDataBaseToObject(Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase) {
			BaseDatosEstructura baseDatosEstructura = new WebVentas.BaseDatosEstructura();
			baseDatosEstructura.IdVersion = baseDatosEstructuraDataBase.getIdVersion();
			baseDatosEstructura.IdSecuencia = baseDatosEstructuraDataBase.getIdSecuencia();
			baseDatosEstructura.IdParcial = baseDatosEstructuraDataBase.getIdParcial();
			baseDatosEstructura.Sentencia = baseDatosEstructuraDataBase.getSentencia();
			baseDatosEstructura.PersistenceState = PersistenceStateEnum.Persisted;
			
			return baseDatosEstructura;
		}
		
		/// <summary>
		/// Only the key fields and Sentencia are copied; the business object's PersistenceState is
		/// left for the caller to set after a successful write or update.
		/// </summary>
		private Persistence.WebVentas.BaseDatosEstructuraDataBase objectToObjectDataBase(BaseDatosEstructura baseDatosEstructura) {
			Persistence.WebVentas.BaseDatosEstructuraDataBase baseDatosEstructuraDataBase = new Persistence.WebVentas.BaseDatosEstructuraDataBase(dataBaseAccess);
			baseDatosEstructuraDataBase.setIdVersion(baseDatosEstructura.IdVersion);
			baseDatosEstructuraDataBase.setIdSecuencia(baseDatosEstructura.IdSecuencia);
			baseDatosEstructuraDataBase.setIdParcial(baseDatosEstructura.IdParcial);
			baseDatosEstructuraDataBase.setSentencia(baseDatosEstructura.Sentencia);
			
			return baseDatosEstructuraDataBase;
		}
		
		public BaseDatosActualizador createBaseDatosActualizador() {
			return new BaseDatosActualizador();
		}
		
		/// <summary>
		/// Checks for a row keyed by regId alone, without loading it.
		/// </summary>
		public bool existsBaseDatosActualizador(long regId) {
			try {
				Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase = new Persistence.WebVentas.BaseDatosActualizadorDataBase(dataBaseAccess);
				baseDatosActualizadorDataBase.setRegId(regId);
				
				return baseDatosActualizadorDataBase.exists();
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}

		}
		
		/// <summary>
		/// Returns null when regId has no row; mapping goes through the objectDataBaseToObject
		/// overload chosen by the argument type.
		/// </summary>
		public BaseDatosActualizador readBaseDatosActualizador(long regId) {
			try {
				Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase = new Persistence.WebVentas.BaseDatosActualizadorDataBase(dataBaseAccess);
				baseDatosActualizadorDataBase.setRegId(regId);
				if (!baseDatosActualizadorDataBase.read()) { return null; }
				BaseDatosActualizador baseDatosActualizador = objectDataBaseToObject(baseDatosActualizadorDataBase);
				return baseDatosActualizador;
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}
		}
		
		/// <summary>
		/// Counts matching rows so a caller can size pages for
		/// readBaseDatosActualizadorByFilterPagination.
		/// </summary>
		public int countBaseDatosActualizadorByFilter(string searchText) {
			try {
				Persistence.WebVentas.BaseDatosActualizadorDataBaseContainer baseDatosActualizadorDataBaseContainer = new Persistence.WebVentas.BaseDatosActualizadorDataBaseContainer(dataBaseAccess);
				return baseDatosActualizadorDataBaseContainer.countByFilter(searchText);
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}
		}
		
		/// <summary>
		/// Mapped in the order the persistence container returns rows; no match gives an empty
		/// container.
		/// </summary>
		public BusinessContainer<BaseDatosActualizador> readBaseDatosActualizadorByFilterPagination(string searchText, int begin, int end) {
			try {
				Persistence.WebVentas.BaseDatosActualizadorDataBaseContainer baseDatosActualizadorDataBaseContainer = new Persistence.WebVentas.BaseDatosActualizadorDataBaseContainer(dataBaseAccess);
				baseDatosActualizadorDataBaseContainer.readByFilterAndPagination(searchText, begin, end);
				BusinessContainer<BaseDatosActualizador> container = new BusinessContainer<BaseDatosActualizador>();
				foreach (Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase in baseDatosActualizadorDataBaseContainer) {
					container.Add(objectDataBaseToObject(baseDatosActualizadorDataBase));
				}
				return container;
			} catch (Persistence.PersistenceException pe) {
				throw new OrathorException(pe.Message, pe);
			} catch (Exception e) {
				throw new OrathorException (e.Message, e);
			}
		}
	
		/// <summary>
		/// Follows the same rules as updateBaseDatosEstructura: an invalid object is skipped
		/// silently, the update runs in a transaction on getInstance(), the object is marked
		/// Persisted after the commit, and any failure is rolled back and wrapped.
		/// </summary>
		public void updateBaseDatosActualizador(BaseDatosActualizador baseDatosActualizador) {
			if (isValidBaseDatosActualizador(baseDatosActualizador)) {
				try {
					getInstance().beginTransaction();
					Persistence.WebVentas.BaseDatosActualizadorDataBase baseDatosActualizadorDataBase = objectToObjectDataBase(baseDatosActualizador);
					baseDatosActualizadorDataBase.update();
					getInstance().commitTransaction();
					baseDatosActualizador.PersistenceState = PersistenceStateEnum.Persisted;
				} catch (Persistence.PersistenceException pe) {
					getInstance().rollbackTransaction();
					throw new OrathorException(pe.Message, pe);
				} catch (Exception e) {
					getInstance().rollbackTransaction();
					throw new OrathorException (e.Message, e);
				}
			}
		}
	}
}
