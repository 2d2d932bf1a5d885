using System;

using VelvoRia.Persistence.Util;
using VelvoRia.Persistence.Access;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	/// <summary>
	/// Clase para la tabla PARUNIT
	/// </summary>
	public class ParUnitDataBase : GenericDataBaseElement
	{
		// Campos:
		private String ObrCod;
		private String TpreCod;
		private String ParUniCod;
		private String ParUniDes;
		private decimal ParUniPc;
		private decimal ParUniPv;
		private String ParUniTip;
		private int ParUniNumL;
		private String FamUniCod;
		private String FamSUniCod;
		private String Descripcion;
		private String ParUniTipUni;
		private String ParDesCod;
		private decimal ParDUniUni;

		/// <summary>
		/// Constructor
		/// </summary>
		public ParUnitDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary>
		/// Lee los datos de la base de datos en base a los datos establecidos.
		/// </summary>
		public bool read()
		{
			String sql = "select * from PARUNIT where " + getWhereCondition();
			return read(sql);
		}


		/// <summary>
		/// Nos informa de si existe un registro conforme a los datos actuales.
		/// </summary>
		public bool exists()
		{
			String sql = "select * from PARUNIT where " + getWhereCondition();
			return exists(sql);
		}


		/// <summary>
		/// Carga los datos del elemento a partir del resultado de la consulta
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
		 	// ParDesCod and ParDUniUni are not loaded here. They keep whatever the setters last
		 	// assigned.
		 	this.ObrCod      = reader.GetString("ObrCod");
			this.TpreCod     = reader.GetString("TpreCod");
			this.ParUniCod   = reader.GetString("ParUniCod");
			this.ParUniDes   = reader.GetString("ParUniDes");
			this.ParUniPc    = reader.GetDecimal("ParUniPc");
			this.ParUniPv    = reader.GetDecimal("ParUniPv");
			this.ParUniTip   = reader.GetString("ParUniTip");
			this.ParUniNumL  = reader.GetInt32("ParUniNumL");
			this.FamUniCod   = reader.GetString("FamUniCod");
			this.FamSUniCod  = reader.GetString("FamSUniCod");
			this.Descripcion = reader.GetString("Descripcion");
			// Only ParUniTipUni is trimmed. The other strings keep any padding the column returns.
			this.ParUniTipUni = reader.GetString("ParUniTipUni").Trim();
		}


		/// <summary>
		/// Inserta un registro
		/// </summary>
		public override void write()
		{
			// ParDesCod and ParDUniUni are not part of the insert. Only the twelve listed columns
			// are stored.
			String sql = "insert into PARUNIT(ObrCod,TpreCod,ParUniCod,ParUniDes,ParUniPc,ParUniPv,ParUniTip,ParUniNumL,FamUniCod,FamSUniCod,Descripcion,ParUniTipUni) values (" +
			             "'" + Converter.fixString(ObrCod) + "'," +
						 "'" + Converter.fixString(TpreCod) + "'," +
						 "'" + Converter.fixString(ParUniCod) + "'," +
						 "'" + Converter.fixString(ParUniDes) + "'," +
						 NumberUtil.toString(ParUniPc) + "," +
						 NumberUtil.toString(ParUniPv) + "," +
						 "'" + Converter.fixString(ParUniTip) + "'," +
						 NumberUtil.toString(ParUniNumL) + "," +
						 "'" + Converter.fixString(FamUniCod) + "'," +
						 "'" + Converter.fixString(FamSUniCod) + "'," +
						 "'" + Converter.fixString(Descripcion) + "'," +
						 "'" + Converter.fixString(ParUniTipUni) + "')";

			write(sql, false);
		}


		/// <summary>
		/// Actualiza un registro
		/// </summary>
		public override void update()
		{
			// As in the insert, the key columns are rewritten from the same fields the where
			// clause uses. Changing ObrCod, TpreCod or ParUniCod first changes which row is
			// updated.
			String sql = "update PARUNIT set " +
						 "ObrCod = '" + Converter.fixString(ObrCod) + "'," +
						 "TpreCod = '" + Converter.fixString(TpreCod) + "'," +
						 "ParUniCod = '" + Converter.fixString(ParUniCod) + "'," +
						 "ParUniDes = '" + Converter.fixString(ParUniDes) + "'," +
						 "ParUniPc = " + NumberUtil.toString(ParUniPc) + "," +
						 "ParUniPv = " + NumberUtil.toString(ParUniPv) + "," +
						 "ParUniTip = '" + Converter.fixString(ParUniTip) + "'," +
						 "ParUniNumL = " + NumberUtil.toString(ParUniNumL) + "," +
						 "FamUniCod = '" + Converter.fixString(FamUniCod) + "'," +
						 "FamSUniCod = '" + Converter.fixString(FamSUniCod) + "'," +
						 "Descripcion = '" + Converter.fixString(Descripcion) + "'," +
						 "ParUniTipUni = '" + Converter.fixString(ParUniTipUni) + "' where " +
			             getWhereCondition();

			update(sql, false);
		}


		/// <summary>
		/// Borra un registro.
		/// </summary>
		public override void delete()
		{
			String sql = "delete from PARUNIT where " + getWhereCondition();
			delete(sql, false);
		}
		

		/// <summary>
		/// Bloquea el registro sin consumir el dataReader.
		/// </summary>
		public bool Lock()
		{
			// With "nowait", the call fails immediately if another session has locked the item.
			String sql = "select * from parunit where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}


		/// <summary>
		/// Obtiene la condición a aplicar para limitar a un registro.
		/// </summary>
		public String getWhereCondition()
		{
			// This item is keyed by three columns, unlike its description lines, which also use a
			// line number.
			String sql = "OBRCOD = '" + Converter.fixString(ObrCod) + "' " +
						" and TPRECOD = '" + Converter.fixString(TpreCod) + "'" +
						" and PARUNICOD = '" + Converter.fixString(ParUniCod) + "'";
			return sql;
		}

		/// <summary>
		/// This counts the items of one project and TPreCod whose code, description or ParUniTip
		/// contains the text, ignoring case. Unlike readByDesc, accents are not folded, so "Ñ" and
		/// "N" do not match.
		/// </summary>
		public int countUnitarios(String sObrCod, String sTPreCod, String search)
		{
			String sql = "select count(*) CANTIDAD from parunit";

			sql += " where ObrCod = '" + Converter.fixString(sObrCod) + "'";

			// The opening parenthesis groups the OR conditions. Without it, the ObrCod and TPreCod
			// filters would apply only to the first LIKE.
			sql += " and TPreCod = '" + Converter.fixString(sTPreCod) + "' and (";
			// An empty search gives '%%', which matches any non-null value, so the count covers
			// almost every item of the project.
			sql += " upper(ParUniCod) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(ParUniDes) like upper('%" + Converter.fixString(search) + "%')";
			sql += " or upper(ParUniTip) like upper('%" + Converter.fixString(search) + "%')";
			sql += ")";
            return readInt(sql, "CANTIDAD");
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
		/// Establece el TpreCod
		/// </summary>
		public void setTpreCod(String TpreCod)
		{
			this.TpreCod = TpreCod;
		}

		/// <summary>
		/// Establece el ParUniCod
		/// </summary>
		public void setParUniCod(String ParUniCod)
		{
			this.ParUniCod = ParUniCod;
		}

		/// <summary>
		/// Establece el ParUniDes
		/// </summary>
		public void setParUniDes(String ParUniDes)
		{
			this.ParUniDes = ParUniDes;
		}

		/// <summary>
		/// Establece el ParUniPc
		/// </summary>
		public void setParUniPc(decimal ParUniPc)
		{
			this.ParUniPc = ParUniPc;
		}

		/// <summary>
		/// Establece el ParUniPv
		/// </summary>
		public void setParUniPv(decimal ParUniPv)
		{
			this.ParUniPv = ParUniPv;
		}

		/// <summary>
		/// Establece el ParUniTip
		/// </summary>
		public void setParUniTip(String ParUniTip)
		{
			this.ParUniTip = ParUniTip;
		}

		/// <summary>
		/// Establece el ParUniNumL
		/// </summary>
		public void setParUniNumL(int ParUniNumL)
		{
			this.ParUniNumL = ParUniNumL;
		}

		/// <summary>
		/// Establece el FamUniCod
		/// </summary>
		public void setFamUniCod(String FamUniCod)
		{
			this.FamUniCod = FamUniCod;
		}

		/// <summary>
		/// Establece el FamSUniCod
		/// </summary>
		public void setFamSUniCod(String FamSUniCod)
		{
			this.FamSUniCod = FamSUniCod;
		}

		/// <summary>
		/// Establece el Descripcion
		/// </summary>
		public void setDescripcion(String Descripcion)
		{
			this.Descripcion = Descripcion;
		}

		/// <summary>
		/// Establece el ParDesCod
		/// </summary>
		public void setParDesCod(String ParDesCod)
		{
			this.ParDesCod = ParDesCod;
		}

		/// <summary>
		/// Establece el ParDUniUni
		/// </summary>
		public void setParDUniUni(decimal ParDUniUni)
		{
			this.ParDUniUni = ParDUniUni;
		}


		/// <summary>
		/// Establece el ParUniTipUni
		/// </summary>
		public void setParUniTipUni(String ParUniTipUni)
		{
			this.ParUniTipUni = ParUniTipUni;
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
		/// Obtiene el TpreCod
		/// </summary>
		public String getTpreCod()
		{
			return TpreCod;
		}

		/// <summary>
		/// Obtiene el ParUniCod
		/// </summary>
		public String getParUniCod()
		{
			return ParUniCod;
		}

		/// <summary>
		/// Obtiene el ParUniDes
		/// </summary>
		public String getParUniDes()
		{
			return ParUniDes;
		}

		/// <summary>
		/// Obtiene el ParUniPc
		/// </summary>
		public decimal getParUniPc()
		{
			return ParUniPc;
		}

		/// <summary>
		/// Obtiene el ParUniPv
		/// </summary>
		public decimal getParUniPv()
		{
			return ParUniPv;
		}

		/// <summary>
		/// Obtiene el ParUniTip
		/// </summary>
		public String getParUniTip()
		{
			return ParUniTip;
		}

		/// <summary>
		/// Obtiene el ParUniNumL
		/// </summary>
		public int getParUniNumL()
		{
			return ParUniNumL;
		}

		/// <summary>
		/// Obtiene el FamUniCod
		/// </summary>
		public String getFamUniCod()
		{
			return FamUniCod;
		}

		/// <summary>
		/// Obtiene el FamSUniCod
		/// </summary>
		public String getFamSUniCod()
		{
			return FamSUniCod;
		}

		/// <summary>
		/// Obtiene el Descripcion
		/// </summary>
		public String getDescripcion()
		{
			return Descripcion;
		}

		/// <summary>
		/// Obtiene el ParDesCod
		/// </summary>
		public String getParDesCod()
		{
			return ParDesCod;
		}

		/// <summary>
		/// Obtiene el ParDUniUni
		/// </summary>
		public decimal getParDUniUni()
		{
			return ParDUniUni;
		}

		/// <summary>
		/// Obtiene el ParUniTipUni
		/// </summary>
		public String getParUniTipUni()
		{
			return ParUniTipUni;
		}

		// Borra todos los unitarios de una obra
		public void deleteByObra(string obrcod)
		{
			// This removes the items of every TPreCod in the project. Their description lines in
			// PARUNIT1 are not touched here.
			string sql = "delete from PARUNIT where ObrCod = '" + Converter.fixString(obrcod) + "'";
			delete(sql, false);
			
		}

	}
}
