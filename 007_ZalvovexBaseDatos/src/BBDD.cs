using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Collections;
using System.Data;

using BrariTor;
using GarlaVan;
using GEnumerados = Zalvovex.TiposDatos.GEnumerados;

using Oracle.DataAccess.Client;
using System.Data.OleDb;
using System.Data.OracleClient;
using System.Data.SqlClient;

namespace Zalvovex.BaseDatos
{
	/// <summary>
	/// Métodos y funcionalidad comunes a todas las bases de datos
	/// </summary>
	public class BBDD
	{
		/// <summary>
		/// Maps each character to one byte. Convert.ToByte(char) throws OverflowException for
		/// characters above 255, so only Latin-1 text fits. The readers below turn each byte back
		/// into a char, so text within that range survives the round trip unchanged.
		/// </summary>
		private static byte[] StringToByteArray(string s)
		{
			// The array has one byte per character. "ACCESS" gives 6 bytes.
			byte[] t = new byte[s.Length];
			for (int i=0; i<s.Length;++i)
				t[i] = Convert.ToByte(s[i]);
			return t;
		}

		//****VARIABLES ESTATICAS CLASE BBDD****
		private static GEnumerados.TipoBD eTipoBD;
		/// <summary>
		/// All state is static, so a process holds only one active type and connection string at a
		/// time. Until LeerFicheroConexion, SetConexionManual or SetConexionInicializada runs,
		/// eTipoBD holds the enum's default value and sCadenaConexion is null.
		/// </summary>
		private static string sCadenaConexion;

		/// <summary>
		/// Devuelve la cadena de conexión con las contraseñas ocultas, para escribirla en el log.
		/// </summary>
		private static string CadenaParaLog()
		{
			// Null is returned rather than thrown, so the log lines can still be built before any
			// connection string is set.
			if (sCadenaConexion == null)
				return null;
			// Masks everything from the key up to the next semicolon and keeps the key's own
			// spelling. "User Id=a;Password=x;" becomes "User Id=a;Password=****;". "PWD = x"
			// becomes "PWD=****". The Jet form "Jet OLEDB:Database Password=abc;" also matches,
			// because it contains "Password".
			return Regex.Replace(sCadenaConexion, @"(Password|Pwd)\s*=[^;]*", "$1=****", RegexOptions.IgnoreCase);
		}

		#region Métodos de Conexión a la BD

