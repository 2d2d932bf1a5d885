/*
 * Maps one row of net07pedidosarchivos, keyed by PEEMP, PECONT and PEARCHNRO, to fields filled
 * through the setters or by load from a data reader. Each SQL statement is built as text from the
 * current field values and handed to the inherited read, exists, write, update or delete helpers,
 * so the key fields must be set before any of them is called. Strings are spliced in after
 * Converter.fixString and numbers after NumberUtil.toString. sqlread is the exception: it only
 * returns a query text, matching by TIPOFICHERO rather than PEARCHNRO, for a caller to run.
 */
using System;
using System.Linq;
using System.Web;
using VelvoRia.Persistence.Access;
using VelvoRia.Persistence.Util;
using NumberUtil = VelvoRia.Utils.NumberUtil;

namespace VelvoRia.Persistence.ImputacionCostos.Facturas
{
	//metodos para manejar un registro net07pedidosarchivos
	public class Net07PedidosArchivosDataBase : GenericDataBaseElement 
	{
		private String PEEMP;
		private long PECONT;
		private long PEARCHNRO;
		private String TIPOFICHERO;
		private String PEARCHNOM;
		private String PEARCHDES;
		private String PEARCHIVO;
		
		public Net07PedidosArchivosDataBase(DataBaseAccess dataBaseAccess): base(dataBaseAccess){}
		
		public Boolean read()
		{
			String sqlSentence = "select * from net07pedidosarchivos where " + getWhereCondition();
			return read(sqlSentence);
		}
		
		/// <summary>
		/// Uses the same key condition as read, but hands the query to the inherited exists helper
		/// instead.
		/// </summary>
		public Boolean exists()
		{
			String sqlSentence = "select * from net07pedidosarchivos where " + getWhereCondition();
			return exists(sqlSentence);
		}		
		
		/// <summary>
		/// Takes values from the reader's current row by column name and does not advance the
		/// reader, which is why the container's loop calls Read before each call.
		/// </summary>
		internal override  void load(NotNullDataReader reader)
		{
			this.PEEMP = reader.GetString("PEEMP");
			this.PECONT = reader.GetInt64 ("PECONT");
			this.PEARCHNRO = reader.GetInt64 ("PEARCHNRO");
			this.TIPOFICHERO = reader.GetString("TIPOFICHERO");
			this.PEARCHNOM = reader.GetString("PEARCHNOM");
			this.PEARCHDES = reader.GetString("PEARCHDES");
			this.PEARCHIVO = reader.GetString("PEARCHIVO");
		}

		public String sqlread()
		{
			// Returns the query text without running it. The aliases rename TIPOFICHERO,
			// PEARCHNOM, PEARCHIVO and PEARCHDES for whoever consumes the result, and because it
			// uses getWhereCondition2 it can match several rows of one PEEMP and PECONT.
			String sqlSentence = "select PEEMP, PECONT, PEARCHNRO, TIPOFICHERO as TipoFichero, PEARCHNOM as NombreFichero, PEARCHIVO as Fichero, PEARCHDES as Descripcion from net07pedidosarchivos where " + getWhereCondition2();
			return sqlSentence;
		}		
		
		public override void write()
		{
			String sqlSentence = "insert into net07pedidosarchivos(PEEMP,PECONT,PEARCHNRO,TIPOFICHERO,PEARCHNOM,PEARCHDES,PEARCHIVO) values " +  
		          	"('" + Converter.fixString(PEEMP)+"',"+  NumberUtil.toString (PECONT)+","+  NumberUtil.toString (PEARCHNRO)+",'"+Converter.fixString(TIPOFICHERO)+"','"+Converter.fixString(PEARCHNOM)+"','"+Converter.fixString(PEARCHDES)+"','"+Converter.fixString(PEARCHIVO)+"')";
			write (sqlSentence);
		}

		public override void update()
		{
			// The key columns are set from the same fields the where clause uses, so changing
			// PEEMP, PECONT or PEARCHNRO before calling update makes it target the row with the
			// new key rather than move the old row to that key.
			String sqlSentence = "update net07pedidosarchivos set "+ "PEEMP = '" + Converter.fixString(PEEMP) + "', PECONT = "+ NumberUtil.toString (PECONT) + ", PEARCHNRO = "+ NumberUtil.toString (PEARCHNRO) + ", TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "', PEARCHNOM = '" + Converter.fixString(PEARCHNOM) + "', PEARCHDES = '" + Converter.fixString(PEARCHDES) + "', PEARCHIVO = '" + Converter.fixString(PEARCHIVO) + "' where " + getWhereCondition();
			update (sqlSentence);
		}

		public override void delete()
		{
			String sqlSentence = "delete from net07pedidosarchivos where " + getWhereCondition();
			delete (sqlSentence);
		}
		
		public Boolean Lock()
		{
			// for update nowait asks the database to lock the matched row and fail at once instead
			// of waiting when another session holds it; the result is whatever read reports for
			// that query.
			String sqlSentence = "select * from net07pedidosarchivos where " + getWhereCondition() + " for update nowait";
			return read(sqlSentence);
		}	

		
		public string getWhereCondition()
		{
			// Key condition shared by read, exists, update, delete and Lock. Example: PEEMP E1,
			// PECONT 5, PEARCHNRO 2 yields PEEMP = 'E1' and PECONT = 5 and PEARCHNRO = 2, with E1
			// passed through Converter.fixString first.
			string sqlCondition = "PEEMP = '" + Converter.fixString(PEEMP) +
				"' and PECONT = "+ NumberUtil.toString (PECONT) +
				" and PEARCHNRO = "+ NumberUtil.toString (PEARCHNRO);
			return sqlCondition;
		}

		public string getWhereCondition2()
		{
			// Same as getWhereCondition except that TIPOFICHERO replaces PEARCHNRO, so every file
			// number of that type matches; only sqlread uses it.
			string sqlCondition = "PEEMP = '" + Converter.fixString(PEEMP) +
				"' and PECONT = "+ NumberUtil.toString (PECONT) +
				" and TIPOFICHERO = '" + Converter.fixString(TIPOFICHERO) + "'";
			return sqlCondition;
		}
		
		public void setPEEMP(String PEEMP)
		{	
			this.PEEMP= PEEMP; 
		}
		public void setPECONT(long PECONT)
		{	
			this.PECONT= PECONT; 
		}
		public void setPEARCHNRO(long PEARCHNRO)
		{	
			this.PEARCHNRO= PEARCHNRO; 
		}
		public void setTIPOFICHERO(String TIPOFICHERO)
		{	
			this.TIPOFICHERO= TIPOFICHERO; 
		}
		public void setPEARCHNOM(String PEARCHNOM)
		{	
			this.PEARCHNOM= PEARCHNOM; 
		}
		public void setPEARCHDES(String PEARCHDES)
		{	
			this.PEARCHDES= PEARCHDES; 
		}
		public void setPEARCHIVO(String PEARCHIVO)
		{	
			this.PEARCHIVO= PEARCHIVO; 
		}
		public String getPEEMP()
		{
			return this.PEEMP;
		}
		public long getPECONT()
		{
			return this.PECONT;
		}
		public long getPEARCHNRO()
		{
			return this.PEARCHNRO;
		}
		public string getTIPOFICHERO()
		{
			return this.TIPOFICHERO;
		}
		public string getPEARCHNOM()
		{
			return this.PEARCHNOM;
		}
		public string getPEARCHDES()
		{
			return this.PEARCHDES;
		}
		public string getPEARCHIVO()
		{
			return this.PEARCHIVO;
		}
	}
}
