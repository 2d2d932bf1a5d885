using System;
using System.Collections;
using GarlaVan;

namespace Zalvovex.TiposDatos
{

	/// <summary>
	/// 	Colección de conversiones entre tipo enumerado y valores de cadena
	/// </summary>
	public class GEnumerados
	{
		/// <summary>
		/// 	Enumerado TipoSO, para el campo Tipo_So de la tabla Terminales
		/// </summary>
		public enum TipoSO
		{ 
			//	Orden de si el campo en la BD lo inicializas a 
			//	0=Windown 95, 1=Windows 98, 2=Windows 98 Second Edition...
			Windows95 = 0,
			/// <summary>
			/// Each value is the code stored in the Tipo_So field of Terminales, so renumbering or
			/// reordering members changes the meaning of rows already saved.
			/// </summary>
			Windows98 = 1,
			Windows98SecondEdition = 2,
			WindowsNT = 3,
			WindowsNT351 = 4,
			WindowsNT40 = 5,
			WindowsME = 6,
			Windows2000 = 7,
			WindowsXP = 8,
			Windows2003Server = 9,
			WindowsVista = 10,
			Windows7 = 11,
			Otros = 12,
			// Other spellings that BrariTor.General uses for the same members.
			Windows98SE = Windows98SecondEdition,
			WindowsServer2003 = Windows2003Server,
			WindowsDesconocido = Otros
		}


		/// <summary>
		/// 	Convierte la cadena en un tipo TipoSO. Si no lo consigue salta una excepcion
		/// </summary>
		/// <param name="sCadena">
		///		Cadena que se quiere convertir en un tipo TipoSO
		/// </param>
		/// <returns>
		///		Objeto de tipo TipoSO correspondiente a la cadena que se le ha pasado como parámetro
		/// </returns>
		public static TipoSO ToTipoSO(string sCadena)
		{	
			// Matching is exact and case-sensitive: "windows 95" or a trailing space throws
			// FormatException, and a null sCadena throws NullReferenceException on the Equals
			// call. These texts must stay identical to those returned by ToString(TipoSO) so a
			// value written as text reads back as the same member.
			if (sCadena.Equals("Windows 95"))
				return TipoSO.Windows95;
			else if (sCadena.Equals("Windows 98"))
				return TipoSO.Windows98;
			else if (sCadena.Equals("Windows 98 Second Edition"))
				return TipoSO.Windows98SecondEdition;
			else if (sCadena.Equals("Windows NT"))
				return TipoSO.WindowsNT;
			else if (sCadena.Equals("Windows NT 3.51"))
				return TipoSO.WindowsNT351;
			else if (sCadena.Equals("Windows NT 4.0"))
				return TipoSO.WindowsNT40;
			else if (sCadena.Equals("Windows ME"))
				return TipoSO.WindowsME;
			else if (sCadena.Equals("Windows 2000"))
				return TipoSO.Windows2000;
			else if (sCadena.Equals("Windows XP"))
				return TipoSO.WindowsXP;
			else if (sCadena.Equals("Windows 2003 Server"))
				return TipoSO.Windows2003Server;
			else if (sCadena.Equals("Windows Vista"))
				return TipoSO.WindowsVista;
			else if (sCadena.Equals("Windows 7"))
				return TipoSO.Windows7;
			else if (sCadena.Equals("Otros"))
				return TipoSO.Otros;
			else
				throw new FormatException("No se puede convertir el objeto " + sCadena + " al tipo TipoSO");
		}


