using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;

namespace VelvoRia.Persistence.CRM
{
/// <summary>
/// Clase que gestiona la tabla CRMCUENTASNOTAS que contiene las partes todos los registros de la tabla 
/// </summary>
	public class CrmCuentasNotasDataBaseContainer: GenericDataBaseContainer
	{
		public CrmCuentasNotasDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}


		/// <summary>
		/// En este metodo se ejecutará "select * from " que equivale a la completa. 
		/// </summary>
		public override void read()
		{
			string sql="select * from CRMCUENTASNOTAS";
			read(sql);
		}



		/// <summary>
		/// Metodo que carga la lista por registros con los registros obtenidos de la sentencia, reader
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				CrmCuentasNotasDataBase crmcuentasnotasDataBase = new CrmCuentasNotasDataBase(dataBaseAccess);
				crmcuentasnotasDataBase.load(reader);
				this.Add(crmcuentasnotasDataBase);
			}
		}


		/// <summary>
		/// Loads every note of one account, newest number first, with no paging; an account without
		/// notes leaves the list empty.
		/// </summary>
		public void readNotasByIdCuenta(Int64 idcuenta)
		{
			string sql = " select* from CRMCUENTASNOTAS ";
			sql=sql+ "WHERE IDCUENTA = " + idcuenta.ToString();
	
			// Descending IDNOTA puts the highest numbered note first.
			sql = sql + " ORDER BY IDNOTA DESC ";
			read(sql);
		}

		/// <summary>
		/// Metodo que realiza la limpieza(vaciado) de la tabla "truncate table CRMCUENTASNOTAS"
		/// </summary>
		public override void truncate()
		{
			// Truncate empties the whole table, with no key filter.
			string sql="truncate table CRMCUENTASNOTAS";
			truncate(sql);
		}
	}
}
