/*
 * Represents one row of the paises table, with a string code as key and name, zone, currency and
 * prefix columns. Setters fill the fields, and read, exists, Lock, update and delete build their
 * where clause from PaisCodigo through getWhereCondition, while write inserts all five values.
 * load copies a fetched row back into the fields.
 */
using System;
using System.Data;
using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;

namespace VelvoRia.Persistence.WebVentas
{
	public class PaisesDataBase : GenericDataBaseElement
	{
		private string PaisCodigo;
		private string PaisNombre;
		private string PaisZona;
		private string PaisMoneda;
		private string PaisPrefijo;
		
		public PaisesDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
			
		}

		public bool read()
		{
			string sql = "select * from paises where " + getWhereCondition();

		  	return read(sql);
		}


		public bool exists()
		{
			string sql = "select * from paises where " + getWhereCondition();

		  	return exists(sql);
		}

		/// <summary>
		/// Reads the current row by column name and does not call Read, so the reader must already
		/// be on a row.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
				PaisCodigo = reader.GetString("PaisCodigo");
				PaisNombre = reader.GetString("PaisNombre");
				PaisZona = reader.GetString("PaisZona");
				PaisMoneda = reader.GetString("PaisMoneda");
				PaisPrefijo = reader.GetString("PaisPrefijo");
		}

		public override void write()
		{
			string sql = "insert into paises(PaisCodigo,PaisNombre,PaisZona,PaisMoneda,PaisPrefijo) values ('" + Converter.fixString(PaisCodigo) + "','" + Converter.fixString(PaisNombre) + "','" + Converter.fixString(PaisZona) + "','" + Converter.fixString(PaisMoneda) + "','" + Converter.fixString(PaisPrefijo) + "')";
			write(sql);
		}

		public override void update()
		{
			// PaisCodigo appears in both the set and the where clause from the same field, so an
			// update rewrites the other four columns but leaves the key as it was.
			string sql = "update paises set " + "PaisCodigo = '" + Converter.fixString(PaisCodigo) + "', " + "PaisNombre = '" + Converter.fixString(PaisNombre) + "', " + "PaisZona = '" + Converter.fixString(PaisZona) + "', " + "PaisMoneda = '" + Converter.fixString(PaisMoneda) + "', " + "PaisPrefijo = '" + Converter.fixString(PaisPrefijo) + "' where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
			string sql = "delete from paises where " + getWhereCondition();
		  	delete(sql);
		}

		public bool Lock()
		{
			// The for update nowait clause locks the matched row until the transaction ends, and
			// makes the database fail at once instead of waiting when another session already
			// holds that lock.
			string sql = "select * from paises where " + getWhereCondition() + " for update nowait";
		  	return read(sql);
		}

		public string getWhereCondition()
		{
			string condition = "PaisCodigo = '" + Converter.fixString(PaisCodigo) + "'";
		   	return condition;
		}
		public void setPaisCodigo(string PaisCodigo)
		{
			this.PaisCodigo = PaisCodigo;
		}

		public void setPaisNombre(string PaisNombre)
		{
			this.PaisNombre = PaisNombre;
		}

		public void setPaisZona(string PaisZona)
		{
			this.PaisZona = PaisZona;
		}

		public void setPaisMoneda(string PaisMoneda)
		{
			this.PaisMoneda = PaisMoneda;
		}

		public void setPaisPrefijo(string PaisPrefijo)
		{
			this.PaisPrefijo = PaisPrefijo;
		}

		public string getPaisCodigo()
		{
			return PaisCodigo;
		}

		public string getPaisNombre()
		{
			return PaisNombre;
		}

		public string getPaisZona()
		{
			return PaisZona;
		}

		public string getPaisMoneda()
		{
			return PaisMoneda;
		}

		public string getPaisPrefijo()
		{
			return PaisPrefijo;
		}
	}
}
