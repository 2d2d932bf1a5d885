using System;//System.Convert
using System.Data;//DataTable
using GarlaVan;//IZalvovexException
using BrariTor;//Log
using VelvoRia.SQLOrathor.Tablas;//GrupSg
using Zalvovex.BasesDatos;//SP
namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Acceso a datos de la tabla GrupSg1
	/// </summary>
	public class GrupSG1
	{
		/// <summary>
		/// Inserta las opciones que debería tener un grupo nuevo
		/// </summary>
		/// <param name="sCodGrupo">Código de grupo que se ha insertado</param>
		/// <param name="objBBDD">Base de datos Orathor</param>
		/// <param name="abroTx">Para abrir la transacción</param>
		public static void InsertarOpcionesNuevoGrupo(string sCodGrupo,
			BBDD objBBDD,bool abroTx)
		{
			// The program list is read before any transaction is opened, so the read is never part
			// of a rollback.
			DataTable dt=new DataTable();
			string sQuery="SELECT ProgCod FROM ProgSg";
			objBBDD.CargarDataTable(dt, sQuery);

			// Pass abroTx as false when the caller already holds a transaction, as
			// IntroducirGruposActuales does.
			if(abroTx) objBBDD.beginTransaction();
			try
			{
				foreach(DataRow dr in dt.Rows)
				{
					// Each program gets one row for the group with ExSN set to 0, so a new group
					// starts with no option allowed.
					sQuery="INSERT INTO GrupSg1 (GrupCod,ProgCod,ExSN)"+
						" VALUES ("+
						objBBDD.SQL.TratarCadena(sCodGrupo)+","+
						objBBDD.SQL.TratarCadena(dr["ProgCod"])+","+
						objBBDD.SQL.TratarNumeroNonQuery(0)+")";//Nunca existe

					objBBDD.ExecuteNonQuery(sQuery);
				}
				if(abroTx) objBBDD.commitTransaction();
			}
			catch(Exception ex)
			{
				// With abroTx false nothing is undone here; rows already inserted stay until the
				// caller rolls back.
				if(abroTx) objBBDD.rollbackTransaction();
				Log.LogException(ex, "No se pudo actualizar la tabla "+
					"GrupSg1 para el grupo "+sCodGrupo);
				// Rethrowing with "throw ex" starts the stack trace again at this method.
				throw ex;
			}
		}
		/// <summary>
		/// Localiza grupos de GrupSg1 no existentes en GrupSg y los elimina
		/// </summary>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static void ActualizarGrupSg1(BBDD objBBDD)
		{
			DataTable dt=new DataTable();
			// DISTINCT makes each group code get one check and at most one DELETE, however many
			// options it has.
			string sQuery="SELECT DISTINCT GrupCod AS Grupo1 FROM GrupSg1";
			objBBDD.CargarDataTable(dt, sQuery);
			try
			{
				int resultado;
				foreach(DataRow dr in dt.Rows)
				{
					// se comprueba si existe correspondencia de cada grupo en la tabla GrupSg1 con respecto a GrupSg
					sQuery="SELECT COUNT(*) FROM GrupSg WHERE GrupCod = "+
						objBBDD.SQL.TratarCadena(dr["Grupo1"]);
					// sQuery holds the last statement built, so the log in the catch shows the
					// statement that failed.
					resultado=Convert.ToInt32(objBBDD.ExecuteInt64(sQuery));
					if(resultado==0)
					{
						//si no hay correspondencia en GrupSG se borra del GrupSg1
						sQuery="DELETE FROM GrupSg1 WHERE GrupCod = "+
							objBBDD.SQL.TratarCadena(dr["Grupo1"]);
						objBBDD.ExecuteNonQuery(sQuery);
					}
				}
			} 
			catch(Exception ex) 
			{
				// lanzar excepción, log.LogException
				Log.LogException(ex, "Error al actualizar la tabla GrupSg1",
					"Sentencia que provocó el error:",
					sQuery);

				// The caller receives ZalvovexExceptionOld with only the message; deletes already
				// done are not undone, since no transaction is opened here.
				throw new ZalvovexExceptionOld(ex.Message, 
					ZalvovexExceptionOld.TypeException.ExceptionControlled);
			}
		}
		/// <summary>
		/// Para cada grupo (del que partimos) inserta sus opciones en la tabla
		/// GrupSg1
		/// </summary>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static void IntroducirGruposActuales(BBDD objBBDD)
		{
			try
			{
				// Every option row of every group is removed first, so ExSN values set earlier are
				// lost and come back as 0.
				objBBDD.ExecuteNonQuery("DELETE FROM GrupSg1");
				// Each group is rebuilt inside the caller's transaction, if it has one; a failure
				// partway leaves GrupSg1 emptied unless that transaction is rolled back.
				System.Data.DataTable dt=GrupSG.dtObtenerGrupos(objBBDD);
				foreach(System.Data.DataRow dr in dt.Rows)
					InsertarOpcionesNuevoGrupo(Convert.ToString(dr["GrupCod"]),objBBDD,false);
			}
			catch(Exception ex)
			{
				Log.LogException(ex);
				throw(ex);
			}
		}
        /// <summary>
		/// Transforma todos los valores del campo GrupCod a mayúsculas
		/// </summary>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static void ConvertirGrupoAMayusculas(BBDD objBBDD)
		{
			// The same uppercase change as in GrupSG; running only one of the two leaves codes
			// that no longer match.
			string sQuery =
				"UPDATE GrupSG1 SET GrupCod = " + objBBDD.SQL.Mayusculas("GrupCod");
			objBBDD.ExecuteNonQuery(sQuery);
		}
		/// <summary>
		/// Elimina todas las opciones de GrupSg1 del grupo cuyo código se pasa como parámetro
		/// </summary>
		/// <param name="sCodGrupo">Código de grupo del que hay que eliminar las opciones en GrupSg1</param>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static void EliminarGrupo(string sCodGrupo, BBDD objBBDD)
		{
			string sQuery = "DELETE FROM GrupSg1 WHERE GrupCod = "+
				objBBDD.SQL.TratarCadena(sCodGrupo);
			objBBDD.ExecuteNonQuery(sQuery);
		}
		/// <summary>
		/// Recupera un grupo con su código
		/// </summary>
		/// <param name="sCodGrupo">Código del grupo a recuperar</param>
		/// <param name="objBBDD">Base de datos Orathor</param>
		public static DataSet GetGrupo(string sCodGrupo, BBDD objBBDD)
		{
			// Every option row of the group is returned; an unknown code gives a DataSet with no
			// rows.
			string sQuery = "SELECT * FROM GrupSg1 WHERE GrupCod = "+
				objBBDD.SQL.TratarCadena(sCodGrupo);
			DataSet dsCargaGrupo = new DataSet();
			objBBDD.CargarDataSet(dsCargaGrupo, sQuery);
			return dsCargaGrupo;
		}
	}
}
