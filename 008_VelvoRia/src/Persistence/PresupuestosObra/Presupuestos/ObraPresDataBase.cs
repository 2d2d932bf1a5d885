/*
 * Maps one OBRAPRES row to fields and turns those fields into SQL text for select, insert, update,
 * delete and row locking, then hands each statement to the inherited read, exists, write, update,
 * delete and readString calls. read, exists, update, delete and Lock all filter through
 * getWhereCondition, so the current ObrCod and TPreCod values decide which row they act on.
 * Callers set those key fields with the setters first. load copies the columns of the reader's
 * current row into the fields. Strings pass through Converter.fixString and numbers through
 * NumberUtil.toString before being spliced into the SQL.
 */
using System;

using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.PresupuestosObra.Presupuestos
{
	///<summary> Esta clase permite manejar los datos de la tabla OBRAPRES </summary>
	public class ObraPresDataBase : GenericDataBaseElement
	{
		/// <summary>
		/// Flag values for ObrTPreCer and ObrTPreCos; the literal 'S' used in
		/// readPresCertificacion, getWhereCondition and getPresupuestoCosto matches CERTIFICADO and
		/// A_COSTO.
		/// </summary>
		public const string CERTIFICADO = "S";
		public const string NO_CERTIFICADO = "N";
		public const string A_COSTO = "S";
		public const string NO_A_COSTO = "N";
		
		private string	ObrCod;
		private string	TPreCod;
		private int	FinNumL;
		private string	FinIvaLit;
		private decimal	FinIvaPor;
		private int	FinIvaLin;
		private decimal	FinIvaBI;
		private decimal	FinIvaTot;
		private string	ObrTPreCer;
		private string	ObrTPreCos;
		private string	TPreAISN;
		private long ObrPNumL;
		private int ObrCerDec;
		private int ObrCosDec;
		private int ObrCanDec;
		private int ObrPCosDe;
		private int ObrPVenDe;
		private string FinIvaCod;
		private string ObrMonPC;
		// Los campos siguientes no son campos de la tabla, pero se utilizan para cargar la info
		private string TPreDes;
		/// <summary>
		/// Like TPreDes, EmMonCod and EmMonDes are never filled by load nor sent by write or
		/// update; they hold only what callers put in through the setters.
		/// </summary>
		private string EmMonCod;
		private string EmMonDes;
		

		/// <summary> Constructor del Objeto </summary>
		public ObraPresDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess)
		{
		}

		/// <summary> Lee de la base de datos usando los campos cargados en el objeto </summary>
		public bool read()
		{
			string searchQuery = "select * from OBRAPRES where " + getWhereCondition();
			return read(searchQuery);
		}

		public bool readPresCertificacion()
		{
			// Filters on ObrCod and the certification flag only, so TPreCod is ignored and the row
			// loaded is the obra's budget flagged as certified.
			string searchQuery = "select * from obrapres where ObrCod = '" + Converter.fixString(ObrCod) + "' and ObrTPreCer = 'S'";
			return read(searchQuery);
		}
		
		/// <summary> Retorna true si los datos existen en la base de datos </summary>
		public bool exists()
		{
			string searchQuery = "select * from obrapres where " + getWhereCondition();
			return exists(searchQuery);
		}

		/// <summary> Permite cargar los datos de un no nulo data reader en el objeto </summary>
		internal override void load(NotNullDataReader reader)
		{
			ObrCod = reader.GetString("ObrCod");
			TPreCod = reader.GetString("TPreCod");
			FinNumL = reader.GetInt32("FinNumL");
			FinIvaLit = reader.GetString("FinIvaLit");
			FinIvaPor = reader.GetDecimal("FinIvaPor");
			FinIvaLin = reader.GetInt32("FinIvaLin");
			FinIvaBI = reader.GetDecimal("FinIvaBI");
			FinIvaTot = reader.GetDecimal("FinIvaTot");
			ObrTPreCer = reader.GetString("ObrTPreCer");
			ObrTPreCos = reader.GetString("ObrTPreCos");
			TPreAISN = reader.GetString("TPreAISN");
			ObrPNumL = reader.GetInt64("ObrPNumL");
			ObrCerDec = reader.GetInt32("ObrCerDec");
			ObrCosDec = reader.GetInt32("ObrCosDec");
			ObrCanDec = reader.GetInt32("ObrCanDec");
			ObrPCosDe = reader.GetInt32("ObrPCosDe");
			ObrPVenDe = reader.GetInt32("ObrPVenDe");
			// The last two columns are read only when the result has more than 17 columns; with
			// exactly 17, FinIvaCod and ObrMonPC keep their previous values, which on a new object
			// are null.
			if (reader.ColumnCount() > 17)
			{
				FinIvaCod = reader.GetString("FinIvaCod");
				ObrMonPC = reader.GetString("ObrMonPC");
			}
		}

		/// <summary> Inserta los datos en la base de datos </summary>
		public override void write()
		{
			// The column list and the value list both hold 19 entries in the same order; strings
			// are quoted after fixString and numbers are not, so a new column must go into both
			// lists at the same position with matching quoting.
			string sql = "insert into obrapres(ObrCod,TPreCod,FinNumL,FinIvaLit,FinIvaPor,FinIvaLin,FinIvaBI,FinIvaTot,ObrTPreCer,ObrTPreCos,TPreAISN,ObrPNumL,ObrCerDec,ObrCosDec,ObrCanDec,ObrPCosDe,ObrPVenDe,FinIvaCod,ObrMonPC) values ('" + Converter.fixString(ObrCod) + "','" + Converter.fixString(TPreCod) + "'," + NumberUtil.toString(FinNumL) + ",'" + Converter.fixString(FinIvaLit) + "'," + NumberUtil.toString(FinIvaPor) + "," + NumberUtil.toString(FinIvaLin) + "," + NumberUtil.toString(FinIvaBI) + "," + NumberUtil.toString(FinIvaTot) + ",'" + Converter.fixString(ObrTPreCer) + "','" + Converter.fixString(ObrTPreCos) + "','" + Converter.fixString(TPreAISN) + "'," + NumberUtil.toString(ObrPNumL) + "," + NumberUtil.toString(ObrCerDec) + "," + NumberUtil.toString(ObrCosDec) + "," + NumberUtil.toString(ObrCanDec) + "," + NumberUtil.toString(ObrPCosDe) + "," + NumberUtil.toString(ObrPVenDe) + ",'" + Converter.fixString(FinIvaCod) + "','" + Converter.fixString(ObrMonPC) + "')";
			write(sql);
		}

		/// <summary> Actualiza los datos en la base de datos </summary>
		public override void update()
		{
			// The SET list and the WHERE filter come from the same fields, so changing ObrCod or
			// TPreCod before calling update makes the statement look for a row under the new key
			// rather than move the old row to it.
			string sql = "update obrapres set ObrCod = '" + Converter.fixString(ObrCod) + "', TPreCod = '" + Converter.fixString(TPreCod) + "', FinNumL = " + NumberUtil.toString(FinNumL) + ", FinIvaLit = '" + Converter.fixString(FinIvaLit) + "', FinIvaPor = " + NumberUtil.toString(FinIvaPor) + ", FinIvaLin = " + NumberUtil.toString(FinIvaLin) + ", FinIvaBI = " + NumberUtil.toString(FinIvaBI) + ", FinIvaTot = " + NumberUtil.toString(FinIvaTot) + ", ObrTPreCer = '" + Converter.fixString(ObrTPreCer) + "', ObrTPreCos = '" + Converter.fixString(ObrTPreCos) + "', TPreAISN = '" + Converter.fixString(TPreAISN) + "', ObrPNumL = " + NumberUtil.toString(ObrPNumL) + ", ObrCerDec = " + NumberUtil.toString(ObrCerDec) + ", ObrCosDec = " + NumberUtil.toString(ObrCosDec) + ", ObrCanDec = " + NumberUtil.toString(ObrCanDec) + ", ObrPCosDe = " + NumberUtil.toString(ObrPCosDe) + ", FinIvaCod = '" + Converter.fixString(FinIvaCod) + "', ObrMonPC = '" + Converter.fixString(ObrMonPC) + "', ObrPVenDe = " + NumberUtil.toString(ObrPVenDe) + " where " + getWhereCondition();
			update(sql);
		}

		/// <summary> Borra el registro de la base de datos </summary>
		public override void delete()
		{
			string sql = "delete from obrapres where " + getWhereCondition();
			delete(sql);
		}

		/// <summary> Bloquea el registro </summary>
		public bool Lock()
		{
			// for update nowait asks the database to lock the matching row and to fail at once
			// instead of waiting when another session holds it; because the statement goes through
			// read, a successful lock also loads the row's fields.
			string sql = "select * from obrapres where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}

		/// <summary> Retorna la cadena que singifica donde </summary>
		public string getWhereCondition()
		{
			// The obra code always filters; a null TPreCod switches to the obra's cost-flagged
			// budget. Example: ObrCod "A1" with TPreCod null gives OBRCOD = 'A1'  and OBRTPRECOS =
			// 'S', while TPreCod "P2" gives OBRCOD = 'A1'  and TPRECOD = 'P2'. The same switch
			// applies to update and delete.
			string sql = "OBRCOD = '" + Converter.fixString(ObrCod) + "' ";
			if (TPreCod != null)
			{
				sql = sql + " and TPRECOD = '" + Converter.fixString(TPreCod) + "'";
			}
			else
			{
				sql += " and OBRTPRECOS = 'S'";
			}
			return sql;
		}

		/// <summary> Retorna el codigo de presupuesto que se usa como presupuesto de costo </summary>
		public string getPresupuestoCosto(string ObrCod)
		{
			// Uses the ObrCod argument, which shadows the field, so the object's own key is
			// neither read nor changed; getObraDescripcion works the same way.
			string sql 	= "select TPRECOD from OBRAPRES where OBRCOD = '" + Converter.fixString(ObrCod) + "' and OBRTPRECOS = 'S'";
			return readString(sql, "TPRECOD");
		}

		public string getObraDescripcion(string ObrCod)
		{
			// Reads the OBRAS table, not OBRAPRES, to return the obra's OBRDES column.
			string sql = "SELECT OBRDES FROM OBRAS ";
			sql = sql + " WHERE OBRCOD = '" + Converter.fixString(ObrCod) + "'";
			return readString(sql, "OBRDES");
		}

		// SET/GETS //
		public void setObrCod(string ObrCod){ this.ObrCod = ObrCod;	}
		public void setTPreCod(string TPreCod){ this.TPreCod = TPreCod;	}
		public void setFinNumL(int FinNumL){ this.FinNumL = FinNumL;	}
		public void setFinIvaLit(string FinIvaLit){ this.FinIvaLit = FinIvaLit;	}
		public void setFinIvaPor(decimal FinIvaPor){ this.FinIvaPor = FinIvaPor;	}
		public void setFinIvaLin(int FinIvaLin){ this.FinIvaLin = FinIvaLin;	}
		public void setFinIvaBI(decimal FinIvaBI){ this.FinIvaBI = FinIvaBI;	}
		public void setFinIvaTot(decimal FinIvaTot){ this.FinIvaTot = FinIvaTot;	}
		public void setObrTPreCer(string ObrTPreCer){ this.ObrTPreCer = ObrTPreCer;	}
		public void setObrTPreCos(string ObrTPreCos){ this.ObrTPreCos = ObrTPreCos;	}
		public void setTPreAISN(string TPreAISN){ this.TPreAISN = TPreAISN;	}
		public void setObrPNumL(long ObrPNumL){ this.ObrPNumL = ObrPNumL;	}
		public void setObrCerDec(int ObrCerDec){ this.ObrCerDec = ObrCerDec;	}
		public void setObrCosDec(int ObrCosDec){ this.ObrCosDec = ObrCosDec;	}
		public void setObrCanDec(int ObrCanDec){ this.ObrCanDec = ObrCanDec;	}
		public void setObrPCosDe(int ObrPCosDe){ this.ObrPCosDe = ObrPCosDe;	}
		public void setObrPVenDe(int ObrPVenDe){ this.ObrPVenDe = ObrPVenDe;	}
		public void setFinIvaCod(string FinIvaCod){ this.FinIvaCod = FinIvaCod;	}
		public void setObrMonPC(string ObrMonPC){ this.ObrMonPC = ObrMonPC;	}
		public void setTPreDes(string TPreDes){ this.TPreDes = TPreDes;	}
		public void setEmMonCod(string EmMonCod){ this.EmMonCod = EmMonCod;	}
		public void setEmMonDes(string EmMonDes){ this.EmMonDes = EmMonDes;	}

		public string getObrCod()	{ return ObrCod; }
		public string getTPreCod()	{ return TPreCod; }
		public int getFinNumL()	{ return FinNumL; }
		public string getFinIvaLit()	{ return FinIvaLit; }
		public decimal getFinIvaPor()	{ return FinIvaPor; }
		public int getFinIvaLin()	{ return FinIvaLin; }
		public decimal getFinIvaBI()	{ return FinIvaBI; }
		public decimal getFinIvaTot()	{ return FinIvaTot; }
		public string getObrTPreCer()	{ return ObrTPreCer; }
		public string getObrTPreCos()	{ return ObrTPreCos; }
		public string getTPreAISN()	{ return TPreAISN; }
		public long getObrPNumL()	{ return ObrPNumL; }
		public int getObrCerDec()	{ return ObrCerDec; }
		public int getObrCosDec()	{ return ObrCosDec; }
		public int getObrCanDec()	{ return ObrCanDec; }
		public int getObrPCosDe()	{ return ObrPCosDe; }
		public int getObrPVenDe()	{ return ObrPVenDe; }
		public string getFinIvaCod()	{ return FinIvaCod; }
		public string getObrMonPC()	{ return ObrMonPC; }
		public string getTPreDes(){ return TPreDes; }
		public string getEmMonCod()	{ return EmMonCod; }
		public string getEmMonDes(){ return EmMonDes; }
		// END SET/GETS //
	}
}