		/// <summary>
		/// Crea el fichero de configuración que contiene la cadena de conexión. El directorio es
		/// c:\Zalvovex\Ejecutables\Conexiones\Directorio. Se cifran las cadenas de conexion y se guardan los
		/// claves de encripcion y si es Access, Oracle o Sql Server.
		/// </summary>
		/// <param name="eTipoBDIN"> Tipo de BD (Access, Oracle, Sql Server).</param>
		/// <param name="sCadenaIN"> Cadena de conexión completa.</param>
		/// <param name="sDirectorio"> Nombre del subdirectorio con el nombre elegido por el usuario.</param>
		public static void CrearFicheroConexion(GEnumerados.TipoBD eTipoBDIN,string sCadenaIN, string sDirectorio)
		{
			// Writes four files into one subfolder: Cadcox.dat holds the encrypted string, kiv.dat
			// the key, ivk.dat the IV and info.txt the type. LeerFicheroConexion needs all four
			// from the same call.
			byte[] t;
			// A new DESCryptoServiceProvider has its own generated key and IV. Cadcox.dat from one
			// call can only be decrypted with kiv.dat and ivk.dat from that same call.
			DESCryptoServiceProvider desCrypto = new DESCryptoServiceProvider();
			ICryptoTransform fromXmlSerial = desCrypto.CreateEncryptor();

			//CREA DIRECTORIOS SI NO EXISTEN
			DirectoryInfo dir=new DirectoryInfo(@"c:\ZALVOVEX\Ejecutables");
			// Each level is created in order, so the chain exists before the subfolder is created.
			if (!dir.Exists)
				dir.Create();

			dir=new DirectoryInfo(@"c:\ZALVOVEX\Ejecutables\Conexiones");
			if (!dir.Exists)
				dir.Create();

			// sDirectorio is appended as given. It becomes both the folder name and the name
			// LeerFicheroConexion must be given later.
			dir=new DirectoryInfo(@"c:\ZALVOVEX\Ejecutables\Conexiones\"+sDirectorio);
			if (!dir.Exists)
				dir.Create();

		
			//GRABAR CADENA CIFRADA
			FileStream fsCadena = new FileStream(@"C:\Zalvovex\Ejecutables\Conexiones\"+sDirectorio+"\\Cadcox.dat", FileMode.Create, FileAccess.ReadWrite);
			// This encrypts with the provider's default CBC mode and PKCS7 padding. A 50-byte
			// string gives 56 bytes of ciphertext. A 48-byte string also gives 56, because a full
			// padding block is added.
			CryptoStream csCadena=new CryptoStream(fsCadena, fromXmlSerial, CryptoStreamMode.Write);

			//GRABAR CLAVE Y VI
			FileStream fsKiv = new FileStream(@"C:\Zalvovex\Ejecutables\Conexiones\"+sDirectorio+"\\kiv.dat", FileMode.Create, FileAccess.ReadWrite);
			FileStream fsIvk = new FileStream(@"C:\Zalvovex\Ejecutables\Conexiones\"+sDirectorio+"\\ivk.dat", FileMode.Create, FileAccess.ReadWrite);
			// DES keys and IVs are both 8 bytes. The reader allocates exactly 8 bytes for each.
			fsKiv.Write(desCrypto.Key,0,8);
			fsIvk.Write(desCrypto.IV,0,8);


			//GRABAR FICHERO INDICADOR DE TIPO BD
			FileStream fsInfo=new FileStream(@"C:\Zalvovex\Ejecutables\Conexiones\"+sDirectorio+"\\info.txt", FileMode.Create, FileAccess.ReadWrite);
			// The reader takes only the text before the first CR, so the type word must come first
			// and match the reader's spelling exactly. Whatever follows "\r\n" is ignored on read.
			if (eTipoBDIN == GEnumerados.TipoBD.Access)
				t = StringToByteArray("ACCESS"+"\r\n"+"hola");
			else if (eTipoBDIN == GEnumerados.TipoBD.Oracle)
					t = StringToByteArray("ORACLE"+"\r\n"+"hola");
				else if (eTipoBDIN == GEnumerados.TipoBD.OracleMS)
						t = StringToByteArray("ORACLEMS"+"\r\n"+"hola");
					else if (eTipoBDIN == GEnumerados.TipoBD.OracleOleDB)
							t = StringToByteArray("ORACLEOLEDB"+"\r\n"+"hola");
						else if (eTipoBDIN == GEnumerados.TipoBD.SQLServer)
								t = StringToByteArray("SQLSERVER"+"\r\n"+"hola");
							else
								throw new Exception("Intentando crear conexion de tipo desconocido");
			// The type file is written before the string is encrypted. An unknown type therefore
			// throws before Cadcox.dat receives any data, although the files have already been
			// created.
			fsInfo.Write(t,0,t.Length);
			
			
			//CIFRAR Y GRABAR CADENA
			t = StringToByteArray(sCadenaIN);
			// Goes through StringToByteArray, so a character above 255 in the connection string
			// throws here.
			csCadena.Write(t,0,t.Length);
			// Closing the CryptoStream writes the final padded block. It must happen before
			// fsCadena is closed, or the file ends without that block and cannot be decrypted.
			csCadena.Close();
			fsCadena.Close();

			//CERRAR FICHERO INDICADOR DE TIPO BD
			fsInfo.Close();

			//CERRAR FICHEROS CLAVES
			fsKiv.Close();
			fsIvk.Close();
		}

		/// <summary>
		/// Carga el fichero de configuración que contiene la cadena de conexión y crea la conexión. El directorio es
		/// applicationpath\Conexiones\Directorio. Se descifran las cadenas de conexion leyendo las claves de encrpcion
		/// y el tipo de BD (Access, Oracle o Sql Server).
		/// </summary>
		/// <param name="sDirectorio"> Nombre del subdirectorio que el usuario elige en la apertura de base de datos.</param>
		public static void LeerFicheroConexion(string sDirectorio)
		{
			//LEER CLAVE Y VI
			FileStream fsKiv = new FileStream(Application.StartupPath+"\\Conexiones\\"+sDirectorio+"\\kiv.dat",FileMode.Open,FileAccess.Read);
			// Reads from Application.StartupPath\Conexiones\sDirectorio. CrearFicheroConexion
			// writes to the fixed c:\Zalvovex\Ejecutables\Conexiones, so the two only meet when
			// the program runs from c:\Zalvovex\Ejecutables.
			FileStream fsIvk = new FileStream(Application.StartupPath+"\\Conexiones\\"+sDirectorio+"\\ivk.dat",FileMode.Open,FileAccess.Read);
			// Sized to match the 8 bytes that CrearFicheroConexion writes for the key and for the
			// IV.
			byte[] bKiv = new byte[8];
			byte[] bIvk = new byte[8];
			fsKiv.Read(bKiv,0,8);
			fsIvk.Read(bIvk,0,8);
			

			////LEER TIPO BD
			FileStream fsInfo=new FileStream(Application.StartupPath+"\\Conexiones\\"+sDirectorio+"\\info.txt", FileMode.Open, FileAccess.Read);
			// Reads single bytes until CR (13) or end of file. Only the first line names the type.
			int iTipoBD = fsInfo.ReadByte();
			string sTipoBD="";
			byte b;
			// An empty file gives an empty sTipoBD, which falls through to the exception below.
			while (iTipoBD!=13 && iTipoBD!=-1)
				{
					b=(Byte)iTipoBD;
					sTipoBD=sTipoBD + (char)(b);
					iTipoBD=fsInfo.ReadByte();
				}
			// The comparison is exact and case-sensitive, and uses the same words
			// CrearFicheroConexion writes.
			if (sTipoBD =="ORACLE")
				eTipoBD=GEnumerados.TipoBD.Oracle;
			else if (sTipoBD=="ACCESS")
					eTipoBD=GEnumerados.TipoBD.Access;
				else if (sTipoBD=="ORACLEMS")
						eTipoBD=GEnumerados.TipoBD.OracleMS;
					else if (sTipoBD=="ORACLEOLEDB")
							eTipoBD=GEnumerados.TipoBD.OracleOleDB;
						else if (sTipoBD=="SQLSERVER")
								eTipoBD=GEnumerados.TipoBD.SQLServer;
							else
								throw new Exception("Error en LeerFicheroConexion. BD en fichero info.txt no es ACCESS, ORACLE ni SQLSERVER.");

			//DESCIFRAR FICHERO CADENA CONEXION
			//**************************************************************
			DESCryptoServiceProvider desCrypto = new DESCryptoServiceProvider();
			// The stored key and IV must be the pair written with Cadcox.dat. A mismatch normally
			// shows up as a CryptographicException while reading the last block.
			desCrypto.Key=bKiv;
			desCrypto.IV=bIvk;
			ICryptoTransform fromXmlSerial = desCrypto.CreateDecryptor();

			//ABRIR FICHERO CON LAS CADENAS
			FileStream fsCadena =new FileStream(Application.StartupPath+"\\Conexiones\\"+sDirectorio+"\\Cadcox.dat",FileMode.Open,FileAccess.Read);
			CryptoStream csCadena=new CryptoStream(fsCadena, fromXmlSerial, CryptoStreamMode.Read);

			//LEER CADENA
			sCadenaConexion="";
			// iTipoBD is reused here as the byte buffer for the decrypted stream. -1 marks the end
			// of the plaintext, after the padding has been removed.
			iTipoBD=csCadena.ReadByte();
			while (iTipoBD!=-1)
			{
				b=(Byte)iTipoBD;
				sCadenaConexion=sCadenaConexion  + (char)(b);
				iTipoBD=csCadena.ReadByte();
			}

			// Exceptions from reading or decrypting the files happen above this point. They are
			// outside the try below and are not logged here.
			csCadena.Close();
			fsKiv.Close();
			fsIvk.Close();
			fsInfo.Close();
			fsCadena.Close();
			//**************************************************************

			CorregirCadena(ref sCadenaConexion);

			//ABRIR CONEXION
			try
			{
				// CorregirCadena has already rewritten a relative Access path by this point, so
				// the connection string that is opened and logged is the corrected one.
				AbrirConexion();
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				// Each catch logs the type and the masked string, then throws the same exception.
				// The provider-specific catches must stay before the general Exception catch.
				string [] sExtra = {"Excepcion OleDb al abrir conexion -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo al abrir conexion -> "+ExcOracleNativo.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof al abrir  conexion -> "+ExcOracleMS.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion SqlServer al abrir  conexion -> "+ExcSqlClient.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcSqlClient, sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica al abrir conexion -> "+eGenerica.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(eGenerica, sExtra);
				throw eGenerica;
			}
		
		}

		/// <summary>
		/// Pasa a la cadena de Conexion recuperada del fichero de configuracion las correciones sólo a nivel estático
		/// de la ejecución actual. La ruta del application.path cambia en cada ejecución. Metodo para Access
		/// </summary>
		private static void CorregirCadena(ref string sCadena)
		{
			// sTemp has the same length as sCadena, so an index found in the lowercase copy cuts
			// the original string at the same place.
			string sTemp = sCadena.ToLower();

			//Controlando el application path en las conexiones a Access
			if (sTemp.EndsWith("data source=gx_data.mdb"))
			{
				// Only applies when the string ends with the bare file name.
				// "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=GX_DATA.mdb" becomes "...;Data
				// Source=" + StartupPath + "\GX_DATA.mdb". Any other string is left unchanged.
				int iInicioPath = sTemp.IndexOf("data source");
				string sCadenaInvariable = sCadena.Substring(0,iInicioPath);
				sCadena = sCadenaInvariable + "Data Source=" + Application.StartupPath + @"\GX_DATA.mdb";
			}

			return;
		}

		/// <summary>
		/// Construye una cadena de conexión completa a Oracle a partir del provider y los parametros de conexion (no separados por coma)
		/// </summary>
		public static string ConstruirCadenaConexion(GEnumerados.TipoBD eTipoBDCadena,string sUsuarioCad,string sPassCad,string sNomServicio)
		{
			// This overload is for Oracle types only. Access and SQL Server have their own
			// overloads and are rejected here.
			if (eTipoBDCadena == GEnumerados.TipoBD.Access)
				throw new Exception("Esta intentando crear una cadena de conexion ACCESS con la version BBDD.ConstruirCadenaConexion para ORACLE!");
			if (eTipoBDCadena == GEnumerados.TipoBD.SQLServer)
				throw new Exception("Esta intentando crear una cadena de conexion SQLSERVER con la version BBDD.ConstruirCadenaConexion para ORACLE!");

			// Only empty strings are rejected. A null argument is concatenated as an empty value.
			if (sUsuarioCad == "" || sPassCad == "" || sNomServicio == "")
				throw new Exception("Alguna de las cadenas enviadas a BBDD.ConstruirCadenaConexion esta vacia");
			
			// Oracle and OracleMS produce the same string. Only OracleOleDB adds the MSDAORA
			// provider.
			if (eTipoBDCadena == GEnumerados.TipoBD.Oracle)
                return "Data Source=" + sNomServicio + ";User Id=" + sUsuarioCad + ";Password=" + sPassCad + ";"; 
			else if (eTipoBDCadena == GEnumerados.TipoBD.OracleMS)
					return "Data Source="+sNomServicio+";User Id="+sUsuarioCad+";Password="+sPassCad+";";
				else if (eTipoBDCadena == GEnumerados.TipoBD.OracleOleDB)
						return "Provider=MSDAORA.1;Data Source="+sNomServicio+";User Id="+sUsuarioCad+";Password="+sPassCad+";";
					else
						throw new Exception("TipoBD desconocido en  BBDD.ConstruirCadenaConexion");	

		}

		

		/// <summary>
		/// Construye una cadena de conexión completa a Access a partir de la ruta del fichero de Access y la password(no separados por coma)
		/// </summary>
		public static string ConstruirCadenaConexion(GEnumerados.TipoBD eTipoBDCadena,string sArchivoCad, string sPassCad)
		{
			// After these two checks the type can only be Access. That is why the later conditions
			// only test the password.
			if (eTipoBDCadena == GEnumerados.TipoBD.SQLServer)
				throw new Exception("Esta intentando crear una cadena de conexion SQLSERVER con la version BBDD.ConstruirCadenaConexion para ACCESS!");
			if (eTipoBDCadena != GEnumerados.TipoBD.Access)
				throw new Exception("Esta intentando crear una cadena de conexion ORACLE con la version BBDD.ConstruirCadenaConexion para ACCESS!");

			if (sArchivoCad == "")
				throw new Exception("La cadena q contien el fichero de ACCESS BBDD.ConstruirCadenaConexion esta vacia");

			// With a password, the Jet password entry is placed before Data Source, so in both
			// forms the file path stays last. CompactarBBDDAccess relies on that, because it takes
			// everything after ";Data Source=" as the file name.
			if (eTipoBDCadena == GEnumerados.TipoBD.Access && sPassCad == "")
				return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+sArchivoCad;
			else if (eTipoBDCadena == GEnumerados.TipoBD.Access && sPassCad != "")
					return "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password="+sPassCad+";Data Source="+sArchivoCad;
						else
							throw new Exception("TipoBD desconocido en  BBDD.ConstruirCadenaConexion");
		}



		
		/// <summary>
		/// Construye una cadena de conexión completa a Sql Server a partir del servicio, la base de Datos, usuario y contraseña(no separados por coma)
		/// </summary>
		/// <param name="eTipoBDCadena">Tipo de BD; debe ser Sql Server.</param>
		/// <param name="sUsuarioCad">Cadena de usuario de conexion.</param>
		/// <param name="sPassCad">Contraseña del usuario.</param>
		/// <param name="sDataSource">Servicio configurado en sql server.</param>
		/// <param name="sCatalog">Base de datos sobre la que trabajar.</param>
		public static string ConstruirCadenaConexion(GEnumerados.TipoBD eTipoBDCadena,string sUsuarioCad,string sPassCad,string sDataSource, string sCatalog)
		{
			// A user of "windows", in any case, selects integrated security and ignores sPassCad.
			// Any other user name is sent with its password. Any other type throws
			// BrariTorException.
			if (eTipoBDCadena == GEnumerados.TipoBD.SQLServer)
				//construye la cadena de conexion
				if (sUsuarioCad.ToLower().Equals("windows"))
					return "workstation id=localhost;packet size=8192;Integrated Security=SSPI;persist security info=False;Data Source="+
						sDataSource+";Initial Catalog="+sCatalog+";";
				else
					return "workstation id=localhost;packet size=8192;Integrated Security=false;persist security info=False;Data Source="+
						sDataSource+";Initial Catalog="+sCatalog+";User Id="+sUsuarioCad+";Password="+sPassCad+";";
			else
				throw new BrariTorException(1);
		}



		

		/// <summary>
		/// Establece la cadena de conexion de manera manual. Se usa cuando se crean informes basados en IExportDesing.
		/// </summary>
		public static void SetConexionManual(string sCadenaConexionIN, GEnumerados.TipoBD eTipoBDIN)
		{
			// Both values are stored before opening, so they stay in place even if AbrirConexion
			// throws.
			sCadenaConexion = sCadenaConexionIN;
			eTipoBD = eTipoBDIN;
			try
			{
				AbrirConexion();
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb al abrir conexion -> "+ExcOleDb.TargetSite.ToString(),
									   "TipoBD: "+eTipoBD,
									   "Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo al abrir conexion -> "+ExcOracleNativo.TargetSite.ToString(),
									   "TipoBD: "+eTipoBD,
									   "Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}						
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsoft al abrir  conexion -> "+ExcOracleMS.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlServer)
			{
				string [] sExtra = {"Excepcion SQL Server al abrir  conexion -> "+ExcSqlServer.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(ExcSqlServer, sExtra);
				throw ExcSqlServer;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica al abrir conexion -> "+eGenerica.TargetSite.ToString(),
									   "TipoBD: "+eTipoBD,
									   "Cadena de Conexion: "+CadenaParaLog()};
				Log.LogException(eGenerica,sExtra);
				throw eGenerica;
			}
		}

		
		/// <summary>
		/// Establece una conexión ya instanciada.
		/// </summary>
		/// <param name="oConexion">Conexión instanciada</param>
		/// <param name="eTipoBDIN">Tipo de la conexión. Enumerado</param>
		public static void SetConexionInicializada(Object oConexion, GEnumerados.TipoBD eTipoBDIN)
		{
			// eTipoBD must be set first, because the IsXxx checks below read it.
			eTipoBD = eTipoBDIN;
			// oConexion must be the concrete class for the type given. Otherwise the cast throws
			// InvalidCastException. Access and OracleOleDB both expect an OleDbConnection.
			if (IsAccess())
			{
				// The stored string comes from the connection itself, so GetCadenaConexion and the
				// log lines reflect the instance that was passed in.
				sCadenaConexion = ((OleDbConnection)oConexion).ConnectionString;
				BDAccess.AsignarConexion((OleDbConnection)oConexion);
			}
			else if (IsOracle())
			{
				sCadenaConexion = ((Oracle.DataAccess.Client.OracleConnection)oConexion).ConnectionString;
				BDOracle.AsignarConexion((Oracle.DataAccess.Client.OracleConnection)oConexion);
			}
			else if (IsOracleMS())
			{
				sCadenaConexion = ((System.Data.OracleClient.OracleConnection)oConexion).ConnectionString;
				BDOracleMS.AsignarConexion((System.Data.OracleClient.OracleConnection)oConexion);
			}
			else if (IsOracleOleDB())
			{
				sCadenaConexion = ((OleDbConnection)oConexion).ConnectionString;
				BDOracleOleDB.AsignarConexion((OleDbConnection)oConexion);
			}
			else if (IsSqlServer())
			{
				sCadenaConexion = ((System.Data.SqlClient.SqlConnection)oConexion).ConnectionString;
				BDSqlServer.AsignarConexion((System.Data.SqlClient.SqlConnection)oConexion);
			}
			else
				throw new Exception("Exception:\nTipo Conexion Desconocido");
		}


		/// <summary>
		/// Abre una conexion con la BD que tenga almacenada la clase BBDD.
		/// </summary>
		public static void AbrirConexion()
		{
			// Sends the stored string to the class for the current type. An unset or unknown type
			// throws.
			if (IsAccess())
			{
				BDAccess.AbrirConexion(sCadenaConexion);
			}
			else if (IsOracle())
				BDOracle.AbrirConexion(sCadenaConexion);
			else if (IsOracleMS())
				BDOracleMS.AbrirConexion(sCadenaConexion);
			else if (IsOracleOleDB())
				BDOracleOleDB.AbrirConexion(sCadenaConexion);
			else if (IsSqlServer())
				BDSqlServer.AbrirConexion(sCadenaConexion);
			else
				throw new Exception("Exception:\nTipo Conexion Desconocido");
		}

		/// <summary>
		/// Abre la conexión instanciada en BBDD
		/// </summary>
		public static void AbrirConexionInstanciada()
		{
			// Within this class, only this method takes the lock on typeof(BBDD). It serialises
			// concurrent calls to this method only.
			lock(typeof(BBDD))
			{
				if (IsAccess())
					BDAccess.AbrirConexion();
				else if (IsOracle())
					BDOracle.AbrirConexion();
				else if (IsOracleMS())
					BDOracleMS.AbrirConexion();
				else if (IsOracleOleDB())
					BDOracleOleDB.AbrirConexion();
				else if (IsSqlServer())
					BDSqlServer.AbrirConexion();
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}//Fin lock(typeof(BBDD))
		}

		/// <summary>
		/// Cierra la conexión activa en BBDD.
		/// </summary>
		public static void CerrarConexion()
		{
			// Closes through the class for the current type. The stored string and type are kept,
			// so AbrirConexion can reopen later.
			if (IsAccess())
			{
				BDAccess.CerrarConexion();
			}
			else if (IsOracle())
			{
				BDOracle.CerrarConexion();
			}
			else if (IsOracleMS())
			{
				BDOracleMS.CerrarConexion();
			}
			else if (IsOracleOleDB())
			{
				BDOracleOleDB.CerrarConexion();
			}
			else if (IsSqlServer())
			{
				BDSqlServer.CerrarConexion();
			}
			else
				throw new Exception("Exception:\nTipo Conexion Desconocido");
		}

		#endregion

		#region Setters y Getters de la clase BBDD


		public static string GetCadenaConexion()
		{
			return sCadenaConexion;
		}

		/// <summary>
		/// Returns the enum member name, for example "SQLServer", not the word stored in info.txt.
		/// </summary>
		public static string GetTipoBD ()
		{
			return Convert.ToString(eTipoBD);
		}

		public static bool IsAccess()
		{
			if (eTipoBD == GEnumerados.TipoBD.Access)
				return true;
			else
				return false;
		}

		public static bool IsOracle()
		{
			if (eTipoBD == GEnumerados.TipoBD.Oracle)
				return true;
			else
				return false;
		}

		public static bool IsOracleMS()
		{
			if (eTipoBD == GEnumerados.TipoBD.OracleMS)
				return true;
			else
				return false;
		}

		public static bool IsOracleOleDB()
		{
			if (eTipoBD == GEnumerados.TipoBD.OracleOleDB)
				return true;
			else
				return false;
		}

		public static bool IsSqlServer()
		{
			if (eTipoBD == GEnumerados.TipoBD.SQLServer)
				return true;
			else
				return false;
		}
		#endregion

		#region Sobrecarga del metodo IsNulo General
		/// <summary>
		/// For numbers, zero counts as null.
		/// </summary>
		private static bool IsNuloPriv(long iNumero)
		{
			if ((iNumero==0) || (iNumero.Equals(DBNull.Value)))
				return true;
			else
				return false;
		}
		private static bool IsNuloPriv(float iNumero)
		{
			if ((iNumero==0) || (iNumero.Equals(DBNull.Value)))
				return true;
			else
				return false;
		}
		private static bool IsNuloPriv(double iNumero)
		{
			if ((iNumero==0) || (iNumero.Equals(DBNull.Value)))
				return true;
			else
				return false;
		}
		private static bool IsNuloPriv(decimal iNumero)
		{
			if ((iNumero==0) || (iNumero.Equals(DBNull.Value)))
				return true;
			else
				return false;
		}
		/// <summary>
		/// A string that is empty or only whitespace counts as null.
		/// </summary>
		private static bool IsNuloPriv(string sCadena)
		{
			if ((sCadena.Equals(DBNull.Value)) || (sCadena.Trim() == ""))
				return true;
			return false;
		}

		/// <summary>
		/// A date counts as null when it is 1 January of year 1, 100 or 1753. &amp;&amp; binds
		/// tighter than ||, so the day and month tests apply to all three years.
		/// </summary>
		private static bool IsNuloPriv(DateTime dFecha)
		{
			//En Access el valor nulo en las fechas es (DateTime).Value = 1 de enero del año 100
			//En Sql Server el valor nulo en las fechas es (DateTime).Value = 1 de enero de 1753
			if ( (dFecha.Day.Equals(1)) &&
				(dFecha.Month.Equals(1)) &&
				((dFecha.Year.Equals(100)) ||
				(dFecha.Year.Equals(1)) ||
				(dFecha.Year.Equals(1753))) ||
				(dFecha.Equals(DBNull.Value))) 
				return true;
			else
				return false;
		}


		#endregion

		// Realiza la comprobación de Nulidad de un campo, dependiendo de su tipo.
		public static bool IsNulo(Object oDato,System.Type objType)
		{
			// null and DBNull are null for every type. An int value is widened to Int64, so 0
			// counts as null. A Type other than int, double, decimal, string or DateTime throws,
			// even when the value is not null.
			if (oDato == DBNull.Value || oDato ==null)
				return true;
			else if (objType.Equals(typeof(int)))
				return IsNuloPriv(Convert.ToInt64(oDato));
			else if (objType.Equals(typeof(double)))
				return IsNuloPriv(Convert.ToDouble(oDato));
			else if (objType.Equals(typeof(decimal)))
				return IsNuloPriv(Convert.ToDecimal(oDato));
			else if (objType.Equals(typeof(System.String)))
				return IsNuloPriv(Convert.ToString(oDato));
			else if (objType.Equals(System.Type.GetType("System.DateTime")))
				return IsNuloPriv(Convert.ToDateTime(oDato));
			else throw new Exception("Tipo no reconocido por la funcion IsNulo");
		}

		#region Métodos de query y devolución de valores desde la BD
		

		/// <summary>
		/// Ejecuta una consulta de actualización de datos como DELETE, INSERT o UPDATE.
		/// </summary>
		/// <param name="sConsulta">String con la consulta SQL.</param>
		/// <returns>Número de filas afectadas.</returns>
		public static int ExecuteNonQuery(string sConsulta)
		{
			
			// Unlike the other query methods, this one does not catch or log. Provider exceptions
			// reach the caller directly.
			if (IsAccess())
			{
				return BDAccess.ExecuteNonQuery(sConsulta);
			}
			else if (IsOracle())
				return BDOracle.ExecuteNonQuery(sConsulta);
			else if (IsOracleMS())
				return BDOracleMS.ExecuteNonQuery(sConsulta);
			else if (IsOracleOleDB())
				return BDOracleOleDB.ExecuteNonQuery(sConsulta);
			else if (IsSqlServer())
				return BDSqlServer.ExecuteNonQuery(sConsulta);
			else
				throw new Exception("Exception:\nTipo Conexion Desconocido");
		}
		
		/// <summary>
		/// Ejecuta una consulta que devuelve un único valor (Ej: select avg(valor) from EntradaMemoric.
		/// </summary>
		/// <param name="sConsulta">String con la consulta SQL.</param>
		/// <returns>Objeto con la respuesta de la consulta (consulta.Tostring())</returns>
		public static object ExecuteScalar(string sConsulta)
		{
			// The query wrappers below share one pattern. They dispatch on the current type, then
			// log the type, the masked connection string and the query text before throwing the
			// same exception again.
			try
			{
				if (IsAccess())
				{
					return BDAccess.ExecuteScalar(sConsulta);
				}
				else if (IsOracle())
					return BDOracle.ExecuteScalar(sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.ExecuteScalar(sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.ExecuteScalar(sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.ExecuteScalar(sConsulta);
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlServer)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlServer.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcSqlServer, sExtra);
				throw ExcSqlServer;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(eGenerica,sExtra);
				throw eGenerica;
			}
		}

		/// <summary>
		/// Ejecuta una consulta que devuelve un único valor (Ej: select avg(valor) from EntradaMemoric.
		/// tipo devuelto: Int32
		/// </summary>
		/// <param name="sConsulta">String con la consulta SQL.</param>
		/// <returns>Objeto con la respuesta de la consulta convertido en int.</returns>
		public static int ExecuteInt(string sConsulta)
		{
			try
			{
				if (IsAccess())
					return BDAccess.ExecuteInt(sConsulta);
				else if (IsOracle())
					return BDOracle.ExecuteInt(sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.ExecuteInt(sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.ExecuteInt(sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.ExecuteInt(sConsulta);
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog(),
									"Consulta : "+sConsulta};
				Log.LogException(ExcSqlClient, sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(eGenerica,sExtra);
				throw eGenerica;
			}
		}

		/// <summary>
		/// Ejecuta una consulta que devuelve un único valor (Ej: select avg(valor) from EntradaMemoric.
		/// Devuelve tipo Int64
		/// </summary>
		/// <param name="sConsulta">String con la consulta SQL.</param>
		/// <returns>Objeto con la respuesta de la consulta convertido en Int64.</returns>
		public static long ExecuteInt64(string sConsulta)
		{
			try
			{
				if (IsAccess())
					return BDAccess.ExecuteInt64(sConsulta);
				else if (IsOracle())
					return BDOracle.ExecuteInt64(sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.ExecuteInt64(sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.ExecuteInt64(sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.ExecuteInt64(sConsulta);
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog(),
									"Consulta : "+sConsulta};
				Log.LogException(ExcSqlClient, sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(eGenerica,sExtra);
				throw eGenerica;
			}
		}

		/// <summary>
		/// Ejecuta una consulta que devuelve un único valor (Ej: select avg(valor) from EntradaMemoric.
		/// Devuelve tipo Decimal
		/// </summary>
		/// <param name="sConsulta">String con la consulta SQL.</param>
		/// <returns>Objeto con la respuesta de la consulta convertido en Decimal.</returns>
		public static decimal ExecuteDecimal(string sConsulta)
		{
			try
			{
				if (IsAccess())
					return BDAccess.ExecuteDecimal(sConsulta);
				else if (IsOracle())
					return BDOracle.ExecuteDecimal(sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.ExecuteDecimal(sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.ExecuteDecimal(sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.ExecuteDecimal(sConsulta);
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog(),
									"Consulta : "+sConsulta};
				Log.LogException(ExcSqlClient, sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(eGenerica,sExtra);
				throw eGenerica;
			}
		}

		/// <summary>
		/// Ejecuta una consulta que devuelve un único valor (Ej: select avg(valor) from EntradaMemoric.
		/// Devuelve tipo String
		/// </summary>
		/// <param name="sConsulta">String con la consulta SQL.</param>
		/// <returns>Objeto con la respuesta de la consulta convertido en String.</returns>
		public static string ExecuteString(string sConsulta)
		{
			try
			{
				if (IsAccess())
					return BDAccess.ExecuteString(sConsulta);
				else if (IsOracle())
					return BDOracle.ExecuteString(sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.ExecuteString(sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.ExecuteString(sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.ExecuteString(sConsulta);
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog(),
									"Consulta : "+sConsulta};
				Log.LogException(ExcSqlClient, sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(eGenerica,sExtra);
				throw eGenerica;
			}
		}
		
		/// <summary>
		/// Ejecuta una consulta que devuelve un único valor (Ej: select avg(valor) from EntradaMemoric.
		/// Devuelve tipo DateTime
		/// </summary>
		/// <param name="sConsulta">String con la consulta SQL.</param>
		/// <returns>Objeto con la respuesta de la consulta convertido en DateTime.</returns>
		public static DateTime ExecuteDateTime(string sConsulta)
		{
			try
			{
				if (IsAccess())
					return BDAccess.ExecuteDateTime(sConsulta);
				else if (IsOracle())
					return BDOracle.ExecuteDateTime(sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.ExecuteDateTime(sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.ExecuteDateTime(sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.ExecuteDateTime(sConsulta);
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOleDb,sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleNativo, sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(ExcOracleMS, sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
									"TipoBD: "+eTipoBD,
									"Cadena de Conexion: "+CadenaParaLog(),
									"Consulta : "+sConsulta};
				Log.LogException(ExcSqlClient, sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogException(eGenerica,sExtra);
				throw eGenerica;
			}
		}
		
		#endregion

		#region Métodos de manejo de DataTable y DataSet
		/// <summary>
		/// Rellena en dataset volcando en la tabla "Table" el resultado de la consulta.
		/// </summary>
		/// <param name="objDataSet">Dataset en el que desea volcar el resultado.</param>
		/// <param name="sConsulta">Consulta SQL con el resultado que desea ver en el dataset.</param>
		public static int CargarDataSet(DataSet objDataSet, string sConsulta)
		{
			try
			{
				if (IsAccess())
					return BDAccess.CargarDataSet(objDataSet, sConsulta);
				else if (IsOracle())
					return BDOracle.CargarDataSet(objDataSet, sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.CargarDataSet(objDataSet, sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.CargarDataSet(objDataSet, sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.CargarDataSet(objDataSet, sConsulta);
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				// The DataSet and DataTable wrappers log only these context lines through
				// LogFormateado. The exception itself is not passed to the log and reaches the
				// caller unchanged.
				Log.LogFormateado(sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw eGenerica;
			}
			
		}

		
		/// <summary>
		/// Rellena en dataset pasado como parámetro volcando en la tabla de nombre sNombre el resultado de la consulta.
		/// </summary>
		/// <param name="objDataSet">Dataset en el que desea volcar el resultado.</param>
		/// <param name="sConsulta">Consulta SQL con el resultado que desea ver en el dataset.</param>
		/// <param name="sNombre">Nombre de la tabla dentro del dataset que quiere que se cree.</param>
		public static int CargarDataSet(DataSet objDataSet, string sConsulta, string sNombre)
		{
			try
			{
				if (IsAccess())
					return BDAccess.CargarDataSet(objDataSet, sConsulta, sNombre);
				else if (IsOracle())
					return BDOracle.CargarDataSet(objDataSet, sConsulta, sNombre);
				else if (IsOracleMS())
					return BDOracleMS.CargarDataSet(objDataSet, sConsulta, sNombre);
				else if (IsOracleOleDB())
					return BDOracleOleDB.CargarDataSet(objDataSet, sConsulta, sNombre);
				else if (IsSqlServer())
					return BDSqlServer.CargarDataSet(objDataSet, sConsulta, sNombre);
				else 
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw eGenerica;
			}
		}

		/// <summary>
		/// Rellena en datatable pasado como parámetro el resultado de la consulta.
		/// </summary>
		/// <param name="objDataTable">DataTable en el que desea volcar el resultado.</param>
		/// <param name="sConsulta">Consulta SQL con el resultado que desea ver en el dataset.</param>
		/// <returns>Número de filas del select</returns>
		public static int CargarDataTable(DataTable objDataTable, string sConsulta)
		{
			try
			{
				if (IsAccess())
					return BDAccess.CargarDataTable(objDataTable, sConsulta);
				else if (IsOracle())
					return BDOracle.CargarDataTable(objDataTable, sConsulta);
				else if (IsOracleMS())
					return BDOracleMS.CargarDataTable(objDataTable, sConsulta);
				else if (IsOracleOleDB())
					return BDOracleOleDB.CargarDataTable(objDataTable, sConsulta);
				else if (IsSqlServer())
					return BDSqlServer.CargarDataTable(objDataTable, sConsulta);
				else 
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw eGenerica;
			}
		}

		
		/// <summary>
		/// Rellena en datatable pasado como parámetro el resultado de la consulta.
		/// </summary>
		/// <param name="objDataTable">DataTable en el que desea volcar el resultado.</param>
		/// <param name="sConsulta">Consulta SQL con el resultado que desea ver en el dataset.</param>
		/// <param name="sNombre">Nombre del datatable en el que vuelca el resultado.</param>
		public static int CargarDataTable(DataTable objDataTable, string sConsulta, string sNombre)
		{
			try
			{
				if (IsAccess())
					return BDAccess.CargarDataTable(objDataTable, sConsulta, sNombre);
				else if (IsOracle())
					return BDOracle.CargarDataTable(objDataTable, sConsulta, sNombre);
				else if (IsOracleMS())
					return BDOracleMS.CargarDataTable(objDataTable, sConsulta, sNombre);
				else if (IsOracleOleDB())
					return BDOracleOleDB.CargarDataTable(objDataTable, sConsulta, sNombre);
				else if (IsSqlServer())
					return BDSqlServer.CargarDataTable(objDataTable, sConsulta, sNombre);
				else 
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (System.Data.OleDb.OleDbException ExcOleDb)
			{
				string [] sExtra = {"Excepcion OleDb en consulta BD -> "+ExcOleDb.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOleDb;
			}
			catch (Oracle.DataAccess.Client.OracleException ExcOracleNativo)
			{
				string [] sExtra = {"Excepcion Oracle Nativo en consulta BD -> "+ExcOracleNativo.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleNativo;
			}
			catch (System.Data.OracleClient.OracleException ExcOracleMS)
			{
				string [] sExtra = {"Excepcion Oracle Microsof en consulta BD -> "+ExcOracleMS.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcOracleMS;
			}
			catch (System.Data.SqlClient.SqlException ExcSqlClient)
			{
				string [] sExtra = {"Excepcion Sql Server en consulta BD -> "+ExcSqlClient.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw ExcSqlClient;
			}
			catch (Exception eGenerica)
			{
				string [] sExtra = {"Excepcion generica en consulta BD -> "+eGenerica.TargetSite.ToString(),
								   "TipoBD: "+eTipoBD,
								   "Cadena de Conexion: "+CadenaParaLog(),
								   "Consulta : "+sConsulta};
				Log.LogFormateado(sExtra);
				throw eGenerica;
			}
		}
		
		/// <summary>
		/// Inserta el contenido de una datatable pasada como parámetro todo de golpe sin loads intermedios en la tabla de la BD especificada.
		/// Importante: La ordenacion de los campos en la tabla debe ser exactamente la misma.
		/// </summary>
		/// <param name="objDataTableTabla"> DataTable que contiene las filas a insertar</param>
		/// <param name="sNombreTabla">Nombre de la tabla en la BD donde se desean insertar los datos</param>
		/// <param name="objArrayListCamposDataTable">ArrayList con los nombres de los campos que quiere insertar (no significa que no pueda omitirse alguno expresamente)</param>
		/// <param name="objArrayListCamposTablaSQL">ArrayList con los nombres del campo correspondiente en la tabla.</param>
		/// <param name="objTransaccionT">transaccion en la que se encapsulan los inserts.</param>
		/// <returns>Número de filas insertadas</returns>
		public static int InsertarDataTable(DataTable objDataTableTabla, string sNombreTabla, ArrayList objArrayListCamposDataTable, ArrayList objArrayListCamposTablaSQL, Transaccion objTransaccionT)
		{
			// sCampo keeps the last name read, so the ArgumentException log below can name it.
			string sSQL ="";
			string sDataType;
			Object oValorCampo;
			string sCampo = "NO INICIALIZADO";		

			// Column names are taken from objArrayListCamposTablaSQL and values from
			// objArrayListCamposDataTable, paired by position. A count mismatch throws before any
			// row is inserted.
			if (objArrayListCamposDataTable.Count != objArrayListCamposTablaSQL.Count)
				throw new FormatException("No coincide el número de columnas a insertar en la BDD");

			try
			{
				foreach (DataRow objDataRowFila in objDataTableTabla.Rows)
				{
					// Builds one INSERT statement per row and sends each one through
					// objTransaccionT, so every statement in the loop runs in that transaction.
					sSQL="INSERT INTO "+sNombreTabla+" (";
					foreach (object oNombreCampo in objArrayListCamposTablaSQL)
					{
						sCampo = Convert.ToString(oNombreCampo);
						sSQL = sSQL+sCampo+",";
					}
					// Removes the trailing comma. "INSERT INTO T (A,B," becomes "INSERT INTO T
					// (A,B".
					sSQL=sSQL.Substring(0,sSQL.Length-1);
					sSQL = sSQL + ") VALUES (";
					foreach (object oNombreCampo in objArrayListCamposDataTable)
					{
						oValorCampo = objDataRowFila[Convert.ToString(oNombreCampo)];
						sDataType = Convert.ToString(objDataTableTabla.Columns[Convert.ToString(oNombreCampo)].DataType);
						// Only String, Int64, Decimal and DateTime columns produce value text. Any
						// other type, such as Int32 or Boolean, adds only the separating comma.
						if (sDataType == "System.String")
							sSQL=sSQL+SQL.TratarCadena(oValorCampo);
						else if (sDataType == "System.Int64" || sDataType == "System.Decimal")
							sSQL = sSQL +SQL.TratarNumeroInsert(oValorCampo);
						else if (sDataType =="System.DateTime")
						{
							// A null date is written as the value from SQL.NuloFecha, not as SQL
							// NULL.
							if (oValorCampo == (object)DBNull.Value)
								sSQL=sSQL+SQL.TratarFecha((object)SQL.NuloFecha());
							else
								sSQL = sSQL +SQL.TratarFecha((object)Convert.ToDateTime(oValorCampo));
						}
						sSQL=sSQL+",";
					}//foreach columnas
					sSQL=sSQL.Substring(0,sSQL.Length-1);
					sSQL=sSQL+")";
					// The first failing row stops the loop. Earlier rows have already been sent
					// through the same transaction.
					objTransaccionT.ExecuteNonQuery(sSQL);
				}//foreach
			}
			catch (ArgumentException eArgumento)
			{
				// The DataRow and column indexers throw ArgumentException for an unknown column
				// name. This catch must stay before the general one.
				string [] sExtra = {"Error. El campo "+ Convert.ToString(sCampo)+" no pertenece a la DataTable"};
				Log.LogFormateado(sExtra);
				throw eArgumento;
			}
			catch (Exception eInsercion)
			{
				string [] sExtra = {"Error al insertar una DataTable en la Base de Datos, en la tabla "+ sNombreTabla,
									   "SQL construido: ",
									   sSQL };
				Log.LogFormateado(sExtra);
				throw eInsercion;
			}
			// Returns the DataTable's row count. The method only gets here when every row was sent
			// without an exception.
			return objDataTableTabla.Rows.Count;
		}//InsertarDataTable

		/// <summary>
		/// Inserta el contenido de una datatable pasada como parámetro todo de golpe sin loads intermedios en la misma tabla que la DataTable indica
		/// Importante: La ordenacion de los campos en la tabla debe ser exactamente la misma.
		/// </summary>
		/// <param name="objDataTableTabla"> DataTable que contiene las filas a insertar</param>
		/// <param name="objTransaccionT">transaccion en la que se encapsulan los inserts.</param>
		public static void InsertarDataTable(DataTable objDataTableTabla, Transaccion objTransaccionT)
		{

			// The DataTable's name is used as the database table name, so the two must match.
			string sNombreTabla = objDataTableTabla.TableName;
			
			
			// Every DataTable column is inserted. Convert.ToString on a DataColumn is relied on to
			// give its column name, so DataTable column names must match the table's column names.
			ArrayList objArrayListCampos = new ArrayList(objDataTableTabla.Columns);
			
			string sSQL = "";

			try
			{
				string sDataType;
				Object oValorCampo;
				foreach (DataRow objDataRowFila in objDataTableTabla.Rows)
				{
					sSQL="INSERT INTO "+sNombreTabla+" (";
					foreach (object oNombreCampo in objArrayListCampos)
						sSQL = sSQL+Convert.ToString(oNombreCampo)+",";
					sSQL=sSQL.Substring(0,sSQL.Length-1);
					sSQL = sSQL + ") VALUES (";
					// Values follow the same column order as the name list built above, so names
					// and values line up by position.
					foreach (object oNombreCampo in objArrayListCampos)
					{
						oValorCampo = objDataRowFila[Convert.ToString(oNombreCampo)];
						sDataType = Convert.ToString(objDataTableTabla.Columns[Convert.ToString(oNombreCampo)].DataType);
						if (sDataType == "System.String")
							sSQL=sSQL+SQL.TratarCadena(oValorCampo);
						else if (sDataType == "System.Int64" || sDataType == "System.Decimal")
							sSQL = sSQL +SQL.TratarNumeroInsert(oValorCampo);
						else if (sDataType =="System.DateTime")
						{
							if (oValorCampo == (object)DBNull.Value)
								sSQL=sSQL+SQL.TratarFecha((object)SQL.NuloFecha());
							else
								sSQL = sSQL +SQL.TratarFecha((object)Convert.ToDateTime(oValorCampo));
						}
						sSQL=sSQL+",";
					}//foreach columnas
					sSQL=sSQL.Substring(0,sSQL.Length-1);
					sSQL=sSQL+")";
					objTransaccionT.ExecuteNonQuery(sSQL);
				}//Foreach filas
			}
			catch (Exception eInsercion)
			{
				string [] sExtra = {"Error al insertar una DataTable en la Base de Datos, en la tabla "+ sNombreTabla,
								   "SQL construido: ",
								   sSQL };
				Log.LogFormateado(sExtra);
				throw eInsercion;
			}
		}//InsertarDataTable

		/// <summary>
		/// Inserta el contenido de una datatable pasada como parámetro todo de golpe sin loads intermedios
		/// </summary>
		/// <param name="objDataTableTabla"> DataTable que contiene las filas a insertar</param>
		/// <param name="objTransaccionT">transaccion en la que se encapsulan los inserts.</param>
		public static void InsertarDataTableForzado(DataTable objDataTableTabla, Transaccion objTransaccionT)
		{
			// Builds SQL the same way as InsertarDataTable, but the try sits inside the row loop.
			string sNombreTabla = objDataTableTabla.TableName;
			ArrayList objArrayListCampos = new ArrayList(objDataTableTabla.Columns);
			string sSQL = "";
			string sDataType;
			Object oValorCampo;
			foreach (DataRow objDataRowFila in objDataTableTabla.Rows)
			{
				// A failing row is logged and skipped, and the remaining rows are still attempted.
				// Nothing is thrown to the caller, so failures are visible only in the log.
				try
				{
					sSQL="INSERT INTO "+sNombreTabla+" (";
					foreach (object oNombreCampo in objArrayListCampos)
						sSQL = sSQL+Convert.ToString(oNombreCampo)+",";
					sSQL=sSQL.Substring(0,sSQL.Length-1);
					sSQL = sSQL + ") VALUES (";
					foreach (object oNombreCampo in objArrayListCampos)
					{
						oValorCampo = objDataRowFila[Convert.ToString(oNombreCampo)];
						sDataType = Convert.ToString(objDataTableTabla.Columns[Convert.ToString(oNombreCampo)].DataType);
						if (sDataType == "System.String")
							sSQL=sSQL+SQL.TratarCadena(oValorCampo);
						else if (sDataType == "System.Int64" || sDataType == "System.Decimal")
							sSQL = sSQL +SQL.TratarNumeroInsert(oValorCampo);
						else if (sDataType =="System.DateTime")
						{
							if (oValorCampo == (object)DBNull.Value)
								sSQL=sSQL+SQL.TratarFecha((object)SQL.NuloFecha());
							else
								sSQL = sSQL +SQL.TratarFecha((object)Convert.ToDateTime(oValorCampo));
						}
						sSQL=sSQL+",";
					}//foreach columnas
					sSQL=sSQL.Substring(0,sSQL.Length-1);
					sSQL=sSQL+")";
					objTransaccionT.ExecuteNonQuery(sSQL);
				}//Try
				catch (Exception eInsercion)
				{
					string [] sExtra = {"Error al insertar una DataTable en la Base de Datos, en la tabla "+ sNombreTabla,
										   "SQL construido: ",
										   sSQL };
					Log.LogException(eInsercion,sExtra);
				}
			}//Foreach filas
		}//InsertarDataTableForzado

		/// <summary>
		/// Inserta el contenido de un dataset pasado como parámetro todo de golpe sin loads intermedios
		/// </summary>
		/// <param name="objDataSet">Dataset cuyas filas se desean insertar</param>
		/// <param name="objTransaccionT">transaccion en la que se encapsulan los inserts.</param>
		public static void InsertarDataSet(DataSet objDataSet, Transaccion objTransaccionT)
		{
			// Tables are inserted in the order of DataSet.Tables. Because InsertarDataTable throws
			// again, the first failing table stops the rest.
			foreach (DataTable objDataTable in objDataSet.Tables)
				InsertarDataTable(objDataTable, objTransaccionT);
		}//InsertarDataSet

		/// <summary>
		/// Inserta el contenido de un dataset pasado como parámetro todo de golpe sin loads intermedios
		/// </summary>
		/// <param name="objDataSet">Dataset cuyas filas se desean insertar</param>
		/// <param name="objTransaccionT">transaccion en la que se encapsulan los inserts.</param>
		public static void InsertarDataSetForzado(DataSet objDataSet, Transaccion objTransaccionT)
		{
			// Uses the forced variant, so failing rows in any table are only logged and every
			// table is still processed.
			foreach (DataTable objDataTable in objDataSet.Tables)
				InsertarDataTableForzado(objDataTable,objTransaccionT);
		}//InsertarDataSet

		#endregion

		/// <summary>
		/// Compacta la BBDD Access actual y mantiene el tipo de conexion. Sólo utilizar en aplicaciones monousuario
		/// y no controladas por Windows.
		/// </summary>
		public static void CompactarBBDDAccess()
		{
			// Does nothing for types other than Access.
			if (IsAccess())
			{
				try
				{
					//RECUPERAR PARAMETROS
					string sCadenaTemporal = sCadenaConexion;
					// The string and type are saved before closing, so the same connection can be
					// restored afterwards through SetConexionManual.
					GEnumerados.TipoBD eTipoBDTemporal = eTipoBD;
					
					//CERRAR CONEXION
					CerrarConexion();
					
					//OBTENER NOMBRES DE ARCHIVOS
					int iPos = sCadenaTemporal.ToUpper().IndexOf(";DATA SOURCE=");
					// 13 is the length of ";DATA SOURCE=", so iPos+13 is the first character of
					// the path. The search needs a semicolon before Data Source and everything
					// after it to be the path, as the Access builders produce.
					string sIniCad = sCadenaTemporal.Substring(0,iPos+13);
					string sArchOriginal = sCadenaTemporal.Substring(iPos+13);
					int iPos2 = sArchOriginal.ToUpper().IndexOf(".MDB");
					// Example: "C:\d\GX_DATA.mdb" gives the temporary file "C:\d\GX_DATACopia.mdb"
					// in the same folder.
					string sArchTemporal = sArchOriginal.Substring(0,iPos2) + "Copia.mdb";
					
					//CREAR CADENA ORIGEN Y DESTINO
					string sCadena = sCadenaTemporal;
					// The destination reuses the original provider part and sets Jet OLEDB:Engine
					// Type=5 for the compacted copy.
					string sDestino = sIniCad + sArchTemporal + ";Jet OLEDB:Engine Type=5";
					
					//COMPACTAR ARCHIVO REEMPLAZANDO
					JRO.JetEngineClass jeTemp = new JRO.JetEngineClass();
					// Compacting reads the original into the copy, so the connection must already
					// be closed.
					jeTemp.CompactDatabase(sCadena,sDestino);
					// The original is deleted before the move, because File.Move throws when the
					// destination already exists.
					File.Delete(sArchOriginal);
					// The compacted copy takes the original name, so the saved connection string
					// still points at the right file when it is reopened.
					File.Move(sArchTemporal,sArchOriginal);

					//RESTABLECER CONEXION.
					SetConexionManual(sCadenaTemporal,eTipoBDTemporal);
				}
				catch (Exception e)
				{
					Log.LogException(e);
					throw e;
				}
			}//if access
		}// CompactarBBDDAccess

		#region Métodos de Meta Datos

		/// <summary>
		/// Devuelve un array list con los nombres de las tablas de la BD en la que se encuentra conectado.
		/// </summary>
		/// <returns>array list con los nombres de las tablas en mayusculas.</returns>
		public static ArrayList NombresTablasMayusculas()
		{
			try
			{
				// OracleOleDB is checked first. Both Oracle and OracleMS are served by BDOracle.
				// SQL Server throws.
				if (IsAccess())
					return BDAccess.NombresTablasMayusculas();
				else if (IsOracleOleDB())
					return BDOracleOleDB.NombresTablasMayusculas();
				else if (IsOracle() || IsOracleMS())
					return BDOracle.NombresTablasMayusculas();
				else if (IsSqlServer())
					throw new Exception("Exception:\nNo implementado para este proveedor");
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (Exception e)
			{
				Log.LogException(e);
				throw e;
			}
		}//NombresTablasMayusculas

		/// <summary>
		/// Devuelve un array list con los nombres de las columnas de esa tabla.
		/// </summary>
		/// <returns>array list con los nombres de las columnas de la tabla original con las Mayusculas y minúsculas pertinentes.</returns>
		public static ArrayList NombresColumnas(string sNombreTabla)
		{
			try
			{
				// Only Access and OracleOleDB are supported here. Every other known type throws.
				if (IsAccess())
					return BDAccess.NombresColumnas(sNombreTabla);
				else if (IsOracleOleDB())
					return BDOracleOleDB.NombresColumnas(sNombreTabla);
				else if (IsOracle() || IsOracleMS() || IsSqlServer())
					throw new Exception("Exception:\nNo implementado para este proveedor");
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (Exception e)
			{
				Log.LogException(e);
				throw e;
			}
		}//NombresColumnas

		/// <summary>
		/// Indica si existe una tabla que se llame igual
		/// </summary>
		public static bool ExisteTabla(string sNombreTabla)
		{
			//Obtengo el array list de las tablas de la base
			ArrayList slTablas = NombresTablasMayusculas();

			//Compruebo si existe la tabla
			if (slTablas.Contains(sNombreTabla.ToUpper()))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Devuelve la longitud máxima del campo de una tabla
		/// </summary>
		public static long LongitudColumna(string sNombreTabla, string sNombreColumna)
		{
			try
			{
				// Same provider rule as NombresColumnas: only Access and OracleOleDB return a
				// length.
				if (IsAccess())
					return BDAccess.LongitudColumna(sNombreTabla,sNombreColumna);
				else if (IsOracleOleDB())
					return BDOracleOleDB.LongitudColumna(sNombreTabla,sNombreColumna);
				else if (IsOracle() || IsOracleMS() || IsSqlServer())
					throw new Exception("Exception:\nNo implementado para este proveedor");
				else
					throw new Exception("Exception:\nTipo Conexion Desconocido");
			}
			catch (Exception e)
			{
				Log.LogException(e);
				throw e;
			}
		}//LongitudColumna
		#endregion

	}
}
