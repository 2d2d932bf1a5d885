using System;

using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	/// <summary>
	/// Clase para la tabla PARUNIT1
	/// </summary>
	public class Parunit1DataBase : GenericDataBaseElement
	{
		// Campos:
		private String ObrCod;
		private String TPreCod;
		private String ParUniCod;
		private int ParUniLNum;
		private String ParUniLDes;

		/// <summary>
		/// Constructor
		/// </summary>
		public Parunit1DataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Lee los datos de la base de datos en base a los datos establecidos.
		/// </summary>
		public bool read()
		{
			// The key is four columns, so this matches at most one description line of a
			// unit-price item.
			String sql = "select * from parunit1 where " + getWhereCondition();
			return read(sql);
		}


		/// <summary>
		/// Nos informa de si existe un registro conforme a los datos actuales.
		/// </summary>
		public bool exists()
		{
			String sql = "select * from parunit1 where " + getWhereCondition();
			return exists(sql);
		}


		/// <summary>
		/// Carga los datos del elemento a partir del resultado de la consulta
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
		 	// Every column is overwritten, so fields set before the read are replaced by the
		 	// stored values.
		 	this.ObrCod    = reader.GetString("ObrCod");
			this.TPreCod   = reader.GetString("TPreCod");
			this.ParUniCod = reader.GetString("ParUniCod");
			this.ParUniLNum = reader.GetInt32("ParUniLNum");
			this.ParUniLDes = reader.GetString("ParUniLDes");
		}


		/// <summary>
		/// Inserta un registro
		/// </summary>
		public override void write()
		{
			// ParUniLNum is written as a bare number and the string columns as quoted literals, in
			// the column order listed in the insert.
			String sql = "insert into parunit1(ObrCod,TPreCod,ParUniCod,ParUniLNum,ParUniLDes) values (" +
			             "'" + Converter.fixString(ObrCod) + "'," +
						 "'" + Converter.fixString(TPreCod) + "'," +
						 "'" + Converter.fixString(ParUniCod) + "'," +
						 NumberUtil.toString(ParUniLNum) + "," +
						 "'" + Converter.fixString(ParUniLDes) + "')";

			write(sql);
		}


		/// <summary>
		/// Actualiza un registro
		/// </summary>
		public override void update()
		{
			// The key columns are set as well, but the where clause is built from the same fields.
			// Changing a key field before calling this therefore targets the row with the new key,
			// not the stored one.
			String sql = "update parunit1 set " +
						 "ObrCod = '" + Converter.fixString(ObrCod) + "'," +
						 "TPreCod = '" + Converter.fixString(TPreCod) + "'," +
						 "ParUniCod = '" + Converter.fixString(ParUniCod) + "'," +
						 "ParUniLNum = " + NumberUtil.toString(ParUniLNum) + "," +
						 "ParUniLDes = '" + Converter.fixString(ParUniLDes) + "' where " +
			             getWhereCondition();

			update(sql);
		}


		/// <summary>
		/// Borra un registro.
		/// </summary>
		public override void delete()
		{
			String sql = "delete from parunit1 where " + getWhereCondition();
			delete(sql);
		}
		

		/// <summary>
		/// Bloquea el registro sin consumir el dataReader.
		/// </summary>
		public bool Lock()
		{
			// With "nowait", Oracle raises an error at once when another session holds the row,
			// instead of blocking. The lock lasts until the surrounding transaction ends.
			String sql = "select * from parunit1 where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		
		/// <summary>
		/// Obtiene la condición a aplicar para limitar a un registro.
		/// </summary>
		public String getWhereCondition()
		{
			// The key is ObrCod, TPreCod, ParUniCod and ParUniLNum. All four must be set before
			// read, exists, update, delete or Lock, or the condition matches another row or none.
			String sql = "ObrCod = '" + Converter.fixString(ObrCod) + "' and " +
						 "TPreCod = '" + Converter.fixString(TPreCod) + "' and " +
						 "ParUniCod = '" + Converter.fixString(ParUniCod) + "' and " +
						 "ParUniLNum = " + NumberUtil.toString(ParUniLNum);
			return sql;
		}


		// SET

		/// <summary>
		/// Establece el ObrCod
		/// </summary>
		public void setObrCod(String ObrCod)
		{
			this.ObrCod = ObrCod;
		}

		/// <summary>
		/// Establece el TPreCod
		/// </summary>
		public void setTPreCod(String TPreCod)
		{
			this.TPreCod = TPreCod;
		}

		/// <summary>
		/// Establece el ParUniCod
		/// </summary>
		public void setParUniCod(String ParUniCod)
		{
			this.ParUniCod = ParUniCod;
		}

		/// <summary>
		/// Establece el ParUniLNum
		/// </summary>
		public void setParUniLNum(int ParUniLNum)
		{
			this.ParUniLNum = ParUniLNum;
		}

		/// <summary>
		/// Establece el ParUniLDes
		/// </summary>
		public void setParUniLDes(String ParUniLDes)
		{
			this.ParUniLDes = ParUniLDes;
		}


		// GETTERS

		/// <summary>
		/// Obtiene el ObrCod
		/// </summary>
		public String getObrCod()
		{
			return ObrCod;
		}

		/// <summary>
		/// Obtiene el TPreCod
		/// </summary>
		public String getTPreCod()
		{
			return TPreCod;
		}

		/// <summary>
		/// Obtiene el ParUniCod
		/// </summary>
		public String getParUniCod()
		{
			return ParUniCod;
		}

		/// <summary>
		/// Obtiene el ParUniLNum
		/// </summary>
		public int getParUniLNum()
		{
			return ParUniLNum;
		}

		/// <summary>
		/// Obtiene el ParUniLDes
		/// </summary>
		public String getParUniLDes()
		{
			return ParUniLDes;
		}
	}
}
