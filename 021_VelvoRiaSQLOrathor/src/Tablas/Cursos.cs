using Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
	/// <summary>
	/// Descripción breve de Cursos.
	/// </summary>
	public class Cursos
	{
		public Cursos()
		{
		
		}

		/// <summary>
		/// Obtener la descripción de un Curso
		/// </summary>
		static public string Descripcion(int iCodigo, BBDD objBBDD)
		{
			string strSql = "SELECT CurDes FROM Cursos WHERE " + objBBDD.SQL.TratarNumero("CurCod",iCodigo);
				
			return objBBDD.ExecuteString(strSql);
			
		}

		/// <summary>
		/// Comprobar si existe un curso
		/// </summary>
		static public bool ExisteCurso(int iCodigo, BBDD objBBDD)
		{
			// Any count above zero counts as a match, so duplicate codes still return true.
			string strSql = "SELECT COUNT(*) FROM Cursos WHERE "+ objBBDD.SQL.TratarNumero("CurCod",iCodigo);
		
			if(objBBDD.ExecuteInt64(strSql)>0)
				return true;
			else
				return false;
	

		}
	}
}
