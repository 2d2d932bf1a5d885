namespace Zalvovex.BasesDatos
{
	using System;
	using System.IO;
	using System.Xml;
	using static Zalvovex.TiposDatos.GEnumerados;
	using BrariTor;

	/// <summary>
	/// Static holder for the connection settings of the running application. They are loaded once
	/// from Conexion.xml, and CadenaConexion is built at load time. Changing a property afterwards
	/// does not rebuild CadenaConexion.
	/// </summary>
	public class Conexion
	{
		private const string TIPOBBDD				= "TipoBBDD";
		//Oracle
		private const string ORACLE_USUARIO			= "OracleUsuario";
		private const string ORACLE_PASSWORD		= "OraclePassword";
		private const string ORACLE_PASSWORD_ENCRIPTADO	= "OraclePasswordEncriptado";
		private const string ORACLE_CADENA_CONEXION	= "OracleCadenaConexion";		
		private const string ORACLE_INSTANCIA		= "OracleInstancia";
		private const string ORACLE_HOST			= "OracleHost";
		private const string ORACLE_PUERTO			= "OraclePuerto";
		//MySql
		private const string MYSQL_SERVER			= "MySqlServer";
		private const string MYSQL_PORT				= "MySqlPort";
		private const string MYSQL_DATABASE			= "MySqlDatabase";
		private const string MYSQL_USERID			= "MySqlUserId";
		private const string MYSQL_PASSWORD			= "MySqlPassword";
		private const string MYSQL_ENCRYPTED_PASSWORD = "MySqlEncryptedPassword";
		//Traduccion
		private const string TRAD_NOMBRE			= "EsqTraduccionNombre";
		private const string TRAD_PASSWORD			= "EsqTraduccionPassw";
		private const string TRAD_INSTANCIA			= "EsqTraduccionInstancia";
		//Access
		private const string ACCESS_RUTA_FICHERO	= "AccessRutaFichero";
		private const string ACCESS_PASSWORD		= "AccessPassword";
		private const string ACCESS_PASSWORD_ENCRIPTADO	= "AccessPasswordEncriptado";
		//SqlServer
		private const string SQLSERVER_USUARIO		= "SQLServerUsuario";
		private const string SQLSERVER_PASSWORD		= "SQLServerPassword";
		private const string SQLSERVER_PASSWORD_ENCRIPTADO = "SQLServerPasswordEncriptado";
		private const string SQLSERVER_DATASOURCE	= "SQLServerDataSource";

		private const string CONEXION_MANUAL		= "ConexionManual";

		private static string tipoBBDD;
		//Oracle
		private static string oracleUsuario;
		private static string oraclePassword;		
		private static string oracleCadenaConexion;		
		private static string oracleInstancia;
		private static string oracleHost;
		private static string oraclePuerto;
		//MySql
		private static string mySqlServer;
		private static string mySqlPort;
		private static string mySqlDatabase;
		private static string mySqlUserId;
		private static string mySqlPassword;
		//Traduccion
		private static string esqTraduccionNombre;
		private static string esqTraduccionPassw;
		private static string esqTraduccionInstancia;
		//Access
		private static string accessRutaFichero;
		private static string accessPassword;
		//SqlServer
		private static string sqlServerUsuario;
		private static string sqlServerPassword;
		private static string sqlServerDataSource;
		
		private static string conexionManual;
		private static string cadenaConexion;

		/// <summary>
		/// Expects the file in &lt;app base dir&gt;\Conexiones\&lt;application&gt;\Conexion.xml,
		/// for example bin\Conexiones\Ventas\Conexion.xml. If it is missing, this throws instead of
		/// running with empty settings.
		/// </summary>
		public static void OnApplicationStart(string application)
		{
			// Cogemos la ruta de la configuración 
			string configPath = ConexionRoot + application + "\\Conexion.xml";
			
			if (File.Exists(configPath))
			{
				ReadConexionXml(configPath);
			}
			else
			{
				throw new Exception("El archivo de configuración:" + configPath + " no se ha encontrado.");
			}
		}
		
		/// <summary>
		/// path is the caller's folder without a trailing backslash, for example C:\App gives
		/// C:\App\Conexion.xml.
		/// </summary>
		public static void OnExternalApplicationStart(string path)
		{
			string configPath = string.Empty;

			// La ruta del xml de conexion es la misma que la del .exe que llama.
			configPath = path + "\\Conexion.xml";
			
			if (File.Exists(configPath))
			{
				ReadConexionXml(configPath);
			}
			else
			{
				throw new Exception("El archivo de configuración:" + configPath + " no se ha encontrado.");
			}

		}


		private static void ReadConexionXml(string strFilePath)
		{
			XmlDocument xmlDoc = new XmlDocument();

			xmlDoc.Load(strFilePath);
			XmlElement xmlRoot = xmlDoc.DocumentElement;
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
						
			tipoBBDD = ReadXmlEntry(xmlRoot, nsmgr, TIPOBBDD, false);
			// "Oracle" in any case is stored as "OracleMS". Because of this, the TipoBD.Oracle
			// branch is never reached from the file.
			if (tipoBBDD.ToUpper() == "ORACLE".ToUpper())
			{
				tipoBBDD = "OracleMS";
			}
			//Oracle
			oracleUsuario = ReadXmlEntry(xmlRoot, nsmgr, ORACLE_USUARIO, false);
			oraclePassword = ReadXmlEntry(xmlRoot, nsmgr, ORACLE_PASSWORD, false);
			// A plain password takes precedence. The encrypted entry is read and decrypted only
			// when the plain one is empty or absent.
			if (oraclePassword.Equals(string.Empty))
			{
				oraclePassword = ReadXmlEntry(xmlRoot, nsmgr, ORACLE_PASSWORD_ENCRIPTADO, true);
			}
			oracleCadenaConexion = ReadXmlEntry(xmlRoot, nsmgr, ORACLE_CADENA_CONEXION, false);
			oracleInstancia = ReadXmlEntry(xmlRoot, nsmgr, ORACLE_INSTANCIA, false);
			oracleHost = ReadXmlEntry(xmlRoot, nsmgr, ORACLE_HOST, false);
			oraclePuerto = ReadXmlEntry(xmlRoot, nsmgr, ORACLE_PUERTO, false);
			
			//MySql
			mySqlServer = ReadXmlEntry(xmlRoot, nsmgr, MYSQL_SERVER, false);
			mySqlPort = ReadXmlEntry(xmlRoot, nsmgr, MYSQL_PORT, false);
			mySqlDatabase = ReadXmlEntry(xmlRoot, nsmgr, MYSQL_DATABASE, false);
			mySqlUserId = ReadXmlEntry(xmlRoot, nsmgr, MYSQL_USERID, false);
			mySqlPassword = ReadXmlEntry(xmlRoot, nsmgr, MYSQL_PASSWORD, false);
			if (string.IsNullOrEmpty(mySqlPassword))
			{
				// Unlike Oracle, Access and SQL Server, this value is read with encrypted=false,
				// so MySqlEncryptedPassword is used exactly as stored.
				mySqlPassword = ReadXmlEntry(xmlRoot, nsmgr, MYSQL_ENCRYPTED_PASSWORD, false);
			}
			//Traduccion
			esqTraduccionNombre = ReadXmlEntry(xmlRoot, nsmgr, TRAD_NOMBRE, false);
			esqTraduccionPassw = ReadXmlEntry(xmlRoot, nsmgr, TRAD_PASSWORD, false);
			esqTraduccionInstancia = ReadXmlEntry(xmlRoot, nsmgr, TRAD_INSTANCIA, false);
			//Access
			accessRutaFichero = ReadXmlEntry(xmlRoot, nsmgr, ACCESS_RUTA_FICHERO, false);
			accessPassword = ReadXmlEntry(xmlRoot, nsmgr, ACCESS_PASSWORD, false);
			if (accessPassword.Equals(string.Empty))
			{
				accessPassword = ReadXmlEntry(xmlRoot, nsmgr, ACCESS_PASSWORD_ENCRIPTADO, true);
			}
			//SqlServer
			sqlServerUsuario =  ReadXmlEntry(xmlRoot, nsmgr, SQLSERVER_USUARIO, false);
			sqlServerPassword =  ReadXmlEntry(xmlRoot, nsmgr, SQLSERVER_PASSWORD, false);
			if (sqlServerPassword.Equals(string.Empty))
			{
				sqlServerPassword = ReadXmlEntry(xmlRoot, nsmgr, SQLSERVER_PASSWORD_ENCRIPTADO, true);
			}
			sqlServerDataSource = ReadXmlEntry(xmlRoot, nsmgr, SQLSERVER_DATASOURCE, false);

			conexionManual = ReadXmlEntry(xmlRoot, nsmgr, CONEXION_MANUAL, false);
			// Every setting must be read before this line. The string is built once from the
			// values loaded above.
			cadenaConexion = construirCadenaConexion(false);
		}

		/// <summary>
		/// Searches the whole document with "//key", so the element can sit at any depth and the
		/// first match wins. A missing element gives an empty string, never null. That is why the
		/// callers can use .Equals(string.Empty) safely.
		/// </summary>
		private static String ReadXmlEntry(XmlNode root, XmlNamespaceManager nsmgr, 
			string key, bool encrypted)
		{
			try
			{
				XmlNode node = null;
				string returnValue = string.Empty;
				node = root.SelectSingleNode("//" + key);

				if (node != null)
				{
					if (!encrypted)
					{
						returnValue = node.InnerText;
					}
					else if (!node.InnerText.Equals(string.Empty))
					{
						EncripcionHexadecimal encriptador = new EncripcionHexadecimal();
						returnValue = encriptador.Desencriptar(node.InnerText);
					}
				}
				
				return returnValue;
			}
			catch
			{
				throw new System.Xml.XmlException("Variable: " + key + " no fue encontrada en el archivo XML de conexion.");
			}
		}

		private static string construirCadenaConexion(bool isEsquemaTraduccion)
		{			
			string strCadConex = string.Empty;

			// A ConexionManual value overrides everything. It is returned unchanged, without the
			// engine switch or the Access path correction.
			if (!conexionManual.Equals(string.Empty))
			{
				strCadConex = conexionManual;
			}
			else
			{
				BBDD objDB = new BBDD();

				// Miramos la BBDD que tenemos configurada para construir la cadena de conexion
				TipoBD tipoDB = (TipoBD)Enum.Parse(typeof(TipoBD), tipoBBDD, true);

				// As in MySQL, the Oracle translation schema uses its own user, password and
				// instance on the same host and port; a given Oracle connection string keeps its
				// data source.
				string usuarioOracle = isEsquemaTraduccion ? esqTraduccionNombre : oracleUsuario;
				string passwordOracle = isEsquemaTraduccion ? esqTraduccionPassw : oraclePassword;
				string instanciaOracle = isEsquemaTraduccion ? esqTraduccionInstancia : oracleInstancia;
			
				switch (tipoDB)
				{
					case TipoBD.Access:
						objDB.ConstruirCadenaConexion(TipoBD.Access, accessRutaFichero, accessPassword);
						break;
					case TipoBD.Oracle:
						if (!OracleCadenaConexion.Equals(string.Empty))
						{
							objDB.ConstruirCadenaConexion(TipoBD.Oracle, usuarioOracle, passwordOracle, oracleCadenaConexion);	
						}
						else
						{
							objDB.ConstruirCadenaConexion(TipoBD.Oracle, usuarioOracle, passwordOracle, instanciaOracle, oracleHost, oraclePuerto);
						}
						break;
					case TipoBD.OracleMS:
						if (!OracleCadenaConexion.Equals(string.Empty))
						{
							objDB.ConstruirCadenaConexion(TipoBD.OracleMS, usuarioOracle, passwordOracle, oracleCadenaConexion);	
						}
						else
						{
							objDB.ConstruirCadenaConexion(TipoBD.OracleMS, usuarioOracle, passwordOracle, instanciaOracle, oracleHost, oraclePuerto);
						}
						break;
					case TipoBD.OracleOleDB:
						objDB.ConstruirCadenaConexion(TipoBD.OracleOleDB, usuarioOracle, passwordOracle, oracleCadenaConexion);
						break;
					case TipoBD.SQLServer:
						objDB.ConstruirCadenaConexion(TipoBD.SQLServer, sqlServerUsuario, sqlServerPassword, sqlServerDataSource);
						break;
					case TipoBD.MySQL:
						// The translation schema uses its own user, password and instance, but the
						// MySQL server and port stay the same as the main connection.
						if (!isEsquemaTraduccion)
						{
							objDB.ConstruirCadenaConexion(TipoBD.MySQL, mySqlUserId, mySqlPassword, mySqlDatabase, mySqlServer, mySqlPort);
						}
						else
						{
							objDB.ConstruirCadenaConexion(TipoBD.MySQL, esqTraduccionNombre, esqTraduccionPassw, esqTraduccionInstancia, mySqlServer, mySqlPort);
						}
						break;
				}
				
				// Cogemos la cadena de conexion que hemos construido
				strCadConex = objDB.GetCadenaConexion();

				// Modificaciones para las cadenas de conexion
				if (tipoBBDD.Equals(TipoBD.Access.ToString()))
				{
					strCadConex = corregirCadena(strCadConex);
				}				
			}

			// Devolvemos la cadena de conexion
			return strCadConex;
		}

		/// <summary>
		/// Makes the Access Data Source absolute. A relative value is resolved against the
		/// executable's folder. Everything after Data Source is dropped. For example,
		/// "Provider=X;Data Source=db\a.mdb;Jet OLEDB:Database Password=p" becomes "Provider=X;Data
		/// Source = &lt;exe dir&gt;\db\a.mdb".
		/// </summary>
		private static string corregirCadena(string sCadConex)
		{
			string[] strAux = sCadConex.Split(new char[]{';'});
			string sPath = "";
			bool bEncontrado = false;

			foreach (string sBusqPath in strAux)
			{
				// This match is case-sensitive, while the cut below uses a lower-cased search.
				// Both must find the same key, or the wrong prefix is kept.
				if (sBusqPath.StartsWith("Data Source="))
				{
					sPath = sBusqPath.Replace("Data Source=", "");
					if (!General.EsRutaAbsoluta(sPath))
					{
						sPath = System.Windows.Forms.Application.StartupPath + @"\" + sPath;
					}
					bEncontrado = true;
					break;
				}
			}
			if (!bEncontrado)
			{
				throw new Exception("Cadena de conexión Access incorrecta: " + sCadConex);
			}
		
			string cad = sCadConex.ToLower();
			int indice = cad.IndexOf("data source=");
			string cad2 = sCadConex.Substring(0, indice);
			return cad2 + "Data Source = " + sPath;
		}

		#region Propiedades

		/// <summary>
		/// Devuelve el tipo de conexion a base de datos que utiliza la aplicacion
		/// </summary>
		public static string TipoBBDD { get { return tipoBBDD; } set { tipoBBDD = value; } }

		//Oracle
		/// <summary>
		/// Devuelve el nombre del usuario de la conexion a base de datos Oracle
		/// </summary>
		public static string OracleUsuario { get { return oracleUsuario; } set { oracleUsuario = value; } }
		/// <summary>
		/// Devuelve el password del usuario de la conexion a base de datos Oracle
		/// </summary>
		public static string OraclePassword { get { return oraclePassword; } set { oraclePassword = value; } }
		/// <summary>
		/// Devuelve la cadena de conexion a base de datos Oracle
		/// </summary>
		public static string OracleCadenaConexion { get { return oracleCadenaConexion; } set { oracleCadenaConexion = value; } }
		/// <summary>
		/// Devuelve el nombre de la instancia de la conexion a base de datos Oracle
		/// </summary>
		public static string OracleInstancia { get { return oracleInstancia; } set { oracleInstancia = value; } }
		/// <summary>
		/// Devuelve el host donde va a conectarse en la conexion a base de datos Oracle
		/// </summary>
		public static string OracleHost { get { return oracleHost; } set { oracleHost = value; } }
		/// <summary>
		/// Devuelve el puerto donde va a conectarse en la conexion a base de datos Oracle
		/// </summary>
		public static string OraclePuerto { get { return oraclePuerto; } set { oraclePuerto = value; } }

		//MySql
		/// <summary>
		/// Devuelve el server de la conexion a base de datos MySql
		/// </summary>
		public static string MySqlServer { get { return mySqlServer; } }
		/// <summary>
		/// Devuelve la base de datos de la conexion a base de datos MySql
		/// </summary>
		public static string MySqlDatabase { get { return mySqlDatabase; } }
		/// <summary>
		/// Devuelve el puerto de la conexion a base de datos MySql
		/// </summary>
		public static string MySqlPort{ get { return mySqlPort; } }
		/// <summary>
		/// Devuelve el user de la conexion a base de datos MySql
		/// </summary>
		public static string MySqlUserId { get { return mySqlUserId; } }
		/// <summary>
		/// Devuelve el password de la conexion a base de datos MySql
		/// </summary>
		public static string MySqlPassword { get { return mySqlPassword; } }

		//Access
		/// <summary>
		/// Devuelve la ruta al fichero Access
		/// </summary>
		public static string AccessRutaFichero { get { return accessRutaFichero; } set { accessRutaFichero = value; } }
		/// <summary>
		/// Devuelve el password de la conexion a base de datos Access
		/// </summary>
		public static string AccessPassword { get { return accessPassword; } set { accessPassword = value; } }

		//SqlServer
		/// <summary>
		/// Devuelve el nombre del usuario de la conexion a base de datos SQLServer
		/// </summary>
		public static string SqlServerUsuario { get { return sqlServerUsuario; } set { sqlServerUsuario = value; } }
		/// <summary>
		/// Devuelve el password de la conexion a base de datos SQLServer
		/// </summary>
		public static string SqlServerPassword { get { return sqlServerPassword; } set { sqlServerPassword = value; } }
		/// <summary>
		/// Devuelve el dataSource de la conexion a base de datos SQLServer
		/// </summary>
		public static string SqlServerDataSource { get { return sqlServerDataSource; } set { sqlServerDataSource = value; } }

		/// <summary>
		/// Devuelve un string con la cadena de conexion a BBDD que se haya establecido manualmente.
		/// </summary>
		public static string ConexionManual { get { return conexionManual; } set { conexionManual = value; } }

		/// <summary>
		/// Devuelve el string de la cadena de conexion
		/// </summary>
		public static string CadenaConexion { get { return cadenaConexion; } set { cadenaConexion = value; } }

		public static string ConexionRoot
		{
			get
			{
				// BaseDirectory already ends with a separator, so only the folder name and a
				// trailing backslash are appended.
				return AppDomain.CurrentDomain.BaseDirectory + "Conexiones\\";				
			}
		}

		//Traduccion
		/// <summary>
		/// Devuelve el nombre de usuario del esquema de traduccion
		/// </summary>
		public static string EsqTraduccionNombre { get { return esqTraduccionNombre; } set { esqTraduccionNombre = value; } }
		/// <summary>
		/// Devuelve el password del esquema de traduccion
		/// </summary>
		public static string EsqTraduccionPassword { get { return esqTraduccionPassw; } set { esqTraduccionPassw = value; } }
		/// <summary>
		/// Devuelve la instancia del esquema de traduccion
		/// </summary>
		public static string EsqTraduccionInstancia { get { return esqTraduccionInstancia; } set { esqTraduccionInstancia = value; } }

		/// <summary>
		/// Devuelve la cadena de conexion a la base de datos del esquema de traduccion en el mismo Engine en el que está la base de datos actual
		/// </summary>
		public static string EsqTaduccionCadenaConexion { get { return construirCadenaConexion(true); } }
		#endregion
	}
}
