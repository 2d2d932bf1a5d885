/*
 * Maps rows of table g7contraanulados to objects, in the same pattern as the g7contra mapping.
 * G7ContraAnuladosDataBase holds one row's eighteen columns and builds concatenated SQL for
 * single-row operations keyed on CONTRCOD, EMIBCOD and ARTCOD. G7ContraAnuladosDataBaseContainer
 * loads rows in three ways: all rows, a text search across seven text columns, or all rows for one
 * contract code. The last of these runs its own query through dataBaseAccess and fills each object
 * through setters rather than through load. It wraps failures in PersistenceException and closes
 * the reader.
 */
using System; 
using System.Text;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;
namespace VelvoRia.Persistence.ImputacionCostos.GestionDeCompras
{	
	/// <summary>
	/// One g7contraanulados row. Several rows can share a CONTRCOD; EMIBCOD and ARTCOD tell them
	/// apart in every row-specific statement.
	/// </summary>
	public class G7ContraAnuladosDataBase : GenericDataBaseElement
	{

		private long CONTRCOD; 
		private String EMIBCOD; 
		private String ARTCOD; 
		private String OBRCOD; 
		private int PRRCOD; 
		private String FPCOD; 
		private decimal DESCUENT; 
		/// <summary>
		/// Stored and written as text, so unlike the decimal columns it is quoted in the SQL.
		/// </summary>
		private String IVA; 
		private decimal RETENCIO; 
		private decimal ANTICIPO; 
		private decimal UNIDADES; 
		private decimal PRECIO; 
		private decimal AVAL; 
		private String PREOBSER; 
		private String POSOBSER; 
		/// <summary>
		/// The three unit counts are stored exactly as set; no code here ties UNIDADES_PENDIENTES
		/// to the other two.
		/// </summary>
		private decimal UNIDADES_PEDIDAS;
		private decimal UNIDADES_RECIBIDAS;
		private decimal UNIDADES_PENDIENTES;


		//Constructor
		public G7ContraAnuladosDataBase(DataBaseAccess dataBaseAccess) : base(dataBaseAccess){}

