/*
 * Checks the current user's login, licence and program access against database tables, reading
 * identity from the shared BrariTor.DatosUserGeneral values (user, password, machine, session,
 * company). The EstaSG row keyed by machine name plus session name holds an open/closed flag.
 * ActualizarEstaSG creates it or sets it to 1, DebloquearEstaSG sets it to 0, and
 * IsAplicacionAbierta reads it. PermitirAcceso also reads EstaSG, logs the access to LogsSg and
 * resolves rights through ExceSg and GrupSg1. Licence keys come from ClvKey and
 * NetConfiguraciones, and the application number derived from them is cached in a static field for
 * the Is* checks.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
	public class Seguridad
	{ 
		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null returns null, which then concatenates as empty text.
		/// </summary>
		private static string Escapar(string sValor)
		{
			return sValor == null ? null : sValor.Replace("'", "''");
		}

		public static bool IsAplicacionAbierta(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql = "SELECT EstaAct FROM EstaSG WHERE EstaCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreMaquina) + "' AND UserIDCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreSesion) + "'";

			// True only when EstaAct reads back exactly 1, the value ActualizarEstaSG writes; the
			// 0 written by DebloquearEstaSG, or any other value, gives false.
			if (objBBDD.ExecuteInt(sSql) == 1)
				return true;
			else
				return false;
		} // end IsAplicacionAbierta

		public static bool TieneCif(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string cif = VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.TieneCIF(objBBDD);
			
			// Only an absent or empty stored CIF gives false; any non-empty value leads to true.
			if (cif==null || cif.Equals(""))
				return false;

			BrariTor.EncripcionHexadecimal objEnc = new BrariTor.EncripcionHexadecimal();

			string cifDesencriptado = objEnc.Desencriptar(cif);

			return true;
		}

		public static bool IsUsuarioValido(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			bool bRes;

			string cif = VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.TieneCIF(objBBDD);
			
			// Same CIF precondition as TieneCif: with no stored CIF nobody is valid, not even the
			// "dishm" account.
			if (cif==null || cif.Equals(""))
				return false;

			BrariTor.EncripcionHexadecimal objEnc = new BrariTor.EncripcionHexadecimal();
			string cifDesencriptado = objEnc.Desencriptar(cif);

			// This branch accepts the fixed "dishm" account with its fixed password, but only when
			// the decrypted CIF differs from "B00000000" and Empresa.CIF returns 0 for that value;
			// it never reads UserSg.
			if (BrariTor.DatosUserGeneral.Nombre.Equals("dishm") && 
				BrariTor.DatosUserGeneral.Password.Equals("<MAINTENANCE_PASSWORD>") && 
				cifDesencriptado != "B00000000" && 
				VelvoRia.SQLOrathor.Tablas.Empresa.CIF(objBBDD, "B00000000") == 0)
			{	
				bRes= true;
			}
			else if (BrariTor.DatosUserGeneral.Nombre.Equals("") || BrariTor.DatosUserGeneral.Password.Equals(""))
			{
				// An empty user or password is rejected before any query is built.
				bRes= false;
			}
			else
			{
				// Comprobando el usuario válido pero puede que no esté activo
				string sSql = "SELECT UserCod FROM UserSg WHERE UserCod = '" + Escapar(BrariTor.DatosUserGeneral.Nombre) + "' AND UserPwd = '" + Escapar(BrariTor.DatosUserGeneral.Password) + "'";
				string sSql1 = "SELECT UserPwd FROM UserSg WHERE UserCod = '" + Escapar(BrariTor.DatosUserGeneral.Nombre) + "' AND UserPwd = '" + Escapar(BrariTor.DatosUserGeneral.Password) + "'";

				// Two lookups with the same filter fetch the stored code and the stored password;
				// both are compared below.
				string usu = objBBDD.ExecuteString(sSql); 
				string pass = objBBDD.ExecuteString(sSql1);

				// String.Equals is ordinal and case-sensitive, so a row matched under a
				// case-insensitive database collation still fails when the stored case differs
				// from what was typed.
				if (usu.Equals(BrariTor.DatosUserGeneral.Nombre) && pass.Equals(BrariTor.DatosUserGeneral.Password))
				{
					bRes =  true;
				}
				else
				{
					bRes =  false;
				}
			}
			return bRes;	
		} // end IsUsuarioValido

		public static bool IsUsuarioActivo(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			bool bRes;

			string cif = VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.TieneCIF(objBBDD);
			
			if (cif==null || cif.Equals(""))
				return false;

			BrariTor.EncripcionHexadecimal objEnc = new BrariTor.EncripcionHexadecimal();
			string cifDesencriptado = objEnc.Desencriptar(cif);

			// Same "dishm" path as IsUsuarioValido, so that account counts as active without
			// reading UserEstado.
			if (BrariTor.DatosUserGeneral.Nombre.Equals("dishm") && 
				BrariTor.DatosUserGeneral.Password.Equals("<MAINTENANCE_PASSWORD>") && 
				cifDesencriptado != "B00000000" && 
				VelvoRia.SQLOrathor.Tablas.Empresa.CIF(objBBDD, "B00000000") == 0)
			{	
				bRes= true;
			}
			else if (BrariTor.DatosUserGeneral.Nombre.Equals("") || BrariTor.DatosUserGeneral.Password.Equals(""))
			{
				bRes= false;
			}
			else
			{
				// Comprobando el usuario válido pero pudiera no estar activo
				string sSql = "SELECT UserEstado FROM UserSg WHERE UserCod = '" + Escapar(BrariTor.DatosUserGeneral.Nombre) + "' AND UserPwd = '" + Escapar(BrariTor.DatosUserGeneral.Password) + "' AND UserEstado = 'A'";

				// Only rows with UserEstado 'A' are selected, so an empty result covers both wrong
				// credentials and any other state.
				if ((objBBDD.ExecuteString(sSql)).Equals(""))
				{
					bRes =  false;
				}
				else
				{
					bRes =  true;
				}
			}
			return bRes;			
		}

		public static bool IsConfiguradoBBDD(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			// Reads a fixed EstaSG row for machine and session "dishm", whatever the current user
			// is.
			string sSql = "SELECT EstaBD FROM EstaSG WHERE EstaCod = 'dishm' AND UserIdCod = 'dishm'";

			// No importa el caracter que devuelve por que el campo está ligado a un checkbox, devuelve como 0, -1.
			if (objBBDD.ExecuteString(sSql).Equals(""))
				return false;
			else
				return true;
		}

		public static void DebloquearEstaSG(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql;

			// Sets EstaAct to 0 for this machine and session, so IsAplicacionAbierta then reports
			// false for them.
			sSql = "UPDATE EstaSG SET EstaAct = 0 WHERE EstaCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreMaquina) + "' AND UserIDCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreSesion) + "'";

			objBBDD.ExecuteNonQuery(sSql);
		}

		public static void ActualizarEstaSG(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql;

			sSql = "SELECT EstaCod FROM EstaSG WHERE EstaCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreMaquina) + "' AND UserIDCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreSesion) + "'";

			// Upsert on machine plus session: a missing row is inserted with EstaAct 1 and the
			// current user, and an existing row is reassigned to the current user and reopened.
			if (objBBDD.ExecuteString(sSql).Equals("")) // Hay que crear la posición
			{
				sSql = "INSERT INTO EstaSG (EstaCod, UserIDCod, UserCod, EstaAct) VALUES ('" + Escapar(BrariTor.DatosUserGeneral.NombreMaquina) + "','" + Escapar(BrariTor.DatosUserGeneral.NombreSesion) + "','" + Escapar(BrariTor.DatosUserGeneral.Nombre) + "','1')";
				objBBDD.ExecuteNonQuery(sSql);
			}
			else // Ya existe lo actualizamos
			{
				// Actualiza el usuario en estasg
				sSql = "UPDATE EstaSG SET EstaAct = '1', UserCod ='" + Escapar(BrariTor.DatosUserGeneral.Nombre) + "' WHERE EstaCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreMaquina) + "' AND UserIDCod = '" + Escapar(BrariTor.DatosUserGeneral.NombreSesion) + "'";
				objBBDD.ExecuteNonQuery(sSql);
			}
		}

		#region IsOrathor, IsOlimpo

		/// <summary>
		/// -1 means not yet read; the first Is* call fills it and later calls reuse it for the rest
		/// of the process. If GetNumeroIdentificadorAplicacion throws, the field stays -1 and the
		/// next call retries.
		/// </summary>
		static long iNumeroIdentificadorAplicacion=-1;

		public static bool IsAthor(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			if(iNumeroIdentificadorAplicacion==-1) iNumeroIdentificadorAplicacion = GetNumeroIdentificadorAplicacion(objBBDD);

			if(iNumeroIdentificadorAplicacion==1) return true; else return false;
		}

		public static bool IsOrathor(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			if(iNumeroIdentificadorAplicacion==-1) iNumeroIdentificadorAplicacion = GetNumeroIdentificadorAplicacion(objBBDD);

			if(iNumeroIdentificadorAplicacion==2) return true; else return false;
		}

		public static bool IsOlimpo(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			if(iNumeroIdentificadorAplicacion==-1) iNumeroIdentificadorAplicacion = GetNumeroIdentificadorAplicacion(objBBDD);

			if(iNumeroIdentificadorAplicacion==3) return true; else return false;
		}

		#endregion
 
		//Leer el identificador=dato numérico que permite saber qué aplicación es la que se está utilizando 1-Athor y 2-Orathor ó 3-Olimpo
		public static long GetNumeroIdentificadorAplicacion(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string clave1 = VelvoRia.SQLOrathor.Tablas.ClvKey.Clave1(objBBDD);
			string clave3 = VelvoRia.SQLOrathor.Tablas.ClvKey.Clave3(objBBDD);

			// Both keys must be non-empty before any parsing is tried.
			if (clave1.Equals(""))
				throw new GarlaVan.ZalvovexExceptionOld("Su licencia no esta bien configurada." + "\n" + 
					               "Error técnico: no existe clave1." + "\n" +
						           "No se puede arrancar la aplicación",
						           GarlaVan.ZalvovexExceptionOld.TypeException.Normal);

			if (clave3.Equals(""))
				throw new GarlaVan.ZalvovexExceptionOld("Su licencia no esta bien configurada." + "\n" + 
						           "Error técnico: no existe clave3." + "\n" +
						           "No se puede arrancar la aplicación",
						           GarlaVan.ZalvovexExceptionOld.TypeException.Normal);

			try
			{
				// The result is clave1 as an integer minus the two characters at positions 3 and 4
				// of clave3; e.g. clave1 "47" and clave3 "abc45x" give 47 - 45 = 2, so IsOrathor
				// returns true. Non-numeric text, or a clave3 shorter than five characters, throws
				// into the catch.
				return Convert.ToInt64(clave1) - Convert.ToInt64(clave3.Substring(3,2));
			}
			catch(Exception e)
			{
				// The log leaves out the key values, and the caller sees only a generic licence
				// error.
				BrariTor.Log.LogFormateado("EXCEPCION:",
											  "Método: \"public static Int64 GetNumeroIdentificadorAplicacion()\"",
											  "Parámetros extra: Clave1 y Clave3 no se registran",
											  "Parámetros actuales: llamada sin parámetros",
											  "Message: " + e.Message, 
											  "Type: " + e.GetType().ToString(), 
											  "StackTrace: " + e.StackTrace
											  );
				throw new GarlaVan.ZalvovexExceptionOld("Su licencia no esta bien configurada." + "\n" +
						                                 "No se puede arrancar la aplicación",
															GarlaVan.ZalvovexExceptionOld.TypeException.Normal);
			}
		}

		// Devuelve si se permite o no el acceso y guarda en el log quién entra
		public static bool PermitirAcceso(string sPrograma, Zalvovex.BasesDatos.BBDD objBBDD)
		{
			string sSql;
			string sUsuario;
			string sMaquina;
			string sIDSesion;
			string sEmpresa;

			sUsuario = BrariTor.DatosUserGeneral.Nombre;
			sIDSesion = BrariTor.DatosUserGeneral.NombreSesion;
			sMaquina = BrariTor.DatosUserGeneral.NombreMaquina;
			sEmpresa = BrariTor.DatosUserGeneral.Empresa;

			// Date and time come from the server, not the local clock; the hour is padded to two
			// digits per part, e.g. 9:05 becomes "09:05".
			DateTime now = VelvoRia.LogicaNegocio.FuncionesGenericas.GetFechaHoraServer(objBBDD);
			string st_Now = objBBDD.SQL.TratarFecha(now);
			string sHora = Convert.ToString(now.Hour).PadLeft(2,'0') + ":" + Convert.ToString(now.Minute).PadLeft(2,'0');

			// Primero debemos saber si el equipo/id está ocupado, con lo que no dejamos continuar		
			sSql = "select count(*) as activo from estasg " +
				" where " + objBBDD.SQL.Mayusculas("estacod") + " = '" + Escapar(sMaquina) + "' " +
				" and " + objBBDD.SQL.Mayusculas("useridcod") + " = '" + Escapar(sIDSesion) + "' " +
				" and usercod = '" + Escapar(sUsuario) + "' " +
				" and estaact = 0";

			// Order matters: an EstaSG row for this machine, session and user with EstaAct 0
			// denies access before anything is logged.
			if (objBBDD.ExecuteInt(sSql) > 0)
				return false;
			
			// Miramos el equipo/id está ocupado pero por dishm que es el que ha configurado o 			
			// configura la base de datos y permitimos el acceso
			sSql = "select count(*) as activo from estasg " +
				" where " + objBBDD.SQL.Mayusculas("estacod") + " = '" + Escapar(sMaquina) + "' " +
				" and " + objBBDD.SQL.Mayusculas("useridcod") + " = '" + Escapar(sIDSesion) + "' " +
				" and usercod = 'dishm' " +
				" and estaact = 0 ";

			// The same slot held by "dishm" with EstaAct 0 grants access at once, skipping both
			// the log and the rights checks.
			if (objBBDD.ExecuteInt(sSql) > 0)
				return true;

			// Grabamos el nuevo acceso o lo actualizamos
			sSql = "select count(*) as existe from logssg " + 
				" where usercod = '" + Escapar(sUsuario) + "' " +
				" and LogsHor = '" + sHora + "' " +
				" and LogsFec = " + st_Now + "";

			// There is one LogsSg row per user, date and minute: a second call in the same minute
			// overwrites program and company instead of adding a row.
			if (objBBDD.ExecuteInt(sSql)==0)
			{
				sSql = "Insert into LogsSg (LogsFec, LogsHor, UserCod, ProgCod, LogsEmp) values (" +
					st_Now + ", '" + sHora + "', '" + Escapar(sUsuario) + "', '" + Escapar(sPrograma) + "','" + Escapar(sEmpresa) + "') ";
			}
			else
			{
				sSql = "Update LogsSG " +
						 "set ProgCod = '" + Escapar(sPrograma) + "', LogsEmp = '" + Escapar(sEmpresa) + "' " +
						 " where usercod = '" + Escapar(sUsuario) + "' " +
						 " and LogsHor = '" + sHora + "' " +
						 " and LogsFec = " + st_Now + "";
			}

			// The log is written before the rights checks, so denied attempts are recorded too.
			objBBDD.ExecuteNonQuery(sSql);

			// Si hay denegación explícita devuelve false;
			// Comprobando la denegación explícita
			sSql = "select count(*) as existe from ExceSg " + 
					" where usercod = '" + Escapar(sUsuario) + "' " + 
					" and ProgCod = '" + Escapar(sPrograma) + "'";

			// An ExceSg entry for this user and program denies access even when the user's group
			// allows it.
			if (objBBDD.ExecuteInt(sSql)>0)
				return false;

			// Comprobando la aceptación explícita
			sSql = "select count(*) as existe from GrupSg1 " +
				" where GrupCod = (select GrupCod from UserSG where UserCod = '" + Escapar(sUsuario) + "') " +
				" and ProgCod = '" + Escapar(sPrograma) + "'";

			// Access is granted only when the user's group has exactly one GrupSg1 row for the
			// program; zero rows, or duplicate rows, deny.
			if (objBBDD.ExecuteInt(sSql)==1) // Aceptación explícita
				return true;
			else // Denegación implícita
				return false;	
		} // end PermitirAcceso
		
		public static ArrayList LeerLicenciaEncriptada(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			BrariTor.EncripcionHexadecimal objEnc = new BrariTor.EncripcionHexadecimal();
			ArrayList oDatos;
			
			try 
			{
				oDatos=new ArrayList();
				string sDatos = objEnc.Desencriptar(VelvoRia.SQLOrathor.Tablas.NetConfiguraciones.ObtenerDatosZalvovex(objBBDD));
				string[] sMain;
				
				// Example: "a|b@@c|d@e|f" yields the arrays [a,b], [c,d] and [e,f]. The first "@@"
				// part is element 0, and each '@' piece of the second part is one further element.
				sMain=sDatos.Split(new string[1]{"@@"},StringSplitOptions.RemoveEmptyEntries);
				oDatos.Add(sMain[0].Split('|'));
				foreach(string sTVentas in sMain[1].Split('@')) 
					oDatos.Add(sTVentas.Split('|'));
			}
			catch 
			{
				// Any failure returns null instead of throwing, including decrypted text with
				// fewer than two "@@" parts.
				oDatos=null;
			}
			return oDatos;
		}

	}
}
