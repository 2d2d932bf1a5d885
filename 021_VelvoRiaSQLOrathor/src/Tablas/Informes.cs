/*
 * Keeps custom report layouts in the Net_Informes table. CrearInformePersonalizado reads an XML
 * file from disk into one string and inserts it with its path, parent, description and command
 * line. LeerXMLInformePersonalizado fetches the stored path and layout for a code and writes the
 * layout back to that path. CargarInformesPersonalizados lists all rows as a DataTable, and
 * BorrarInformePersonalizado deletes one row by code. Stored layouts end each line with "\r", the
 * form FicheroAString builds and StringAFichero splits on.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using System.IO;
using System.Data;
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Consultas y procedimientos para las tablas de informes personalizados
	/// @version 1.0 02/02/2000
	/// @see SQLOrathor.SQLOrathorProcedures.PRrmInormes
	/// @see Entidades.CLinformes
	/// Histórico
	/// 1.0 02-02-2000 Versión inicial
	/// </summary>
	public class Informes
	{
		public static void CrearInformePersonalizado( string sPadre, string sDescripcion, string sPathFicheroXML, string sLineaComando, BBDD objBBDD)
		{
			// Meter la mamoria en la tabla de informes personalizados
			string sQuery;
			// The file is read before any SQL is built, so a missing or unreadable file throws
			// from StreamReader and no row is inserted.
			string sContenidoFichero = FicheroAString(sPathFicheroXML);
			// The two branches differ only in the key. Outside Access, NInf_Codigo takes
			// Net_informes_seq.nextval; the Access insert leaves that column out of its list.
			if (objBBDD.IsAccess())
			{
				sQuery = "Insert into Net_Informes (NInf_Padre, NInf_Descripcion, NInf_LayoutXML, NInf_PathXML, NINF_Comando) "+
					" values (" + objBBDD.SQL.TratarCadena(sPadre) + "," + objBBDD.SQL.TratarCadena(sDescripcion) + ", " +
					objBBDD.SQL.TratarCadena(sContenidoFichero) + "," + objBBDD.SQL.TratarCadena(sPathFicheroXML) + " , " +
					objBBDD.SQL.TratarCadena(sLineaComando) + ")";
				
			}
			else
			{
				sQuery = "Insert into Net_Informes (Ninf_Codigo, NInf_Padre, NInf_Descripcion, NInf_LayoutXML, NInf_PathXML, NINF_Comando) "+
					" values (Net_informes_seq.nextval, " + objBBDD.SQL.TratarCadena(sPadre) + "," + objBBDD.SQL.TratarCadena(sDescripcion) + ", " +
					objBBDD.SQL.TratarCadena(sContenidoFichero) + "," + objBBDD.SQL.TratarCadena(sPathFicheroXML) + " , " +
					objBBDD.SQL.TratarCadena(sLineaComando) + ")";
			}
			
			objBBDD.ExecuteNonQuery( sQuery);

		}





		public static void BorrarInformePersonalizado( long iCodigoInforme, BBDD objBBDD)
		{
			string sQuery = "Delete From Net_Informes where NInf_Codigo = " + iCodigoInforme.ToString();
			objBBDD.ExecuteNonQuery(sQuery);
		

		}

		public static string LeerXMLInformePersonalizado (long iCodigoInforme, BBDD objBBDD)
		{
			string sContenidoXMLString = "";
			string sPath = "";
			string sQuery = "Select NInf_PathXML from Net_Informes where NInf_Codigo = " + iCodigoInforme.ToString();
			// The path and the layout come from two separate single-value queries on the same
			// code.
			sPath = objBBDD.ExecuteString( sQuery  );

			sQuery = "Select NInf_LayoutXML from Net_Informes where NInf_Codigo = " + iCodigoInforme.ToString();
			sContenidoXMLString = objBBDD.ExecuteString( sQuery  );

			// StreamWriter overwrites any file already at the stored path, so the returned path
			// points at a freshly written copy of the stored layout.
			StringAFichero( sContenidoXMLString, sPath);
			
			return sPath;

		}

		public static DataTable CargarInformesPersonalizados (BBDD objBBDD)
		{
			string sQuery;
			DataTable dtInformes = new DataTable();

			// The aliases give each row a node key, a description, a parent key taken from
			// NInf_Padre, a layout path and a command.
			sQuery = "Select NInf_Codigo as Key_Nodo, NInf_Descripcion as Descripcion_Nodo, NInf_Padre as Key_Padre, NInf_PathXML as Path_Layout, NINF_Comando as Comando From Net_Informes";
			
			objBBDD.CargarDataTable( dtInformes, sQuery);
			dtInformes.TableName = "Informes";
			return dtInformes;

		}




		///********************************************************************///
		///* Funciones varias para interfaz con ficheros xml				 	 *///
		///********************************************************************///

		# region  Funciones Varias
	

		private static string FicheroAString (string sNombreFichero)
		{
			string sCadena = "";
			// StreamReader, genera un objeto que referencia a un Stream con codificación.    
			using ( StreamReader sr = new StreamReader(sNombreFichero))
			{
				// ReadLine strips each line's "\n", "\r" or "\r\n" ending, and the loop appends
				// "\r" in its place. For example, "a\nb\n" becomes "a\rb\r", and an empty file
				// gives "".
				string sLinea;

				// Leyendo el fichero linea por linea
				while ((sLinea = sr.ReadLine()) != null) 
				{
					// vamos almancenando las lineas leidas
					sCadena = sCadena + sLinea + "\r";
				}

			}
			return sCadena;
		}

		private static void StringAFichero (string sCadena, string sNombreFichero)
		{
			// StreamWriter, genera un objeto que referencia a un Stream con codificación.    
			using ( StreamWriter sw = new StreamWriter(sNombreFichero))
			{
				string sSeparador = "\r";
				char[] caracteres = sSeparador.ToCharArray();
				string[] cadenasLinea;

				// separando las lineas por "\r"
				cadenasLinea = sCadena.Split(caracteres);

				// Splitting a string that ends in "\r" leaves an empty last element. For example,
				// "a\rb\r" splits into "a", "b" and "", so three lines are written and the last
				// one is empty.
				for (long i=0; i < cadenasLinea.Length ; i++)
				{
					sw.WriteLine( cadenasLinea[i]);
				}
			}

		}




		# endregion

	}
}