		public bool read()
		{
			String sql = "select * from g7contraanulados where " + getWhereCondition(); 
			return read(sql);
		}

	
		public bool exists()
		{
			String sql = "select * from g7contraanulados where " + getWhereCondition(); 
			return exists(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
		// Reads all eighteen columns by name from the reader's current row; the caller must
		// already have advanced the reader.
		CONTRCOD = reader.GetInt64("CONTRCOD");
		EMIBCOD = reader.GetString("EMIBCOD");
		ARTCOD = reader.GetString("ARTCOD");
		OBRCOD = reader.GetString("OBRCOD");
		PRRCOD = reader.GetInt32("PRRCOD");
		FPCOD = reader.GetString("FPCOD");
		DESCUENT = reader.GetDecimal("DESCUENT");
		IVA = reader.GetString("IVA");
		RETENCIO = reader.GetDecimal("RETENCIO");
		ANTICIPO = reader.GetDecimal("ANTICIPO");
		UNIDADES = reader.GetDecimal("UNIDADES");
		PRECIO = reader.GetDecimal("PRECIO");
		AVAL = reader.GetDecimal("AVAL");
		PREOBSER = reader.GetString("PREOBSER");
		POSOBSER = reader.GetString("POSOBSER");
		UNIDADES_PEDIDAS = reader.GetDecimal("UNIDADES_PEDIDAS");
		UNIDADES_RECIBIDAS = reader.GetDecimal("UNIDADES_RECIBIDAS");
		UNIDADES_PENDIENTES = reader.GetDecimal("UNIDADES_PENDIENTES");
		}

		public override void write()
		{
		// The column order in the INSERT list must stay aligned with the value order below; text
		// and IVA values are quoted, while numbers are inserted bare.
		String sql = "insert into g7contraanulados(CONTRCOD,EMIBCOD,ARTCOD,OBRCOD,PRRCOD,FPCOD,DESCUENT,IVA,RETENCIO,ANTICIPO,UNIDADES,PRECIO,AVAL,PREOBSER,POSOBSER,UNIDADES_PEDIDAS,UNIDADES_RECIBIDAS,UNIDADES_PENDIENTES) values (" +
						NumberUtil.toString(CONTRCOD) + ",'" +
			Converter.fixString(EMIBCOD) + "','" +
			Converter.fixString(ARTCOD) + "','" +
			Converter.fixString(OBRCOD) + "'," +
		NumberUtil.toString(PRRCOD) + ",'" +
			Converter.fixString(FPCOD) + "'," +
		NumberUtil.toString(DESCUENT) + ",'" +
			Converter.fixString(IVA) + "'," +
		NumberUtil.toString(RETENCIO) + "," +
		NumberUtil.toString(ANTICIPO) + "," +
		NumberUtil.toString(UNIDADES) + "," +
		NumberUtil.toString(PRECIO) + "," +
		NumberUtil.toString(AVAL) + ",'" +
			Converter.fixString(PREOBSER) + "','" +
			Converter.fixString(POSOBSER) + "'," +
		NumberUtil.toString(UNIDADES_PEDIDAS) + "," +
		NumberUtil.toString(UNIDADES_RECIBIDAS) + "," +
		NumberUtil.toString(UNIDADES_PENDIENTES) +
		")";
			write(sql);
		}

		public override void update()
		{
		// Because the WHERE clause uses the same CONTRCOD, EMIBCOD and ARTCOD that the SET list
		// writes, those three key values cannot be changed here; only the other fifteen columns
		// are updated in practice.
		String sql = "update g7contraanulados set CONTRCOD = " + NumberUtil.toString(CONTRCOD) +
			", EMIBCOD = '" + Converter.fixString(EMIBCOD) + "'" +
			", ARTCOD = '" + Converter.fixString(ARTCOD) + "'" +
			", OBRCOD = '" + Converter.fixString(OBRCOD) + "'" +
			", PRRCOD = " + NumberUtil.toString(PRRCOD) +
			", FPCOD = '" + Converter.fixString(FPCOD) + "'" +
			", DESCUENT = " + NumberUtil.toString(DESCUENT) +
			", IVA = '" + Converter.fixString(IVA) + "'" +
			", RETENCIO = " + NumberUtil.toString(RETENCIO) +
			", ANTICIPO = " + NumberUtil.toString(ANTICIPO) +
			", UNIDADES = " + NumberUtil.toString(UNIDADES) +
			", PRECIO = " + NumberUtil.toString(PRECIO) +
			", AVAL = " + NumberUtil.toString(AVAL) +
			", PREOBSER = '" + Converter.fixString(PREOBSER) + "'" +
			", POSOBSER = '" + Converter.fixString(POSOBSER) + "'" +
			", UNIDADES_PEDIDAS = " + NumberUtil.toString(UNIDADES_PEDIDAS) +
			", UNIDADES_RECIBIDAS = " + NumberUtil.toString(UNIDADES_RECIBIDAS) +
			", UNIDADES_PENDIENTES = " + NumberUtil.toString(UNIDADES_PENDIENTES) + 
		 " where " + getWhereCondition();
			update(sql);
		}

		public override void delete()
		{
		String sql = "delete from g7contraanulados where " + getWhereCondition();
			// Deletes at most the rows matching all three key values; other articles under the
			// same CONTRCOD stay.
			delete(sql);
		}

		public bool Lock()
		{
		// Locks the row without waiting; if another session holds the lock, the database fails the
		// statement at once.
		String sql = "select * from g7contraanulados where " + getWhereCondition() + " for update nowait";
			return read(sql);
		}
		 
		public String getWhereCondition()
		{
			// Only three columns are matched, so differing OBRCOD or PRRCOD values do not narrow
			// the match.
			String sqlCondition = "CONTRCOD = " + NumberUtil.toString(CONTRCOD) +" and EMIBCOD = '" + Converter.fixString(EMIBCOD) +"' and ARTCOD = '" + Converter.fixString(ARTCOD) + "'" ; 
			return sqlCondition;
		}

		public void setCONTRCOD(long CONTRCOD)
		{
			this.CONTRCOD = CONTRCOD;
		}
		public void setEMIBCOD(String EMIBCOD)
		{
			this.EMIBCOD = EMIBCOD;
		}
		public void setARTCOD(String ARTCOD)
		{
			this.ARTCOD = ARTCOD;
		}
		public void setOBRCOD(String OBRCOD)
		{
			this.OBRCOD = OBRCOD;
		}
		public void setPRRCOD(int PRRCOD)
		{
			this.PRRCOD = PRRCOD;
		}
		public void setFPCOD(String FPCOD)
		{
			this.FPCOD = FPCOD;
		}
		public void setDESCUENT(decimal DESCUENT)
		{
			this.DESCUENT = DESCUENT;
		}
		public void setIVA(String IVA)
		{
			this.IVA = IVA;
		}
		public void setRETENCIO(decimal RETENCIO)
		{
			this.RETENCIO = RETENCIO;
		}
		public void setANTICIPO(decimal ANTICIPO)
		{
			this.ANTICIPO = ANTICIPO;
		}
		public void setUNIDADES(decimal UNIDADES)
		{
			this.UNIDADES = UNIDADES;
		}
		public void setPRECIO(decimal PRECIO)
		{
			this.PRECIO = PRECIO;
		}
		public void setAVAL(decimal AVAL)
		{
			this.AVAL = AVAL;
		}
		public void setPREOBSER(String PREOBSER)
		{
			this.PREOBSER = PREOBSER;
		}
		public void setPOSOBSER(String POSOBSER)
		{
			this.POSOBSER = POSOBSER;
		}
		public void setUNIDADES_PEDIDAS(decimal UNIDADES_PEDIDAS)
		{
			this.UNIDADES_PEDIDAS = UNIDADES_PEDIDAS;
		}
		public void setUNIDADES_RECIBIDAS(decimal UNIDADES_RECIBIDAS)
		{
			this.UNIDADES_RECIBIDAS = UNIDADES_RECIBIDAS;
		}
		public void setUNIDADES_PENDIENTES(decimal UNIDADES_PENDIENTES)
		{
			this.UNIDADES_PENDIENTES = UNIDADES_PENDIENTES;
		}
		public long getCONTRCOD()
		{
			return CONTRCOD;
		}
		public String getEMIBCOD()
		{
			return EMIBCOD;
		}
		public String getARTCOD()
		{
			return ARTCOD;
		}
		public String getOBRCOD()
		{
			return OBRCOD;
		}
		public int getPRRCOD()
		{
			return PRRCOD;
		}
		public String getFPCOD()
		{
			return FPCOD;
		}
		public decimal getDESCUENT()
		{
			return DESCUENT;
		}
		public String getIVA()
		{
			return IVA;
		}
		public decimal getRETENCIO()
		{
			return RETENCIO;
		}
		public decimal getANTICIPO()
		{
			return ANTICIPO;
		}
		public decimal getUNIDADES()
		{
			return UNIDADES;
		}
		public decimal getPRECIO()
		{
			return PRECIO;
		}
		public decimal getAVAL()
		{
			return AVAL;
		}
		public String getPREOBSER()
		{
			return PREOBSER;
		}
		public String getPOSOBSER()
		{
			return POSOBSER;
		}
		public decimal getUNIDADES_PEDIDAS()
		{
			return UNIDADES_PEDIDAS;
		}
		public decimal getUNIDADES_RECIBIDAS()
		{
			return UNIDADES_RECIBIDAS;
		}
		public decimal getUNIDADES_PENDIENTES()
		{
			return UNIDADES_PENDIENTES;
		}

	}

