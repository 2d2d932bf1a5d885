using System.Data;
using GarlaVan;
using BrariTor;
using Zalvovex.BasesDatos;//SP
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Acceso a datos de la tabla GrupSg
	/// </summary>
	public class GrupSG
	{
		/// <summary>
		/// Carga un DataTable con todos los Grupos
		/// </summary>
		public static DataTable dtObtenerGrupos(BBDD objBBDD)
		{
			// Every column and every row of GrupSG is loaded; IntroducirGruposActuales reads
			// GrupCod from this table.
			string sQuery = "SELECT * FROM GrupSG";
			DataTable dt = new DataTable();
			objBBDD.CargarDataTable(dt, sQuery);
			return dt;
		}
		/// <summary>
		/// Comprueba si existe un grupo con el código recibido como parámetro
		/// </summary>
		/// <param name="sCodGrupo">Código de grupo a buscar</param>
		/// <param name="objBBDD">Base de datos Orathor</param>
		/// <returns>True si existe el grupo</returns>
		public static bool ExisteGrupo(string sCodGrupo, BBDD objBBDD)
		{
			// A count of zero means the code is absent; any count above zero, duplicates included,
			// returns true.
			int i = objBBDD.ExecuteInt("SELECT COUNT(*) FROM GrupSg WHERE " +
				"GrupCod = " + objBBDD.SQL.TratarCadena(sCodGrupo));
			if (i == 0)
				return false;
			return true;
		}

        /// <summary>
		/// Recupera la denominación de un grupo a partir de su código
		/// </summary>
		/// <param name="sCodGrupo">Código del grupo del que queremos la denominación</param>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static string Denominacion(string sCodGrupo, BBDD objBBDD)
		{
			// No row is matched by a code that is not in the table; what ExecuteString gives back
			// then depends on BBDD.
			return objBBDD.ExecuteString("SELECT GrupDen FROM GrupSg " +
				"WHERE GrupCod = " + objBBDD.SQL.TratarCadena(sCodGrupo));
		}
		/// <summary>
		/// Transforma todos los valores del campo GrupCod a mayúsculas
		/// </summary>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static void ConvertirGrupoAMayusculas(BBDD objBBDD)
		{
			// The UPDATE has no WHERE clause, so every row of GrupSG is changed; GrupSG1 has its
			// own method and both tables need it to keep their codes matching.
			string sQuery =
				"UPDATE GrupSG SET GrupCod = " + objBBDD.SQL.Mayusculas("GrupCod");
			objBBDD.ExecuteNonQuery(sQuery);
		}
        /// <summary>
		/// Inserta un nuevo grupo en la tabla GrupSg con los parámetros recibidos
		/// </summary>
		/// <param name="sNombre">Nombre del nuevo grupo a insertar</param>
		/// <param name="sDescripcion">Descripción del nuevo grupo a insertar</param>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static void InsertarNuevoGrupo(string sNombre, string sDescripcion,
			BBDD objBBDD)
		{
			// Only the description is passed a length of 30; the code is inserted at whatever
			// length it arrives.
			string sQuery = "INSERT INTO GrupSG(GrupCod,GrupDen) VALUES (" +
				objBBDD.SQL.TratarCadena(sNombre) + "," +
				objBBDD.SQL.TratarCadena(sDescripcion, 30) + ")";

			objBBDD.ExecuteNonQuery(sQuery);
		}
	}
}