		/// <summary>
		/// 	Convertir el enumerado TipoSO en un tipo cadena
		/// </summary>
		/// <param name="objTipoSO">
		///		Enumerado TipoSO que se quiere convertir en cadena
		/// </param>
		/// <returns>
		///		Cadena equivalente al TipoSO
		/// </returns>
		public static string ToString(TipoSO objTipoSO)
		{	
			// Each text here must match the one accepted by ToTipoSO(string). The final else is
			// reached only by a value cast from an integer with no declared member.
			if (objTipoSO == TipoSO.Windows95)
				return "Windows 95";
			else if (objTipoSO == TipoSO.Windows98)
				return "Windows 98";
			else if (objTipoSO == TipoSO.Windows98SecondEdition)
				return "Windows 98 Second Edition";
			else if (objTipoSO == TipoSO.WindowsNT)
				return "Windows NT";
			else if (objTipoSO == TipoSO.WindowsNT351)
				return "Windows NT 3.51";
			else if (objTipoSO == TipoSO.WindowsNT40)
				return "Windows NT 4.0";
			else if (objTipoSO == TipoSO.WindowsME)
				return "Windows ME";
			else if (objTipoSO == TipoSO.Windows2000)
				return "Windows 2000";
			else if (objTipoSO == TipoSO.WindowsXP)
				return "Windows XP";
			else if (objTipoSO == TipoSO.Windows2003Server)
				return "Windows 2003 Server";
			else if (objTipoSO == TipoSO.WindowsVista)
				return "Windows Vista";
			else if (objTipoSO == TipoSO.Windows7)
				return "Windows 7";
			else if (objTipoSO == TipoSO.Otros)
				return "Otros";
			else
				throw new FormatException("El objeto " + objTipoSO +  " no pertenece al tipo TipoSO");
		}


		/// <summary>
		/// 	Convertir el enumerado TipoSO en un código entero
		/// </summary>
		/// <param name="eTipoSO">
		///		Enumerado TipoSO que se quiere convertir en entero
		/// </param>
		/// <returns>
		///		Código entero del TipoSO
		/// </returns>
		public static int ToInt(GEnumerados.TipoSO eTipoSO)
		{
			// Returns the declared code, e.g. WindowsXP gives 8 and Otros gives 12.
			return (int) eTipoSO;
		}


		/// <summary>
		/// 	Convertir el código entero en un enumerado TipoSO
		/// </summary>
		/// <param name="iCod">
		///		Código entero del TipoSO que se quiere obtener
		/// </param>
		/// <returns>
		///		Enumerado TipoSO del código entero
		/// </returns>
		public static TipoSO ToTipoSO(int iCod)
		{
			try
			{
				// The cast uses the codes declared in TipoSO, e.g. 8 gives WindowsXP.
				return (TipoSO) iCod;
			}
			catch
			{
				throw new BrariTorException(3, "\r\nCódigo: " + iCod);
			}
		}


		/// <summary>
		/// 	ArrayList de enumerado de tipo SO
		/// </summary>
		/// <remarks>
		///		Las mascaras de entradas son como Terminales.frmABM.cGrid.AddCombo()
		///	</remarks>
		/// <returns>
		///		ArrayList del enumerado TipoSO
		/// </returns>
		public static ArrayList ObtenerArrayListTipoSO()
		{
			// The order of the Add calls is the order of the returned list.
			ArrayList objArrayList = new ArrayList();
                        
			objArrayList.Add(TipoSO.Windows95);
			objArrayList.Add(TipoSO.Windows98);
			objArrayList.Add(TipoSO.Windows98SecondEdition);
			objArrayList.Add(TipoSO.WindowsNT);
			objArrayList.Add(TipoSO.WindowsNT351);
			objArrayList.Add(TipoSO.WindowsNT40);
			objArrayList.Add(TipoSO.WindowsME);
			objArrayList.Add(TipoSO.Windows2000);
			objArrayList.Add(TipoSO.WindowsXP);
			objArrayList.Add(TipoSO.Windows2003Server);
			objArrayList.Add(TipoSO.WindowsVista);
			objArrayList.Add(TipoSO.Windows7);
			objArrayList.Add(TipoSO.Otros);
			return objArrayList;
		}


		#region Conversiones_TipoBD