	public class G7ContraAnuladosDataBaseContainer : GenericDataBaseContainer
	{

		public G7ContraAnuladosDataBaseContainer(DataBaseAccess dataBaseAccess) : base(dataBaseAccess) { }

		public override void read()
		{
			String sql = "select * from g7contraanulados";
			read(sql);
		}

		public void readByDesc(String searchText, int rows)
		{
		String sql = "select * from g7contraanulados";
			// searchText must be non-null, and an empty string applies no filter. Each of the
			// seven text columns is uppercased and accent-folded on both sides, so "nino" finds
			// "NIÑO". The decimal columns and CONTRCOD are never searched.
			if (searchText.Length > 0)
			{
				sql += " where translate(upper(EMIBCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(ARTCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(OBRCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(FPCOD),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(IVA),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(PREOBSER),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
				sql += " or translate(upper(POSOBSER),'ÁÉÍÓÚÜÑ','AEIOUUN') like translate(upper('%" + Converter.fixString(searchText) + "%'),'ÁÉÍÓÚÜÑ','AEIOUUN')";
			}
			// rows of zero or less leaves the query unlimited; otherwise DBFormatter.selectTopRows
			// limits it to that many rows.
			if (rows > 0)
			{
				sql = DBFormatter.selectTopRows(sql, rows);
			}
			read(sql);
		}

		internal override void load(NotNullDataReader reader)
		{
			// Appends one new object per result row, in reader order, each sharing this
			// container's dataBaseAccess.
			while (reader.Read())
			{
				G7ContraAnuladosDataBase g7contraanuladosDataBase = new G7ContraAnuladosDataBase(dataBaseAccess);
				g7contraanuladosDataBase.load(reader);
				Add(g7contraanuladosDataBase);
			}
		}
		public override void truncate()
		{
			String sqlCondition = "truncate table g7contraanulados";
			truncate(sqlCondition);
		}

