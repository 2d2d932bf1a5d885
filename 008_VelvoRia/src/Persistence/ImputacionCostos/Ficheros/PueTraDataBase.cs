/*
 * Maps one row of the puetra table to fields and back. load copies a reader row into the eighteen
 * private fields, and the setters and getters expose those fields. write, update, delete, read,
 * exists, Lock and count each build a SQL string from the fields and pass it to an inherited
 * method. read, exists, update, delete and Lock all take their where clause from
 * getWhereCondition, which matches on PUETRACOD alone, so PUETRACOD must be set before any of them
 * is called. Text values go through Converter.fixString and numbers through NumberUtil.toString as
 * the strings are concatenated.
 */
using System;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Ficheros
{
	public class PueTraDataBase : GenericDataBaseElement
	{

		/// <summary>
		/// Key column value: getWhereCondition compares only this field, so every keyed operation
		/// acts on the rows whose PUETRACOD equals it.
		/// </summary>
		private string PUETRACOD;
		private string PUETRACAT;
		private string PUEUNIBDAT;
		private string PUEUNICOD;
		/// <summary>
		/// The thirteen decimal fields start at 0 and the string fields at null until load or a
		/// setter assigns them. write and update send whatever the fields hold at the moment they
		/// are called.
		/// </summary>
		private decimal PUETRAIMPF;
		private decimal PUETRIMPNO;
		private decimal PUETRAIMPE;
		private decimal PUETRAIMPN;
		private decimal PUETRAKIL;
		private decimal PUETRAOG;
		private decimal PUETRADIEE;
		private decimal PUETRAMEDI;
		private decimal PUETRADIE;
		private decimal PUEIMPFES;
		private decimal PUEIMPNOC;
		private decimal PUEIMPEX;
		private decimal PUEIMPNOR;
		private string PUETRAMON;

		public PueTraDataBase(DataBaseAccess dataBaseAccess)
			: base(dataBaseAccess)
		{
		}

		public bool read()
		{
			// Loads by PUETRACOD only. The returned bool is whatever the inherited read reports
			// for this query.
			string query = "select * from puetra where " + getWhereCondition();
			return read(query);
		}

		public bool readByCodeDesc()
		{
			// Matches PUETRACOD and PUETRACAT without regard to case by upper-casing the field
			// values in C# and the columns in SQL. Unlike getWhereCondition, it also requires
			// PUETRACAT to match. Both fields must be set, since ToUpper on a null field throws
			// NullReferenceException before any query is built.
			string query = "select * from puetra where upper(PUETRACOD) = '" + Converter.fixString(PUETRACOD.ToUpper()) + "' and upper(PUETRACAT) = '" + Converter.fixString(PUETRACAT.ToUpper()) + "'";
			return read(query);
		}

		public bool readByDesc()
		{
			// Looks up by PUETRACAT alone, case-insensitively; when several rows share that value,
			// the query matches all of them.
			string query = "select * from puetra where upper(PUETRACAT) = '" + Converter.fixString(PUETRACAT.ToUpper()) + "'";
			return read(query);
		}

		public bool exists()
		{
			// Uses the same key condition as read but only asks the inherited exists, without
			// loading the fields.
			string query = "select * from puetra where " + getWhereCondition();
			return exists(query);
		}


		/// <summary>
		/// Reads each column by name, so the select that produced the reader must include all
		/// eighteen columns. select * and the container's pagination column list both do.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			PUETRACOD = reader.GetString("PUETRACOD");
			PUETRACAT = reader.GetString("PUETRACAT");
			PUEUNIBDAT = reader.GetString("PUEUNIBDAT");
			PUEUNICOD = reader.GetString("PUEUNICOD");
			PUETRAIMPF = reader.GetDecimal("PUETRAIMPF");
			PUETRIMPNO = reader.GetDecimal("PUETRIMPNO");
			PUETRAIMPE = reader.GetDecimal("PUETRAIMPE");
			PUETRAIMPN = reader.GetDecimal("PUETRAIMPN");
			PUETRAKIL = reader.GetDecimal("PUETRAKIL");
			PUETRAOG = reader.GetDecimal("PUETRAOG");
			PUETRADIEE = reader.GetDecimal("PUETRADIEE");
			PUETRAMEDI = reader.GetDecimal("PUETRAMEDI");
			PUETRADIE = reader.GetDecimal("PUETRADIE");
			PUEIMPFES = reader.GetDecimal("PUEIMPFES");
			PUEIMPNOC = reader.GetDecimal("PUEIMPNOC");
			PUEIMPEX = reader.GetDecimal("PUEIMPEX");
			PUEIMPNOR = reader.GetDecimal("PUEIMPNOR");
			PUETRAMON = reader.GetString("PUETRAMON");
		}

		public override void write()
		{
			// Column list and value list run in the same order. Text values are wrapped in single
			// quotes and decimals are inserted bare, so reordering one list without the other
			// writes values into the wrong columns.
			string query = "insert into puetra(PUETRACOD,PUETRACAT,PUEUNIBDAT,PUEUNICOD,PUETRAIMPF,PUETRIMPNO,PUETRAIMPE,PUETRAIMPN,PUETRAKIL,PUETRAOG,PUETRADIEE,PUETRAMEDI,PUETRADIE,PUEIMPFES,PUEIMPNOC,PUEIMPEX,PUEIMPNOR,PUETRAMON) values ('" + Converter.fixString(PUETRACOD) + "','" + Converter.fixString(PUETRACAT) + "','" + Converter.fixString(PUEUNIBDAT) + "','" + Converter.fixString(PUEUNICOD) + "'," + NumberUtil.toString(PUETRAIMPF) + "," + NumberUtil.toString(PUETRIMPNO) + "," + NumberUtil.toString(PUETRAIMPE) + "," + NumberUtil.toString(PUETRAIMPN) + "," + NumberUtil.toString(PUETRAKIL) + "," + NumberUtil.toString(PUETRAOG) + "," + NumberUtil.toString(PUETRADIEE) + "," + NumberUtil.toString(PUETRAMEDI) + "," + NumberUtil.toString(PUETRADIE) + "," + NumberUtil.toString(PUEIMPFES) + "," + NumberUtil.toString(PUEIMPNOC) + "," + NumberUtil.toString(PUEIMPEX) + "," + NumberUtil.toString(PUEIMPNOR) + ",'" + Converter.fixString(PUETRAMON) + "')";
			write(query);
		}

		public override void update()
		{
			// Rewrites every column, including PUETRACOD, but the where clause uses the same
			// PUETRACOD field. The set therefore assigns the code it matched on, and this method
			// cannot change a row's code.
			string query = "update puetra set PUETRACOD = '" + Converter.fixString(PUETRACOD) + "', PUETRACAT = '" + Converter.fixString(PUETRACAT) + "', PUEUNIBDAT = '" + Converter.fixString(PUEUNIBDAT) + "', PUEUNICOD = '" + Converter.fixString(PUEUNICOD) + "', PUETRAIMPF = " + NumberUtil.toString(PUETRAIMPF) + ", PUETRIMPNO = " + NumberUtil.toString(PUETRIMPNO) + ", PUETRAIMPE = " + NumberUtil.toString(PUETRAIMPE) + ", PUETRAIMPN = " + NumberUtil.toString(PUETRAIMPN) + ", PUETRAKIL = " + NumberUtil.toString(PUETRAKIL) + ", PUETRAOG = " + NumberUtil.toString(PUETRAOG) + ", PUETRADIEE = " + NumberUtil.toString(PUETRADIEE) + ", PUETRAMEDI = " + NumberUtil.toString(PUETRAMEDI) + ", PUETRADIE = " + NumberUtil.toString(PUETRADIE) + ", PUEIMPFES = " + NumberUtil.toString(PUEIMPFES) + ", PUEIMPNOC = " + NumberUtil.toString(PUEIMPNOC) + ", PUEIMPEX = " + NumberUtil.toString(PUEIMPEX) + ", PUEIMPNOR = " + NumberUtil.toString(PUEIMPNOR) + ", PUETRAMON = '" + Converter.fixString(PUETRAMON) + "' where " + getWhereCondition();
			update(query);
		}

		public override void delete()
		{
			string query = "delete from puetra where " + getWhereCondition();
			delete(query);
		}

		public bool Lock()
		{
			// Appends for update nowait, which in databases supporting that clause locks the
			// selected row for the current transaction and fails at once instead of waiting when
			// another session holds it. The result comes from the inherited read.
			string query = "select * from puetra where " + getWhereCondition() + " for update nowait";
			return read(query);
		}

		public string getWhereCondition()
		{
			string condition = "PUETRACOD = '" + Converter.fixString(PUETRACOD) + "'";

			return condition;
		}

		/// <summary>
		/// Setters only change the in-memory field; nothing reaches the database until write,
		/// update or delete runs.
		/// </summary>
		public void setPUETRACOD(string PUETRACOD)
		{
			this.PUETRACOD = PUETRACOD;
		}

		public void setPUETRACAT(string PUETRACAT)
		{
			this.PUETRACAT = PUETRACAT;
		}

		public void setPUEUNIBDAT(string PUEUNIBDAT)
		{
			this.PUEUNIBDAT = PUEUNIBDAT;
		}

		public void setPUEUNICOD(string PUEUNICOD)
		{
			this.PUEUNICOD = PUEUNICOD;
		}

		public void setPUETRAIMPF(decimal PUETRAIMPF)
		{
			this.PUETRAIMPF = PUETRAIMPF;
		}

		public void setPUETRIMPNO(decimal PUETRIMPNO)
		{
			this.PUETRIMPNO = PUETRIMPNO;
		}

		public void setPUETRAIMPE(decimal PUETRAIMPE)
		{
			this.PUETRAIMPE = PUETRAIMPE;
		}

		public void setPUETRAIMPN(decimal PUETRAIMPN)
		{
			this.PUETRAIMPN = PUETRAIMPN;
		}

		public void setPUETRAKIL(decimal PUETRAKIL)
		{
			this.PUETRAKIL = PUETRAKIL;
		}

		public void setPUETRAOG(decimal PUETRAOG)
		{
			this.PUETRAOG = PUETRAOG;
		}

		public void setPUETRADIEE(decimal PUETRADIEE)
		{
			this.PUETRADIEE = PUETRADIEE;
		}

		public void setPUETRAMEDI(decimal PUETRAMEDI)
		{
			this.PUETRAMEDI = PUETRAMEDI;
		}

		public void setPUETRADIE(decimal PUETRADIE)
		{
			this.PUETRADIE = PUETRADIE;
		}

		public void setPUEIMPFES(decimal PUEIMPFES)
		{
			this.PUEIMPFES = PUEIMPFES;
		}

		public void setPUEIMPNOC(decimal PUEIMPNOC)
		{
			this.PUEIMPNOC = PUEIMPNOC;
		}

		public void setPUEIMPEX(decimal PUEIMPEX)
		{
			this.PUEIMPEX = PUEIMPEX;
		}

		public void setPUEIMPNOR(decimal PUEIMPNOR)
		{
			this.PUEIMPNOR = PUEIMPNOR;
		}

		public void setPUETRAMON(string PUETRAMON)
		{
			this.PUETRAMON = PUETRAMON;
		}

		public string getPUETRACOD()
		{
			return PUETRACOD;
		}

		public string getPUETRACAT()
		{
			return PUETRACAT;
		}

		public string getPUEUNIBDAT()
		{
			return PUEUNIBDAT;
		}

		public string getPUEUNICOD()
		{
			return PUEUNICOD;
		}

		public decimal getPUETRAIMPF()
		{
			return PUETRAIMPF;
		}

		public decimal getPUETRIMPNO()
		{
			return PUETRIMPNO;
		}

		public decimal getPUETRAIMPE()
		{
			return PUETRAIMPE;
		}

		public decimal getPUETRAIMPN()
		{
			return PUETRAIMPN;
		}

		public decimal getPUETRAKIL()
		{
			return PUETRAKIL;
		}

		public decimal getPUETRAOG()
		{
			return PUETRAOG;
		}

		public decimal getPUETRADIEE()
		{
			return PUETRADIEE;
		}

		public decimal getPUETRAMEDI()
		{
			return PUETRAMEDI;
		}

		public decimal getPUETRADIE()
		{
			return PUETRADIE;
		}

		public decimal getPUEIMPFES()
		{
			return PUEIMPFES;
		}

		public decimal getPUEIMPNOC()
		{
			return PUEIMPNOC;
		}

		public decimal getPUEIMPEX()
		{
			return PUEIMPEX;
		}

		public decimal getPUEIMPNOR()
		{
			return PUEIMPNOR;
		}

		public string getPUETRAMON()
		{
			return PUETRAMON;
		}

		public int count(string searchText)
		{
			// Without search text the query counts every row. With it, translate folds each of
			// ÁÉÍÓÚÜÑ to the letter at the same position in AEIOUUN, and the four upper-cased text
			// columns are compared to the search text, wrapped in % and folded the same way. For
			// example, "señal" becomes '%SENAL%' and matches a PUETRACAT of "Señal Norte". A null
			// searchText throws on Length.
			string query = "select count(*) as total from puetra ";
			if (searchText.Length > 0)
			{
				query = query + " where (translate(upper(PUETRACOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(PUETRACAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				query = query + " or translate(upper(PUEUNIBDAT),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				// The closing parenthesis ends the group opened after where, keeping the four
				// alternatives as one condition.
				query = query + " or translate(upper(PUEUNICOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN'))";
			}
			// readInt takes the result from the column aliased total in the select.
			return readInt(query, "total");
		}
	}
}