		/// <summary>
		/// 	Enumerado TipoBD, para instanciar los objetos de tipo Conexión dependiendo 
		/// 	del gestor con que se trabaje
		/// </summary>
		public enum TipoBD
		{ 
			/// <summary>
			/// These codes select which connection object is instantiated, so stored or configured
			/// codes depend on them staying fixed.
			/// </summary>
			Access = 0,
			Oracle = 1,
			OracleMS = 2,
			OracleOleDB = 3,
			SQLServer = 4,
            MySQL = 5,
            Odbc = 6,
		}


		/// <summary>
		/// 	Convierte la cadena en un tipo TipoBD. Si no lo consigue salta una excepcion
		/// </summary>
		/// <param name="sCadena">
		///		Cadena que se quiere convertir en un tipo TipoBD
		/// </param>
		/// <returns>
		///		Enumerado correspondiente a la cadena
		/// </returns>
		public static TipoBD ToTipoBD(string sCadena)
		{	
			// Comparison is case-insensitive through ToUpper, so "oracle", "Oracle" and "ORACLE"
			// all give Oracle. A null sCadena throws NullReferenceException before any match.
			if (sCadena.ToUpper().Equals("ACCESS"))
				return TipoBD.Access;
			else if (sCadena.ToUpper().Equals("ORACLE"))
				return TipoBD.Oracle;
			else if (sCadena.ToUpper().Equals("ORACLEMS"))
				return TipoBD.OracleMS;
			else if (sCadena.ToUpper().Equals("ORACLEOLEDB"))
				return TipoBD.OracleOleDB;
			else if (sCadena.ToUpper().Equals("SQLSERVER"))
				return TipoBD.SQLServer;
			else if (sCadena.ToUpper().Equals("MYSQL"))
				return TipoBD.MySQL;
			else
				throw new BrariTorException(3);
		}


		/// <summary>
		/// 	Convertir el enumerado TipoBD en un tipo cadena
		/// </summary>
		/// <param name="eTipoBD">
		///		Enumerado TipoBD que se quiere convertir en cadena
		/// </param>
		/// <returns>
		///		Cadena equivalente al TipoBD
		/// </returns>
		public static string ToString(TipoBD eTipoBD)
		{	
			// Each returned text upper-cases to the literal tested in ToTipoBD(string), so the
			// text converts back to the same member.
			if (eTipoBD == TipoBD.Access)
				return "Access";
			else if (eTipoBD == TipoBD.Oracle)
				return "Oracle";
			else if (eTipoBD == TipoBD.OracleMS)
				return "OracleMS";
			else if (eTipoBD == TipoBD.OracleOleDB)
				return "OracleOleDB";
			else if (eTipoBD == TipoBD.SQLServer)
				return "SQLServer";
			else if (eTipoBD == TipoBD.MySQL)
				return "MySQL";
			else
				throw new BrariTorException(3);
		}
		#endregion


		#region Conversiones_Booleano
		
		/// <summary>
		/// 	Enumerado Booleano, para los campos booleanos de las base de datos. Este tipo
		/// 	solo se utiliza internamente (hay que utilizar ToBool o ToBooleano para convertir el objeto)
		/// </summary>
		public enum Booleano
		{
			/// <summary>
			/// 0 and 1 are the integers kept in boolean database fields; ToInt and ToBooleano(int)
			/// rely on exactly these codes.
			/// </summary>
			False = 0,
			True = 1
		}


		/// <summary>
		/// 	Convierte un valor booleano en un Enumerado booleano
		/// </summary>
		/// <param name="bVariable">
		///		Booleano que se quiere convertir en enumerado booleano
		/// </param>
		/// <returns>
		///		Enumerado booleano del booleano
		/// </returns>
		public static Booleano ToBooleano(bool bVariable)
		{
			if (bVariable)
				return Booleano.True;
			else 
				return Booleano.False;
		}