		// Functional methods
		public void readContratosAnulados(long icontrato)
		{
		   // Starts as null so the finally block can tell whether executeQuery returned a reader
		   // that needs closing.
		   NotNullDataReader readInterno = null;
           
			try
			{
				// Lists columns explicitly instead of using *. Each name must match a GetString,
				// GetInt32 or GetDecimal call below, and none of them may be dropped while a
				// setter still reads it.
				String sql = "SELECT" +
						" g7contraanulados.ContrCod,"+
						" g7contraanulados.EmibCod,"+
						" g7contraanulados.ArtCod,"+
						" g7contraanulados.ObrCod,"+
						" g7contraanulados.PrrCod,"+
						" g7contraanulados.Unidades,"+
						" g7contraanulados.Unidades_pedidas,"+
						" g7contraanulados.Unidades_recibidas,"+
						" g7contraanulados.Unidades_pendientes,"+
						" g7contraanulados.Precio,"+
						" g7contraanulados.Descuent,"+
						" g7contraanulados.IVA,"+
						" g7contraanulados.FpCod,"+
						" g7contraanulados.Retencio,"+
						" g7contraanulados.Anticipo,"+
						" g7contraanulados.Aval,"+
						" g7contraanulados.PreObser,"+
						" g7contraanulados.PosObser" +

" FROM " +
" g7contraanulados" +
" WHERE " +
"g7contraanulados.ContrCod="+NumberUtil.toString(icontrato)			
				;

				// Calls executeQuery directly instead of the inherited read helper. The rows are
				// therefore filled in this loop rather than by the container's load.
				readInterno = dataBaseAccess.executeQuery(sql);
				// If no rows match icontrato, the loop never runs and the container is left as it
				// was.
				while (readInterno.Read())
				{
					G7ContraAnuladosDataBase g7contraanuladosDataBase = new G7ContraAnuladosDataBase(dataBaseAccess);
					// Takes CONTRCOD from the argument instead of the column; the WHERE clause
					// makes the two equal for every returned row.
					g7contraanuladosDataBase.setCONTRCOD(icontrato);
					g7contraanuladosDataBase.setEMIBCOD(readInterno.GetString("EmibCod"));
					g7contraanuladosDataBase.setARTCOD(readInterno.GetString("ArtCod"));
					g7contraanuladosDataBase.setOBRCOD(readInterno.GetString("ObrCod"));
					g7contraanuladosDataBase.setPRRCOD(readInterno.GetInt32("PrrCod"));
					g7contraanuladosDataBase.setUNIDADES(readInterno.GetDecimal("Unidades"));
					g7contraanuladosDataBase.setUNIDADES_PEDIDAS(readInterno.GetDecimal("Unidades_Pedidas"));
					g7contraanuladosDataBase.setUNIDADES_RECIBIDAS(readInterno.GetDecimal("Unidades_Recibidas"));
					g7contraanuladosDataBase.setUNIDADES_PENDIENTES(readInterno.GetDecimal("Unidades_Pendientes"));
					g7contraanuladosDataBase.setPRECIO(readInterno.GetDecimal("Precio"));
					g7contraanuladosDataBase.setDESCUENT(readInterno.GetDecimal("Descuent"));
					g7contraanuladosDataBase.setIVA(readInterno.GetString("IVA"));
					g7contraanuladosDataBase.setFPCOD(readInterno.GetString("FpCod"));
					g7contraanuladosDataBase.setRETENCIO(readInterno.GetDecimal("Retencio"));
					g7contraanuladosDataBase.setANTICIPO(readInterno.GetDecimal("Anticipo"));
					g7contraanuladosDataBase.setAVAL(readInterno.GetDecimal("Aval"));
					g7contraanuladosDataBase.setPREOBSER(readInterno.GetString("PreObser"));
					g7contraanuladosDataBase.setPOSOBSER(readInterno.GetString("PosObser"));

					// Rows are added to whatever the container already holds; this method itself
					// never clears it, so calling it twice adds the rows twice.
					Add(g7contraanuladosDataBase);
				}
			}
			catch (Exception ex)
			{
				// Any failure from the query, the reader or a setter is rethrown as
				// PersistenceException. The message carries the class name and method tag, and the
				// original exception is kept as the inner exception.
				throw new PersistenceException("Error in class " + this.GetType().Name + "<readContratosAnulados> : " + ex.Message, ex);
			}
			finally
			{
				// Runs on success and on failure. If executeQuery itself threw, readInterno is
				// still null, so nothing is closed.
				if (readInterno != null) readInterno.Close();
			}
		}

	}

}
