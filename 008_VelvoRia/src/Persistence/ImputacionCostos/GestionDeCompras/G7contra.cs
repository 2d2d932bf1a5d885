/*
 * Maps rows of table g7contra to objects. G7ContraDataBase holds one row's seven columns and
 * builds the SQL that reads, tests, inserts, updates, deletes or locks that row, while
 * G7ContraDataBaseContainer fills itself with one such object per result row. Each statement is
 * built by string concatenation from field values and then passed to the inherited base-class
 * helpers, so the setters must run before any row-specific call.
 */
using System; 
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{	
	/// <summary>
	/// One g7contra row; five of its fields, all but NOMAVAL and FICHAVAL, form the match condition
	/// shared by read, exists, update, delete and Lock.
	/// </summary>
	public class G7ContraDataBase : GenericDataBaseElement
	{

		private long CONTRCOD; 
		private String OBRCOD; 
		private int PRRCOD; 
		private DateTime FECONTRA; 
		private String ESTADO; 
		private String NOMAVAL; 
		private String FICHAVAL; 


		//Constructor
		public G7ContraDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}

		public bool read()
		{
			String sql = "select * from g7contra where " + getWhereCondition(); 
			return read(sql);
		}

	
		public bool exists()
		{
			String sql = "select * from g7contra where " + getWhereCondition(); 
			return exists(sql);
		}

		/// <summary>
		/// Copies the reader's current row into the fields; the caller must already have advanced
		/// the reader, as the container's loop does.
		/// </summary>
		internal override void load(NotNullDataReader reader)
		{
			CONTRCOD = reader.GetInt64("CONTRCOD");
			OBRCOD = reader.GetString("OBRCOD");
			PRRCOD = reader.GetInt32("PRRCOD");
			FECONTRA = reader.GetDateTime("FECONTRA");
			ESTADO = reader.GetString("ESTADO");
			NOMAVAL = reader.GetString("NOMAVAL");
			FICHAVAL = reader.GetString("FICHAVAL");
		}

		public override void write()
		{
		String sql = "insert into g7contra(CONTRCOD,OBRCOD,PRRCOD,FECONTRA,ESTADO,NOMAVAL,FICHAVAL) values (" +
						NumberUtil.toString(CONTRCOD) + ",'" +
			Converter.fixString(OBRCOD) + "'," +
		NumberUtil.toString(PRRCOD) + "," +
			DateUtil.getCompleteDateRepresentation(FECONTRA) + ",'" +
			Converter.fixString(ESTADO) + "','" +
			Converter.fixString(NOMAVAL) + "','" +
			Converter.fixString(FICHAVAL) + "'" +
		")";
			write(sql);
		}

		public override void update()
		{
		// The SET list writes back the same five values the WHERE clause matches on, so only
		// NOMAVAL and FICHAVAL actually change. If ESTADO is set to a new value first, the WHERE
		// looks for that new value and matches no row; updateContrato changes ESTADO instead.
		String sql = "update g7contra set CONTRCOD = " + NumberUtil.toString(CONTRCOD) +
			", OBRCOD = '" + Converter.fixString(OBRCOD) + "'" +
			", PRRCOD = " + NumberUtil.toString(PRRCOD) +
			", FECONTRA = " + DateUtil.getCompleteDateRepresentation(FECONTRA) +
			", ESTADO = '" + Converter.fixString(ESTADO) + "'" +
			", NOMAVAL = '" + Converter.fixString(NOMAVAL) + "'" +
			", FICHAVAL = '" + Converter.fixString(FICHAVAL) + "'" +
		 " where " + getWhereCondition();
			update(sql);
		}

		public void updateContrato()
		{
		// Matches on CONTRCOD alone, so the new ESTADO is written to every g7contra row with that
		// code, whatever its OBRCOD, PRRCOD or FECONTRA.
		String sql = "update g7contra set " +
			"ESTADO = '" + Converter.fixString(ESTADO) + "'" +
		" where " + getWhereCondition2();
			update(sql);
		}

		public override void delete()
		{
		String sql = "delete from g7contra where " + getWhereCondition();
			delete(sql);
		}

		// Functional methods
		public bool existsContratoAnulado(long iCodContrato, String sCodObra)
		{
			// Ignores the fields and uses only the arguments. It is true only when the g7contra
			// row also has ESTADO exactly 'Anulado', a g7contraanulados row with the same ContrCod
			// and a RePro row with the same PrRCod; if either inner join finds nothing, the result
			// is false.
			String sql=
			
				"SELECT * FROM G7Contra INNER JOIN G7CONTRAANULADOS ON G7Contra.ContrCod=G7CONTRAANULADOS.ContrCod INNER JOIN RePro ON G7Contra.PrRCod=RePro.PrRCod WHERE G7Contra.ObrCod ='"+Converter.fixString(sCodObra)+"' AND G7Contra.ConTrCod ="+NumberUtil.toString(iCodContrato)+" AND G7Contra.Estado = 'Anulado'";

			return exists(sql);
		}


		public bool Lock()
		{
		// FOR UPDATE NOWAIT asks the database to fail at once, rather than wait, when another
		// session already holds the row lock.
		String sql = "select * from g7contra where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		 
		public String getWhereCondition()
		{
			String sqlCondition = "CONTRCOD = " + NumberUtil.toString(CONTRCOD) +" and OBRCOD = '" + Converter.fixString(OBRCOD) +"' and PRRCOD = " + NumberUtil.toString(PRRCOD) +" and FECONTRA = " + DateUtil.getCompleteDateRepresentation(FECONTRA) +" and ESTADO = '" + Converter.fixString(ESTADO) + "'" ; 
			return sqlCondition;
		}

		public String getWhereCondition2()
		{
			String sqlCondition = "CONTRCOD = " + NumberUtil.toString(CONTRCOD) ; 
			return sqlCondition;
		}

		public void setCONTRCOD(long CONTRCOD)
		{
			this.CONTRCOD = CONTRCOD;
		}
		public void setOBRCOD(String OBRCOD)
		{
			this.OBRCOD = OBRCOD;
		}
		public void setPRRCOD(int PRRCOD)
		{
			this.PRRCOD = PRRCOD;
		}
		public void setFECONTRA(DateTime FECONTRA)
		{
			this.FECONTRA = FECONTRA;
		}
		public void setESTADO(String ESTADO)
		{
			this.ESTADO = ESTADO;
		}
		public void setNOMAVAL(String NOMAVAL)
		{
			this.NOMAVAL = NOMAVAL;
		}
		public void setFICHAVAL(String FICHAVAL)
		{
			this.FICHAVAL = FICHAVAL;
		}
		public long getCONTRCOD()
		{
			return CONTRCOD;
		}
		public String getOBRCOD()
		{
			return OBRCOD;
		}
		public int getPRRCOD()
		{
			return PRRCOD;
		}
		public DateTime getFECONTRA()
		{
			return FECONTRA;
		}
		public String getESTADO()
		{
			return ESTADO;
		}
		public String getNOMAVAL()
		{
			return NOMAVAL;
		}
		public String getFICHAVAL()
		{
			return FICHAVAL;
		}

	}

	public class G7ContraDataBaseContainer : GenericDataBaseContainer
	{

		public G7ContraDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

		public override void read()
		{
			String sql = "select * from g7contra";
			read(sql);
		}

		public void readByDesc(String searchText, int rows)
		{
		String sql = "select * from g7contra";
			if (searchText.Length > 0)
			{
				// searchText must not be null, because Length is read directly; an empty string
				// loads every row. Both sides are uppercased and Á, É, Í, Ó, Ú, Ü and Ñ are folded
				// to plain letters, so "anulacion" matches "ANULACIÓN"; a match in any one of the
				// three columns is enough.
				sql += " where translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ESTADO),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(NOMAVAL),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// A rows value of zero or less means no limit.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			while (reader.Read())
			{
				G7ContraDataBase g7contraDataBase = new G7ContraDataBase(dataBaseAccess);
				g7contraDataBase.load(reader);
				Add(g7contraDataBase);
			}
		}
		public override void truncate()
		{
			String sqlCondition = "truncate table g7contra";
			// Removes every row in the table, not only those loaded into this container.
			truncate(sqlCondition);
		}

	}

}
