/*
 * Wraps one database connection whose provider is chosen by a TipoBD value. Five provider objects
 * are held in fields. ActivarConexionCorrespondiente creates only the one matching eTipoBD, and
 * getDatabaseManager routes every delegated call (queries, data loading, metadata, transactions)
 * to it. The connection string comes from a ConstruirCadenaConexion overload or from
 * LeerFicheroConexion, which reads a directory's Conexion.xml (or DES-encrypted legacy files when
 * that XML is absent), builds the string, activates the provider and opens it. The order is: set
 * string and type, activate, open, then query. Query wrappers log the SQL, the type and a
 * password-masked connection string before rethrowing, and other helpers build INSERTs, write
 * blobs, create tables and compact Access files.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using ADOX;
using JRO;

using GarlaVan;
using BrariTor;
using static Zalvovex.TiposDatos.GEnumerados;


namespace Zalvovex.BasesDatos
{
	/// <summary></summary>
	public partial class BBDD : IAccesorSQL, DatabaseManager
	{
		#region Atributos unos

		/// <summary>
		/// Selects which provider field getDatabaseManager returns. It is reassigned by the
		/// ConstruirCadenaConexion overloads and by LeerFicheroConexion, but a new value only
		/// reaches the provider once ActivarConexionCorrespondiente runs again.
		/// </summary>
		private TipoBD eTipoBD;
		/// <summary>
		/// Connection string handed to the provider constructor in ActivarConexionCorrespondiente.
		/// It can hold passwords in clear, so the log messages in this class show it only through
		/// CadenaConexionParaLog.
		/// </summary>
		private string sCadenaConexion;
		/// <summary>
		/// Dialect helper built for eTipoBD. InsertarDataTable and InsertarFichero use it to format
		/// literals and key conditions, and every activation rebuilds it so it matches the current
		/// type.
		/// </summary>
		private SQL objSQL;
		/// <summary>
		/// After ActivarConexionCorrespondiente, at most one of these five provider fields is
		/// non-null. The others are reset to null so an object built for an earlier type can't be
		/// handed out.
		/// </summary>
		private BDAccess objBDAccess;
		private BDOracle objBDOracle;
		private BDOracleMS objBDOracleMS;
		private BDOracleOleDB objBDOracleOleDB;
		private BDSqlServer objBDSqlServer;

		#endregion

		#region Contructores unos

		/// <summary></summary>
		public BBDD()
		{
			// Leaves eTipoBD at the enum's default value and every provider field null. The
			// instance is usable only after LeerFicheroConexion, or after a
			// ConstruirCadenaConexion overload followed by ActivarConexionCorrespondiente.
			sCadenaConexion= null;
			objSQL= null;

		} // Fin del constructor BBDD sin parametros [PUBLICO]


		/// <summary></summary>
		/// <param name="sCadenaConexion">.</param>
		/// <param name="eTipoBD">.</param>
		public BBDD (string sCadenaConexion, TipoBD eTipoBD)
		{
			// The provider object is created here but no connection is opened, so callers must
			// still call AbrirConexion before querying.
			this.sCadenaConexion= sCadenaConexion;
			this.eTipoBD= eTipoBD;
			
			objSQL= new SQL (eTipoBD);

			// Throws BrariTorException(5) for any TipoBD other than Access, Oracle, OracleMS,
			// OracleOleDB or SQLServer (MySQL included), which leaves the object with no provider.
			ActivarConexionCorrespondiente();	

		} // Fin del constructor BBDD con parametros (1) [PUBLICO]


		#endregion

		#region Metodos publicos unos

		/// <summary></summary>
		/// <returns>.</returns>
		public TipoBD GetTipoBD()
		{
			return eTipoBD;
		
		} // Fin del método GetTipoBD [PUBLICO]


		/// <summary></summary>
		/// <returns>.</returns>
		public IDbConnection GetConexion()
		{
			// Returns the live connection object of the active provider. Before activation,
			// getDatabaseManager returns a null field and this line throws NullReferenceException.
			return getDatabaseManager().GetConexion();
		
		} // Fin del método GetConexion [PUBLICO]


		/// <summary></summary>
		/// <returns>.</returns>
		public ConnectionState GetEstadoConexion()
		{
			// Reads the state straight from the provider's connection, so it reflects opens and
			// closes done through AbrirConexion and CerrarConexion as well as any done directly on
			// the returned connection.
			return getDatabaseManager().GetConexion().State;
		
		} // Fin del método GetEstadoConexion [PUBLICO]


		/// <summary></summary>
		public SQL SQL
		{
			// The helper instance changes whenever ActivarConexionCorrespondiente runs, so a
			// reference kept across a provider switch formats for the old type.
			get{return objSQL;}

		} // Fin de la propiedad SQL [PUBLICO]


		/// <summary>Convierte una string en un array de enteros.</summary>
		/// <param name="s">.</param>
		/// <returns>.</returns>
		private static byte[] StringToByteArray(String s) 
		{
			// Maps each char to one byte by its code, so "AB" gives {65, 66}. Convert.ToByte(char)
			// throws OverflowException for any char above 255, so only single-byte text converts,
			// and a null string throws at s.Length.
			byte[]  a = new byte[s.Length];
			for (int i=0; i<s.Length; i++) 
				a[i] = Convert.ToByte(s[i]);
			return a;

		} // Fin del método StringToByteArray [PRIVADO]


		#endregion

		#region Metodos publicos dos

		/// <summary>Funcion que se encarga de acivar la conexicon que elija.</summary>
		public void ActivarConexionCorrespondiente()
		{
			// Clearing all five first means that after a type change only the new provider remains
			// reachable, or none if the throw below is hit. Any open connection or transaction
			// held by the old provider can no longer be reached through this class.
			objBDAccess= null;
			objBDOracle= null;
			objBDOracleMS= null;
			objBDOracleOleDB= null;
			objBDSqlServer= null;	
			
			// Each branch passes the current sCadenaConexion to the provider's constructor, so the
			// string must be set before this method is called.
			if (eTipoBD== TipoBD.Access)
			{
				objBDAccess= new BDAccess (sCadenaConexion);
			}
			else if (eTipoBD== TipoBD.Oracle)
			{
				objBDOracle= new BDOracle (sCadenaConexion);
			}
			else if (eTipoBD== TipoBD.OracleMS)
			{
				objBDOracleMS= new BDOracleMS (sCadenaConexion);
			}
			else if (eTipoBD== TipoBD.OracleOleDB)
			{
				objBDOracleOleDB= new BDOracleOleDB (sCadenaConexion);
			}
			else if (eTipoBD== TipoBD.SQLServer)
			{
				objBDSqlServer= new BDSqlServer (sCadenaConexion);
			}
			else
			{
                // Reached for MySQL or any other unhandled type. All provider fields are already
                // null here, so later delegating calls fail until a handled type is activated.
                throw new BrariTorException(5);
			}

			// Rebuilt after the provider so literal formatting matches the type just activated.
			objSQL= new SQL (eTipoBD);
		
		} // Fin del método ActivarConexionCorrespondiente [PUBLICO]


		/// <summary>Crea un fichero XML con los datos de la conexión.</summary>
		/// <param name="sRutaDestino">.</param>
		/// <param name="sOracleUsuario">.</param>
		/// <param name="sOraclePassword">.</param>
		/// <param name="sOracleInstancia">.</param>
		/// <param name="sOracleHost">.</param>
		/// <param name="sOraclePuerto">.</param>
		/// <param name="sTipoBBDD">.</param>
		public void CrearFicheroConexion (string sRutaDestino, string sOracleUsuario, string sOraclePassword, string sOracleInstancia, string sOracleHost, string sOraclePuerto, string sTipoBBDD)
		{
			// Writes a one-row Conexion.xml describing an Oracle connection by instance, host and
			// port. LeerFicheroConexion reads these same column names back, so renaming a column
			// here breaks that reader.
			try
			{
				if (! System.IO.Directory.Exists(sRutaDestino))
				{
					// CreateDirectory also creates any missing parent folders, so a nested
					// destination path works.
					System.IO.Directory.CreateDirectory (sRutaDestino);
				}
				
				EncripcionHexadecimal objEncripcion= new EncripcionHexadecimal();
				
				// The file name is fixed, so a later call for the same directory overwrites the
				// earlier file through WriteXml.
				String archivo= sRutaDestino + "\\Conexion.xml";
				// The DataSet and table names become the XML element names. The reader ignores
				// them and takes Tables[0].
				DataSet dataSetXML= new DataSet ("EsquemaXMLConexion");
				DataTable dataTableDatos= new DataTable ("TablaConexion");
				
				/// Columnas y DatSet

				dataTableDatos.Columns.Add (new DataColumn ("TipoBBDD", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleUsuario", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OraclePassword", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OraclePasswordEncriptado", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleCadenaConexion", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleInstancia", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleHost", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OraclePuerto", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("AccessRutaFichero", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("AccessPassword", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("AccessPasswordEncriptado", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerUsuario", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerPassword", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerPasswordEncriptado", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerDataSource", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("ConexionManual", typeof( string )));

				dataSetXML.Tables.Add (dataTableDatos);
				
				DataRow rowFila= dataTableDatos.NewRow();	

				rowFila [ "TipoBBDD" ]= sTipoBBDD;
				rowFila [ "OracleUsuario" ]= sOracleUsuario;
				// The clear-text column is written empty and only the encrypted one is filled. The
				// reader uses the clear column only when it is non-empty, so it falls through to
				// decrypting OraclePasswordEncriptado.
				rowFila [ "OraclePassword" ]= "";
				rowFila [ "OraclePasswordEncriptado" ]= objEncripcion.Encriptar(sOraclePassword);
				// Left empty so that, when read back as OracleMS, the blank value selects the
				// instance/host/port form of ConstruirCadenaConexion.
				rowFila [ "OracleCadenaConexion" ]= "";
				rowFila [ "OracleInstancia" ]= sOracleInstancia;
				rowFila [ "OracleHost" ]= sOracleHost;
				rowFila [ "OraclePuerto" ]= sOraclePuerto;
				rowFila [ "AccessRutaFichero" ]= "";
				rowFila [ "AccessPassword" ]= "";
				rowFila [ "AccessPasswordEncriptado" ]= "";
				rowFila [ "SQLServerUsuario" ]= "";
				rowFila [ "SQLServerPassword" ]= "";
				rowFila [ "SQLServerPasswordEncriptado" ]= "";
				rowFila [ "SQLServerDataSource" ]= "";
				rowFila [ "ConexionManual" ]= "";

				dataTableDatos.Rows.Add (rowFila);
				
				// WriteXml writes the data without an inline schema. The reader infers the schema,
				// so every value comes back as a string.
				dataSetXML.WriteXml (archivo);
			}
			catch (Exception e)
			{
				// Failures, such as a directory that can't be created or a file that can't be
				// written, are logged with a fixed message and rethrown to the caller.
				Log.LogException (e, "No se ha podido crear el fichero de conexión."); 
				throw e;
			}

		} // Fin del método CrearFicheroConexion [PUBLICO]


		/// <summary>Crea un fichero XML con los datos de la conexión (ORACLE).</summary>
		/// <param name="sRutaDestino">.</param>
		/// <param name="sOracleUsuario">.</param>
		/// <param name="sOraclePassword">.</param>
		/// <param name="sCadenaConexion">.</param>
		/// <param name="sTipoBBDD">.</param>
		public void CrearFicheroConexion (string sRutaDestino, string sOracleUsuario, string sOraclePassword, string sCadenaConexion, string sTipoBBDD)
		{
			// Same file layout as the other overload, but it stores a connect string or service
			// name in OracleCadenaConexion instead of instance, host and port. The parameter
			// sCadenaConexion hides the field of the same name, so this call leaves the object's
			// own connection string unchanged.
			try
			{
				if (! System.IO.Directory.Exists(sRutaDestino))
				{
					System.IO.Directory.CreateDirectory (sRutaDestino);
				}

				EncripcionHexadecimal objEncripcion= new EncripcionHexadecimal();

				String archivo= sRutaDestino + "\\Conexion.xml";
				DataSet dataSetXML= new DataSet ("EsquemaXMLConexion");
				DataTable dataTableDatos= new DataTable ("TablaConexion");
				
				/// Columnas y DatSet
				
				dataTableDatos.Columns.Add (new DataColumn ("TipoBBDD", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleUsuario", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OraclePassword", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OraclePasswordEncriptado", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleCadenaConexion", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleInstancia", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OracleHost", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("OraclePuerto", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("AccessRutaFichero", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("AccessPassword", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("AccessPasswordEncriptado", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerUsuario", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerPassword", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerPasswordEncriptado", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("SQLServerDataSource", typeof( string )));
				dataTableDatos.Columns.Add (new DataColumn ("ConexionManual", typeof( string )));
				
				dataSetXML.Tables.Add (dataTableDatos);
				
				DataRow rowFila= dataTableDatos.NewRow();	
				
				rowFila [ "TipoBBDD" ]= sTipoBBDD;
				rowFila [ "OracleUsuario" ]= sOracleUsuario;
				rowFila [ "OraclePassword" ]= "";
				rowFila [ "OraclePasswordEncriptado" ]= objEncripcion.Encriptar(sOraclePassword);
				// When read back, a non-blank OracleCadenaConexion makes the OracleMS and
				// OracleOleDB paths call the four-argument ConstruirCadenaConexion, which puts
				// this value after Data Source=.
				rowFila [ "OracleCadenaConexion" ]= sCadenaConexion;
				// Instance, host and port are blank here. The OracleMS reader uses them only when
				// OracleCadenaConexion is blank.
				rowFila [ "OracleInstancia" ]= "";
				rowFila [ "OracleHost" ]= "";
				rowFila [ "OraclePuerto" ]= "";
				rowFila [ "AccessRutaFichero" ]= "";
				rowFila [ "AccessPassword" ]= "";
				rowFila [ "AccessPasswordEncriptado" ]= "";
				rowFila [ "SQLServerUsuario" ]= "";
				rowFila [ "SQLServerPassword" ]= "";
				rowFila [ "SQLServerPasswordEncriptado" ]= "";
				rowFila [ "SQLServerDataSource" ]= "";
				rowFila [ "ConexionManual" ]= "";
				
				dataTableDatos.Rows.Add (rowFila);
				
				dataSetXML.WriteXml (archivo);
				
			}
			catch (Exception e)
			{
				Log.LogException (e, "No se ha podido crear el fichero de conexión."); 
				throw e;
			}
		
		} // Fin del método CrearFicheroConexion [PUBLICO]


		/// <summary>Lee de sDirectorio el fichero Conexion.xml.</summary>
		/// <param name="sDirectorio">.</param>
		public void LeerFicheroConexion (string sDirectorio)
		{
			// Resolves the connection folder beside the application, loads the settings from it,
			// sets sCadenaConexion and eTipoBD, then activates and opens the provider. Failures
			// while reading the files escape without the extra logging that the open step at the
			// end gets.
			string sDirBase=  "";
			// A startup path containing inetsrv is taken as running under a web server, and then
			// the application domain's base directory is used instead. The startup path gets an
			// explicit backslash, while BaseDirectory is used as returned.
			if (! Application.StartupPath.Contains("inetsrv"))
			{
				sDirBase= Application.StartupPath+"\\"; 
			}
			else	//Servidor WEB
			{
				sDirBase= AppDomain.CurrentDomain.BaseDirectory; 
			}

			// Example: startup path C:\App and sDirectorio "Prod" give C:\App\Conexiones\Prod, and
			// every file below is read from that folder.
			string sPath= sDirBase + "Conexiones\\" + sDirectorio; 
			
			// Lo hacemos comprobando si existe o no el XML para asi poder tambien leer el fichero que se guardaba con los formatos anteriroes
			// ya que en estos el contenido se guardaba en una imagen y no en un XML.
			// Conexion.xml es el fichero que se crea por defecto.
			if (! File.Exists (sPath + "\\Conexion.xml"))
			{
				// Legacy format: the type name sits in the first line of info.txt, the connection
				// string in Cadcox.dat encrypted with DES, and the key and IV in kiv.dat and
				// ivk.dat.
				int i;
				
				string s="";
				byte b;
				
				byte[] fo0= new byte[8];  // Llave 
				byte[] fo1= new byte[8];  // IV

				FileStream Ficheroskiv= new FileStream (sPath + "\\kiv.dat", FileMode.Open, FileAccess.Read);
				FileStream Ficherosivk= new FileStream (sPath + "\\ivk.dat", FileMode.Open, FileAccess.Read);

				// DES uses an 8-byte key and an 8-byte IV, so only the first eight bytes of each
				// file are used.
				Ficheroskiv.Read(fo0,0,8);
				Ficherosivk.Read(fo1,0,8);

				FileStream Ficherostxt= new FileStream   (sPath + "\\info.txt", FileMode.Open, FileAccess.Read);

				// Reads info.txt byte by byte until a carriage return (13) or end of file (-1),
				// and each byte becomes one char. Example: the bytes of "ACCESS" followed by CR LF
				// give s = "ACCESS".
				for(i=Ficherostxt.ReadByte();(char)i !=(char)13 && i != -1;)
				{
					b=(byte)i;
					s=s+(char)b;
					i=Ficherostxt.ReadByte();
				}

				// Any casing of ORACLE is rewritten to ORACLEMS, so a legacy file naming ORACLE
				// opens with the OracleMS provider.
				if (s.ToUpper() == "ORACLE".ToUpper() )
				{
					s = "OracleMS".ToUpper();
				}
				
				// These comparisons are case-sensitive, so the other type names must be stored in
				// upper case. Anything that doesn't match throws BrariTorException(5) before any
				// decryption happens.
				if (s== "ORACLE" )
				{
					eTipoBD= TipoBD.Oracle;
				}
				else if (s== "ACCESS" )
				{
					eTipoBD= TipoBD.Access;
				}
				else if (s=="ORACLEMS") 
				{
					eTipoBD= TipoBD.OracleMS;
				}
				else if (s=="ORACLEOLEDB") 
				{
					eTipoBD= TipoBD.OracleOleDB;
				}
				else if (s=="SQLSERVER") 
				{
					eTipoBD= TipoBD.SQLServer;
				}
				else
				{
					throw new BrariTorException(5);
				}

				// Decryption uses the default mode and padding of DESCryptoServiceProvider, which
				// must match how Cadcox.dat was written or reading fails or yields garbage.
				DESCryptoServiceProvider fds= new DESCryptoServiceProvider();	
				ICryptoTransform icDecrypt ;

				// A partir de 'fo0' y 'fo1' crear una clave en el objeto 'fds'
				fds.Key= fo0;
				fds.IV= fo1;
	
				// A partir del objeto actualizado 'fds' extraer valores para la
				// sobrecarga 'icDecrypt'
				icDecrypt= fds.CreateDecryptor();

				CryptoStream cs;	
	
				FileStream Ficheroscad= new FileStream   (sPath + "\\Cadcox.dat", FileMode.Open, FileAccess.Read);
					
				// Read mode decrypts as the stream is consumed and strips the padding at the end,
				// so ReadByte returns -1 right after the last plaintext byte.
				cs= new CryptoStream (Ficheroscad, icDecrypt, CryptoStreamMode.Read);

				sCadenaConexion="";

				// Each decrypted byte is appended as one char, so the string is read as
				// single-byte text and bytes above 127 become chars U+0080 to U+00FF.
				i= cs.ReadByte();
				while (i!= -1)				//Ultimo caracter del fichero
				{
					b=(byte)i;
					sCadenaConexion=sCadenaConexion+(char)b;
					i= cs.ReadByte();
				}
					
				cs.Close();

				Ficheroskiv.Close();
				Ficherosivk.Close();
				Ficherostxt.Close();
				Ficheroscad.Close();

				// Legacy Access strings may name a relative .mdb path, and CorregirCadena anchors
				// it to the startup folder.
				if (eTipoBD== TipoBD.Access)
				{
					sCadenaConexion= CorregirCadena(sCadenaConexion);
				}
			}
			else
			{
				//Ya tenemos el directorio donde esta el fichero XML, ahora lo leeremos
				//y guardaremos el contenido.
				string sArchivoXML= sPath + "\\Conexion.xml";

				// Every value starts empty. Convert.ToString turns DBNull into an empty string, so
				// a null cell acts like a missing value in the tests below.
				string sTipoBBDD= "";
				string sOracleUsuario= "";
				string sOraclePassword= "";
				string sOracleCadenaConexion= "";
				string sOracleInstancia= "";
				string sOracleHost= "";
				string sOraclePuerto= "";
				string sAccessRutaFichero= "";
				string sAccessPassword= "";
				string sSQLServerUsuario= "";
				string sSQLServerPassword= "";
				string sSQLServerDataSource= "";
				string sConexionManual= "";

				DataSet dataSetXMLConexion= new DataSet();
				// InferSchema makes every column a string. Each column read below must exist in
				// the file, or the DataRow indexer throws ArgumentException.
				dataSetXMLConexion.ReadXml (sArchivoXML, XmlReadMode.InferSchema);
				
				// If the file holds several rows, each one overwrites these variables, so the
				// values of the last row win.
				foreach (DataRow objRow in dataSetXMLConexion.Tables [0].Rows)
				{
					sTipoBBDD= Convert.ToString(objRow [ "TipoBBDD" ]);
					sOracleUsuario= Convert.ToString(objRow [ "OracleUsuario" ]);
					//Si la contraseña viene en claro se usa; si no, se desencripta la encriptada
					if (Convert.ToString(objRow [ "OraclePassword" ]) != "")
					{
						sOraclePassword= Convert.ToString(objRow [ "OraclePassword" ]);
					}
					else if (Convert.ToString(objRow [ "OraclePasswordEncriptado" ]) != "")
					{
						EncripcionHexadecimal objDesencriptacion= new EncripcionHexadecimal();
						sOraclePassword= objDesencriptacion.Desencriptar (Convert.ToString(objRow [ "OraclePasswordEncriptado" ]));
					}

					sOracleCadenaConexion= Convert.ToString(objRow [ "OracleCadenaConexion" ]);
					sOracleInstancia= Convert.ToString(objRow [ "OracleInstancia" ]);
					sOracleHost= Convert.ToString(objRow [ "OracleHost" ]);
					sOraclePuerto= Convert.ToString(objRow [ "OraclePuerto" ]);
					sAccessRutaFichero= Convert.ToString(objRow [ "AccessRutaFichero" ]);
					//Si la contraseña viene en claro se usa; si no, se desencripta la encriptada
					if (Convert.ToString(objRow [ "AccessPassword" ]) != "")
					{
						sAccessPassword= Convert.ToString(objRow [ "AccessPassword" ]);
					}
					else if (Convert.ToString(objRow [ "AccessPasswordEncriptado" ]) != "")
					{
						EncripcionHexadecimal objDesencriptacion= new EncripcionHexadecimal();
						sAccessPassword= objDesencriptacion.Desencriptar (Convert.ToString(objRow [ "AccessPasswordEncriptado" ]));
					}

					sSQLServerUsuario= Convert.ToString(objRow [ "SQLServerUsuario" ]);
					//Si la contraseña viene en claro se usa; si no, se desencripta la encriptada
					if (Convert.ToString(objRow [ "SQLServerPassword" ]) != "")
					{
						sSQLServerPassword= Convert.ToString(objRow [ "SQLServerPassword" ]);
					}
					else if (Convert.ToString(objRow [ "SQLServerPasswordEncriptado" ]) != "")
					{
						EncripcionHexadecimal objDesencriptacion= new EncripcionHexadecimal();
						sSQLServerPassword= objDesencriptacion.Desencriptar (Convert.ToString(objRow [ "SQLServerPasswordEncriptado" ]));
					}

					sSQLServerDataSource= Convert.ToString(objRow [ "SQLServerDataSource" ]);
					sConexionManual= Convert.ToString(objRow [ "ConexionManual" ]);
				}

				// Any casing of Oracle becomes OracleMS before dispatch, so files written with
				// type Oracle open through the OracleMS provider.
				if (sTipoBBDD.ToUpper() == "ORACLE".ToUpper() )
				{
					sTipoBBDD = "OracleMS";
				}

				if (sTipoBBDD.ToUpper() == "ORACLE".ToUpper() )
				{
                    // In every branch, a non-empty ConexionManual is used verbatim as the
                    // connection string and overrides all other fields.
                    if (sConexionManual != "")
                    {
                        sCadenaConexion = sConexionManual;
                        eTipoBD = TipoBD.Oracle;
                    }
					else if (sOracleCadenaConexion != "")
					{
						this.ConstruirCadenaConexion (TipoBD.Oracle, sOracleUsuario, sOraclePassword, sOracleCadenaConexion);	//No tiene por que ser para ORACLEMS
					}
					else
					{
						this.ConstruirCadenaConexion (TipoBD.Oracle, sOracleUsuario, sOraclePassword, sOracleInstancia, sOracleHost, sOraclePuerto);	//No tiene por que ser para ORACLEMS
					}
				}
				else if (sTipoBBDD.ToUpper() == "OracleMS".ToUpper() )
				{
                    // For OracleMS, an OracleCadenaConexion that is blank after trimming selects
                    // the descriptor built from instance, host and port. Otherwise the stored
                    // value becomes the Data Source.
                    if (sConexionManual != "")
                    {
                        sCadenaConexion = sConexionManual;
                        eTipoBD = TipoBD.OracleMS;
                    }
                    else if (sOracleCadenaConexion.Trim().Equals (""))
					{
						// The six-argument overload checks no value for emptiness, so a blank host
						// or port is built into the descriptor as it is.
						this.ConstruirCadenaConexion (TipoBD.OracleMS, sOracleUsuario, sOraclePassword, sOracleInstancia, sOracleHost, sOraclePuerto);	
					}
					else
					{
						this.ConstruirCadenaConexion (TipoBD.OracleMS, sOracleUsuario, sOraclePassword, sOracleCadenaConexion);
					}
				}
				else if (sTipoBBDD.ToUpper() == "OracleOleDB".ToUpper() )
				{
                    // Without a manual string, OracleOleDB always uses the service-name form. That
                    // overload throws if the user, the password or OracleCadenaConexion is empty.
                    if (sConexionManual != "")
                    {
                        sCadenaConexion = sConexionManual;
                        eTipoBD = TipoBD.OracleOleDB;
                    }
                    else
                    {
                        this.ConstruirCadenaConexion(TipoBD.OracleOleDB, sOracleUsuario, sOraclePassword, sOracleCadenaConexion);	//No tiene por que ser para ORACLEOLEDB
                    }
				}
				else if (sTipoBBDD.ToUpper() == "Access".ToUpper() )
				{
                    if (sConexionManual != "")
                    {
                        sCadenaConexion = sConexionManual;
                        eTipoBD = TipoBD.Access;
                    }
                    else
                    {
                        // Builds a Jet string from the file path and optional password, then
                        // CorregirCadena makes a relative path absolute. CorregirCadena throws if
                        // the built string has no segment starting with Data Source=.
                        this.ConstruirCadenaConexion(TipoBD.Access, sAccessRutaFichero, sAccessPassword);
                        sCadenaConexion = CorregirCadena(this.sCadenaConexion);
                    }
				}
				else if (sTipoBBDD.ToUpper() == "SqlServer".ToUpper() )
				{
                    if (sConexionManual != "")
                    {
                        sCadenaConexion = sConexionManual;
                        eTipoBD = TipoBD.SQLServer;
                    }
                    else
                    {
                        this.ConstruirCadenaConexion(TipoBD.SQLServer, sSQLServerUsuario, sSQLServerPassword, sSQLServerDataSource);
                    }
				}
				else
				{
					// Unknown type names, compared case-insensitively above, throw
					// BrariTorException(5) before any provider is touched.
					throw new BrariTorException (5);
				}
			}

			try
			{
				// Activation must come before the open, because it replaces the provider with one
				// built from the connection string just set.
				ActivarConexionCorrespondiente();
				AbrirConexion();
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [3]; 
				// Each catch logs the failing method, the type and the masked connection string,
				// then rethrows the same exception. The compiler requires the provider-specific
				// catches to stay above the general Exception catch.
				cInformacionAdicional [ 0 ]= "Excepcion OleDb al abrir conexion -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				Log.LogException (e, cInformacionAdicional);			
				
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [3]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof al abrir  conexion -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				Log.LogException (e, cInformacionAdicional);			
			
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [3]; 
				cInformacionAdicional [ 0 ]= "Excepcion SqlServer al abrir  conexion -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				Log.LogException (e, cInformacionAdicional);			
		
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [3]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica al abrir conexion -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				Log.LogException (e, cInformacionAdicional);			
			
				throw e;
			}
		}


		/// <summary>Funcion encargada de corregir las cadenas de conexion de access que son relativas.</summary>
		/// <param name="sCadConex">.</param>
		/// <returns>.</returns>
		private static string CorregirCadena (string sCadConex)
		{
			// Example: "Provider=X;Data Source=datos\base.mdb" with startup path C:\App gives
			// "Provider=X;Data Source = C:\App\datos\base.mdb".
			string [] cCadConex= sCadConex.Split(';');	

			string sDataSource= "";
			bool bEncontrado= false;

			foreach (string cadena in cCadConex)
			{
				// The match is case-sensitive and allows no spaces before the key or around the
				// equals sign, so a segment such as "data source=" or " Data Source=" is not found
				// and the method throws.
				if (cadena.StartsWith("Data Source="))
				{
					sDataSource= cadena.Replace ("Data Source=", "");
					// A relative path is anchored to the application's startup folder, and an
					// absolute one is kept as it is.
					if (!General.EsRutaAbsoluta(sDataSource))
					{
						sDataSource= Application.StartupPath + "\\" + sDataSource;
					}
					bEncontrado= true;
					break;
				}
			}

			if (!bEncontrado)
			{
				throw new Exception ("Cadena de conexión Access incorrecta: " + sCadConex);
			}

			// A lower-case copy finds the key regardless of case. Everything before it is kept,
			// and anything after the Data Source segment is dropped from the result.
			string sCadenaNueva= sCadConex.ToLower();
			int iIndice= sCadenaNueva.IndexOf ("data source=");

			string sCadena2= sCadConex.Substring(0, iIndice);
			// The result writes "Data Source = " with spaces, which the StartsWith test above
			// doesn't match, so running this method twice on the same string throws.
			return sCadena2 + "Data Source = " + sDataSource;
		}


		/// <summary>Crea la cadena de conexion para ORACLE.</summary>
		/// <param name="eTipoBDCadena">.</param>
		/// <param name="sUsuarioCad">.</param>
		/// <param name="sPassCad">.</param>
		/// <param name="sNomServicio">.</param>
		public void ConstruirCadenaConexion (TipoBD eTipoBDCadena, string sUsuarioCad, string sPassCad, string sNomServicio)
		{
			// Builds a service-name style string for Oracle, OracleMS or OracleOleDB and sets
			// eTipoBD to match. It does not activate the provider, so
			// ActivarConexionCorrespondiente must follow. Access and SQL Server are refused with
			// messages naming this overload.
			if (eTipoBDCadena== TipoBD.Access)
			{
				throw new Exception ("Esta intentando crear una cadena de conexion ACCESS con la version objobjBBDD.ConstruirCadenaConexion para ORACLE!");
			}
			else if (eTipoBDCadena== TipoBD.SQLServer)
			{
				throw new Exception ("Esta intentando crear una cadena de conexion SQLSERVER con la version objobjBBDD.ConstruirCadenaConexion para ORACLE!");
			}
			else
			{
				// Only empty strings are rejected. A null value passes this check and is
				// concatenated as empty text.
				if (sUsuarioCad=="" || sPassCad=="" || sNomServicio=="")
				{
					throw new Exception ("Alguna de las cadenas enviadas a objobjBBDD.ConstruirCadenaConexion esta vacia");
				}
				else
				{
					if (eTipoBDCadena== TipoBD.Oracle)
					{
						// Example: user u, password p and service ORCL give "Data Source=ORCL;User
						// Id=u;Password=p;". Oracle and OracleMS produce the same text and differ
						// only in the provider chosen at activation.
						this.sCadenaConexion= "Data Source=" + sNomServicio + ";User Id=" + sUsuarioCad + ";Password=" + sPassCad + ";";
						eTipoBD= TipoBD.Oracle;
					}
					else if (eTipoBDCadena== TipoBD.OracleMS)
					{
						this.sCadenaConexion= "Data Source=" + sNomServicio + ";User Id=" + sUsuarioCad + ";Password=" + sPassCad + ";";
						eTipoBD = TipoBD.OracleMS;
					}
					else if (eTipoBDCadena== TipoBD.OracleOleDB)
					{
						// The OLE DB form puts a Provider key in front. Any other type, MySQL
						// included, reaches the final throw.
						this.sCadenaConexion= "Provider=MSDAORA.1;Data Source=" + sNomServicio + ";User Id=" + sUsuarioCad + ";Password=" + sPassCad + ";";
						eTipoBD = TipoBD.OracleOleDB;
					}
					else
					{
						throw new Exception ("TipoBD desconocido en  objobjBBDD.ConstruirCadenaConexion");
					}
				}
			}
		
		} // Fin del método ConstruirCadenaConexion [PUBLICO]


		/// <summary>Crea la cadena de conexion para ORACLE.</summary>
		/// <param name="eTipoBDCadena">.</param>
		/// <param name="sUsuarioCad">.</param>
		/// <param name="sPassCad">.</param>
		/// <param name="sInstancia">.</param>
		/// <param name="sHost">.</param>
		/// <param name="sPuerto">.</param>
		public void ConstruirCadenaConexion (TipoBD eTipoBDCadena, string sUsuarioCad, string sPassCad, string sInstancia, string sHost, string sPuerto)
		{
			// Builds a full connect descriptor from host, port and service name, and checks no
			// value for emptiness. Example for OracleMS with user u, password p, host h, port 1521
			// and instance s: "User Id=u;password=p;Data
			// Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=h)(PORT=1521))(CONNECT_DATA=(SERVICE_NAME=s)))".
			switch (eTipoBDCadena)
			{
				case TipoBD.Access : throw new Exception ("Esta intentando crear una cadena de conexion ACCESS con la version objobjBBDD.ConstruirCadenaConexion para ORACLE!"); 
				case TipoBD.SQLServer : throw new Exception ("Esta intentando crear una cadena de conexion SQLSERVER con la version objobjBBDD.ConstruirCadenaConexion para ORACLE!"); 
                case TipoBD.Oracle: this.sCadenaConexion = "user id=" + sUsuarioCad + ";password=" + sPassCad + ";data source=(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=" + sHost + ")(PORT=" + sPuerto + "))(CONNECT_DATA=(SERVICE_NAME=" + sInstancia + ")))"; eTipoBD = TipoBD.Oracle; break;
                case TipoBD.OracleMS: this.sCadenaConexion = "User Id=" + sUsuarioCad + ";password=" + sPassCad + ";Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + sHost + ")(PORT=" + sPuerto + "))(CONNECT_DATA=(SERVICE_NAME=" + sInstancia + ")))"; eTipoBD = TipoBD.OracleMS; break;
                // The MySQL case maps host, port, instance, user and password to a key-value
                // string with utf8 and zero-date options, and sets eTipoBD to MySQL.
                case TipoBD.MySQL: this.sCadenaConexion = "Server=" + sHost + ";Port=" + sPuerto + ";Database=" + sInstancia + ";Uid=" + sUsuarioCad + ";Pwd=" + sPassCad + ";charset=utf8;Allow Zero Datetime=True;Convert Zero Datetime=True;"; eTipoBD = TipoBD.MySQL; break;
                // OracleOleDB is refused here, because that type takes the four-argument overload.
                case TipoBD.OracleOleDB: throw new Exception("Esta intentando crear una cadena de conexion de Oracle con el proveedor de OleDB con la version objobjBBDD.ConstruirCadenaConexion para ORACLE con el proveedor de Oracle Directo!");
                default: throw new Exception ("TipoBD desconocido en  objobjBBDD.ConstruirCadenaConexion");
			}

		} // Fin del método ConstruirCadenaConexion [PUBLICO]


		/// <summary>Crea la cadena de conexion para Access.</summary>
		/// <param name="eTipoBDCadena">.</param>
		/// <param name="sArchivoCad">.</param>
		/// <param name="sPassCad">.</param>
		public void ConstruirCadenaConexion (TipoBD eTipoBDCadena, string sArchivoCad, string sPassCad)
		{
			// Only Access is accepted. Every other type throws, with a message naming SQL Server
			// or Oracle.
			if (eTipoBDCadena== TipoBD.SQLServer)
			{
				throw new Exception ("Esta intentando crear una cadena de conexion SQLSERVER con la version objobjBBDD.ConstruirCadenaConexion para ACCESS!");
			}
			else if (eTipoBDCadena!= TipoBD.Access)
			{
				throw new Exception ("Esta intentando crear una cadena de conexion ORACLE con la version objobjBBDD.ConstruirCadenaConexion para ACCESS!");
			}
			else
			{
				// An empty file path throws. An empty password selects the string without a
				// password key.
				if (sArchivoCad=="")
				{
					throw new Exception ("La cadena q contien el fichero de ACCESS objobjBBDD.ConstruirCadenaConexion esta vacia");
				}
				else
				{
					if (eTipoBDCadena== TipoBD.Access && sPassCad=="")
					{
						// Example: file C:\d\b.mdb without password gives
						// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\d\b.mdb". With password
						// p, the Jet OLEDB:Database Password=p segment comes before Data Source.
						this.sCadenaConexion= "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + sArchivoCad;
						eTipoBD= TipoBD.Access;
					}
					else if (eTipoBDCadena== TipoBD.Access && sPassCad!="")
					{
						this.sCadenaConexion= "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=" + sPassCad + ";Data Source=" + sArchivoCad;
						eTipoBD= TipoBD.Access;
					}
					else
					{
						throw new Exception ("TipoBD desconocido en  objobjBBDD.ConstruirCadenaConexion");
					}
				}
			}
		
		} // Fin del método ConstruirCadenaConexion [PUBLICO]


		/// <summary>Crea la cadena de conexion para SQL SERVER.</summary>
		/// <param name="eTipoBDCadena">.</param>
		/// <param name="sUsuarioCad">.</param>
		/// <param name="sPassCad">.</param>
		/// <param name="sDataSource">.</param>
		/// <param name="sCatalog">.</param>
		public void ConstruirCadenaConexion (TipoBD eTipoBDCadena, string sUsuarioCad, string sPassCad, string sDataSource, string sCatalog)
		{
			// Only SQLServer is accepted, and other types throw BrariTorException(5). It sets
			// eTipoBD but doesn't activate the provider.
			if (eTipoBDCadena== TipoBD.SQLServer)
			{
				// A user name of windows, in any casing, selects integrated security and ignores
				// the password. A null user throws NullReferenceException at ToLower.
				if (sUsuarioCad.ToLower().Equals ("windows"))
				{
					this.sCadenaConexion= "workstation id=localhost;packet size=8192;" +
											"Integrated Security=SSPI;persist security info=False;Data Source="+sDataSource+";" + 
											"Initial Catalog="+sCatalog+";";
				}
				else
				{
					// Example: user u, password p, source SRV and catalog DB give a string ending
					// "Integrated Security=false;persist security info=False;Data
					// Source=SRV;Initial Catalog=DB;User Id=u;Password=p;".
					this.sCadenaConexion= "workstation id=localhost;packet size=8192;" +
											"Integrated Security=false;persist security info=False;Data Source="+sDataSource+";" + 
											"Initial Catalog="+sCatalog+";User Id="+sUsuarioCad+";Password="+sPassCad+";";
				}

				eTipoBD= eTipoBDCadena;
			}
			else
			{
				throw new BrariTorException (5);
			}
		
		} // Fin del método ConstruirCadenaConexion [PUBLICO]


		/// <summary></summary>
		/// <returns>.</returns>
		public string GetCadenaConexion()
		{
			return sCadenaConexion;
		
		} // Fin del método GetCadenaConexion [PUBLICO]
		

		/// <summary></summary>
		public void AbrirConexion()
		{			
			// Opens the active provider's connection. LeerFicheroConexion calls this right after
			// activation, while the parameterised constructor leaves it to the caller.
			getDatabaseManager().AbrirConexion();

		} // Fin del método AbrirConexion [PUBLICO]


		/// <summary></summary>
		public void CerrarConexion()
		{
			// Closes through the same provider. CompactarBBDDAccess closes and reopens this way
			// around its work.
			getDatabaseManager().CerrarConexion();

		} // Fin del método CerrarConexion [PUBLICO]


		/// <summary>Devuelve cierto si el TIPOBD es Access.</summary>
		/// <returns>.</returns>
		public bool IsAccess()
		{
			// Each of these Is methods compares the current eTipoBD, which reflects the last
			// ConstruirCadenaConexion call or file read even before ActivarConexionCorrespondiente
			// runs.
			if (eTipoBD== TipoBD.Access)
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsAccess [PUBLICO]


		/// <summary>Devuelve cierto si el TIPOBD es Oracle.</summary>
		/// <returns>.</returns>
		public bool IsOracle()
		{
			if (eTipoBD== TipoBD.Oracle)
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsOracle [PUBLICO]

		/// <summary>Devuelve cierto si el TIPOBD es OracleMS.</summary>
		/// <returns>.</returns>
		public bool IsOracleMS()
		{
			if (eTipoBD == TipoBD.OracleMS)
			{
				return true;
			}
			else
			{
				return false;
			}
	
		} // Fin del método IsOracleMS [PUBLICO]

		/// <summary>Devuelve cierto si el TIPOBD es OracleOleDB.</summary>
		/// <returns>.</returns>
		public bool IsOracleOleDB()
		{
			if (eTipoBD == TipoBD.OracleOleDB)
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsOracleOleDB [PUBLICO]


		/// <summary>Devuelve cierto si el TIPOBD es SqlServer.</summary>
		/// <returns>.</returns>
		public bool IsSqlServer()
		{
			if (eTipoBD == TipoBD.SQLServer)
			{
				return true;
			}
			else
			{
				return false;
			}
		
		} // Fin del método IsSqlServer [PUBLICO]


		/// <summary></summary>
		/// <param name="iNumero">.</param>
		/// <returns></returns>
		private bool IsNuloPriv (long iNumero)
		{
			// Zero counts as null for numbers, so IsNulo can't tell a stored 0 from a database
			// NULL.
			if (iNumero== 0 || iNumero.Equals(System.DBNull.Value))
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsNuloPriv [PRIVADO]

		/// <summary></summary>
		/// <param name="iNumero">.</param>
		/// <returns></returns>
		private bool IsNuloPriv (float iNumero)
		{
			// Same zero rule for float. IsNulo has no float branch, so it never selects this
			// overload.
			if (iNumero == 0 || iNumero.Equals(System.DBNull.Value))
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsNuloPriv [PRIVADO]

		/// <summary></summary>
		/// <param name="iNumero">.</param>
		/// <returns></returns>
		private bool IsNuloPriv (double iNumero)
		{
			if (iNumero == 0 || iNumero.Equals(System.DBNull.Value))
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsNuloPriv [PRIVADO]

		/// <summary></summary>
		/// <param name="iNumero">.</param>
		/// <returns></returns>
		private bool IsNuloPriv (decimal iNumero)
		{
			if (iNumero == 0 || iNumero.Equals(System.DBNull.Value))
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsNuloPriv [PRIVADO]


		/// <summary></summary>
		/// <param name="sCadena">.</param>
		/// <returns></returns>
		private bool IsNuloPriv (string sCadena)
		{
			// A string counts as null when it is empty or only whitespace. IsNulo filters out a
			// null reference before this is reached.
			if (sCadena.Equals (System.DBNull.Value) || sCadena.Trim()=="")
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsNuloPriv [PRIVADO]


		/// <summary></summary>
		/// <param name="dFecha">.</param>
		/// <returns></returns>
		private bool IsNuloPriv (DateTime dFecha)
		{
			// January 1st of the years 1, 100 and 1753 counts as null, so a column holding any of
			// these dates reports as empty.
			if ((dFecha.Day== 1 && dFecha.Month== 1 && (dFecha.Year== 100 || dFecha.Year== 1 || dFecha.Year== 1753)) || dFecha.Equals(System.DBNull.Value))
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método IsNuloPriv [PRIVADO]


		/// <summary></summary>
		/// <param name="oDato">objeto a comprobar.</param>
		/// <param name="objType">.</param>
		/// <returns>booleano indicando si el valor es null/DBNull o no.</returns>
		public bool IsNulo (object oDato, System.Type objType)
		{
			// Null and DBNull are checked first for every type. Otherwise the value is converted
			// to the requested type and tested by the matching IsNuloPriv: (0, typeof(int)) is
			// true, ("  ", typeof(string)) is true and (5m, typeof(decimal)) is false. A value
			// that can't convert, such as "abc" with typeof(int), throws FormatException, and
			// float, bool or any other type throws.
			if (oDato==System.DBNull.Value || null==oDato)
			{
				return true;
			}
			else
			{
				if (objType.Equals (typeof (int)))
				{
					// int and long both widen to Int64, so an int uses the long rule.
					return IsNuloPriv (Convert.ToInt64 (oDato));
				}
				else if (objType.Equals (typeof (long)))
				{
					return IsNuloPriv (Convert.ToInt64 (oDato));
				}
				else if (objType.Equals (typeof (double)))
				{
					return IsNuloPriv (Convert.ToDouble (oDato));
				}
				else if (objType.Equals (typeof (decimal)))
				{
					return IsNuloPriv (Convert.ToDecimal (oDato));
				}
				else if (objType.Equals (typeof (string)))
				{			
					return IsNuloPriv (Convert.ToString (oDato));
				}

				else if (objType.Equals (typeof (DateTime)))
				{
					return IsNuloPriv (Convert.ToDateTime (oDato));
				}
				else
				{
					throw new Exception ("Tipo no reconocido por la funcion IsNulo");
				}
			}

		} // Fin del método IsNulo [PUBLICO]


		/// <summary></summary>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public int ExecuteNonQuery (string sConsulta)
		{
			// Unlike the other query wrappers, this one has no catch, so errors reach the caller
			// unlogged. InsertarDataTable uses its own catch to log the failing INSERT.
			int xx= getDatabaseManager().ExecuteNonQuery(sConsulta);
			return xx;
	
		} // Fin del método ExecuteNonQuery [PUBLICO]


		/// <summary></summary>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public object ExecuteScalar (string sConsulta)
		{
			try
			{
				// The result is returned as the provider gives it, with no conversion, and the
				// catches only add logging.
				return getDatabaseManager().ExecuteScalar(sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				// Slot 3 carries the SQL text, so the log shows the exact failing query. The
				// connection string goes through CadenaConexionParaLog, so passwords appear as
				// ****.
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
	
		} // Fin del método ExecuteScalar [PUBLICO]


		/// <summary></summary>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public int ExecuteInt (string sConsulta)
		{
			try
			{
				// Conversion to int happens in the provider. Failures are logged with the query
				// and rethrown, as in ExecuteScalar.
				return getDatabaseManager().ExecuteInt(sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			
		} // Fin del método ExecuteInt [PUBLICO]


		/// <summary></summary>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public long ExecuteInt64 (string sConsulta)
		{
			try
			{
				// Same wrapping as ExecuteInt, with a long result for values outside the int
				// range.
				return getDatabaseManager().ExecuteInt64(sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
		
		} // Fin del método ExecuteInt64 [PUBLICO]


		/// <summary></summary>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public decimal ExecuteDecimal (string sConsulta)
		{
			try
			{
				// Same wrapping, with a decimal result converted by the provider.
				return getDatabaseManager().ExecuteDecimal(sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
	
		} // Fin del método ExecuteDecimal [PUBLICO]


		/// <summary></summary>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public string ExecuteString (string sConsulta)
		{
			try
			{
				// Same wrapping, with a string result converted by the provider.
				return getDatabaseManager().ExecuteString(sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
		
		} // Fin del método ExecuteString [PUBLICO]


		/// <summary></summary>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public DateTime ExecuteDateTime (string sConsulta)
		{
			try
			{
				// Same wrapping, with a DateTime result. IsNulo's date rule can test the returned
				// value against the dates it treats as empty.
				return getDatabaseManager().ExecuteDateTime(sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogException (e, cInformacionAdicional);			
	
				throw e;
			}
		
		} // Fin del método ExecuteDateTime [PUBLICO]


		/// <summary></summary>
		/// <param name="sNombreAutonumerico">.</param>
		/// <returns></returns>
		public long AutonumericoValorSiguiente (string sNombreAutonumerico)
		{
			try
			{
				// Any failure is logged with the original exception, then replaced by a new
				// Exception carrying only a fixed message, so callers can't tell provider errors
				// apart by type.
				return getDatabaseManager().AutonumericoValorSiguiente(sNombreAutonumerico);
			}
			catch (Exception e)
			{
				Log.LogException (e, "AutonumericoValorSiguiente: Catch Generico.");
				throw new Exception ("AutonumericoValorSiguiente: Catch Generico");
			}

		} // Fin del método AutonumericoValorSiguiente [PUBLICO]


		/// <summary></summary>
		/// <param name="sNombreAutonumerico">.</param>
		/// <returns></returns>
		public long AutonumericoValorActual(string sNombreAutonumerico)
		{
			try
			{					
				// Delegates to the provider's AutonumericoValorActual and wraps failures the same
				// way as AutonumericoValorSiguiente, with the same log text.
				return getDatabaseManager().AutonumericoValorActual(sNombreAutonumerico);

			}
			catch (Exception e)
			{
				Log.LogException (e, "AutonumericoValorSiguiente: Catch Generico.");
				throw new Exception ("AutonumericoValorSiguiente: Catch Generico");
			}

		} // Fin del método AutonumericoValorActual [PUBLICO]
		

		/// <summary>Carga el dataSet con los datos de la consulta.</summary>
		/// <param name="objDataSet">.</param>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public int CargarDataSet (DataSet objDataSet, string sConsulta)
		{
			try
			{
				// These loading wrappers log through LogFormateado with only the context lines,
				// not the exception object, then rethrow. The returned count comes from the
				// provider unchanged.
				return getDatabaseManager().CargarDataSet (objDataSet, sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);
			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);
			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}

		} // Fin del método CargarDataSet [PUBLICO]


		/// <summary>Carga el dataSet con los datos de la consulta cambiando el nombre de la tabla por el que se indica en sNombre. </summary>
		/// <param name="objDataSet">.</param>
		/// <param name="sConsulta">.</param>
		/// <param name="sNombre">.</param>
		/// <returns></returns>
		public int CargarDataSet (DataSet objDataSet, string sConsulta, string sNombre)
		{
			try
			{
				// Passes sNombre through so the loaded table takes that name.
				return getDatabaseManager().CargarDataSet (objDataSet, sConsulta, sNombre);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}

		} // Fin del método CargarDataSet [PUBLICO]


		/// <summary>Carga el DataTable con los datos de la consulta.</summary>
		/// <param name="objDataTable">.</param>
		/// <param name="sConsulta">.</param>
		/// <returns></returns>
		public int CargarDataTable (DataTable objDataTable, string sConsulta)
		{
			try
			{
				// Loads into a DataTable owned by the caller. InsertarDataRow uses this with a
				// WHERE that matches no row to get just the column layout.
				return getDatabaseManager().CargarDataTable (objDataTable, sConsulta);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);
			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);
			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
		
		} // Fin del método CargarDataTable [PUBLICO]


		/// <summary>Carga el DataTable con los datos de la consulta cambiando el nombre de la tabla por el que se indica en sNombre.</summary>
		/// <param name="objDataTable">.</param>
		/// <param name="sConsulta">.</param>
		/// <param name="sNombre">.</param>
		/// <returns></returns>
		public int CargarDataTable (DataTable objDataTable, string sConsulta, string sNombre)
		{
			try
			{
				// Same logging as the other loading wrappers, with the table name passed through.
				return getDatabaseManager().CargarDataTable (objDataTable, sConsulta, sNombre);
			}
			catch (System.Data.OleDb.OleDbException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion OleDb en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
			catch (System.Data.OracleClient.OracleException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Oracle Microsof en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);
			
	
				throw e;
			}
			catch (System.Data.SqlClient.SqlException e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion Sql Server en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);
			
	
				throw e;
			}
			catch (Exception e)
			{
				string[] cInformacionAdicional= new string [4]; 
				cInformacionAdicional [ 0 ]= "Excepcion generica en consulta BD -> " + e.TargetSite.ToString();
				cInformacionAdicional [ 1 ]= "TipoBD: " + eTipoBD;
				cInformacionAdicional [ 2 ]= "Cadena de Conexion: " + CadenaConexionParaLog();			

				cInformacionAdicional [ 3 ]= "Consulta : " + sConsulta; 

				Log.LogFormateado (cInformacionAdicional);			
	
				throw e;
			}
		
		} // Fin del método CargarDataTable [PUBLICO]


		/// <summary>Recibimos un data table y nos encargamos de insertar los datos en la 
		/// base de datos.</summary>
		/// <param name="objDataTableTabla">.</param>
		public void InsertarDataTable (DataTable objDataTableTabla)
		{
			// The table name goes straight into the INSERT, so the DataTable's TableName must be
			// the database table's name.
			string sNombreTabla= objDataTableTabla.TableName;

			// The columns are copied once. Each column's string form is used as its name, which
			// for a plain column is its ColumnName.
			ArrayList objArrayListColumnas= new ArrayList (objDataTableTabla.Columns);
			string sCadenaConsulta="";
			
			try
			{
				// Each row becomes its own INSERT, executed at once, with no transaction of its
				// own. If a later row fails, earlier rows stay inserted unless the caller began a
				// transaction with beginTransaction. An empty table executes nothing.
				foreach (DataRow rowFila in objDataTableTabla.Rows)
				{
					sCadenaConsulta= "INSERT INTO " + sNombreTabla + " (";

					//Todo de una vez, preparamos el INSERT para que quede bonito en el log cuando saltan excepciones
					foreach (Object oColumna in objArrayListColumnas)
					{
						string sColumna= System.Convert.ToString(oColumna);
						sCadenaConsulta+= sColumna+",";
					}
					// Drops the trailing comma. With columns A and B on table T, the text becomes
					// "INSERT INTO T (A,B) VALUES (" once the next line appends the opener.
					sCadenaConsulta= sCadenaConsulta.Substring (0, sCadenaConsulta.Length-1);
					sCadenaConsulta+= ") VALUES (";

					//Pegamos los values que habrá que meter
					foreach (Object oColumna in objArrayListColumnas)
					{
						object oValorColumna= rowFila [ System.Convert.ToString(oColumna) ];

                        // DBNull becomes the literal NULL whatever the column's type.
                        if (oValorColumna == System.DBNull.Value)
                        {
                            sCadenaConsulta += "NULL,";
                        }
                        else
                        {                        
							System.Type oTipoDatoColumna= objDataTableTabla.Columns [ System.Convert.ToString (oColumna) ].DataType;

							// Strings, numbers and dates are formatted by the dialect helper for
							// the active type, so quoting and date syntax follow eTipoBD. A row
							// ("x", 5) ends as INSERT INTO T (A,B) VALUES (TratarCadena's text for
							// x, TratarNumeroNonQuery's text for 5).
							if (oTipoDatoColumna.Equals (System.Type.GetType ("System.String")))
							{
								sCadenaConsulta += this.SQL.TratarCadena(  oValorColumna  );
							}
							else if (oTipoDatoColumna.Equals(System.Type.GetType("System.Int16")) || oTipoDatoColumna.Equals(System.Type.GetType("System.Int32")) ||
								oTipoDatoColumna.Equals(System.Type.GetType("System.Int64")) ||
								oTipoDatoColumna.Equals(System.Type.GetType("System.Decimal")) ||
								oTipoDatoColumna.Equals(System.Type.GetType("System.Double")))
							{
								sCadenaConsulta += this.SQL.TratarNumeroNonQuery(oValorColumna);
							}
							else if (oTipoDatoColumna.Equals (System.Type.GetType ("System.DateTime")))
							{
                                if (oValorColumna == System.DBNull.Value)
                                {
                                    sCadenaConsulta += this.SQL.TratarFecha(this.SQL.NuloFecha());
                                }
                                else
                                {
                                    sCadenaConsulta += this.SQL.TratarFecha(System.Convert.ToDateTime(oValorColumna));
                                }
							}
							sCadenaConsulta+= ",";
						}
					}

					// Replaces the last comma with the closing parenthesis before running the
					// statement.
					sCadenaConsulta= sCadenaConsulta.Substring (0, sCadenaConsulta.Length-1);
					sCadenaConsulta+= ")";
					this.ExecuteNonQuery (sCadenaConsulta);
				}
			}
			catch (Exception ex)
			{
				// The log shows the table name and the statement built so far, which is the
				// failing INSERT when execution failed. The exception is then rethrown.
				string[] cInformacionAdicional= new string [3]; 
				cInformacionAdicional [ 0 ]= "Error al insertar una DataTable en la Base de Datos, en la tabla " + sNombreTabla;
				cInformacionAdicional [ 1 ]= "SQL construido: ";
				cInformacionAdicional [ 2 ]= sCadenaConsulta;

				Log.LogFormateado (cInformacionAdicional);
				throw ex;
			}
		
		} // Fin del método InsertarDataTable [PUBLICO]


		/// <summary>Insertar en la base de datos una fila.</summary>
		/// <param name="sNombreTabla">.</param>
		/// <param name="objDataRow">.</param>
		public void InsertarDataRow (string sNombreTabla, DataRow objDataRow)		// Tiene que ser de una sola fila
		{
			// WHERE 2=1 never matches, so this loads only the table's columns and types, which
			// then decide how each value is formatted.
			string sConsulta= "SELECT * FROM " + sNombreTabla + " WHERE 2=1";
			DataTable dataTableRow= new DataTable (sNombreTabla);
			this.CargarDataTable (dataTableRow, sConsulta);
			// ItemArray is added by position, so the source row must list its values in the
			// database table's column order. More values than columns throws.
			dataTableRow.Rows.Add (objDataRow.ItemArray);
			// The one-row table goes through InsertarDataTable, so formatting and error logging
			// are the same as for whole tables.
			this.InsertarDataTable (dataTableRow);

		} // Fin del método InsertarDataRow [PUBLICO]


        /// <summary></summary>
        /// <param name="sNombreTabla">.</param>
        /// <param name="objDataRow">.</param>
		public void InsertarDataRowConAdaptador (string sNombreTabla, DataRow objDataRow)		// Tiene que ser de una sola fila
		{
			// Only Access is handled. For any other type the call returns without inserting
			// anything.
			if (IsAccess())
			{
				objBDAccess.InsertarDataRowConAdaptador (sNombreTabla, objDataRow);
			}

		} // Fin del método InsertarDataRowConAdaptador [PUBLICO]


		/// <summary>Inserta un fichero.</summary>
		/// <param name="sNombreTabla">.</param>
		/// <param name="sNombreCampoFichero">.</param>
		/// <param name="abFichero">.</param>
		/// <param name="objArrayListNombresClaves">.</param>
		/// <param name="objArrayListValoresClaves">.</param>
		public void InsertarFichero(string sNombreTabla, string sNombreCampoFichero, byte[] abFichero, ArrayList objArrayListNombresClaves, ArrayList objArrayListValoresClaves)
		{
			// Builds a SELECT of the key columns plus the file column, filtered by every key, so
			// the adapter can later write back the row it finds. Example: keys ID=7 and COD="A" on
			// table T with column F give "SELECT ID,COD,F FROM T WHERE " followed by the number
			// condition for ID, AND, and the string condition for COD.
			string sSQLSelect= "SELECT " ;
			foreach (string sNombreClave in objArrayListNombresClaves)
			{
				sSQLSelect+= sNombreClave+ ",";
			}
			sSQLSelect+= sNombreCampoFichero + " FROM " + sNombreTabla + " WHERE ";

			// The names list drives the loop. The values list needs at least as many entries or
			// indexing throws ArgumentOutOfRangeException, and a null value throws
			// NullReferenceException at GetType.
			for (int i= 0; i<objArrayListNombresClaves.Count;++i)
			{
				// The runtime type of each key value picks the formatter. Byte counts as numeric,
				// and any type not listed throws.
				Type ValorClaveType= objArrayListValoresClaves [ i ].GetType();

				if (ValorClaveType==typeof(String))
				{
					sSQLSelect+= objSQL.TratarCadena ((string) objArrayListNombresClaves [ i ], objArrayListValoresClaves [ i ]);
				}
				else if (ValorClaveType==typeof(Int16) || ValorClaveType==typeof(Int32) || ValorClaveType==typeof(Int64) 
					|| ValorClaveType==typeof(Double) || ValorClaveType==typeof(Decimal) || ValorClaveType==typeof(Byte))
				{
					sSQLSelect+= objSQL.TratarNumero ((string) objArrayListNombresClaves [ i ], objArrayListValoresClaves [ i ]);
				}
				else if (ValorClaveType==typeof(DateTime))
				{
					sSQLSelect+= objSQL.TratarFecha ((string) objArrayListNombresClaves [ i ], objArrayListValoresClaves [ i ]);
				}
				else
				{
					throw new Exception ("No se pudo insertar el fichero en BDD porque alguna clave no es de ningún tipo válido");
				}
				// AND goes between conditions, not after the last one.
				if (i < objArrayListNombresClaves.Count-1)
				{
					sSQLSelect += " AND ";
				}
			}

			if (IsAccess())
			{
				// Each provider branch runs the SELECT inside the current transaction if there is
				// one, puts the bytes into the first row's file column, and lets a command builder
				// write it back through Update. The row must already exist, and only the first
				// matching row changes.
				AdaptadorAccess objAdaptadorAccess= new AdaptadorAccess (sSQLSelect, (OleDbConnection) this.GetConexion(), (OleDbTransaction) this.getTransaction());
				DataTable dataTableFichero= new DataTable ();
				objAdaptadorAccess.CargarDataTable (dataTableFichero);
				// No matching row is an error, not an insert, because this method only updates an
				// existing record.
				if (dataTableFichero.Rows.Count ==0)
				{
					throw new Exception ("No se pudo insertar el fichero porque no existe ningún registro en la tabla " + sNombreTabla + " con esas claves");
				}
				dataTableFichero.Rows [ 0 ] [ sNombreCampoFichero ]= abFichero;
				objAdaptadorAccess.CommandBuilder ();
				objAdaptadorAccess.Update (dataTableFichero);
				return;
			}
			else if (IsOracle())
			{
				AdaptadorOracle objAdaptadorOracle= new AdaptadorOracle (sSQLSelect, GetConexion(), getTransaction());
				DataTable dataTableFichero= new DataTable ();
				objAdaptadorOracle.CargarDataTable (dataTableFichero);
				if (dataTableFichero.Rows.Count ==0)
				{
					throw new Exception ("No se pudo insertar el fichero porque no existe ningún registro en la tabla " + sNombreTabla + " con esas claves");
				}
				dataTableFichero.Rows [ 0 ] [ sNombreCampoFichero ]= abFichero;
				objAdaptadorOracle.CommandBuilder ();
				objAdaptadorOracle.Update (dataTableFichero);
				return;
			}
			else if (IsOracleMS())
			{
				// This branch and the two that follow cast the connection and transaction to their
				// provider's types. With no active transaction, getTransaction's null casts to
				// null.
				AdaptadorOracleMS objAdaptadorOracleMS= new AdaptadorOracleMS (sSQLSelect, (OracleConnection) this.GetConexion(), (OracleTransaction) this.getTransaction());
				DataTable dataTableFichero= new DataTable ();
				objAdaptadorOracleMS.CargarDataTable (dataTableFichero);
				if (dataTableFichero.Rows.Count ==0)
				{
					throw new Exception ("No se pudo insertar el fichero porque no existe ningún registro en la tabla " + sNombreTabla + " con esas claves");
				}
				dataTableFichero.Rows [ 0 ] [ sNombreCampoFichero ]= abFichero;
				objAdaptadorOracleMS.CommandBuilder ();
				objAdaptadorOracleMS.Update (dataTableFichero);
				return;
			}
			else if (IsOracleOleDB())
			{
				AdaptadorOracleOleDB objAdaptadorOracleOleDB= new AdaptadorOracleOleDB (sSQLSelect, (OleDbConnection) this.GetConexion(), (OleDbTransaction) this.getTransaction());
				DataTable dataTableFichero= new DataTable ();
				objAdaptadorOracleOleDB.CargarDataTable (dataTableFichero);
				if (dataTableFichero.Rows.Count ==0)
				{
					throw new Exception ("No se pudo insertar el fichero porque no existe ningún registro en la tabla " + sNombreTabla + " con esas claves");
				}
				dataTableFichero.Rows [ 0 ] [ sNombreCampoFichero ]= abFichero;
				objAdaptadorOracleOleDB.CommandBuilder ();
				objAdaptadorOracleOleDB.Update (dataTableFichero);
				return;
			}
			else if (IsSqlServer())
			{
				AdaptadorSqlServer objAdaptadorSqlServer= new AdaptadorSqlServer (sSQLSelect, (SqlConnection) this.GetConexion(), (SqlTransaction) this.getTransaction());
				DataTable dataTableFichero= new DataTable ();
				objAdaptadorSqlServer.CargarDataTable (dataTableFichero);
				if (dataTableFichero.Rows.Count ==0)
				{
					throw new Exception ("No se pudo insertar el fichero porque no existe ningún registro en la tabla " + sNombreTabla + " con esas claves");
				}
				dataTableFichero.Rows [ 0 ] [ sNombreCampoFichero ]= abFichero;
				objAdaptadorSqlServer.CommandBuilder ();
				objAdaptadorSqlServer.Update (dataTableFichero);
				return;
			}

			// Reached only when eTipoBD matches none of the five provider types.
			throw new Exception ("Exception:\nTipo Conexion Desconocido");

		} // Fin del método InsertarFichero [PUBLICO]


		/// <summary></summary>
		/// <param name="sNombreTabla">.</param>
		public void ConstruirTablaArbol(string sNombreTabla)
		{
			// Creates a tree table in which CodigoPadre references Codigo of the same table.
			// Constraint names are PK and FK followed by the table name, so table ARBOL gets
			// PKARBOL and FKARBOL. Types other than those below create nothing.
			string sSQL;
			if (IsAccess())
			{
				sSQL= "CREATE TABLE " + sNombreTabla + "(Codigo INTEGER,CodigoPadre INTEGER,Descripcion VARCHAR(255),Tipo VARCHAR(50),Visible INTEGER,DatosOpcionales1 VARCHAR(255),DatosOpcionales2 VARCHAR(255),DatosOpcionales3 VARCHAR(255),CONSTRAINT PK" + sNombreTabla + " PRIMARY KEY (Codigo),CONSTRAINT FK" + sNombreTabla + " FOREIGN KEY (CodigoPadre) REFERENCES " + sNombreTabla + "(Codigo))";
				this.ExecuteNonQuery(sSQL);
				return;
			}
			else if (IsOracle() || IsOracleMS() || IsOracleOleDB())
			{
				// The Oracle types cap Codigo and CodigoPadre at five digits (up to 99999) and
				// Visible at one digit.
				sSQL= "CREATE TABLE " + sNombreTabla + "(Codigo NUMBER(5),CodigoPadre NUMBER(5),Descripcion VARCHAR2(255),Tipo VARCHAR2(50),Visible NUMBER(1),DatosOpcionales1 VARCHAR2(255),DatosOpcionales2 VARCHAR2(255),DatosOpcionales3 VARCHAR2(255),CONSTRAINT PK" + sNombreTabla + " PRIMARY KEY (Codigo),CONSTRAINT FK" + sNombreTabla + " FOREIGN KEY (CodigoPadre) REFERENCES " + sNombreTabla + "(Codigo))";
				this.ExecuteNonQuery (sSQL);
				return;
			}
			else if (IsSqlServer())
			{
				// SQL Server uses INT columns. As in the other branches, the statement runs
				// through ExecuteNonQuery, so a failure is not logged here.
				sSQL= "CREATE TABLE " + sNombreTabla + "(Codigo INT,CodigoPadre INT,Descripcion VARCHAR(255),Tipo VARCHAR(50),Visible INT,DatosOpcionales1 VARCHAR(255),DatosOpcionales2 VARCHAR(255),DatosOpcionales3 VARCHAR(255),CONSTRAINT PK" + sNombreTabla + " PRIMARY KEY (Codigo),CONSTRAINT FK" + sNombreTabla + " FOREIGN KEY (CodigoPadre) REFERENCES " + sNombreTabla + "(Codigo))";
				this.ExecuteNonQuery (sSQL);
			}

		} // Fin del método ConstruirTablaArbol [PUBLICO]


		/// <summary></summary>
		public void CompactarBBDDAccess()
		{
			// Only acts for Access. Other types return without doing anything.
			if (IsAccess())
			{
				try
				{
					string cadConex= sCadenaConexion;
					// The connection is closed first, so this object doesn't hold the file open
					// while it is compacted and replaced.
					CerrarConexion();

					// 13 is the length of ";DATA SOURCE=", so Data keeps the string up to and
					// including that key and path takes the rest. Example: "Provider=X;Data
					// Source=C:\d\base.mdb" gives Data "Provider=X;Data Source=" and path
					// "C:\d\base.mdb".
					string Data= cadConex.Substring (0, cadConex.ToUpper().IndexOf(";DATA SOURCE=") + 13 );
					string path= cadConex.Substring (cadConex.ToUpper().IndexOf(";DATA SOURCE=") + 13 );

					// The copy's name puts Copia before the extension, so C:\d\base.mdb compacts
					// into C:\d\baseCopia.mdb. Everything after the key is taken as the path, so
					// no other key may follow Data Source.
					string aux1= path.Substring (0, path.ToUpper().IndexOf(".MDB"));
				
					string aux2= aux1 + "Copia.mdb";
				
					JetEngineClass objJetEngine= new JetEngineClass ();
					// The source keeps the full current connection string, password included. The
					// destination reuses its prefix with the copy's path and adds a Jet
					// OLEDB:Engine Type setting.
					objJetEngine.CompactDatabase (cadConex, Data + aux2 + ";Jet OLEDB:Engine Type=5");
					
					// The original file is deleted and the compacted copy moved to its name, then
					// the connection is reopened on the same path.
					System.IO.File.Delete(path);
					System.IO.File.Move (aux2, path);

					AbrirConexion();
				}
				catch (Exception e)
				{
					Log.LogException (e);
					throw e;
				}
			}

		} // Fin del método CompactarBBDDAccess [PUBLICO]


		/// <summary></summary>
		/// <returns></returns>
		public ArrayList NombresTablasMayusculas()
		{
			try
			{				
				// Delegates to the provider. ExisteTabla depends on the returned names being upper
				// case.
				return getDatabaseManager().NombresTablasMayusculas();

			}	
			catch (Exception e)
			{
				Log.LogException (e);
				throw e;
			}

		} // Fin del método NombresTablasMayusculas [PUBLICO]


		/// <summary></summary>
		/// <param name="sNombreTabla">.</param>
		/// <returns></returns>
		public ArrayList NombresColumnas(string sNombreTabla)
		{
			try
			{		
				if (IsAccess())
				{
					// Only the Access and OracleOleDB providers are asked. Oracle, OracleMS and
					// SQL Server get a not-implemented exception, which the catch below logs like
					// any other.
					return objBDAccess.NombresColumnas(sNombreTabla);
				}
				else if (IsOracleOleDB())
				{
					return objBDOracleOleDB.NombresColumnas(sNombreTabla);
				}
				else if (IsOracle() || IsOracleMS() || IsSqlServer())
				{
					throw new Exception ("Exception:\nNo implementado para este proveedor");
				}
				else
				{
					throw new BrariTorException (5);
				}
			}	
			catch (Exception e)
			{
				Log.LogException (e);
				throw e;
			}

		} // Fin del método NombresColumnas [PUBLICO]

		/// <summary></summary>
		/// <param name="sNombreTabla">.</param>
		/// <returns></returns>
		public bool ExisteTabla(string sNombreTabla)
		{
			// The name is upper-cased and looked up with ArrayList.Contains, which uses string
			// equality, so the match ignores case only because the list is upper case. Listing
			// errors are logged in NombresTablasMayusculas.
			ArrayList objArrayListTablas= NombresTablasMayusculas();

			if (objArrayListTablas.Contains(sNombreTabla.ToUpper()))
			{
				return true;
			}
			else
			{
				return false;
			}

		} // Fin del método ExisteTabla [PUBLICO]


		/// <summary></summary>
		/// <param name="sNombreTabla">.</param>
		/// <param name="sNombreColumna">.</param>
		/// <returns></returns>
		public long LongitudColumna(string sNombreTabla, string sNombreColumna)
		{
			try
			{	
				if (IsAccess())
				{
					// Same provider split as NombresColumnas, with the length value passed back
					// from the provider unchanged.
					return objBDAccess.LongitudColumna(sNombreTabla, sNombreColumna);
				}
				else if (IsOracleOleDB())
				{
					return objBDOracleOleDB.LongitudColumna(sNombreTabla, sNombreColumna);
				}
				else if (IsOracle() || IsOracleMS() || IsSqlServer())
				{
					throw new Exception ("Exception:\nNo implementado para este proveedor");
				}
				else
				{
					throw new BrariTorException (5);
				}
			}	
			catch (Exception e)
			{
				Log.LogException (e);
				throw e;
			}

		} // Fin del método LongitudColumna [PUBLICO]


		/// <summary></summary>
		/// <param name="sNombreTabla">.</param>
		/// <param name="sNombreColumna">.</param>
		/// <returns></returns>
		public Type TipoDatoColumna(string sNombreTabla, string sNombreColumna)
		{
            // Delegates with no catch, so failures are not logged here.
            return getDatabaseManager().TipoDatoColumna(sNombreTabla, sNombreColumna);

		} // Fin del método TipoDatoColumna [PUBLICO]


		/// <summary></summary>
		/// <param name="sPathNombreFicheroMdb">.</param>
		public static void CrearFicheroMdb (string sPathNombreFicheroMdb)
		{
			// Creates an empty Access file through ADOX only when none exists. An existing file is
			// left untouched, and being static the method uses no connection or instance state.
			if (!System.IO.File.Exists (sPathNombreFicheroMdb))
			{
				ADOX.Catalog obFichero= new CatalogClass();
				obFichero.Create ("Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + sPathNombreFicheroMdb);
			}

		} // Fin del método CrearFicheroMdb [PUBLICO]


		/// <summary></summary>
		/// <param name="objException">.</param>
		public static void TratarExcepciones (Exception objException)
		{
			// Rethrows the given exception unchanged, so the method never returns normally. A null
			// argument raises NullReferenceException.
			throw objException;

		} // Fin del método TratarExcepciones [PUBLICO]

		#endregion

		#region Metodos privados

		/// <summary>
		/// Every delegating method goes through this switch, so the result follows eTipoBD, not the
		/// field created last. If the type changed without reactivation, the matching field may be
		/// null and the caller fails with NullReferenceException. MySQL and other types throw.
		/// </summary>
		private DatabaseManager getDatabaseManager()
        {
            switch (eTipoBD)
            {
                case TipoBD.Access: return objBDAccess;
                case TipoBD.Oracle: return objBDOracle;
                case TipoBD.OracleMS: return objBDOracleMS;
                case TipoBD.OracleOleDB: return objBDOracleOleDB;
                case TipoBD.SQLServer: return objBDSqlServer;
                default: throw new Exception("Unknown database type");
            }
        }

		/// <summary>Devuelve la cadena de conexion sin las contraseñas, para escribirla en el log.</summary>
		/// <returns>.</returns>
		private string CadenaConexionParaLog()
		{
			// A null string stays null, so log lines built before any string is set still work.
			if (sCadenaConexion == null)
			{
				return null;
			}
			// Masks the value of any password or pwd key up to the next semicolon, ignoring case.
			// The key keeps its casing and any spaces before = are dropped. Example: "User
			// Id=u;Password=abc;" becomes "User Id=u;Password=****;", and "Jet OLEDB:Database
			// Password=x" is masked too, since the pattern is found inside the longer key.
			return System.Text.RegularExpressions.Regex.Replace (sCadenaConexion, @"(password|pwd)\s*=[^;]*", "$1=****", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

        public IDbTransaction getTransaction()
        {
            // The transaction lives in the active provider. Activating another type leaves any
            // open transaction with the old provider object, out of reach from here.
            return getDatabaseManager().getTransaction();
        }

        public void beginTransaction()
        {
            // Nested transactions are refused: a second begin before commit or rollback throws.
            if (getDatabaseManager().getTransaction() != null) {
                throw new Exception("Transaction already started !!!!");
            }
            getDatabaseManager().beginTransaction();
        }

        public void beginTransaction(bool readingLock)
        {
            if (getDatabaseManager().getTransaction() != null) {
                throw new Exception("Transaction already started !!!!");
            }
            // The readingLock flag is passed to the provider as it is, after the same
            // nested-transaction check as the parameterless overload.
            getDatabaseManager().beginTransaction(readingLock);
        }

        public void commitTransaction()
        {
            // Commit needs an open transaction from beginTransaction and throws otherwise.
            if (getDatabaseManager().getTransaction() == null) {
                throw new Exception("Transaction not started !!!!");
            }
            getDatabaseManager().commitTransaction();
        }

        public void rollbackTransaction()
        {
            // Same precondition as commitTransaction: rollback without an open transaction throws.
            if (getDatabaseManager().getTransaction() == null) {
                throw new Exception("Transaction not started !!!!");
            }
            getDatabaseManager().rollbackTransaction();
        }
        #endregion
    } // Fin de la clase BBDD

} // Fin del namespace Zalvovex.BasesDatos