		/// <summary>
		/// 	Convierte el Enumerado booleano en booleano
		/// </summary>
		/// <param name="objBooleano">
		///		Enumerado booleano que se quiere convertir en Booleano
		/// </param>
		/// <returns>
		///		Booleano del enumerado booleano
		/// </returns>
		public static bool ToBool(Booleano objBooleano)
		{
			// Any value other than True, including an integer cast with no declared member, gives
			// false here.
			if (objBooleano == Booleano.True)
				return true;
			else 
				return false;
		}


		/// <summary>
		/// 	Convierte la cadena en un Enumerado booleano
		/// </summary>
		/// <param name="sCadena">
		///		Cadena que se quiere convertir en enumerado booleano
		/// </param>
		/// <returns>
		///		Enumerado booleano de la cadena
		/// </returns>
		public static Booleano ToBooleano(string sCadena)
		{
			// Case-insensitive: "TRUE" and "True" are accepted. Any other text, including "1", "0"
			// or an empty string, throws.
			if (sCadena.ToLower().Equals("true"))
				return Booleano.True;
			else if (sCadena.ToLower().Equals("false"))
				return Booleano.False;
			else
				throw new BrariTorException(3);
		}


		/// <summary>
		/// 	Convertir el Enumerado booleano en una cadena
		/// </summary>
		/// <param name="objBooleano">
		///		Enumerado booleano que se quiere convertir en cadena
		/// </param>
		/// <returns>
		///		Cadena del enumerado booleano
		/// </returns>
		public static string ToString(Booleano objBooleano)
		{
			// Output is lower case, matching what ToBooleano(string) accepts.
			if (objBooleano == Booleano.True)
				return "true";
			else if (objBooleano == Booleano.False)
				return "false";
			else
				throw new BrariTorException(3);
		}


		/// <summary>
		/// 	Convertir el entero que representa un booleano en un Enumerado booleano
		/// </summary>
		/// <param name="iCod">
		///		Entero que se quiere convertir en Enumerado booleano
		/// </param>
		/// <returns>
		///		Enumerado booleano del entero
		/// </returns>
		public static Booleano ToBooleano(int iCod)
		{
			// Only 0 and 1 are accepted; 2 or -1 throw instead of being read as true.
			if (iCod == 1)
				return Booleano.True;
			else if (iCod == 0)
				return Booleano.False;
			else
				throw new BrariTorException(3);
		}


		/// <summary>
		/// 	Convertir el enumerado booleano en un entero
		/// </summary>
		/// <param name="objBooleano">
		///		Enumerado booleano que se quiere convertir en entero
		/// </param>
		/// <returns>
		///		Entero equivalente al booleano
		/// </returns>
		public static int ToInt(GEnumerados.Booleano objBooleano)
		{
			// Inverse of ToBooleano(int): True gives 1, False gives 0.
			if (objBooleano == Booleano.True)
				return 1;
			else if (objBooleano == Booleano.False)
				return 0;
			else
				throw new BrariTorException(3);
		}
		#endregion


		#region Conversiones_VariablesConfig


		/// <summary>
		/// 	Enumerado ParametroOffice
		/// </summary>
		public enum ParametroOffice
		{ 
			AplicarCambios = 0,
			MostrarAplicacionWord = 1,
			ImprimirAuto = 2,
			NumCopiasImpresas = 3
		}
		#endregion
		

		#region Conversiones_EstadosFacturas


		/// <summary>
		/// 	Enumerado EstadosFacturas para ser guardado en la tabla de 
		/// 	configuración como IDENTIFICADOR = 'ESTADO' y VALOR = EstadosFacturas
		/// </summary>
		public enum EstadosFacturas
		{ 
			/// <summary>
			/// The number is what is saved as VALOR under IDENTIFICADOR 'ESTADO', so renumbering
			/// changes the meaning of saved configuration rows.
			/// </summary>
			PendienteDeReimprimir = 0,
			ReImpresa = 1,
			ReImpresaContabilizada = 2,
			NoDeseaReImprimir = 3,
		}
		#endregion

	}
}
