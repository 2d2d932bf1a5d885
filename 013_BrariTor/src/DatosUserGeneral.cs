using System;
using System.IO;

namespace BrariTor
{
	/// <summary>
	/// Datos generales del usuario que está accediendo a la aplicación en ese momento.
	/// </summary>
	public class DatosUserGeneral
	{
		/// <summary>
		/// All state is static and shared by the whole process. Only the static constructor fills
		/// the machine, session and path fields; the others stay null or 0 until a caller sets
		/// them.
		/// </summary>
		private static int iCodigo;
		private static string sNombre;
		private static string sPassword;
		
		private static string sNombreMaquina;
		private static string sNombreSesion;
		private static string sEmpresa;

		/// <summary>
		/// Every permission starts denied until a caller sets it.
		/// </summary>
		private static bool bPermisoInsercion = false;
		private static bool bPermisoModificacion = false;
		private static bool bPermisoBorrado = false;

		private static string sRutaDatosProgramaUsuario;
		private static string sRutaDatosUsuarioTemporal;

		#region Constructor de la clase que recupera los datos del equipo y de la sesion de Windows.
		/// <summary>
		/// Constructor de la clase.
		/// </summary>
		static DatosUserGeneral()
		{
			// Upper-cased first, then cut to 10 characters, e.g. "WORKSTATION-01" becomes
			// "WORKSTATIO". The setters below store values as given, without this limit.
			string sNombreMaquinaPrueba = Environment.MachineName.ToUpper();
			if (sNombreMaquinaPrueba.Length > 10)
			{
				sNombreMaquina = sNombreMaquinaPrueba.Substring(0,10);
			}
			else
			{
				sNombreMaquina = sNombreMaquinaPrueba;
			}
			string sNombreSesionPrueba = Environment.UserName.ToUpper();
			if (sNombreSesionPrueba.Length > 10)
			{
				sNombreSesion = sNombreSesionPrueba.Substring(0,10);
			}
			else
			{
				sNombreSesion = sNombreSesionPrueba;
			}
			
			// Recupera el path para guardar los datos de configuración del programa del usuario.
			try
			{
				// RECUPERA EL PATH PARA GUARDAR LOS DATOS DE CONFIGURACIÓN Y CONEXIÓN DEL PROGRAMA PARA EL USUARIO ACTUAL DE MI PC.
				string sRutaDatosProgramaUserMyPC = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

				// Añado en la ruta de la carpeta el directorio "ZALVOVEX".
				DirectoryInfo objDirectoryInfo = new DirectoryInfo(@sRutaDatosProgramaUserMyPC);
				// ApplicationData usually ends in "AppData\Roaming", so the parent gives e.g.
				// "C:\Users\<user>\AppData\ZALVOVEX". If the folder has no parent, Parent is null
				// and the fallback below is used.
				string sParentFullName = objDirectoryInfo.Parent.FullName;
				sRutaDatosProgramaUsuario = sParentFullName + "\\ZALVOVEX";

				// On this path neither folder is created; only the fallback path creates them.
				sRutaDatosUsuarioTemporal = sRutaDatosProgramaUsuario + "\\temp";
			}
			catch (Exception)
			{
				// If creating these folders fails, the exception leaves the static constructor and
				// every later use of the class throws TypeInitializationException.
				sRutaDatosProgramaUsuario = @"C:\ZALVOVEX\DatosPrograma\ZALVOVEX";
				sRutaDatosUsuarioTemporal = sRutaDatosProgramaUsuario + "\\temp";
				if (!Directory.Exists(sRutaDatosProgramaUsuario))
				{
					Directory.CreateDirectory(sRutaDatosProgramaUsuario);
				}
				if (!Directory.Exists(sRutaDatosUsuarioTemporal))
				{
					Directory.CreateDirectory(sRutaDatosUsuarioTemporal);
				}
			}
		}
		#endregion

		#region Getter y Setter
		/// <summary>
		/// Recupera el código del usuario.
		/// </summary>
		public static int Codigo
		{
			get {return iCodigo;}
			set {iCodigo = value; }
		}

		/// <summary>
		/// Recupera el nombre del usuario.
		/// </summary>
		public static string Nombre
		{
			get {return sNombre;}
			set {sNombre = value;}
		}

		/// <summary>
		/// Recupera el password del usuario.
		/// </summary>
		public static string Password
		{
			get {return sPassword;}
			set {sPassword = value;}
		}

		/// <summary>
		/// Recupera el nombre del equipo.
		/// </summary>
		public static string NombreMaquina
		{
			get {return sNombreMaquina;}
			set {sNombreMaquina = value;}
		}
		/// <summary>
		/// Recupera el nombre de la sesión de Windows del usuario en curso.
		/// </summary>
		public static string NombreSesion
		{
			get {return sNombreSesion;}
			set {sNombreSesion = value;}
		}

		/// <summary>
		/// Recupera el nombre de la empresa del usuario.
		/// </summary>
		public static string Empresa
		{
			get {return sEmpresa;}
			set {sEmpresa = value;}
		}


		/// <summary>
		/// Recupera el permiso de inserción de datos.
		/// </summary>
		public static bool PermisoInsercion

		{
			get {return bPermisoInsercion;}
			set {bPermisoInsercion = value; }
		}

		/// <summary>
		/// Recupera el permiso de modificación de datos.
		/// </summary>
		public static bool PermisoModificacion
		{
			get {return bPermisoModificacion;}
			set {bPermisoModificacion = value;}
		}

		/// <summary>
		/// Recupera el permiso de borrado de datos.
		/// </summary>
		public static bool PermisoBorrado
		{
			get {return bPermisoBorrado;}
			set {bPermisoBorrado = value;}
		}

		/// <summary>
		/// Recupera el path donde se guardan los datos de configuración y conexión del programa para el usuario actual.
		/// </summary>
		public static string RutaDatosProgramaUsuario
		{
			get {return sRutaDatosProgramaUsuario;}
		}

		/// <summary>
		/// Recupera el path de la carpeta temporal de los datos del programa para el usuario actual.
		/// </summary>
		public static string RutaDatosUsuarioTemporal
		{
			get {return sRutaDatosUsuarioTemporal;}
		}
		#endregion getter y setter
	} // fin class DatosUserGeneral
} // fin namespace BrariTor
