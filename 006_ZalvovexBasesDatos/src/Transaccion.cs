using System;

namespace Zalvovex.BasesDatos
{
	public partial class BBDD
	{
		/// <summary>
		/// Una BBDD sobre la misma conexión y el mismo gestor que otra ya abierta.
		/// </summary>
		protected BBDD(BBDD objBBDD)
		{
			eTipoBD= objBBDD.eTipoBD;
			sCadenaConexion= objBBDD.sCadenaConexion;
			objSQL= objBBDD.objSQL;
			objBDAccess= objBBDD.objBDAccess;
			objBDOracle= objBBDD.objBDOracle;
			objBDOracleMS= objBBDD.objBDOracleMS;
			objBDOracleOleDB= objBBDD.objBDOracleOleDB;
			objBDSqlServer= objBBDD.objBDSqlServer;
		}
	}

	/// <summary>
	/// Transacción sobre la conexión de una BBDD. Es una BBDD, así que los métodos de las tablas que
	/// reciben una BBDD trabajan dentro de ella.
	/// </summary>
	public class Transaccion : BBDD
	{
		public Transaccion(BBDD objBBDD) : base(objBBDD)
		{
		}

		public void Begin(bool bReadingLock)
		{
			beginTransaction(bReadingLock);
		}

		public void Commit()
		{
			commitTransaction();
		}

		public void Rollback()
		{
			rollbackTransaction();
		}
	}
}
